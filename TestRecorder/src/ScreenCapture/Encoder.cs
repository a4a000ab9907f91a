using System.Drawing.Imaging;
using System.Linq;

namespace TestRecorder.ScreenCapture
{
    /// <summary>
    /// An image format that captures are saved in: its codec and the parameters passed to it.
    /// </summary>
    public abstract class Encoder
    {
        public int Quality { get; protected set; }
        public ImageCodecInfo Codec { get; private set; }
        public EncoderParameters Params { get; protected set; }

        protected Encoder(ImageFormat format)
        {
            Codec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == format.Guid);
        }
    }

    public class EncoderJpg : Encoder
    {
        /// <param name="quality">The JPEG quality, 0 to 100.</param>
        public EncoderJpg(int quality) : base(ImageFormat.Jpeg)
        {
            Quality = quality;
            Params = new EncoderParameters(1);
            Params.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
        }
    }

    public class EncoderPng : Encoder
    {
        public EncoderPng() : base(ImageFormat.Png)
        {
        }
    }

    public class EncoderTiff : Encoder
    {
        /// <param name="colorDepth">Bits a pixel.</param>
        public EncoderTiff(int colorDepth) : base(ImageFormat.Tiff)
        {
            Params = new EncoderParameters(1);
            Params.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, (long)colorDepth);
        }
    }
}
