using System.Collections.Generic;

// The scan options of a project, read and written with it (eSIMILAR.ReadOptions / WriteOptions).
public sealed class ClassOptions {
	public bool ask;
	public bool asl;
	public bool asm;
	public bool asn;
	public bool CompareChecksums;
	public bool CompareContents;
	public bool SearchFolders;
	public bool HasArchives;
	public bool HasNestedArchives;
	public bool asu;
	public List<ulong> asv = new List<ulong>();
	public string asw = string.Empty;
	public bool SearchPictures;
	public bool atc;
	public bool atd;
	public bool ate;
	public bool atf;
	public int atg;
	public decimal ath;
	public int ati;
	public string atk = string.Empty;
	public bool SearchSounds;
	public bool atm;
	public decimal atn;
	public string atp = string.Empty;
}
