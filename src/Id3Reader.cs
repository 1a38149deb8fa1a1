using System;
using System.IO;
using System.Text;

// Reads the tags of an MP3 stream: the ID3v2 tag at its start (versions 2.2 to 2.4), else the ID3v1 tag in
// its last 128 bytes. A tag that is not there leaves its argument as it was.
public sealed class Id3Reader
{
    public void ReadTags(Stream stream, ref string title, ref string artist, ref string album, ref string year, ref string comment, ref string track, ref string genre)
    {
        byte[] header = new byte[10];
        if (stream.Read(header, 0, 10) == 10 && header[0] == 'I' && header[1] == 'D' && header[2] == '3')
        {
            int version = header[3];
            byte[] tag = new byte[ReadSize(header, 6, true)];
            int length = stream.Read(tag, 0, tag.Length);
            int position = ((header[5] & 0x40) != 0 && version > 2) ? ReadSize(tag, 0, version == 4) + (version == 3 ? 4 : 0) : 0;
            int idLength = (version == 2) ? 3 : 4;
            while (position + idLength * 2 <= length && tag[position] != 0)
            {
                string id = Encoding.ASCII.GetString(tag, position, idLength);
                int size = (version == 2) ? (tag[position + 3] << 16 | tag[position + 4] << 8 | tag[position + 5]) : ReadSize(tag, position + 4, version == 4);
                position += (version == 2) ? 6 : 10;
                if (size <= 0 || position + size > length) break;
                string text = (id[0] == 'T' || id.StartsWith("COM")) ? ReadText(tag, position, size, id.StartsWith("COM")) : null;
                switch (id)
                {
                    case "TIT2": case "TT2": title = text; break;
                    case "TPE1": case "TP1": artist = text; break;
                    case "TALB": case "TAL": album = text; break;
                    case "TYER": case "TDRC": case "TYE": year = text; break;
                    case "COMM": case "COM": comment = text; break;
                    case "TRCK": case "TRK": track = text; break;
                    case "TCON": case "TCO": genre = text; break;
                }
                position += size;
            }
            return;
        }
        if (stream.Length < 128) return;
        byte[] v1 = new byte[128];
        stream.Seek(-128, SeekOrigin.End);
        if (stream.Read(v1, 0, 128) != 128 || v1[0] != 'T' || v1[1] != 'A' || v1[2] != 'G') return;
        Encoding latin = Encoding.GetEncoding(28591);
        title = latin.GetString(v1, 3, 30).TrimEnd('\0', ' ');
        artist = latin.GetString(v1, 33, 30).TrimEnd('\0', ' ');
        album = latin.GetString(v1, 63, 30).TrimEnd('\0', ' ');
        year = latin.GetString(v1, 93, 4).TrimEnd('\0', ' ');
        comment = latin.GetString(v1, 97, (v1[125] == 0 && v1[126] != 0) ? 28 : 30).TrimEnd('\0', ' ');
        if (v1[125] == 0 && v1[126] != 0) track = v1[126].ToString();
        genre = v1[127].ToString();
    }

    // A 4-byte big-endian size; "syncsafe" sizes use 7 bits a byte.
    private static int ReadSize(byte[] data, int offset, bool syncsafe)
    {
        int bits = syncsafe ? 7 : 8;
        return data[offset] << (bits * 3) | data[offset + 1] << (bits * 2) | data[offset + 2] << bits | data[offset + 3];
    }

    // A text frame: an encoding byte, then the text; a comment frame has a language and a description first.
    private static string ReadText(byte[] data, int offset, int size, bool comment)
    {
        Encoding[] encodings = { Encoding.GetEncoding(28591), Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.UTF8 };
        Encoding encoding = encodings[data[offset] & 3];
        int start = offset + 1;
        int end = offset + size;
        if (comment)
        {
            start += 3;
            int width = (encoding == Encoding.Unicode || encoding == Encoding.BigEndianUnicode) ? 2 : 1;
            while (start + width <= end && (data[start] != 0 || data[start + width - 1] != 0)) start += width;
            start += width;
        }
        if (encoding == Encoding.Unicode && start + 1 < end && data[start] == 0xFE && data[start + 1] == 0xFF)
        {
            encoding = Encoding.BigEndianUnicode;
        }
        if (start >= end) return string.Empty;
        string text = encoding.GetString(data, start, end - start);
        return text.TrimStart('\uFEFF').TrimEnd('\0');
    }
}
