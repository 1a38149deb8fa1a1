using System;
using System.IO;

/// <summary>
/// Every processed byte advances the key state, so an instance must see one stream's bytes in
/// order.
/// </summary>
internal sealed class StreamCipher
{
	private StreamCipher()
	{
	}

	public static StreamCipher Create(string password)
	{
		StreamCipher result = new StreamCipher();
		if (password == null)
		{
			throw new InvalidTagException(StringTable.aij(272714034));
		}
		result.SetKey(password);
		return result;
	}

	/// <summary>
	/// The returned cipher has already consumed the 12 header bytes kept in source.axi. The last
	/// header byte must match the top byte of awl or, when flag bit 3 is set, bits 8–15 of awj.
	/// </summary>
	public static StreamCipher Open(string password, ContentSource source)
	{
		Stream stream = source.axj;
		source.axi = new byte[12];
		byte[] header = source.axi;
		StreamCipher cipher = new StreamCipher();
		if (password == null)
		{
			throw new InvalidTagException(StringTable.aij(272714034));
		}
		cipher.SetKey(password);
		ContentSource.ayc(stream, header);
		// Encrypt advances the keys with each output byte, which here is the decoded byte.
		byte[] decoded = cipher.Encrypt(header, header.Length);
		if (decoded[11] != (byte)(source.awl >> 24 & 255))
		{
			if ((source.avz & 8) != 8)
			{
				throw new InvalidTagException(StringTable.aij(272714068));
			}
			if (decoded[11] != (byte)(source.awj >> 8 & 255))
			{
				throw new InvalidTagException(StringTable.aij(272714068));
			}
		}
		return cipher;
	}

	private byte KeyStreamByte()
	{
		ushort temp = (ushort)((ushort)(this.keys[2] & 65535U) | 2);
		// Only bits 8–15 of the product survive the cast, so wrapping past int range leaves the
		// result unchanged.
		return (byte)(temp * (temp ^ 1) >> 8);
	}

	public byte[] Encrypt(byte[] data, int length)
	{
		if (data == null)
		{
			throw new ArgumentNullException(StringTable.aij(272714106));
		}
		if (length > data.Length)
		{
			throw new ArgumentOutOfRangeException(StringTable.aij(272716581), StringTable.aij(272714091));
		}
		byte[] array = new byte[length];
		for (int i = 0; i < length; i++)
		{
			byte byte2 = (byte)(data[i] ^ this.KeyStreamByte());
			this.UpdateKeys(byte2);
			array[i] = byte2;
		}
		return array;
	}

	/// <summary>
	/// This advances the keys with each input byte, the same byte Encrypt advanced with after
	/// producing it. So Decrypt reverses Encrypt for two ciphers keyed alike.
	/// </summary>
	public byte[] Decrypt(byte[] data, int length)
	{
		if (data == null)
		{
			throw new ArgumentNullException(StringTable.aij(272714468));
		}
		if (length > data.Length)
		{
			throw new ArgumentOutOfRangeException(StringTable.aij(272716581), StringTable.aij(272714260));
		}
		byte[] array = new byte[length];
		for (int i = 0; i < length; i++)
		{
			byte byte2 = data[i];
			array[i] = (byte)(data[i] ^ this.KeyStreamByte());
			this.UpdateKeys(byte2);
		}
		return array;
	}

	public void SetKey(string password)
	{
		byte[] array = ByteConverter.fum(password);
		for (int i = 0; i < password.Length; i++)
		{
			this.UpdateKeys(array[i]);
		}
	}

	private void UpdateKeys(byte value)
	{
		// Order matters: keys[1] uses the new keys[0], and keys[2] uses the new keys[1].
		this.keys[0] = (uint)this.crcTable.efo((int)this.keys[0], value);
		this.keys[1] = this.keys[1] + (uint)((byte)this.keys[0]);
		this.keys[1] = this.keys[1] * 134775813U + 1U;
		this.keys[2] = (uint)this.crcTable.efo((int)this.keys[2], (byte)(this.keys[1] >> 24));
	}

	private uint[] keys = new uint[]
	{
		305419896U,
		591751049U,
		878082192U
	};

	private Crc32Table crcTable = new Crc32Table();
}
