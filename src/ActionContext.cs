using System;

// The arguments of a scan progress event (eSIMILAR.OnScanProgress).
public class ActionContext : EventArgs
{
}
