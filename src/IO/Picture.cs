using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace ImageJpegList.IO
{
    class Picture
    {
        // Raw: no header, red, green, blue bytes a pixel, rows top to bottom.
        public static void saveImage(byte[] img, int width, int height, string path)
        {
            using var image = Image.LoadPixelData<Rgb24>(img, width, height);
            image.SaveAsJpeg(path);
        }
    }
}
