using System.Drawing;

namespace Info
{
	/// <summary>
	/// One entry of FormImages' list: the bitmap loaded from a file and that file's name.
	/// </summary>
	public class ImageItem
	{
		public Bitmap Image { get; private set; }

		public string FileName { get; private set; }

		public ImageItem(Bitmap image, string fileName)
		{
			this.Image = image;
			this.FileName = fileName;
		}
	}
}
