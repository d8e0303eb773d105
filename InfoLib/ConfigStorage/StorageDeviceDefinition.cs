/*
 * Holds the device's image width and height and its counts of images and scenarios, and converts
 * them to and from an 8-byte block of four ushorts in the machine's byte order. Constructors that
 * take no size read width and height from the application's default settings. The counts have
 * private setters, so after construction they change only through SetImagesCount and
 * SetScenariosCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageDeviceDefinition : IXml, IBinary<StorageDeviceDefinition>
    {
        /// <summary>
        /// Four ushort fields of two bytes each; Parse and GetBinarySize both depend on this value.
        /// </summary>
        public static readonly int Size = 8;
		public ushort ImageWidth { get; set; }
		public ushort ImageHeight { get; set; }
        public ushort ImagesCount { get; private set; }
        public ushort ScenariosCount { get; private set; }

        public StorageDeviceDefinition(ushort imageWidth, ushort imageHeight, ushort imagesCount, ushort scenariosCount)
        {
            this.ImageWidth = imageWidth;
            this.ImageHeight = imageHeight;
            this.ImagesCount = imagesCount;
            this.ScenariosCount = scenariosCount;
        }
        /// <summary>
        /// Width and height come from the DeviceImageWidth and DeviceImageHeight default settings.
        /// </summary>
        public StorageDeviceDefinition(ushort imagesCount, ushort scenariosCount) : this(Properties.Settings.Default.DeviceImageWidth, Properties.Settings.Default.DeviceImageHeight, imagesCount, scenariosCount)
        {
        }
        public StorageDeviceDefinition() : this(Properties.Settings.Default.DeviceImageWidth, Properties.Settings.Default.DeviceImageHeight, 0, 0)
        {
        }

        public void SetImagesCount(ushort count)
        {
            ImagesCount = count;
        }
        public void SetScenariosCount(ushort count)
        {
            ScenariosCount = count;
        }

        /// <summary>
        /// Fields are written as width, height, images count, scenarios count; unlike
        /// StoragePreamble, the bytes are not reversed.
        /// </summary>
        byte[] IBinary<StorageDeviceDefinition>.GetBinary()
        {
            var list = new List<byte>();
            list.AddRange(BitConverter.GetBytes(ImageWidth));
            list.AddRange(BitConverter.GetBytes(ImageHeight));
            list.AddRange(BitConverter.GetBytes(ImagesCount));
            list.AddRange(BitConverter.GetBytes(ScenariosCount));
            return list.ToArray();
        }

        int IBinary<StorageDeviceDefinition>.GetBinarySize()
        {
            return Size;
        }

        /// <summary>
        /// Reads the same layout that GetBinary writes, so on the same machine a round trip
        /// restores all four values. On a little-endian machine, bytes 40 00 at offset 0 give a
        /// width of 64. Fewer than 8 bytes throw ArgumentOutOfRangeException, and extra bytes are
        /// ignored.
        /// </summary>
        public static StorageDeviceDefinition Parse(IEnumerable<byte> binary)
        {
            if (binary.Count() < Size)
                throw new ArgumentOutOfRangeException();
            var array = binary.ToArray();
            var imageWidth = BitConverter.ToUInt16(array, 0);
            var imageHeight = BitConverter.ToUInt16(array, 2);
            var imagesCount = BitConverter.ToUInt16(array, 4);
            var scenariosCount = BitConverter.ToUInt16(array, 6);
            return new StorageDeviceDefinition(imageWidth, imageHeight, imagesCount, scenariosCount);
        }

        XElement IXml.GetX()
        {
            throw new NotImplementedException();
        }
    }
}
