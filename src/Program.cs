/*
 * Reads the single file named on the command line, takes the last two dash-separated numbers in
 * its name, and passes its bytes, those numbers and a .jpg path in the same folder to
 * IO.Picture.saveImage, then deletes the input.
 */
using System;
using System.IO;

namespace ImageJpegList
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                string file = args[0];

                if (!File.Exists(file))
                    return;

                FileStream fs = new FileStream(file, FileMode.Open);
                byte[] img = new byte[fs.Length];
                fs.Read(img, 0, (int)fs.Length);
                fs.Close();

                int i = file.LastIndexOf('/')+1;

                string path = file.Substring(0, i);

                string name = file.Substring(i);

                name = name.Substring(0, name.Length - 4);

                string[] dim = name.Split('-');

                // For "dir/photo-640-480.raw", dim is ["photo","640","480"], so it passes 640 and
                // 480 and writes "dir/photo.jpg".
                IO.Picture.saveImage(img, int.Parse(dim[^2]), int.Parse(dim[^1]), path + string.Join('-', dim[..^2]) + ".jpg");

                File.Delete(file);
            }
        }
    }
}
