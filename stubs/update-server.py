#!/usr/bin/env python3
# Stand-in for the maker's update server (Help > Check for Updates, Help > Download Page, the check at start).
# Usage: XDG_CONFIG_HOME=DIR update-server.py VERSIONFILE [PORT]
# Listens on localhost:PORT (0 or none: any free port, printed on the first line) and is meant to be the program's
# http_proxy. Every request, whatever its address, is answered with the contents of VERSIONFILE (read anew each time).
# An https address comes as CONNECT host:443: the tunnel is answered with TLS under a self-signed certificate for that
# host (made once with openssl, kept in DIR/update-server), which is put into the Mono user trust store under DIR
# (DIR/.mono/new-certs/Trust), so a Mono program started with the same XDG_CONFIG_HOME accepts it.
import os, socket, ssl, subprocess, sys, threading

data_file = sys.argv[1]
home = os.environ['XDG_CONFIG_HOME']
lock = threading.Lock()


def openssl(*args):
    return subprocess.run(('openssl',) + args, check=True, capture_output=True, text=True).stdout.strip()


def context(host):
    with lock:
        keys = os.path.join(home, 'update-server')
        crt, key = os.path.join(keys, host + '.crt'), os.path.join(keys, host + '.key')
        if not os.path.exists(crt):
            os.makedirs(keys, exist_ok=True)
            openssl('req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '3650', '-subj', '/CN=' + host,
                    '-addext', 'subjectAltName=DNS:' + host, '-keyout', key, '-out', crt)
        trust = os.path.join(home, '.mono', 'new-certs', 'Trust')
        os.makedirs(trust, exist_ok=True)
        with open(crt) as f, open(os.path.join(trust, openssl('x509', '-subject_hash', '-noout', '-in', crt) + '.0'), 'w') as g:
            g.write(f.read())
        c = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        c.load_cert_chain(crt, key)
        return c


def request(f):
    line = f.readline().decode('latin-1').split()
    while f.readline() not in (b'\r\n', b'\n', b''):
        pass
    return line


def serve(conn):
    try:
        f = conn.makefile('rwb')
        line = request(f)
        if line and line[0] == 'CONNECT':
            tls = context(line[1].rsplit(':', 1)[0])
            f.write(b'HTTP/1.1 200 Connection established\r\n\r\n')
            f.flush()
            conn = tls.wrap_socket(conn, server_side=True)
            f = conn.makefile('rwb')
            line = request(f)
        with open(data_file, 'rb') as d:
            data = d.read()
        print(' '.join(line[:2]), file=sys.stderr, flush=True)
        f.write(b'HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: %d\r\nConnection: close\r\n\r\n' % len(data) + data)
        f.flush()
    except (OSError, ssl.SSLError, subprocess.CalledProcessError) as e:
        print(e, file=sys.stderr, flush=True)
    finally:
        conn.close()


server = socket.create_server(('localhost', int(sys.argv[2]) if len(sys.argv) > 2 else 0))
print(server.getsockname()[1], flush=True)
while True:
    threading.Thread(target=serve, args=(server.accept()[0],), daemon=True).start()
