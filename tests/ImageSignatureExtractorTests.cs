using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;

public class ImageSignatureExtractorTests
{
    private static Bitmap MakeImage(Color background, Color shape, Rectangle bounds)
    {
        Bitmap image = new Bitmap(128, 128);
        using (Graphics graphics = Graphics.FromImage(image))
        using (Brush fill = new LinearGradientBrush(new Rectangle(0, 0, 128, 128), background, Color.White, 45f))
        using (Brush brush = new SolidBrush(shape))
        {
            graphics.FillRectangle(fill, 0, 0, 128, 128);
            graphics.FillEllipse(brush, bounds);
        }
        return image;
    }

    internal static ImageFeatures Extract(Image image)
    {
        return new ImageSignatureExtractor(128).ExtractFeaturesLocked(true, false, false, 0, 6, image, new ImageFeatures());
    }

    [Fact]
    public void CopiesOfOneImageMatchAndAnotherImageDoesNot()
    {
        ImageSignatureExtractor extractor = new ImageSignatureExtractor(128);
        using (Bitmap original = MakeImage(Color.Navy, Color.Orange, new Rectangle(20, 30, 60, 50)))
        using (Bitmap copy = new Bitmap(original))
        using (Bitmap other = MakeImage(Color.DarkGreen, Color.Yellow, new Rectangle(70, 10, 40, 100)))
        {
            ImageFeatures first = Extract(original), second = Extract(copy), third = Extract(other);

            Assert.Equal(0.0, extractor.WaveletDistance(6, first, second));
            Assert.Equal(0.0, extractor.ProjectionDistance(first, second));
            Assert.Equal(first.BlockSums, second.BlockSums);
            Assert.Equal(first.MeanRGB, second.MeanRGB);

            Assert.True(extractor.WaveletDistance(6, first, third) > 0.0);
            Assert.True(extractor.ProjectionDistance(first, third) > 0.0);
            Assert.NotEqual(first.BlockSums, third.BlockSums);
        }
    }
}
