using System.Collections.Generic;

// The scan options of a project, read and written with it (eSIMILAR.ReadOptions / WriteOptions).
public sealed class ClassOptions {
	public bool ask;
	public bool asl;
	public bool asm;
	public bool asn;
	public bool asp;
	public bool asq;
	public bool asr;
	public bool ass;
	public bool ast;
	public bool asu;
	public List<ulong> asv = new List<ulong>();
	public string asw = string.Empty;
	public bool atb;
	public bool atc;
	public bool atd;
	public bool ate;
	public bool atf;
	public int atg;
	public decimal ath;
	public int ati;
	public string atk = string.Empty;
	public bool atl;
	public bool atm;
	public decimal atn;
	public string atp = string.Empty;
}
