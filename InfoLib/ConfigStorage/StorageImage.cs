/*
 * Holds a display image as up to three one-bit colour planes (red, green and blue), each an array
 * of rows packed eight pixels per byte. SetImage turns a Bitmap into these planes by thresholding
 * each channel and keeps a thumbnail scaled by ImageScaleRatio; Create turns planes back into a
 * Bitmap. The binary form is a 5-byte definition (width, height, colour mask) followed by the rows
 * of each present plane. The XML form carries only the id and the base64 of Image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace InfoLib.ConfigStorage
{
    using System.Drawing;
    using System.Xml.Linq;

    public class StorageImage : StorageEntity, ICloneable, IBinary<StorageImage>, IXml
    {
        #region Properties

        /// <summary>
        /// Scale factor for Thumb and for the blank thumbnails made by Clear and GetEmptyThumb.
        /// </summary>
        public static readonly int ImageScaleRatio = 3;
        public static readonly int MaxNumber = 32;

        public static readonly int MinWidth = 56;
        public static readonly int MaxWidth = 320;
        public static readonly int MinHeight = 16;
        public static readonly int MaxHeight = 16;

        private readonly IGuid GuidConverter;
        /// <summary>
        /// Planes are indexed [row][byte], with each row RowSize bytes long. Null means the plane
        /// has no lit pixel or was never set.
        /// </summary>
        private byte[][] _RedBytes;
        private byte[][] _GreenBytes;
        public byte[][] _BlueBytes;

        public int Number 
        { 
            get; 
            private set; 
        }

        public int Width
        {
            get;
            private set;
        }

        public int Height
        {
            get;
            private set;
        }

        public Bitmap Image
        {
            get;
            private set;
        }

        public Bitmap Thumb
        {
            get;
            private set;
        }

        /// <summary>
        /// Only SetImage computes this value; planes supplied through SetRedBytes and the like
        /// leave it unchanged. GetBinarySize relies on it matching the row length of the stored
        /// planes.
        /// </summary>
        public int RowSize
        {
            get;
            private set;
        }

        public byte[][] RedBytes
        {
            get 
            { 
                return this._RedBytes; 
            }
        }

        public byte[][] GreenBytes
        {
            get 
            { 
                return this._GreenBytes; 
            }
        }

        public byte[][] BlueBytes
        {
            get 
            { 
                return this._BlueBytes; 
            }
        }
        #endregion

        /// <summary>
        /// A named delegate is needed because the lambda in SetImage takes ref parameters, which
        /// Action and Func types cannot declare.
        /// </summary>
        private delegate void ActionWithOutParameter(byte colorValue, ref byte clusterValue, ref bool status);

        #region Constructors

        public StorageImage(IGuid converter, Guid id) 
        {
            this.GuidConverter = converter;
            this.Id = id;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Rebuilds the planes from Image through SetImage instead of copying the arrays, so Image
        /// must be set. The copy shares the same Bitmap object, and planes assigned directly with
        /// SetRedBytes and the like are replaced by ones derived from Image.
        /// </summary>
        object ICloneable.Clone()
        {
            var target = new StorageImage(this.GuidConverter, this.Id)
            {
                Width = this.Width,
                Height = this.Height
            };

            target.SetImage(this.Image);
            target.SetNumber(this.Number);

            return target;
        }
        #endregion


        /// <summary>
        /// Bit mask of the present planes: 1 for red, 2 for green, 4 for blue, so red and blue
        /// alone give 5. GetDefinitionBytes writes it as the colour byte.
        /// </summary>
        public int Colors
        {
            get
            {
                var result = 0;
                if (RedBytes != null) { result++; }
                if (GreenBytes != null) { result += 2; }
                if (BlueBytes != null) { result += 4; }
                return result;
            }
        }

        /// <summary>
        /// Bytes needed for one row at one bit per pixel, rounded up: width 56 gives 7 and width 60
        /// gives 8.
        /// </summary>
        public static int GetRowSize(int width)
        {
            var res= width / 8;

            if(width % 8 != 0)
            {
                res++;
            }

            return res;
        }

        public void SetNumber(int number)
        {
            this.Number = number;
        }

        /// <summary>
        /// Number and RowSize keep their values.
        /// </summary>
        public void Clear()
        {
            this.Width = this.Height = 0;
            this.Image = (Bitmap)ImageUtils.BlankImage(Brushes.LightGray, 1);
            this.Thumb = (Bitmap)ImageUtils.BlankImage(Brushes.LightGray, StorageImage.ImageScaleRatio);
            this._RedBytes = this._GreenBytes = this._BlueBytes = null;
        }

        /// <summary>
        /// Keeps a reference to the given bitmap as Image rather than a copy, and the bitmap must
        /// not be null.
        /// </summary>
        public void SetImage(Bitmap bitmap)
        {
            this.Width = bitmap.Width;
            this.Height = bitmap.Height;

            this.Image = bitmap;
            this.Thumb = ImageUtils.Scale(bitmap, StorageImage.ImageScaleRatio) as Bitmap;

            this.RowSize = StorageImage.GetRowSize(this.Width);

            var red = new byte[this.Height][];
            var green = new byte[this.Height][];
            var blue = new byte[this.Height][];

            for (var i = 0; i < this.Height; i++)
            {
                red[i] = new byte[this.RowSize];
                green[i] = new byte[this.RowSize];
                blue[i] = new byte[this.RowSize];
            }

            var hasRed = false;
            var hasGreen = false;
            var hasBlue = false;


            // Pixel column c goes to byte c / 8 under mask 1 << (7 - c % 8), so the leftmost pixel
            // is the most significant bit. Column 10, for example, lands in byte 1 with mask 0x20.
            for (int rowIndex = 0; rowIndex < this.Height; rowIndex++)
            {
                for (int colIndex = 0; colIndex < this.Width; colIndex++)
                {
                    var clusterIndex = colIndex / 8;
                    var clusterMask = 1 << (7 - colIndex % 8);

                    var bitmapColor = bitmap.GetPixel(colIndex, rowIndex);

                    ActionWithOutParameter handleColor = (byte colorValue, ref byte clusterValue, ref bool status) =>
                    {
                        // A channel above 127 sets the pixel's bit and marks its plane as used;
                        // colour (200, 100, 0), for example, lights only the red bit.
                        if (colorValue > 127)
                        {
                            clusterValue |= (byte)clusterMask;
                            status = true;
                        }
                        else
                        {
                            clusterValue = (byte)(clusterValue & ~clusterMask);
                        }
                    };

                    handleColor(bitmapColor.R, ref red[rowIndex][clusterIndex], ref hasRed);
                    handleColor(bitmapColor.G, ref green[rowIndex][clusterIndex], ref hasGreen);
                    handleColor(bitmapColor.B, ref blue[rowIndex][clusterIndex], ref hasBlue);
                }
            }

            // A plane with no lit pixel is set to null so it is omitted from Colors and the binary
            // output, also when an earlier image had it.
            this._RedBytes = hasRed ? red : null;
            this._GreenBytes = hasGreen ? green : null;
            this._BlueBytes = hasBlue ? blue : null;
        }

        /// <summary>
        /// The cast throws InvalidCastException for an Image that is not a Bitmap.
        /// </summary>
        public void SetImage(Image image)
        {
            this.SetImage((Bitmap)image);
        }

        public static Bitmap GetEmptyThumb()
        {
            return (Bitmap)ImageUtils.BlankImage(Brushes.LightGray, StorageImage.ImageScaleRatio);
        }

        /// <summary>
        /// Stores the caller's array itself, so later changes to it show through in the image's
        /// planes and binary output.
        /// </summary>
        private void SetBytes(ref byte[][] dest, byte[][] source)
        {
            dest = source;
        }

        public void SetRedBytes(byte[][] redBytes)
        {
            this.SetBytes(ref this._RedBytes, redBytes);
        }

        public void SetBlueBytes(byte[][] blueBytes)
        {
            this.SetBytes(ref this._BlueBytes, blueBytes);
        }

        public void SetGreenBytes(byte[][] greenBytes)
        {
            this.SetBytes(ref this._GreenBytes, greenBytes);
        }

        /// <summary>
        /// Returns null for a zero width or height. A plane counts only when it is non-null and has
        /// exactly height rows; otherwise its channel stays 0, and each used row must hold at least
        /// GetRowSize(width) bytes. Every set bit becomes 0xFF, so pixels take one of eight
        /// colours.
        /// </summary>
        public static Bitmap Create(int width, int height, byte[][] red, byte[][] green, byte[][] blue)
        {
            if (width == 0 || height == 0)
            {
                return null;
            }

            var bitmap = new Bitmap(width, height);

            Func<byte[][], bool> useRow = (colorValues) => (colorValues != null && colorValues.Length == height);
            Func<byte[][], int, int, int> clusterValue = (colorValues, ri, ci) => useRow(colorValues) ? colorValues[ri][ci] : 0;
            Func<byte[][], int, int, int, int> colorValue = (colorValues, ri, ci, mask) =>
                (clusterValue(colorValues, ri, ci) & mask) != 0 ? 0xFF : 0x00;

            for (var rowIndex = 0; rowIndex < height; rowIndex++)
            {
                for (var colIndex = 0; colIndex < width; colIndex++)
                {
                    var clusterIndex = colIndex / 8;
                    var clusterMask = 1 << (7 - colIndex % 8);

                    var color = Color.FromArgb(0xFF,
                        colorValue(red, rowIndex, clusterIndex, clusterMask),
                        colorValue(green, rowIndex, clusterIndex, clusterMask),
                        colorValue(blue, rowIndex, clusterIndex, clusterMask));

                    bitmap.SetPixel(colIndex, rowIndex, color);
                }
            }
            return bitmap;
        }

        #region IBinary
        byte[] IBinary<StorageImage>.GetBinary()
        {
            var definition = this.GetDefinitionBytes();
            var content = this.GetContentBytes();

            var result = new byte[definition.Length + content.Length];

            Array.Copy(definition, 0, result, 0, definition.Length);
            Array.Copy(content, 0, result, definition.Length, content.Length);

            return result;
        }

        int IBinary<StorageImage>.GetBinarySize()
        {
            // The fixed part is 2 bytes of width, 2 bytes of height and 1 colour byte. For
            // example, 60 × 16 with red and green planes has RowSize 8, giving 5 + 2 × 8 × 16 =
            // 261 bytes.
            var fixedDefinitionSize = 2 + 2 + 1;
            var rowsDefinitionSize = 0;

            // Each present plane adds Height rows, as GetContentBytes writes them.
            if (this.RedBytes != null) { rowsDefinitionSize += this.RowSize * this.Height; }
            if (this.GreenBytes != null) { rowsDefinitionSize += this.RowSize * this.Height; }
            if (this.BlueBytes != null) { rowsDefinitionSize += this.RowSize * this.Height; }

            return fixedDefinitionSize + rowsDefinitionSize;
        }
        #endregion

        /// <summary>
        /// Width and height are cast to UInt16 and written in the machine's byte order.
        /// </summary>
        public byte[] GetDefinitionBytes()
        {
            var r = new List<byte>();
            var rw = BitConverter.GetBytes((UInt16)this.Width);
            var rh = BitConverter.GetBytes((UInt16)this.Height);
            var rc = new byte[] { (byte)this.Colors };

            r.AddRange(rw);
            r.AddRange(rh);
            r.AddRange(rc);

            return r.ToArray();
        }

        /// <summary>
        /// Present planes follow in red, green, blue order, each flattened row by row. A reader
        /// uses the Colors byte to know which planes follow.
        /// </summary>
        public byte[] GetContentBytes()
        {
            var r = new List<byte>();

            if (this.RedBytes != null)
            {
                r.AddRange(this.RedBytes.SelectMany(x => x));
            }

            if (this.GreenBytes != null)
            {
                r.AddRange(this.GreenBytes.SelectMany(x => x));
            }

            if (this.BlueBytes != null)
            {
                r.AddRange(this.BlueBytes.SelectMany(x => x));
            }

            return r.ToArray();
        }

        #region IXml
        /// <summary>
        /// Neither the planes nor Number are written, and the id uses the 32-digit "N" form.
        /// </summary>
        XElement IXml.GetX()
        {
            var rid = this.Id.ToString("N");

            return new XElement("image",
                new XAttribute("id", rid),
                ImageUtils.GetBase64String(this.Image)
                );
        }

        #endregion
    }
}
