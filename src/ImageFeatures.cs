// Signature of one image, filled by ImageSignatureExtractor and kept in EntryPayload.Features.
public sealed class ImageFeatures
{
	public double[] auc;                 // std-dev of each wavelet detail sub-band, 3 per level
	public double[] aud;                 // ring profile of the power spectrum (64)
	public double[] aue;                 // wedge profile of the power spectrum (180)
	public double auf;                   // mean of R - Y
	public double aug;                   // mean of B - Y
	public System.Drawing.Color[,] aui;  // colour thumbnail, one colour per 8x8 pixels
	public int auj;                      // mean of R + G + B
	public int[,] auk;                   // R + G + B summed over each of the 8x8 blocks
	public double[,] aul;                // luminance - 127, for the deferred wavelet
	public bool aum;                     // the deferred wavelet is done
}
