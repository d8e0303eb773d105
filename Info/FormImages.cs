using InfoLib;
using InfoLib.ConfigStorage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Info
{
	public partial class FormImages : Form
	{
		#region Variables
		List<ImageItem> Items;
		#endregion


		#region Properties
		/// <summary>
		/// Bitmap of the item picked with the OK button.
		/// </summary>
		public Image Image { get; private set; }

		/// <summary>
		/// The list as it stands, with the items added and removed in the dialog.
		/// </summary>
		public List<ImageItem> TotalImageItems
		{
			get { return Items; }
		}
		#endregion


		#region Constructor
		public FormImages(List<ImageItem> items)
		{
			this.InitializeComponent();

			this.Items = new List<ImageItem>(items);
		}
		#endregion


		#region Event's handler's
		private void FormImages_Load(object sender, EventArgs e)
		{
			this.FillImageView(0);
		}

		/// <summary>
		/// Adds a BMP file to the list when its size fits the device, as the main window's image
		/// loading does.
		/// </summary>
		private void ButtonAdd_Click(object sender, EventArgs e)
		{
			var fileDialog = new OpenFileDialog();
			fileDialog.Filter = "BMP files (*.bmp)|*.bmp";
			fileDialog.FilterIndex = 0;
			fileDialog.RestoreDirectory = true;

			using (var dialog = fileDialog)
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				Bitmap image;
				using (var file = System.Drawing.Image.FromFile(dialog.FileName))
				{
					image = new Bitmap(file);
				}

				if (image.Width < DeviceSettings.DeviceImageWidth || image.Width > DeviceSettings.DeviceImageWidthMax || image.Height != DeviceSettings.DeviceImageHeight)
				{
					using (var errorDialog = new FormDialog("Загрузка изображения", new[] { "Произошла ошибка при открытии файла:", "размер изображения не соответствует параметрам устройства" },
						new[] { new Tuple<string, DialogResult>("OK", DialogResult.OK) }))
					{
						errorDialog.ShowDialog();
					}
					return;
				}

				Items.Add(new ImageItem(image, Path.GetFileName(dialog.FileName)));

				this.FillImageView(Items.Count - 1);
			}
		}

		private void ButtonRemove_Click(object sender, EventArgs e)
		{
			var row = dataGridViewImages.CurrentRow;
			if (row == null)
			{
				return;
			}

			var index = row.Index;
			Items.RemoveAt(index);

			this.FillImageView(Math.Min(index, Items.Count - 1));
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			var row = dataGridViewImages.CurrentRow;
			if (row == null)
			{
				return;
			}

			Image = Items[row.Index].Image;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion


		#region Helper's
		/// <summary>
		/// Rebuilds the grid from the list and selects the row at index, if there is one.
		/// </summary>
		private void FillImageView(int index)
		{
			dataGridViewImages.Rows.Clear();

			foreach (var item in Items)
			{
				dataGridViewImages.Rows.Add(ImageUtils.Scale(item.Image, StorageImage.ImageScaleRatio), item.FileName);
			}

			if (index >= 0 && index < Items.Count)
			{
				dataGridViewImages.CurrentCell = dataGridViewImages.Rows[index].Cells["ImageThumb"];
			}

			buttonRemove.Enabled = Items.Count != 0;
			buttonSelect.Enabled = Items.Count != 0;
		}
		#endregion
	}
}
