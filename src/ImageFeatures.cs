// Signature of one image, filled by ImageSignatureExtractor and kept in EntryPayload.Features.
public sealed class ImageFeatures
{
	public double[] DetailDeviations;               // std-dev of each wavelet detail sub-band, 3 per level
	public double[] RingProfile;                    // ring profile of the power spectrum (64)
	public double[] WedgeProfile;                   // wedge profile of the power spectrum (180)
	public double MeanRY;                           // mean of R - Y
	public double MeanBY;                           // mean of B - Y
	public System.Drawing.Color[,] ColorThumbnail;  // colour thumbnail, one colour per 8x8 pixels
	public int MeanRGB;                             // mean of R + G + B
	public int[,] BlockSums;                        // R + G + B summed over each of the 8x8 blocks
	public double[,] Luminance;                     // luminance - 127, for the deferred wavelet
	public bool WaveletDone;                        // the deferred wavelet is done
}
