/*
 * Tests run the program's entry point on a raw file whose name carries 6-4, then check that 72
 * valid bytes become a 6×4 JPEG and the raw file is removed, while too few bytes make the call
 * throw and leave the file.
 */
using System.IO;
using System.Reflection;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

public class ProgramTests
{
    string file = Directory.CreateTempSubdirectory() + "/my-cat-6-4.raw";

    void Run(byte[] raw)
    {
        File.WriteAllBytes(file, raw);
        Assembly.Load("ImageJpegList").EntryPoint.Invoke(null, new[] { new[] { file } });
    }

    [Fact]
    public void RawBecomesJpegAndIsDeleted()
    {
        var raw = new byte[72];
        // 72 bytes is 6×4 pixels at 3 bytes each, so every pixel becomes pure red.
        for (int i = 0; i < 72; i += 3) raw[i] = 255;
        Run(raw);
        Assert.False(File.Exists(file));
        using var jpeg = Image.Load<Rgb24>(file.Replace("-6-4.raw", ".jpg"));
        Assert.Equal((6, 4), (jpeg.Width, jpeg.Height));
        // JPEG is lossy, so red is checked with a margin.
        Assert.True(jpeg[5, 3].R > 230 && jpeg[5, 3].G + jpeg[5, 3].B < 50);
    }

    [Fact]
    public void ShortRawThrowsAndStays()
    {
        // Reflection wraps the entry point's exception in TargetInvocationException.
        Assert.ThrowsAny<TargetInvocationException>(() => Run(new byte[10]));
        Assert.True(File.Exists(file));
    }
}
