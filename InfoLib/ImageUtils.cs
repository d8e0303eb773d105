using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace InfoLib
{
    public static class ImageUtils
    {
        /// <summary>
        /// An image of the board's size times scale, filled with the brush.
        /// </summary>
        public static Image BlankImage(Brush brush, int scale)
        {
            var bitmap = new Bitmap(DeviceSettings.DeviceImageWidth * scale, DeviceSettings.DeviceImageHeight * scale);

            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            }

            return bitmap;
        }

        /// <summary>
        /// Enlarges the image by ratio, each pixel becoming a ratio x ratio square of its colour.
        /// </summary>
        public static Image Scale(Image image, int ratio)
        {
            var source = new Bitmap(image);
            var bitmap = new Bitmap(source.Width * ratio, source.Height * ratio);

            using (var graphics = Graphics.FromImage(bitmap))
            {
                for (int y = 0; y < source.Height; y++)
                {
                    for (int x = 0; x < source.Width; x++)
                    {
                        using (var brush = new SolidBrush(source.GetPixel(x, y)))
                        {
                            graphics.FillRectangle(brush, x * ratio, y * ratio, ratio, ratio);
                        }
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// The image encoded as PNG in base64.
        /// </summary>
        public static string GetBase64String(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
