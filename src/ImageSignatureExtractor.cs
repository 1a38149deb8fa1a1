/// <summary>
/// Turns a square image into numeric signatures and compares two of them. Each Extract method reads
/// every pixel once and builds a luminance plane, sums of red-minus-luminance and
/// blue-minus-luminance, an 8×8 grid of R+G+B block sums and, when asked, real and imaginary planes
/// for a spectrum. The luminance plane, shifted down by 127, then goes through WaveletDecompose and
/// ComputeWaveletEnergies to fill DetailDeviations. The spectrum path runs FourierTransform2D,
/// builds a centred log-power image and reduces it to 64 ring and 180 wedge sums in
/// ComputeRingWedgeSignature. The FFT reads sine and cosine tables that the constructor fills once
/// for one transform size, so every later transform must use that size.
/// </summary>
public sealed class ImageSignatureExtractor
{

	/// <summary>
	/// Twiddle tables shared by every FastFourierTransform call. The constructor fills them once,
	/// and their 256 slots cap the transform size at 256.
	/// </summary>
	private double[] sinTable = new double[256];
	private double[] cosTable = new double[256];

	/// <summary>
	/// size must be the edge length later passed to FourierTransform2D, because
	/// FastFourierTransform steps through these tables by count/span and the indices only line up
	/// when the tables were built for that count.
	/// </summary>
	public ImageSignatureExtractor(int size)
	{
		// Direction 1 gives angles of -2π·i/size, the negative-exponent (forward) transform.
		BuildTwiddleTables(1, size);
	}

	/// <summary>
	/// Reads pixels straight from locked bitmap memory through a pointer, so the build must allow
	/// unsafe code. Expects a square image whose side is a power of two no larger than 256, because
	/// FourierTransform2D uses width for both axes and the wavelet and FFT line buffers hold 256
	/// entries. The passed features object is filled in and returned.
	/// </summary>
	public unsafe ImageFeatures ExtractFeaturesLocked(bool computeSpectrum, bool computeLogSpectrum, bool keepColors, int reserved, int levels, System.Drawing.Image image, ImageFeatures features)
	{
		int x, y;
		int width = image.Width;
		int height = image.Height;

		int pixelSum, totalSum;
		// Edge of one cell in the 8×8 grid; width 128 gives 16. Images narrower than 8 pixels make
		// this 0, and the block index below then throws DivideByZeroException.
		int blockSize = image.Width / 8;
		double red, green, blue, luminance;
		// Luminance plane indexed [x, y], which the wavelet transform later overwrites in place
		// with subband coefficients.
		double[,] waveletData = new double[width, height];
		// 1×1 placeholders keep the locals assigned; they are replaced by full planes only when a
		// spectrum is requested.
		double[,] real = new double[1, 1];
		double[,] imaginary = new double[1, 1];
		int[,] blocks = new int[8, 8];
		// 20 filter taps. A new array is built on every call because WaveletDecompose multiplies
		// the taps by √2 in place.
		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		// 22 slots hold three detail bands per wavelet level, so levels can be at most 7.
		features.DetailDeviations = new double[22];

		//set memory pointer
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
		// Locking as Format24bppRgb gives three bytes per pixel in blue, green, red order,
		// whatever the source format is.
		System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

		// Both colour means are gathered as sums here and divided by the pixel count after the
		// loop.
		features.MeanRY = features.MeanBY = 0;
		totalSum = 0;

		// The non-short-circuit | on two bools gives the same result as ||.
		if (computeSpectrum | computeLogSpectrum)
		{
			// 64 ring bins and 180 one-degree wedge bins, the sizes ComputeRingWedgeSignature
			// writes.
			features.RingProfile = new double[64];
			features.WedgeProfile = new double[180];
			real = new double[width, height];
			imaginary = new double[width, height];
		}

		// Rows in locked memory are padded to Stride bytes. For example, width 10 gives 30 data
		// bytes, a Stride of 32 and padding of 2, which is skipped at the end of each row.
		int padding = data.Stride - width * 3;

		byte* pixel = (byte*)(void*)data.Scan0;

		for (y = 0; y <= height-1; y++)
		{
			for (x = 0; x <= width-1; x++)
			{
				red = pixel[2];
				green = pixel[1];
				blue = pixel[0];

				// Channel sum from 0 to 765. It goes into this pixel's block and into the image
				// total.
				totalSum += pixelSum = pixel[2] + pixel[1] + pixel[0];

				pixel += 3;

				// The weights are the BT.601 luma weights and sum to 1, so luminance stays within
				// 0..255.
				luminance = 0.299 * red + 0.587 * green + 0.114 * blue;
				features.MeanRY += red - luminance;
				features.MeanBY += blue - luminance;
				// Subtracting 127 centres luminance near zero before the wavelet transform: 255
				// becomes 128 and 0 becomes -127.
				waveletData[x, y] = luminance - 127.0;

				if ((computeSpectrum | computeLogSpectrum))
				{
					real[x, y] = luminance;
					imaginary[x, y] = 0;
				}

				// The ref local adds into the grid cell in place. Pixel (37, 5) with blockSize 16
				// lands in cell [2, 0].
				ref int block = ref blocks[x / blockSize, y / blockSize];
				block = block + pixelSum;
			}
			pixel += padding;
		}

		// The pointer is not used past this point, so the bits can be released before the
		// transforms.
		bitmap.UnlockBits(data);

		// Casting to double keeps the division fractional; width*height is the pixel count.
		features.MeanRY /= (double) (width * height);
		features.MeanBY /= (double) (width * height);
		// Integer division makes MeanRGB the truncated average of R+G+B. For example, a total of
		// 1,000,001 over 65,536 pixels gives 15.
		features.MeanRGB = totalSum / (width * height);

		// The wavelet transform must run first: it replaces waveletData with subband coefficients,
		// which the next call reads.
		WaveletDecompose(waveletData, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(waveletData, levels, width, height, features);
		// 1 Sum each 16x16 block
		features.BlockSums = blocks;

		if (computeLogSpectrum)
		{
			// Only width is passed, so the 2-D transform treats both planes as width×width.
			FourierTransform2D(width, real, imaginary);
			// Compute Log(FFT)
			double logPower, re, im, power;
			double maxLog = 0;
			int offset = 60;
			for (y = 0; y <= height - 1; y++)
			{
				for (x = 0; x <= width - 1; x++)
				{
					// Each component is scaled by 1/255 before squaring, so power is |F|²/65025.
					re = real[x, y] / 255;
					im = imaginary[x, y] / 255;
					power = re * re + im * im;
					// After this loop, real holds linear power and imaginary holds the clamped log
					// value; ComputeRingWedgeSignature reads only the log plane.
					real[x, y] = power;

					if (power == 0.0)
					{
						logPower = 0;
					}
					else
					{
						// Decibels shifted up by 60. Power 1e-3 gives -30+60 = 30, and power 1e-7
						// gives -10, which the next check clamps to 0.
						logPower = 10 * System.Math.Log10(power) + offset;
					}

					if (logPower < 0)
					{
						logPower = 0;
					}

					if (maxLog < logPower)
					{
						maxLog = logPower;
					}
					imaginary[x, y] = logPower;
				}
			}
			// Normalize FFT back to an image
			for (y = 0; y <= height / 2 - 1; y++)
			{
				for (x = 0; x <= width / 2 - 1; x++)
				{
					re = real[x, y];
					// Swaps the top-left quadrant with the bottom-right one, and the loop below
					// swaps top-right with bottom-left, so zero frequency moves from [0,0] to
					// [width/2, height/2]. Looping y only over the top half makes each pair swap
					// exactly once.
					real[x, y] = real[x + width / 2, y + height / 2];
					real[x + width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x + width / 2, y + height / 2];
					imaginary[x + width / 2, y + height / 2] = re;
				}
				for (x = width / 2; x <= width - 1; x++)
				{
					re = real[x, y];
					real[x, y] = real[x - width / 2, y + height / 2];
					real[x - width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x - width / 2, y + height / 2];
					imaginary[x - width / 2, y + height / 2] = re;

				}
			}
			// Needs the centred log plane produced by the swaps above.
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		// The 2-D FFT is needed
		if (computeSpectrum)
		{
			// ComputePowerSpectrum runs the transform, log and centring steps on real and
			// imaginary before the ring/wedge reduction.
			ComputePowerSpectrum(real, imaginary, width, height, features);
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		return features;
	}

	/// <summary>
	/// Copies the locked pixels into a managed array and walks it with a running index instead of a
	/// pointer. The index moves 3 bytes per pixel and never skips row padding, so x and y line up
	/// with the bytes only when Stride equals width*3, as it does for widths such as 128 or 256
	/// where width*3 is a multiple of 4.
	/// </summary>
	public ImageFeatures ExtractFeaturesByCopy(bool computeSpectrum, bool computeLogSpectrum, bool keepColors, int reserved, int levels, System.Drawing.Image image, ImageFeatures features)
	{
		int x, y;
		int width = image.Width;
		int height = image.Height;

		int pixelSum, totalSum;
		double red, green, blue, luminance;
		double[,] waveletData = new double[width, height];
		double[,] real = new double[1, 1];
		double[,] imaginary = new double[1, 1];
		int[,] blocks = new int[8, 8];
		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		features.DetailDeviations = new double[22];

		//set memory pointer
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
		System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

		features.MeanRY = features.MeanBY = 0;
		totalSum = 0;

		if ((computeSpectrum | computeLogSpectrum))
		{
			features.RingProfile = new double[64];
			features.WedgeProfile = new double[180];
			real = new double[width, height];
			imaginary = new double[width, height];
		}

		// Copies width*height*3 bytes from Scan0, the pixel byte count without row padding.
		byte[] bytes = new byte[bitmap.Width * bitmap.Height * 3];
		System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
		int index = 0;

		for (y = 0; y <= height - 1; y++)
		{
			for (x = 0; x <= width - 1; x++)
			{
				red = bytes[index + 2];
				green = bytes[index + 1];
				blue = bytes[index];

				totalSum += pixelSum = bytes[index + 2] + bytes[index + 1] + bytes[index];
				luminance = 0.299 * red + 0.587 * green + 0.114 * blue;

				features.MeanRY += red - luminance;
				features.MeanBY += blue - luminance;
				waveletData[x, y] = luminance - 127.0;

				if ((computeSpectrum | computeLogSpectrum))
				{
					real[x, y] = luminance;
					imaginary[x, y] = 0;
				}

				// Blocks are a fixed 16 pixels here, so the 8×8 grid spans 128 pixels per side;
				// any x or y of 128 or more indexes past the grid and throws.
				ref int block = ref blocks[x / 16, y / 16];
				block = block + pixelSum;
				index += 3;
			}
		}

		bitmap.UnlockBits(data);

		// MeanRY is a double, so the int divisor is promoted and the division stays fractional.
		features.MeanRY /= (width * height);
		features.MeanBY /= (width * height);
		features.MeanRGB = totalSum / (width * height);

		WaveletDecompose(waveletData, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(waveletData, levels, width, height, features);
		// 1 Sum each 16x16 block
		features.BlockSums = blocks;

		if (computeLogSpectrum)
		{
			// Each 1-D pass inside scales by 1/width, which sets the magnitude that the fixed 60
			// dB offset below is applied to.
			FourierTransform2D(width, real, imaginary);
			// Compute Log(FFT)
			double logPower, re, im, power;
			double maxLog = 0;
			int offset = 60;
			for (y = 0; y <= height - 1; y++)
			{
				for (x = 0; x <= width - 1; x++)
				{
					re = real[x, y] / 255;
					im = imaginary[x, y] / 255;
					power = re * re + im * im;
					real[x, y] = power;
					if (power == 0.0)
					{
						logPower = 0;
					}
					else
					{
						logPower = 10 * System.Math.Log10(power) + offset;
					}
					if (logPower < 0)
					{
						logPower = 0;
					}
					if (maxLog < logPower)
					{
						maxLog = logPower;
					}
					imaginary[x, y] = logPower;
				}
			}
			// Normalize FFT back to an image
			for (y = 0; y <= height / 2 - 1; y++)
			{
				for (x = 0; x <= width / 2 - 1; x++)
				{
					re = real[x, y];
					real[x, y] = real[x + width / 2, y + height / 2];
					real[x + width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x + width / 2, y + height / 2];
					imaginary[x + width / 2, y + height / 2] = re;
				}
				for (x = width / 2; x <= width - 1; x++)
				{
					re = real[x, y];
					real[x, y] = real[x - width / 2, y + height / 2];
					real[x - width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x - width / 2, y + height / 2];
					imaginary[x - width / 2, y + height / 2] = re;
				}
			}
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		// The 2-D FFT is needed
		if (computeSpectrum)
		{
			ComputePowerSpectrum(real, imaginary, width, height, features);
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		return features;
	}

	/// <summary>
	/// Runs the same pixel pass as ExtractFeaturesByCopy but does no spectrum work. Only the colour
	/// means, MeanRGB, block sums and wavelet deviations are set; RingProfile and WedgeProfile keep
	/// whatever features already held.
	/// </summary>
	public ImageFeatures ExtractBlockFeatures(bool computeSpectrum, bool computeLogSpectrum, bool keepColors, int reserved, int levels, System.Drawing.Image image, ImageFeatures features)
	{
		int x, y;
		int width = image.Width;
		int height = image.Height;

		int pixelSum, totalSum;
		double red, green, blue, luminance;
		double[,] waveletData = new double[width, height];
		int[,] blocks = new int[8, 8];
		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		features.DetailDeviations = new double[22];

		//set memory pointer
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
		System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

		features.MeanRY = features.MeanBY = 0;
		totalSum = 0;

		byte[] bytes = new byte[bitmap.Width * bitmap.Height * 3];
		System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
		int index = 0;

		for (y = 0; y <= height - 1; y++)
		{
			for (x = 0; x <= width - 1; x++)
			{
				red = bytes[index + 2];
				green = bytes[index + 1];
				blue = bytes[index];

				totalSum += pixelSum = bytes[index + 2] + bytes[index + 1] + bytes[index];
				luminance = 0.299 * red + 0.587 * green + 0.114 * blue;

				features.MeanRY += red - luminance;
				features.MeanBY += blue - luminance;
				waveletData[x, y] = luminance - 127.0;

				ref int block = ref blocks[x / 16, y / 16];
				block = block + pixelSum;
				index += 3;
			}
		}

		bitmap.UnlockBits(data);

		features.MeanRY /= (width * height);
		features.MeanBY /= (width * height);
		features.MeanRGB = totalSum / (width * height);

		// levels halvings of a width×height plane need both sides to be divisible by 2^levels.
		WaveletDecompose(waveletData, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(waveletData, levels, width, height, features);
		// 1 Sum each 16x16 block
		features.BlockSums = blocks;
		return features;
	}

	/// <summary>
	/// Reads each pixel through Bitmap.GetPixel, which needs no lock or stride handling, and can
	/// also keep a coarse colour thumbnail.
	/// </summary>
	public ImageFeatures ExtractFeaturesByPixel(bool computeSpectrum, bool computeLogSpectrum, bool keepColors, int reserved, int levels, System.Drawing.Image image, ImageFeatures features)
	{
		int x, y;
		int width = image.Width;
		int height = image.Height;
		int pixelSum, totalSum;
		double red, green, blue, luminance;
		System.Drawing.Color color;
		System.Drawing.Color[,] colors = new System.Drawing.Color[1, 1];
		double[,] waveletData = new double[width, height];
		double[,] real = new double[1, 1];
		double[,] imaginary = new double[1, 1];
		int[,] blocks = new int[8, 8];
		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		features.DetailDeviations = new double[22];

		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);

		features.MeanRY = features.MeanBY = 0;
		totalSum = 0;

		if ((computeSpectrum | computeLogSpectrum))
		{
			features.RingProfile = new double[64];
			features.WedgeProfile = new double[180];
			real = new double[width, height];
			imaginary = new double[width, height];
		}

		if (keepColors)
		{
			// One cell per 8×8 pixel tile; a 128×128 image gives 16×16 cells.
			colors = new System.Drawing.Color[width / 8, height / 8];
		}

		for (y = 0; y <= height - 1; y++)
		{
			for (x = 0; x <= width - 1; x++)
			{
				color = bitmap.GetPixel(x, y);
				red = color.R;
				green = color.G;
				blue = color.B;

				totalSum += pixelSum = color.R + color.G + color.B;
				luminance = 0.299 * red + 0.587 * green + 0.114 * blue;

				features.MeanRY += red - luminance;
				features.MeanBY += blue - luminance;
				waveletData[x, y] = luminance - 127.0;

				if ((computeSpectrum | computeLogSpectrum))
				{
					real[x, y] = luminance;
					imaginary[x, y] = 0;
				}
				if (keepColors)
				{
					// Every pixel in a tile writes the same cell, so the cell ends up holding the
					// tile's last pixel in scan order, (8c+7, 8r+7).
					colors[x / 8, y / 8] = color;
				}

				ref int block = ref blocks[x / 16, y / 16];
				block = block + pixelSum;
			}
		}

		features.MeanRY /= (width * height);
		features.MeanBY /= (width * height);
		features.MeanRGB = totalSum / (width * height);

		WaveletDecompose(waveletData, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(waveletData, levels, width, height, features);
		// 1 Sum each 16x16 block
		features.BlockSums = blocks;

		if (computeLogSpectrum)
		{
			FourierTransform2D(width, real, imaginary);
			//Compute Log(FFT)
			double logPower, re, im, power;
			double maxLog = 0;
			int offset = 60;
			for (y = 0; y <= height - 1; y++)
			{
				for (x = 0; x <= width - 1; x++)
				{
					re = real[x, y] / 255;
					im = imaginary[x, y] / 255;
					power = re * re + im * im;
					real[x, y] = power;
					if (power == 0.0)
					{
						logPower = 0;
					}
					else
					{
						logPower = 10 * System.Math.Log10(power) + offset;
					}
					if (logPower < 0)
					{
						logPower = 0;
					}
					if (maxLog < logPower)
					{
						maxLog = logPower;
					}
					imaginary[x, y] = logPower;
				}
			}
			//Normalize FFT back to an image
			for (y = 0; y <= height / 2 - 1; y++)
			{
				for (x = 0; x <= width / 2 - 1; x++)
				{
					re = real[x, y];
					real[x, y] = real[x + width / 2, y + height / 2];
					real[x + width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x + width / 2, y + height / 2];
					imaginary[x + width / 2, y + height / 2] = re;
				}
				for (x = width / 2; x <= width - 1; x++)
				{
					re = real[x, y];
					real[x, y] = real[x - width / 2, y + height / 2];
					real[x - width / 2, y + height / 2] = re;
					re = imaginary[x, y];
					imaginary[x, y] = imaginary[x - width / 2, y + height / 2];
					imaginary[x - width / 2, y + height / 2] = re;
				}
			}
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		// The 2-D FFT is needed
		if (computeSpectrum)
		{
			ComputePowerSpectrum(real, imaginary, width, height, features);
			ComputeRingWedgeSignature(real, imaginary, width, height, features);
		}
		// Image
		if (keepColors)
		{
			// ColorThumbnail is assigned only when keepColors is true; otherwise it keeps its
			// earlier value.
			features.ColorThumbnail = colors;
		}
		return features;
	}

	/// <summary>
	/// A GetPixel-based pass with no log-spectrum option: computeSpectrum alone controls the
	/// spectrum. The thumbnail array and both spectrum planes are allocated whether or not they are
	/// used.
	/// </summary>
	public ImageFeatures ExtractPixelFeatures(bool computeSpectrum, bool keepColors, int reserved, int levels, System.Drawing.Image image, ImageFeatures features)
	{
		int x, y;
		int width = image.Width;
		int height = image.Height;
		int pixelSum, totalSum;
		double red, green, blue, luminance;
		System.Drawing.Color color;
		System.Drawing.Color[,] colors = new System.Drawing.Color[width / 8, height / 8];

		double[,] waveletData = new double[width, height];
		double[,] real = new double[width, height];
		double[,] imaginary = new double[width, height];
		int[,] blocks = new int[8, 8];
		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		features.DetailDeviations = new double[22];

		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);

		features.MeanRY = features.MeanBY = 0;

		totalSum = 0;

		for (y = 0; y <= height - 1; y++)
		{
			for (x = 0; x <= width - 1; x++)
			{
				color = bitmap.GetPixel(x, y);
				red = color.R;
				green = color.G;
				blue = color.B;

				totalSum += pixelSum = color.R + color.G + color.B;
				luminance = 0.299 * red + 0.587 * green + 0.114 * blue;

				features.MeanRY += red - luminance;
				features.MeanBY += blue - luminance;
				waveletData[x, y] = luminance - 127.0;

				if ((computeSpectrum))
				{
					real[x, y] = luminance;
					imaginary[x, y] = 0;
				}
				if ((keepColors))
				{
					colors[x / 8, y / 8] = color;
				}
				ref int block = ref blocks[x / 16, y / 16];
				block = block + pixelSum;
			}
		}

		features.MeanRY /= width * height;
		features.MeanBY /= width * height;
		features.MeanRGB = totalSum / (width * height);

		WaveletDecompose(waveletData, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(waveletData, levels, width, height, features);
		// 1 Sum each 16x16 block
		features.BlockSums = blocks;

		if ((computeSpectrum))
		{
			// The ring and wedge arrays are created after the pixel pass but before
			// ComputeRingWedgeSignature writes into them.
			features.RingProfile = new double[64];
			features.WedgeProfile = new double[180];

			ComputePowerSpectrum(real, imaginary, width, height, features);
			ComputeRingWedgeSignature(real, imaginary, width, height, features);

		}
		// Image
		if ((keepColors))
		{
			features.ColorThumbnail = colors;
		}
		return features;
	}

	/// <summary>
	/// Transforms features.Luminance in place, fills DetailDeviations and then sets WaveletDone, so
	/// later calls return at once. The flag is what stops a second pass, which would decompose
	/// coefficients instead of luminance. DetailDeviations must already exist with at least
	/// 3*levels slots, because ComputeWaveletEnergies writes into it without allocating.
	/// </summary>
	public void ComputeWaveletSignature(int width, int height, int reserved, int levels, ref ImageFeatures features)
	{
		if (features.WaveletDone)
		{
			return;
		}

		double[] coefficients = new[] {
			0.026670057901,
			0.188176800078,
			0.527201188932,
			0.688459039454,
			0.281172343661,
			-0.249846424327,
			-0.195946274377,
			0.127369340336,
			0.093057364604,
			-0.071394147166,
			-0.029457536822,
			0.033212674059,
			0.003606553567,
			-0.010733175483,
			0.001395351747,
			0.001992405295,
			-0.000685856695,
			-0.000116466855,
			9.358867E-05,
			-1.3264203E-05
		};

		WaveletDecompose(features.Luminance, width, height, reserved, levels, coefficients);
		ComputeWaveletEnergies(features.Luminance, levels, width, height, features);
		features.WaveletDone = true;
	}


	/// <summary>
	/// Compares two 8×8 block-sum grids after discounting a brightness difference. Each cell sum is
	/// first integer-divided by 64. The gap, minus twice the brightness difference, plus tolerance,
	/// is then integer-divided by 2*tolerance, so gaps are counted in steps of 2*tolerance. step
	/// samples every step-th row and column and weights each visited cell by step².
	/// </summary>
	public int BlockDistance(int firstBrightness, int[,] firstBlocks, int secondBrightness, int[,] secondBlocks, int tolerance, int step)
	{
		int x, y;
		int columns = 8;
		int rows = 8;
		int distance = 0;
		int weight = step * step;
		int offset = System.Math.Abs(firstBrightness - secondBrightness) * 2;
		int divisor = tolerance * 2;
		// With step 2, x and y take the values 0, 2, 4 and 6, so 16 cells are visited, each
		// weighted 4.
		for (y = 0; y < rows; y += step)
		{
			for (x = 0; x < columns; x += step)
			{
				// Example: cell sums 6400 and 3200 give 100 and 50, a gap of 50. Brightness 5
				// against 10 gives offset 10, and tolerance 10 gives (50-10+10)/20 = 2. Division
				// truncates toward zero, so numerators from -19 to 19 add 0 and lower ones
				// subtract. A tolerance of 0 throws DivideByZeroException.
				distance += (System.Math.Abs(firstBlocks[x, y] / 64 - secondBlocks[x, y] / 64) - offset + tolerance) / divisor * weight;
			}
		}

		return distance;
	}


	/// <summary>
	/// Returns the sum of absolute differences over the 180 wedge values. Both features must have
	/// full-size RingProfile and WedgeProfile arrays, since both are indexed.
	/// </summary>
	public double AngularDistance(ImageFeatures first, ImageFeatures second)
	{
		double radial = 0;

		double angular = 0;
		int i;
		for (i = 0; i <= 64 - 1; i++)
		{
			radial += System.Math.Abs(first.RingProfile[i] - second.RingProfile[i]);
		}

		int j;
		for (j = 0; j <= 180 - 1; j++)
		{
			angular += System.Math.Abs(first.WedgeProfile[j] - second.WedgeProfile[j]);
		}
		return angular;
	}


	/// <summary>
	/// Sums absolute differences over the first 3*levels deviations, three bands per level, and
	/// returns the square root of that sum; differences totalling 16 give 4.
	/// </summary>
	public double WaveletDistance(int levels, ImageFeatures first, ImageFeatures second)
	{
		double distance = 0;
		int i;
		for (i = 0; i <= 3 * levels - 1; i++)
		{
			distance += System.Math.Abs(second.DetailDeviations[i] - first.DetailDeviations[i]);
		}
		distance = System.Math.Sqrt(distance);
		return distance;
	}


	/// <summary>
	/// L1 distance over all 64 ring and 180 wedge values. Log values are clamped at 0 and each
	/// profile is scaled so its peak is 1, so each term lies in 0..1 and the total lies in 0..244.
	/// </summary>
	public double ProjectionDistance(ImageFeatures first, ImageFeatures second)
	{
		double a, b;
		double radial = 0;
		double angular = 0;
		int i;
		for (i = 0; i <= 64 - 1; i++)
		{
			a = first.RingProfile[i];
			b = second.RingProfile[i];
			radial += System.Math.Abs(a - b);
		}

		int j;
		for (j = 0; j <= 180 - 1; j++)
		{
			a = first.WedgeProfile[j];
			b = second.WedgeProfile[j];
			angular += System.Math.Abs(a - b);
		}

		return radial + angular;
	}


	/// <summary>
	/// Measures the spread of each detail subband that WaveletDecompose left in data. After each
	/// level, the low-pass result sits in the top-left of the current region. The three loops
	/// therefore walk, level by level, the part that is high-pass along both x and y (slots 0, 3,
	/// 6…), the part high-pass along y only (1, 4, 7…) and the part high-pass along x only (2, 5,
	/// 8…), halving the region each time. Each slot gets the square root of the mean squared
	/// distance from that subband's mean.
	/// </summary>
	public void ComputeWaveletEnergies(double[,] data, int levels, int width, int height, ImageFeatures features)
	{
		// Compute energy in subbands
		int x, y, level, count, band, left, right, top, bottom;
		double[] means = new double[22];
		// Band 0 at level 0 covers the upper half of both axes; for 128×128 that is 64..127 on
		// each, and level 1 then covers 32..63.
		right = width;
		bottom = height;
		left = right / 2;
		top = bottom / 2;

		level = band = 0;

		while (level < levels)
		{
			count = (right - left) * (bottom - top);
			means[band] = 0;
			features.DetailDeviations[band] = 0;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					means[band] += data[x, y];
				}
			}
			// count is the subband's cell count: 64×64 = 4096 at level 0 of a 128×128 plane.
			means[band] /= count;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					features.DetailDeviations[band] += (data[x, y] - means[band]) * (data[x, y] - means[band]);
				}
			}
			// Divides by count, not count-1: this is the population form of the deviation.
			features.DetailDeviations[band] = System.Math.Sqrt(features.DetailDeviations[band] / count);
			right = left;
			bottom = top;
			left /= 2;
			top /= 2;
			level++;
			// Stepping by 3 interleaves the three orientations, so level L uses slots 3L, 3L+1 and
			// 3L+2.
			band += 3;
		}

		// Band 1 region: x from 0 up to half the width and y in the lower half. For 128×128, level
		// 0 is x 0..63, y 64..127, then x 0..31, y 32..63.
		right = width / 2;
		bottom = height;
		left = 0;
		top = bottom / 2;
		level = 0;
		band = 1;
		while (level < levels)
		{
			count = (right - left) * (bottom - top);
			means[band] = 0;
			features.DetailDeviations[band] = 0;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					means[band] += data[x, y];
				}
			}
			means[band] /= count;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					features.DetailDeviations[band] += (data[x, y] - means[band]) * (data[x, y] - means[band]);
				}
			}
			features.DetailDeviations[band] = System.Math.Sqrt(features.DetailDeviations[band] / count);
			right /= 2;
			bottom = top;
			left = 0;
			top = bottom / 2;
			level++;
			band += 3;
		}

		// Band 2 mirrors band 1, with x in the upper half and y from 0 up to half the height.
		right = width;
		bottom = height / 2;
		left = right / 2;
		top = 0;
		level = 0;
		band = 2;
		while (level < levels)
		{
			count = (right - left) * (bottom - top);
			means[band] = 0;
			features.DetailDeviations[band] = 0;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					means[band] += data[x, y];
				}
			}
			means[band] /= count;
			for (y = top; y <= bottom - 1; y++)
			{
				for (x = left; x <= right - 1; x++)
				{
					features.DetailDeviations[band] += (data[x, y] - means[band]) * (data[x, y] - means[band]);
				}
			}
			features.DetailDeviations[band] = System.Math.Sqrt(features.DetailDeviations[band] / count);
			right = left;
			bottom /= 2;
			left = right / 2;
			top = 0;
			level++;
			band += 3;
		}
	}


	/// <summary>
	/// Builds a 20-tap low-pass filter and a matching high-pass filter from coefficients, then
	/// applies WaveletStep2D levels times, each time to the top-left region halved in both
	/// directions, leaving a pyramid of subbands. coefficients is scaled by √2 in place, so passing
	/// the same array twice compounds the scaling.
	/// </summary>
	public void WaveletDecompose(double[,] data, int width, int height, int reserved, int levels, double[] coefficients)
	{
		int i, initialWidth, initialHeight, currentWidth, currentHeight, level, filterLength;
		double[] lowPass = new double[20];
		double[] highPass = new double[20];
		double[] mirrored = new double[20];

		initialWidth = width;
		initialHeight = height;
		filterLength = 20;

		for (i = 0; i <= filterLength - 1; i++)
		{
			coefficients[i] = System.Math.Sqrt(2) * coefficients[i];
		}

		for (i = 0; i <= filterLength - 1; i++)
		{
			// The high-pass taps are the scaled taps reversed with alternating signs,
			// (-1)^i·c[19-i], so mirrored[0] = c[19] and mirrored[1] = -c[18].
			mirrored[i] = System.Math.Pow(-1, i) * coefficients[filterLength - i - 1];
			// Halving after the √2 scaling leaves each low-pass tap at c/√2.
			lowPass[i] = coefficients[i] / 2;
			highPass[i] = mirrored[i] / 2;
		}

		currentWidth = initialWidth;
		currentHeight = initialHeight;
		// For 128×128 and 3 levels, the steps act on regions of 128×128, 64×64 and 32×32, leaving
		// a 16×16 low-pass block at the top-left.
		for (level = 0; level <= levels - 1; level++)
		{
			WaveletStep2D(currentWidth, currentHeight, filterLength, data, lowPass, highPass);
			currentWidth /= 2;
			currentHeight /= 2;
		}
	}

	/// <summary>
	/// One analysis step on a 1-D signal: output i is the dot product of each filter with 20
	/// samples starting at 2i, so each filter yields half as many values. Low-pass results replace
	/// the first half of signal and high-pass results the second half. length must be even.
	/// </summary>
	private void FilterAndDownsample(int length, int filterLength, double[] signal, double[] lowPass, double[] highPass)
	{
		int i, index, k;
		int half = length / 2;
		double[] low = new double[256];
		double[] high = new double[256];

		for (i = 0; i <= half - 1; i++)
		{
			low[i] = 0;
			high[i] = 0;
			for (k = 0; k <= filterLength - 1; k++)
			{
				// Indices wrap with % length, so the signal is treated as periodic: length 8, i 3
				// and k 5 give (6+5) % 8 = 3. With length below 20, some samples are read more
				// than once.
				index = (2 * i + k) % length;
				low[i] += lowPass[k] * signal[index];
				high[i] += highPass[k] * signal[index];
			}
		}
		// Results are written back only after the filtering loop, because that loop still reads
		// the original samples.
		for (i = 0; i <= half - 1; i++)
		{
			signal[i] = low[i];
			signal[i + half] = high[i];
		}
	}

	/// <summary>
	/// Filters every row of the top-left width×height region, then every column of the row-filtered
	/// data, through a 256-entry line buffer, so neither side may exceed 256. Afterwards, x below
	/// width/2 holds low-pass along x and y below height/2 holds low-pass along y.
	/// </summary>
	private void WaveletStep2D(int width, int height, int filterLength, double[,] data, double[] lowPass, double[] highPass)
	{
		int x, y;
		double[] line = new double[256];

		for (y = 0; y <= height - 1; y++)
		{
			for (x = 0; x <= width - 1; x++)
			{
				line[x] = data[x, y];
			}
			FilterAndDownsample(width, filterLength, line, lowPass, highPass);
			for (x = 0; x <= width - 1; x++)
			{
				data[x, y] = line[x];
			}
		}

		for (x = 0; x <= width - 1; x++)
		{
			for (y = 0; y <= height - 1; y++)
			{
				line[y] = data[x, y];
			}
			FilterAndDownsample(height, filterLength, line, lowPass, highPass);
			for (y = 0; y <= height - 1; y++)
			{
				data[x, y] = line[y];
			}
		}
	}

	/// <summary>
	/// Transforms real and imaginary in place with FourierTransform2D. Afterwards real holds power
	/// and imaginary holds the decibel value clamped at 0, both with zero frequency moved to the
	/// centre of the plane.
	/// </summary>
	public void ComputePowerSpectrum(double[,] real, double[,] imaginary, int width, int height, ImageFeatures features)
	{
		// Convert image to log spectra for presentation

		int x, y;
		int offset = 60;
		double maxLog = 0;
		// Only width is passed on, so the planes are transformed as width×width.
		FourierTransform2D(width, real, imaginary);
		for (y = 0; y <= height - 1; y++)
		{
			x = 0;
			for (x = 0; x <= width - 1; x++)
			{
				double re, im, power, logPower;
				// It is critical that we use real/imaginary correctly to
				// avoid error - discovered this in Wienner filter algorithm
				re = real[x, y] / 255;
				im = imaginary[x, y] / 255;
				power = re * re + im * im;
				real[x, y] = power;

				if (power == 0)
				{
					logPower = 0;
				}
				else
				{
					// The 60 offset means power 1 gives 60, and any power below 1e-6 ends at or
					// below 0 and is clamped.
					logPower = 10 * System.Math.Log10(power) + offset;
				}
				if (logPower < 0)
				{
					logPower = 0;
				}
				if (maxLog < logPower)
				{
					maxLog = logPower;
				}
				imaginary[x, y] = logPower;
			}
		}

		// Exchanges diagonally opposite quadrants: for 128×128, element [0,0] moves to [64,64] and
		// [64,0] moves to [0,64].
		for (y = 0; y <= height / 2 - 1; y++)
		{
			x = 0;
			for (x = 0; x <= width / 2 - 1; x++)
			{
				double temp;
				temp = real[x, y];
				real[x, y] = real[x + width / 2, y + height / 2];
				real[x + width / 2, y + height / 2] = temp;
				temp = imaginary[x, y];
				imaginary[x, y] = imaginary[x + width / 2, y + height / 2];
				imaginary[x + width / 2, y + height / 2] = temp;
			}
			for (x = width / 2; x <= width - 1; x++)
			{
				double temp;
				temp = real[x, y];
				real[x, y] = real[x - width / 2, y + height / 2];
				real[x - width / 2, y + height / 2] = temp;
				temp = imaginary[x, y];
				imaginary[x, y] = imaginary[x - width / 2, y + height / 2];
				imaginary[x - width / 2, y + height / 2] = temp;
			}
		}
	}

	/// <summary>
	/// Reduces the centred log-power plane in imaginary to two profiles: values summed over rings
	/// of integer radius around (width/2, height/2), and over one-degree wedges of direction. The
	/// scan covers the upper half plus ten rows below the centre; the power spectrum of a real
	/// image is point-symmetric about the centre, so the upper half already covers directions
	/// 0..179.
	/// </summary>
	private void ComputeRingWedgeSignature(double[,] real, double[,] imaginary, int width, int height, ImageFeatures features)
	{
		int x, y;
		double dx, dy;
		double[] rings = new double[64];
		double[] wedges = new double[180];

		int radius, angle;

		for (y = 0; y <= height / 2 + 10 - 1; y++)
		{
			x = 0;
			// The x range runs to height, which equals width for the square planes this class
			// handles.
			for (x = 0; x <= height - 1; x++)
			{
				dx = x - width / 2;
				dy = height / 2 - y;
				// Radius and angle are rounded by adding 0.5 and casting, which truncates toward
				// zero. Radius 2.6 becomes 3. An angle of -1.2° gives (int)(-0.7) = 0, so rows
				// just below the centre still feed wedge 0, while the direction straight left
				// gives 180 and is dropped.
				radius = (int)(System.Math.Sqrt(dx * dx + dy * dy) + 0.5);
				angle = (int)(System.Math.Atan2(dy, dx) * 180 / System.Math.PI + 0.5);
				// The centre cell (radius 0) is excluded, so rings[0] stays 0; radii of 64 and
				// beyond fall outside the ring array.
				if (radius != 0 && radius < 64 && angle >= 0 && angle < 180)
				{
					rings[radius] += imaginary[x, y];
					wedges[angle] += imaginary[x, y];
				}
			}
		}

		// The end bins average two neighbours and inner bins average three. Since rings[0] is
		// always 0, ring 0 becomes half of rings[1].
		features.RingProfile[0] = (rings[0] + rings[1]) / 2;
		features.WedgeProfile[0] = (wedges[0] + wedges[1]) / 2;
		features.RingProfile[63] = (rings[62] + rings[63]) / 2;
		features.WedgeProfile[179] = (wedges[178] + wedges[179]) / 2;
		for (x = 1; x <= 63 - 1; x++)
		{
			features.RingProfile[x] = (rings[x - 1] + rings[x] + rings[x + 1]) / 3;
		}
		for (x = 1; x <= 179 - 1; x++)
		{
			features.WedgeProfile[x] = (wedges[x - 1] + wedges[x] + wedges[x + 1]) / 3;
		}
		// Each profile is divided by its own peak, so its largest value becomes 1.
		double max = 0;

		for (x = 0; x <= 64 - 1; x++)
		{
			if (features.RingProfile[x] > max)
			{
				max = features.RingProfile[x];
			}
		}
		for (x = 0; x <= 64 - 1; x++)
		{
			features.RingProfile[x] /= max;
		}

		max = 0;
		for (x = 0; x <= 180 - 1; x++)
		{
			if (features.WedgeProfile[x] > max)
			{
				max = features.WedgeProfile[x];
			}
		}
		for (x = 0; x <= 180 - 1; x++)
		{
			features.WedgeProfile[x] /= max;
		}
	}


	/// <summary>
	/// In-place radix-2 Cooley–Tukey transform of count complex values. count must be a power of
	/// two and equal to the size the tables were built for. The first loop reorders the elements
	/// into bit-reversed index order; the stages then combine pairs halfSpan apart using the table
	/// twiddles. Mode 1 divides every result by count.
	/// </summary>
	public void FastFourierTransform(int mode, int count, double[] real, double[] imaginary)
	{
		int i, stages, partner;
		int j = 0;
		int k;
		// j tracks the bit-reversed value of i: for count 8, i 1 pairs with j 4 and i 3 with j 6.
		// Swapping only when i < j exchanges each pair once.
		for (i = 0; i <= count - 2; i++)
		{
			if (i < j)
			{
				double tempReal = real[i];
				real[i] = real[j];
				real[j] = tempReal;
				double tempImaginary = imaginary[i];
				imaginary[i] = imaginary[j];
				imaginary[j] = tempImaginary;
			}
			k = count / 2;
			while (j >= k)
			{
				j -= k;
				k /= 2;
			}
			j += k;
		}
		stages = 0;
		// stages is log2(count), so 256 gives 8.
		k = count;
		while (k != 1)
		{
			stages++;
			k /= 2;
		}
		int stage, span, halfSpan, twiddleIndex;
		double twiddleCos, twiddleSin, tempRe, tempIm;
		for (stage = 1; stage <= stages; stage++)
		{
			span = (int)System.Math.Pow(2, stage);
			halfSpan = span / 2;
			twiddleIndex = 0;
			j = 0;
			while (j < halfSpan)
			{
				twiddleCos = cosTable[twiddleIndex];
				twiddleSin = sinTable[twiddleIndex];
				// At a given span, the j-th butterfly uses twiddle index j·count/span; for count 8
				// and span 4, j 0 and 1 use indices 0 and 2.
				twiddleIndex += count / span;
				for (i = j; i < count; i += span)
				{
					partner = i + halfSpan;
					// Multiplies the partner by the twiddle as complex numbers; the butterfly then
					// writes the sum at i and the difference at partner.
					tempRe = real[partner] * twiddleCos - imaginary[partner] * twiddleSin;
					tempIm = real[partner] * twiddleSin + imaginary[partner] * twiddleCos;
					real[partner] = real[i] - tempRe;
					imaginary[partner] = imaginary[i] - tempIm;
					real[i] += tempRe;
					imaginary[i] += tempIm;
				}
				j++;
			}
		}

		// Scaling each 1-D pass by 1/count makes a full 2-D transform scaled by 1/size².
		if (mode == 1)
		{
			for (i = 0; i <= count - 1; i++)
			{
				real[i] /= count;
				imaginary[i] /= count;
			}
		}
	}

	/// <summary>
	/// Entry i gets the sine and cosine of -2π·direction·i/size; for size 8, entry 2 is angle -π/2,
	/// with cos 0 and sin -1.
	/// </summary>
	private void BuildTwiddleTables(int direction, int size)
	{
		int i;

		double step = -2 * System.Math.PI * direction / size;

		for (i = 0; i <= size - 1; i++)
		{
			double angle = i * step;
			sinTable[i] = System.Math.Sin(angle);
			cosTable[i] = System.Math.Cos(angle);
		}
	}


	/// <summary>
	/// Separable 2-D transform of a size×size plane: each row, and then each column of the row
	/// results, passes through FastFourierTransform with mode 1 via 256-entry line buffers. size
	/// must match the constructor size and be a power of two no larger than 256.
	/// </summary>
	public void FourierTransform2D(int size, double[,] real, double[,] imaginary)
	{
		int x, y;
		double[] lineReal = new double[256];
		double[] lineImaginary = new double[256];

		for (y = 0; y <= size - 1; y++)
		{

			for (x = 0; x <= size - 1; x++)
			{
				lineReal[x] = real[x, y];
				lineImaginary[x] = imaginary[x, y];
			}
			FastFourierTransform(1, size, lineReal, lineImaginary);
			for (x = 0; x <= size - 1; x++)
			{
				real[x, y] = lineReal[x];
				imaginary[x, y] = lineImaginary[x];
			}
		}
		for (x = 0; x <= size - 1; x++)
		{
			for (y = 0; y <= size - 1; y++)
			{
				lineReal[y] = real[x, y];
				lineImaginary[y] = imaginary[x, y];
			}
			FastFourierTransform(1, size, lineReal, lineImaginary);
			for (y = 0; y <= size - 1; y++)
			{
				real[x, y] = lineReal[y];
				imaginary[x, y] = lineImaginary[y];
			}
		}
	}
}
