using System;
using System.IO;
using System.Text;

/// <summary>
/// Wraps one of three entry kinds and forwards each call to it. Every getter checks the archive
/// entry first, then the resource entry, then falls through to the file entry.
/// </summary>
internal sealed class SourceAdapter
{
	public SourceAdapter(object entry)
	{
		// An object of none of these types leaves all three fields null, so any getter that
		// reaches the file branch then throws NullReferenceException.
		this.archiveEntry = (entry as ArchiveEntry);
		this.fileEntry = (entry as FileEntry2);
		this.resourceEntry = (entry as ResourceEntry);
	}

	public ArchiveEntry GetArchiveEntry()
	{
		return this.archiveEntry;
	}

	public FileEntry2 GetFileEntry()
	{
		return this.fileEntry;
	}

	public string ReadText()
	{
		string result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzv();
		}
		else if (this.resourceEntry != null)
		{
			// Resource entries have no text, so ReadText, GetDataBlock and GetCount throw for
			// them.
			throw new NotSupportedException();
		}
		else
		{
			result = this.fileEntry.gbw();
		}
		return result;
	}

	public string GetName()
	{
		string result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.bmg;
		}
		else if (this.resourceEntry != null)
		{
			result = this.resourceEntry.bov;
		}
		else
		{
			result = this.fileEntry.cpt;
		}
		return result;
	}

	public DataBlock GetDataBlock()
	{
		DataBlock result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.bnj;
		}
		else if (this.resourceEntry != null)
		{
			throw new NotSupportedException();
		}
		else
		{
			result = this.fileEntry.cpx;
		}
		return result;
	}

	public int GetCount()
	{
		int result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fyz();
		}
		else if (this.resourceEntry != null)
		{
			throw new NotSupportedException();
		}
		else
		{
			// File entries always report a count of zero.
			result = 0;
		}
		return result;
	}

	public ParentNode GetParent()
	{
		ParentNode result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.bng;
		}
		else if (this.resourceEntry != null)
		{
			result = null;
		}
		else
		{
			result = this.fileEntry.cqo;
		}
		return result;
	}

	/// <summary>
	/// A resource entry's parent is neither stored nor reported. This call does nothing for it, and
	/// GetParent returns null.
	/// </summary>
	public void SetParent(ParentNode parent)
	{
		if (this.archiveEntry != null)
		{
			this.archiveEntry.bng = parent;
		}
		else if (this.fileEntry != null)
		{
			this.fileEntry.cqo = parent;
		}
	}

	/// <summary>
	/// Only archive and file entries are handled here, as in GetFlags, GetKind and GetData. A
	/// resource entry reaches the file branch with a null field.
	/// </summary>
	public long GetLength()
	{
		long result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzn();
		}
		else
		{
			result = this.fileEntry.crv();
		}
		return result;
	}

	public int GetFlags()
	{
		int result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.gam();
		}
		else
		{
			result = this.fileEntry.crw();
		}
		return result;
	}

	public int GetPosition()
	{
		int result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzu();
		}
		else if (this.resourceEntry != null)
		{
			result = this.resourceEntry.bpf();
		}
		else
		{
			result = this.fileEntry.cqv();
		}
		return result;
	}

	public EntryKind GetKind()
	{
		EntryKind result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fza();
		}
		else
		{
			result = this.fileEntry.cqx();
		}
		return result;
	}

	public DataBlock GetData()
	{
		DataBlock result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzd();
		}
		else
		{
			result = this.fileEntry.crh();
		}
		return result;
	}

	public Encoding GetEncoding()
	{
		Encoding result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzx();
		}
		else if (this.fileEntry != null)
		{
			result = this.fileEntry.crq();
		}
		else
		{
			// Resource entries have no encoding, so callers must accept null here and from
			// GetDefaultEncoding.
			result = null;
		}
		return result;
	}

	public Encoding GetDefaultEncoding()
	{
		Encoding result;
		if (this.archiveEntry != null)
		{
			result = ArchiveEntry.fzh();
		}
		else if (this.fileEntry != null)
		{
			result = FileEntry2.cqr();
		}
		else
		{
			result = null;
		}
		return result;
	}

	public CompressionMethod GetCompression()
	{
		CompressionMethod result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzg();
		}
		else if (this.fileEntry != null)
		{
			result = this.fileEntry.crs();
		}
		else
		{
			result = default(CompressionMethod);
		}
		return result;
	}

	/// <summary>
	/// Only archive and resource entries supply a stream. A file entry reaches the resource branch
	/// with a null field.
	/// </summary>
	public Stream GetStream()
	{
		Stream result;
		if (this.archiveEntry != null)
		{
			result = this.archiveEntry.fzt();
		}
		else
		{
			result = this.resourceEntry.gba();
		}
		return result;
	}

	private ArchiveEntry archiveEntry;

	private FileEntry2 fileEntry;

	private ResourceEntry resourceEntry;
}
