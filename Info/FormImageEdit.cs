/*
 * A modal editor for a small colour image shown as a grid of round LEDs, where the image may be
 * wider than the DeviceImageWidth × DeviceImageHeight window that is drawn. Bitmap holds the
 * pixels, and hScrollBarImage.Value chooses the first visible column. Paint, mouse and menu
 * handlers all read or replace Bitmap, and most of them do nothing until Shown sets Ready after
 * the first layout. A left drag paints single pixels, a right click flood-fills, and the menus
 * clear, load, resize, shift or rotate by whole columns or rows. Save closes with OK so the caller
 * can read Image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using InfoLib;

namespace Info
{
	public class FormImageEdit: Form
	{
		//Общие параметры
		private bool Ready = false;

		/// <summary>
		/// Stays null in the shown InitializeComponent; the null check in Dispose allows for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBoxCanvas;
		private System.Windows.Forms.HScrollBar hScrollBarImage;
		private System.Windows.Forms.NumericUpDown nudImageWidth;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.GroupBox groupBoxColor;
		private System.Windows.Forms.PictureBox pbGreen;
		private System.Windows.Forms.PictureBox pbRed;
		private System.Windows.Forms.PictureBox pbMagenta;
		private System.Windows.Forms.PictureBox pbYellow;
		private System.Windows.Forms.PictureBox pbBlue;
		private System.Windows.Forms.PictureBox pbWhite;
		private System.Windows.Forms.PictureBox pbCyan;
		private System.Windows.Forms.PictureBox pictureBoxColor;
		private System.Windows.Forms.PictureBox pbBlack;
		private System.Windows.Forms.Label labelImageWidth;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImage;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
		private System.Windows.Forms.ToolStripMenuItem сохранитьВФайлToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateLeft;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateRight;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateUp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShift;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShiftLeft;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShiftRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShiftUp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShiftDown;

		//Образ
		private Bitmap Bitmap
		{
			// The working image; shifts, rotations, loads, width changes and fills replace it with
			// a new object rather than editing it in place.
			get; set;
		}

		//Изображение для сохранения
		public Image Image
		{
			// Returns the same Bitmap object, not a copy, so a caller reading it after an OK close
			// sees the last edit.
			get { return Bitmap; }
		}

		//Ширина образа
		private int ImageWidth
		{
			get; set;
		}

		//Высота образа
		private int ImageHeight
		{
			get; set;
		}

		//Размер одного светодиода в пикселях
		int LedSize { get; set; }

		//Смешение первого светодиода по горизонтали и вертикали от верхнего левого угла канвы в пикселях
		int LedOffset { get; set; }

		//Расстояние между соседними светодиодами в пикселях
		int LedSpace { get; set; }

		//Состояние пера при рисовании на канве
		bool CanvasPenState { get; set; }

		//Цвет пера при рисовании на канве
		Color CanvasPenColor { get; set; } = Color.Red;

		/// <summary>
		/// Starts with a blank device-sized image; SetPixel fills every pixel with opaque black so
		/// that Paint's black test matches the whole picture.
		/// </summary>
		public FormImageEdit()
		{
			FileLogger.GetInstance("primary.log").Log("FormImageEdit is started");
			InitializeComponent();
			Bitmap = new Bitmap(DeviceSettings.DeviceImageWidth, DeviceSettings.DeviceImageHeight);

			//Зачернить изображение
			for (int i = 0; i < Bitmap.Height; i++)
			{
				for (int j = 0; j < Bitmap.Width; j++)
				{
					Bitmap.SetPixel(j, i, Color.Black);
				}
			}
			FileLogger.GetInstance("primary.log").Log("FormImageEdit is closed");
		}

		/// <summary>
		/// new Bitmap(image) draws the caller's image into a fresh bitmap, so edits never touch the
		/// passed object.
		/// </summary>
		public FormImageEdit(Image image)
		{
			InitializeComponent();
			Bitmap = new Bitmap(image);
		}

		/// <summary>
		/// Sizes the LEDs to fill the client width and lays out the scrollbar, width counter and
		/// colour box beneath the canvas. It also resets scrolling to the first column.
		/// </summary>
		private void FormResizeHandler()
		{
			FileLogger.GetInstance("primary.log").Log("FormResizeHandler is started");
			
			// This only logs; the ?? fallbacks below treat a null image as exactly one window
			// wide.
			if (Image == null)
			{
				FileLogger.GetInstance("primary.log").Log("Image == null");
			}
			int spacing = 12;

			int DeviceLedsHorizontalNumber = DeviceSettings.DeviceImageWidth;
			int DeviceLedsVerticalNumber = DeviceSettings.DeviceImageHeight;

			// Each LED column takes 3 LedSize units plus one unit of left margin. For example, a
			// 1425-pixel client minus 24 pixels of padding with 56 columns gives 1401 / 169 = 8,
			// so LedOffset is 8 and LedSpace is 24.
			LedSize = (ClientSize.Width - Padding.Left - Padding.Right) / (1 + 3 * DeviceLedsHorizontalNumber);
			LedOffset = LedSize;
			LedSpace = 3 * LedSize;

			// With the numbers above, the canvas is 8 + 24·56 = 1352 pixels wide, which is just
			// enough for the last circle's right edge.
			pictureBoxCanvas.Width = LedOffset + LedSpace * DeviceLedsHorizontalNumber;
			pictureBoxCanvas.Height = LedOffset + LedSpace * DeviceLedsVerticalNumber;
			pictureBoxCanvas.Left = Padding.Left;

			hScrollBarImage.Width = pictureBoxCanvas.Width;
			hScrollBarImage.Top = pictureBoxCanvas.Bottom + spacing;
			hScrollBarImage.Left = pictureBoxCanvas.Left;

			hScrollBarImage.Minimum = 0;
			hScrollBarImage.Maximum = DeviceLedsHorizontalNumber;
			hScrollBarImage.Value = 0;
			// The maximum is image width minus visible columns, for example 100 − 56 = 44. With
			// LargeChange 1 the user can reach it, so the last visible column is the image's last
			// column. For a null image it is 0.
			hScrollBarImage.Maximum = (Image?.Width??DeviceLedsHorizontalNumber) - DeviceLedsHorizontalNumber;

			groupBoxColor.Left = pictureBoxCanvas.Right + spacing;

			labelImageWidth.Left = pictureBoxCanvas.Left;
			labelImageWidth.Top = hScrollBarImage.Bottom + spacing;

			nudImageWidth.Left = labelImageWidth.Right +spacing;
			nudImageWidth.Top = labelImageWidth.Top;
			nudImageWidth.Width = groupBoxColor.Width;
			// NumericUpDown throws if this width is outside its 56..320 range. During the first
			// call from Shown, Ready is still false, so the ValueChanged handler ignores the
			// assignment.
			nudImageWidth.Value = Image?.Width??DeviceLedsHorizontalNumber;

			groupBoxColor.Top = hScrollBarImage.Bottom + spacing;
			groupBoxColor.Left = hScrollBarImage.Right - groupBoxColor.Width;
			FileLogger.GetInstance("primary.log").Log("FormResizeHandler is closed");
		}

		private void FormImageEdit_Load(object sender, EventArgs e)
		{
			FileLogger.GetInstance("primary.log").Log("FormImageEdit_Load is started");
			FileLogger.GetInstance("primary.log").Log("FormImageEdit_Load is closed");
		}

		/// <summary>
		/// Resizes that happen before Shown, including the maximized start, are skipped because
		/// LedSize is computed only in FormResizeHandler.
		/// </summary>
		private void FormImageEdit_Resize(object sender, EventArgs e)
		{
			FileLogger.GetInstance("primary.log").Log("FormImageEdit_Resize is started");
			if (Ready)
			{
				FormResizeHandler();
				pictureBoxCanvas.Invalidate();
			}
			FileLogger.GetInstance("primary.log").Log("FormImageEdit_Resize is closed");
		}

		/// <summary>
		/// Draws DeviceImageWidth × DeviceImageHeight circles from the scrolled window of Bitmap.
		/// Black pixels are drawn as empty outlined circles, and other pixels as filled circles.
		/// </summary>
		private void PictureBoxCanvas_Paint(object sender, PaintEventArgs e)
		{
			if (Ready)
			{
				var g = e.Graphics;
				g.Clear(Color.Black);
				int x0 = hScrollBarImage.Value;
				for (int y = 0; y < DeviceSettings.DeviceImageHeight; y++)
				{
					for (int x = 0; x < DeviceSettings.DeviceImageWidth; x++)
					{
						// The centre of column x is at LedSize·(2 + 3x), with radius LedSize. With
						// LedSize 8, column 0 spans 8..24 and column 1 spans 32..48.
						int xc = LedSize * (2 + 3 * x);
						int yc = LedSize * (2 + 3 * y);
						
						// Reads column x0 + x, which stays inside the bitmap only while the scroll
						// value is at most Bitmap.Width − DeviceImageWidth.
						var color = Bitmap.GetPixel(x0+x, y);
						// The comparison uses ToArgb because Color equality also compares the
						// name, and a GetPixel result never equals the named Color.Black by ==.
						if (color.ToArgb() == Color.Black.ToArgb())
						{
							//Узнать: изображение видимая часть изображения или экранное поле
							//Если видимая часть изображения - рисуем пустой кружок полным контуром
							//Если экранное поле - рисуем пустой кружок пунктирным контуром
							int j = DeviceSettings.DeviceImageWidth - x0;

							//Зачернление также рисованием пустого кружка и заливкой в черный цвет
							g.FillEllipse(Brushes.Black, new Rectangle(xc - LedSize, yc - LedSize, 2 * LedSize, 2 * LedSize));
							// Black cells whose visible index x is below DeviceImageWidth − x0 get
							// a WhiteSmoke outline, the rest DimGray. For example, with 56 columns
							// and x0 = 10, columns 46..55 are dim.
							g.DrawEllipse((x < j) ? Pens.WhiteSmoke : Pens.DimGray, new Rectangle(xc - LedSize, yc - LedSize, 2 * LedSize, 2 * LedSize));
						}
						else
							using (var brush = new SolidBrush(color))
								g.FillEllipse(brush, new Rectangle(xc - LedSize, yc - LedSize, 2 * LedSize, 2 * LedSize));
					}
				}
			}
		}

		/// <summary>
		/// A left press starts a stroke and colours the cell under the cursor with the current
		/// swatch colour from pictureBoxColor.
		/// </summary>
		private void PictureBoxCanvas_MouseDown(object sender, MouseEventArgs e)
		{
			if (Ready)
			{
				if (e.Button == MouseButtons.Left)
				{
					//Теперь рисовать
					CanvasPenState = true;

					// Converts the mouse position to an image column: (e.X + scroll·LedSpace −
					// LedOffset) / LedSpace, clamped to the bitmap. For example, e.X = 40 with
					// scroll 0 gives (40 − 8) / 24 = 1, and scroll 10 gives 11.
					int x = Math.Min(Bitmap.Width - 1, Math.Max(0, (e.X + hScrollBarImage.Value * LedSpace - LedOffset) / LedSpace));
					int y = Math.Min(Bitmap.Height - 1, Math.Max(0, (e.Y - LedOffset) / LedSpace));
					Bitmap.SetPixel(x, y, pictureBoxColor.BackColor);
					pictureBoxCanvas.Invalidate();
				}
			}
		}

		/// <summary>
		/// Ends the stroke that MouseDown began, so MouseMove stops painting.
		/// </summary>
		private void PictureBoxCanvas_MouseUp(object sender, MouseEventArgs e)
		{
			if (Ready)
			{
				CanvasPenState = false;
			}
		}
		private void PictureBoxCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			if (Ready)
			{
				// Each move event paints only the one cell under the cursor.
				if (CanvasPenState == true)
				{
					int x = Math.Min(Bitmap.Width - 1, Math.Max(0, (e.X + hScrollBarImage.Value * LedSpace - LedOffset) / LedSpace));
					int y = Math.Min(Bitmap.Height - 1, Math.Max(0, (e.Y - LedOffset) / LedSpace));

					Bitmap.SetPixel(x, y, pictureBoxColor.BackColor);
					
					pictureBoxCanvas.Invalidate();
				}
			}
		}


		/// <summary>
		/// Each colour swatch sets both CanvasPenColor, used by the right-click fill, and
		/// pictureBoxColor.BackColor, used by freehand painting, from the clicked box's own
		/// BackColor.
		/// </summary>
		private void PictureBoxRed_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxGreen_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxBlue_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxWhite_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxYellow_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxMagenta_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}

		private void PictureBoxCyan_Click(object sender, EventArgs e)
		{
			var pb = sender as PictureBox;
			CanvasPenColor = pb.BackColor;
			pictureBoxColor.BackColor = pb.BackColor;
		}

		private void PictureBoxBlack_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				var pb = sender as PictureBox;
				CanvasPenColor = pb.BackColor;
				pictureBoxColor.BackColor = pb.BackColor;
			}
		}


		/// <summary>
		/// Rebuilds Bitmap at the counter's width and DeviceImageHeight rows. Widening pads the
		/// right side with black columns, and narrowing drops columns from the right.
		/// </summary>
		private void NumericUpDownImageWidth_ValueChanged(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Новый машинный образ
				int width = (int)nudImageWidth.Value;
				int height = DeviceSettings.DeviceImageHeight;
				
                int scrollMax = width - DeviceSettings.DeviceImageWidth;
                // Value is clamped before Maximum is lowered so that it never lies above the new
                // limit. For example, with width 60 and 56 columns, scrollMax is 4 and a value of
                // 30 becomes 4.
                hScrollBarImage.Value = Math.Min(hScrollBarImage.Value, scrollMax);
                hScrollBarImage.Maximum = scrollMax;
                
				// The new image starts black so that columns added past the old width show as
				// empty LEDs.
				Bitmap newbmp = new Bitmap(width, height);
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.Clear(Color.Black);
					// Image is the current Bitmap, copied at the origin without scaling before
					// Bitmap is replaced.
					gr.DrawImageUnscaled(Image, 0, 0);
				}
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// The paint handler reads the scroll value directly, so a repaint is all a scroll needs.
		/// </summary>
		private void HScrollBarImage_Scroll(object sender, ScrollEventArgs e)
		{
			if (Ready)
			{
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Clears the existing bitmap in place, so its width and the scroll position are kept.
		/// </summary>
		private void ToolStripMenuItemNew_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Затереть изображение
				using (Graphics gr = Graphics.FromImage(Bitmap))
				{
					gr.Clear(Color.Black);
				}
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Loads a BMP and checks its size against the device limits. An accepted image replaces
		/// Bitmap, and the scrollbar is reset to show its first column.
		/// </summary>
		private void ToolStripMenuItemOpenFile_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Открыть изображение из файла
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "BMP files (*.bmp)|*.bmp";
				openFileDialog.FilterIndex = 0;
				openFileDialog.RestoreDirectory = true;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					int imageMaxWidth = DeviceSettings.DeviceImageWidthMax;
					int imageMaxHeight = DeviceSettings.DeviceImageHeightMax;
					int imageWidth = DeviceSettings.DeviceImageWidth;
					// The loaded image is copied into a new Bitmap and the file is released. It is
					// accepted only when both sides are within the device minima and maxima; other
					// sizes are shown as an error and the current picture stays.
					Bitmap loadedbmp;
					using (var file = Image.FromFile(openFileDialog.FileName))
					{
						loadedbmp = new Bitmap(file);
					}
					if (loadedbmp.Width >= imageWidth && loadedbmp.Width <= imageMaxWidth && loadedbmp.Height >= DeviceSettings.DeviceImageHeight && loadedbmp.Height <= imageMaxHeight)
					{
						Bitmap = loadedbmp;
						// If the width differs from the counter, ValueChanged runs here and
						// rebuilds Bitmap at DeviceImageHeight rows from the loaded image. If the
						// width is the same, no event fires and the loaded bitmap is kept as it
						// is.
						nudImageWidth.Value = Bitmap.Width;
						hScrollBarImage.Value = 0;
						hScrollBarImage.Maximum = Bitmap.Width - imageWidth;

						pictureBoxCanvas.Invalidate();
					}
					else
					{
						MessageBox.Show(string.Format("Недопустимый размер: {0}x{1}", loadedbmp.Width, loadedbmp.Height));
					}
				}
			}
		}

		/// <summary>
		/// Writes the current Bitmap as BMP; any exception from Save is shown as a message box.
		/// </summary>
		private void ToolStripMenuItemSaveToFile_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Сохранить изображение в файл
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "BMP files (*.bmp)|*.bmp";
				saveFileDialog.FilterIndex = 0;
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						Bitmap.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Closes with OK; the caller is expected to read Image afterwards.
		/// </summary>
		private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Cyclic shift one column left: columns ABCD become BCDA.
		/// </summary>
		private void ToolStripMenuItemRotateLeft_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Циклический сдвиг изображения на одну колонку влево

				//Первая колонка становится последней колонкой

				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle firstColumnRect = new Rectangle(0, 0, 1, Bitmap.Height);
				Rectangle otherColumnsRect = new Rectangle(1, 0, Bitmap.Width - 1, Bitmap.Height);

				// Both pieces are cloned from newbmp before anything is drawn on it, so they hold
				// the original pixels.
				var firstbmp =  newbmp.Clone(firstColumnRect, format);
				var otherbmp =  newbmp.Clone(otherColumnsRect, format);
               
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(otherbmp, 0, 0);
					gr.DrawImageUnscaled(firstbmp, Bitmap.Width -1, 0);
				}
				
				firstbmp.Dispose();
				otherbmp.Dispose();
				// The old bitmap is disposed only after newbmp is complete, because newbmp was
				// built from it.
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Cyclic shift one column right: the last column moves to the front, so ABCD becomes DABC.
		/// </summary>
		private void ToolStripMenuItemRotateRight_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Циклический сдвиг изображения на одну колонку вправо

				//Последняя колонка становится первой колонкой

				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle firstColumnsRect = new Rectangle(0, 0, Bitmap.Width - 1, Bitmap.Height);
				Rectangle lastRect = new Rectangle(Bitmap.Width - 1, 0, 1, Bitmap.Height);

				var firstbmp =  newbmp.Clone(firstColumnsRect, format);
				var lastbmp =  newbmp.Clone(lastRect, format);

				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(lastbmp, 0, 0);
					gr.DrawImageUnscaled(firstbmp, 1, 0);
				}
				
				firstbmp.Dispose();
				lastbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Cyclic shift one row up: the top row is moved to the bottom.
		/// </summary>
		private void ToolStripMenuItemRotateUp_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Циклический сдвиг изображения на одну строку вверх

				//Первая строка становится последней строкой

				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle firstRect = new Rectangle(0, 0, width, 1);
				Rectangle otherRowsRect = new Rectangle(0, 1, width, height - 1);

				var firstbmp =  newbmp.Clone(firstRect, format);
				var otherbmp =  newbmp.Clone(otherRowsRect, format);

				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(otherbmp, 0, 0);
					gr.DrawImageUnscaled(firstbmp, 0 , height - 1);
				}
				
				firstbmp.Dispose();
				otherbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Cyclic shift one row down: the bottom row is moved to the top.
		/// </summary>
		private void ToolStripMenuItemRotateDown_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				//Циклический сдвиг изображения на одну строку вниз

				//Последняя строка становится первой строкой

				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle otherRowsRect = new Rectangle(0, 0, width, height - 1);
				Rectangle lastRect = new Rectangle(0, height - 1, width, 1);

				var lastbmp =  newbmp.Clone(lastRect, format);
				var otherbmp =  newbmp.Clone(otherRowsRect, format);
               
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(lastbmp, 0, 0);
					gr.DrawImageUnscaled(otherbmp, 0, 1);
				}
				
				lastbmp.Dispose();
				otherbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Closes with Cancel, leaving the caller to ignore Image.
		/// </summary>
		private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		/// <summary>
		/// Performs the first layout and paint, then enables the handlers.
		/// </summary>
		private void FormImageEdit_Shown(object sender, EventArgs e)
		{
			FileLogger.GetInstance("primary.log").Log($"FormImageEdit_Load is started");
			FormResizeHandler();
			pictureBoxCanvas.Invalidate();
			FileLogger.GetInstance("primary.log").Log($"FormImageEdit_Load is closed");
			// Set last so that the nudImageWidth assignment inside FormResizeHandler does not
			// trigger a rebuild.
			Ready = true;
		}

		/// <summary>
		/// Non-cyclic shift left: columns ABCD become BCD followed by a black column.
		/// </summary>
		private void ToolStripMenuItemShiftLeft_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle restRect = new Rectangle(1, 0, width - 1, height);
				var restbmp = newbmp.Clone(restRect, format);
				
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(restbmp, 0, 0);
					// A one-pixel black pen blanks the last column, which still held its old
					// pixels.
					gr.DrawLine(Pens.Black, width-1, 0, width-1, height - 1);
				}
				
				restbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Non-cyclic shift right: the left column is blackened and columns 0..w−2 are drawn one
		/// pixel right.
		/// </summary>
		private void ToolStripMenuItemShiftRight_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle firstColumnsRect = new Rectangle(0, 0, width - 1, height);
				var firstbmp =  newbmp.Clone(firstColumnsRect, format);

				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawLine(Pens.Black, 0, 0, 0, height - 1);
					gr.DrawImageUnscaled(firstbmp, 1, 0);
				}
				
				firstbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Non-cyclic shift up: rows 1..h−1 move to the top, and the bottom row is blackened.
		/// </summary>
		private void ToolStripMenuItemShiftUp_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle otherRowsRect = new Rectangle(0, 1, width, height - 1);
				var otherbmp =  newbmp.Clone(otherRowsRect, format);
               
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(otherbmp, 0, 0);
					gr.DrawLine(Pens.Black, 0, height - 1, width - 1, height - 1);
				}
				
				otherbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Non-cyclic shift down: rows 0..h−2 move down one row, and the top row is blackened.
		/// </summary>
		private void ToolStripMenuItemShiftDown_Click(object sender, EventArgs e)
		{
			if (Ready)
			{
				int width = Bitmap.Width;
				int height = Bitmap.Height;
				var newbmp = new Bitmap(Bitmap, Bitmap.Width, Bitmap.Height);
				System.Drawing.Imaging.PixelFormat format = newbmp.PixelFormat;
				Rectangle otherRowsRect = new Rectangle(0, 0, width, height - 1);
				var otherbmp =  newbmp.Clone(otherRowsRect, format);
               
				using (Graphics gr = Graphics.FromImage(newbmp))
				{
					gr.DrawImageUnscaled(otherbmp, 0, 1);
					gr.DrawLine(Pens.Black, 0, 0, width - 1, 0);
				}
				
				otherbmp.Dispose();
				Bitmap.Dispose();
				Bitmap = newbmp;
				pictureBoxCanvas.Invalidate();
			}
		}

		/// <summary>
		/// A right click flood-fills the 4-connected region that has the clicked pixel's colour
		/// with CanvasPenColor. It runs a breadth-first search over a copy of the image, then swaps
		/// the copy in.
		/// </summary>
		private void PictureBoxCanvas_MouseClick(object sender, MouseEventArgs e)
		{
			FileLogger.GetInstance("primary.log").Log("PictureBoxCanvas_MouseClick is started");
			if (Ready)
			{
				if (e.Button == MouseButtons.Right)
				{
					// Cleared while the fill runs, so handlers that test Ready ignore events until
					// it finishes.
					Ready = false;
					Point p = new Point()
					{
						X = Math.Min(Bitmap.Width - 1, Math.Max(0, (e.X + hScrollBarImage.Value * LedSpace - LedOffset) / LedSpace)),
						Y = Math.Min(Bitmap.Height - 1, Math.Max(0, (e.Y - LedOffset) / LedSpace))
					};

					// Both this colour and every neighbour compared below come from GetPixel, so
					// == compares them on equal terms.
					Color sourceColor = Bitmap.GetPixel(p.X, p.Y);
					
					//Распространяемый диапазон букв
					HashSet<Point> source = new HashSet<Point>()
					{
						p
					};
					
					HashSet<Point> distributed = new HashSet<Point>();
					//Новый распространяемый диапазон
					HashSet<Point> distrib = new HashSet<Point>();

					int width = Bitmap.Width;
					int height = Bitmap.Height;
					
					// The search and recolouring work on this clone; Bitmap stays unchanged until
					// the result is assigned.
					var bc = Bitmap.Clone(new Rectangle(0,0,width,height),Bitmap.PixelFormat);
					
					//Изменили цвет изображения в точке pытым карандашом
					bc.SetPixel(p.X,p.Y,CanvasPenColor);
			        
               
					// source is the current frontier, distrib the next one and distributed every
					// point reached so far. The loop ends when a round adds no unvisited
					// neighbour.
					while (source.Count != 0)
					{
						FileLogger.GetInstance("primary.log").Log($"PictureBoxCanvas_MouseClick, source.Count is {source.Count}");
						//Очистить множество новых распространений
						distrib.Clear();
						//Распространение. Проходим по всем буквам распространяемого диапазона
						foreach (Point letter in source)
						{
							//Проходим по непосредственным соседям буквы
							int xl = letter.X - 1;
							int xr = letter.X + 1;
							int yb = letter.Y - 1;
							int yt = letter.Y + 1;

							Point leftPoint;
							Point downPoint;
							Point upPoint;
							Point rightPoint;
							
							leftPoint = new Point(xl,letter.Y);
							rightPoint = new Point(xr,letter.Y);
							upPoint = new Point(letter.X,yb);
							downPoint = new Point(letter.X,yt);

							//Вверх
							if (yb >= 0 && (bc.GetPixel(letter.X, yb) == sourceColor))
							{
								// Pixels are recoloured only after the search, so visited points
								// still match sourceColor; this visited check is what stops them
								// being queued again.
								if (!distributed.Contains(upPoint))
									distrib.Add(upPoint);
							}

							//Вниз
							if (yt < height && bc.GetPixel(letter.X, yt) == sourceColor)
							{
								if (!distributed.Contains(downPoint))
									distrib.Add(downPoint);
							}

							//Влево
							if (xl >= 0 && bc.GetPixel(xl, letter.Y) == sourceColor)
							{
								if (!distributed.Contains(leftPoint))
									distrib.Add(leftPoint);
							}

							//Вправо
							if (xr < width && bc.GetPixel(xr, letter.Y) == sourceColor)
							{
								if (!distributed.Contains(rightPoint))
									distrib.Add(rightPoint);
							}
						}
						// The next frontier is copied in and also recorded as visited before the
						// following round.
						source.Clear();
						foreach (Point s in distrib)
						{
							source.Add(s);
							distributed.Add(s);
						}
					}
					//Цвет изменяется при сохранении результата распространения
					foreach (Point floodPoint in distributed)
					{
						// Only points reached from the seed are recoloured; the seed itself was
						// set before the search.
						bc.SetPixel(floodPoint.X, floodPoint.Y, CanvasPenColor);
					}
					// Replaces the working image with the filled copy; the previous Bitmap object
					// is no longer referenced here.
					Bitmap = bc;
					pictureBoxCanvas.Invalidate(true);
					Ready = true;
				}
			}

			FileLogger.GetInstance("primary.log").Log("PictureBoxCanvas_MouseClick is finished");
				
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only on an explicit dispose; the base class releases
			// the form and its controls.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxCanvas = new System.Windows.Forms.PictureBox();
			this.hScrollBarImage = new System.Windows.Forms.HScrollBar();
			this.nudImageWidth = new System.Windows.Forms.NumericUpDown();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBoxColor = new System.Windows.Forms.GroupBox();
			this.pbBlack = new System.Windows.Forms.PictureBox();
			this.pictureBoxColor = new System.Windows.Forms.PictureBox();
			this.pbWhite = new System.Windows.Forms.PictureBox();
			this.pbCyan = new System.Windows.Forms.PictureBox();
			this.pbMagenta = new System.Windows.Forms.PictureBox();
			this.pbYellow = new System.Windows.Forms.PictureBox();
			this.pbBlue = new System.Windows.Forms.PictureBox();
			this.pbGreen = new System.Windows.Forms.PictureBox();
			this.pbRed = new System.Windows.Forms.PictureBox();
			this.labelImageWidth = new System.Windows.Forms.Label();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemImage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.сохранитьВФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShift = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShiftLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShiftRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShiftUp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShiftDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRotate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRotateRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemRotateUp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRotateDown = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCanvas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).BeginInit();
			this.groupBoxColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBlack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbWhite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCyan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMagenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbYellow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBlue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbGreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbRed)).BeginInit();
			this.menuStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxCanvas
			// 
			this.pictureBoxCanvas.BackColor = System.Drawing.Color.Black;
			this.pictureBoxCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxCanvas.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxCanvas.Location = new System.Drawing.Point(12, 36);
			this.pictureBoxCanvas.Margin = new System.Windows.Forms.Padding(6);
			this.pictureBoxCanvas.Name = "pictureBoxCanvas";
			this.pictureBoxCanvas.Size = new System.Drawing.Size(628, 369);
			this.pictureBoxCanvas.TabIndex = 0;
			this.pictureBoxCanvas.TabStop = false;
			this.pictureBoxCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxCanvas_Paint);
			this.pictureBoxCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBoxCanvas_MouseClick);
			this.pictureBoxCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxCanvas_MouseDown);
			this.pictureBoxCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxCanvas_MouseMove);
			this.pictureBoxCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxCanvas_MouseUp);
			// 
			// hScrollBarImage
			// 
			this.hScrollBarImage.LargeChange = 1;
			this.hScrollBarImage.Location = new System.Drawing.Point(12, 423);
			this.hScrollBarImage.Margin = new System.Windows.Forms.Padding(6);
			this.hScrollBarImage.Name = "hScrollBarImage";
			this.hScrollBarImage.Size = new System.Drawing.Size(628, 17);
			this.hScrollBarImage.TabIndex = 2;
			this.hScrollBarImage.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HScrollBarImage_Scroll);
			// 
			// nudImageWidth
			// 
			this.nudImageWidth.Location = new System.Drawing.Point(652, 61);
			this.nudImageWidth.Margin = new System.Windows.Forms.Padding(6);
			this.nudImageWidth.Maximum = new decimal(new int[] {
            320,
            0,
            0,
            0});
			this.nudImageWidth.Minimum = new decimal(new int[] {
            56,
            0,
            0,
            0});
			this.nudImageWidth.Name = "nudImageWidth";
			this.nudImageWidth.ReadOnly = true;
			this.nudImageWidth.Size = new System.Drawing.Size(84, 20);
			this.nudImageWidth.TabIndex = 3;
			this.nudImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudImageWidth.Value = new decimal(new int[] {
            56,
            0,
            0,
            0});
			this.nudImageWidth.ValueChanged += new System.EventHandler(this.NumericUpDownImageWidth_ValueChanged);
			// 
			// groupBoxColor
			// 
			this.groupBoxColor.AutoSize = true;
			this.groupBoxColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxColor.Controls.Add(this.pbBlack);
			this.groupBoxColor.Controls.Add(this.pictureBoxColor);
			this.groupBoxColor.Controls.Add(this.pbWhite);
			this.groupBoxColor.Controls.Add(this.pbCyan);
			this.groupBoxColor.Controls.Add(this.pbMagenta);
			this.groupBoxColor.Controls.Add(this.pbYellow);
			this.groupBoxColor.Controls.Add(this.pbBlue);
			this.groupBoxColor.Controls.Add(this.pbGreen);
			this.groupBoxColor.Controls.Add(this.pbRed);
			this.groupBoxColor.Location = new System.Drawing.Point(412, 452);
			this.groupBoxColor.Margin = new System.Windows.Forms.Padding(6);
			this.groupBoxColor.Name = "groupBoxColor";
			this.groupBoxColor.Padding = new System.Windows.Forms.Padding(6);
			this.groupBoxColor.Size = new System.Drawing.Size(228, 110);
			this.groupBoxColor.TabIndex = 5;
			this.groupBoxColor.TabStop = false;
			this.groupBoxColor.Text = "Цвет:";
			// 
			// pbBlack
			// 
			this.pbBlack.BackColor = System.Drawing.Color.Black;
			this.pbBlack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBlack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbBlack.Location = new System.Drawing.Point(192, 61);
			this.pbBlack.Margin = new System.Windows.Forms.Padding(6);
			this.pbBlack.Name = "pbBlack";
			this.pbBlack.Size = new System.Drawing.Size(24, 24);
			this.pbBlack.TabIndex = 13;
			this.pbBlack.TabStop = false;
			this.pbBlack.Click += new System.EventHandler(this.PictureBoxBlack_Click);
			// 
			// pictureBoxColor
			// 
			this.pictureBoxColor.BackColor = System.Drawing.Color.Red;
			this.pictureBoxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxColor.Location = new System.Drawing.Point(12, 25);
			this.pictureBoxColor.Margin = new System.Windows.Forms.Padding(6);
			this.pictureBoxColor.Name = "pbColor";
			this.pictureBoxColor.Size = new System.Drawing.Size(60, 60);
			this.pictureBoxColor.TabIndex = 12;
			this.pictureBoxColor.TabStop = false;
			// 
			// pbWhite
			// 
			this.pbWhite.BackColor = System.Drawing.Color.White;
			this.pbWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbWhite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbWhite.Location = new System.Drawing.Point(192, 25);
			this.pbWhite.Margin = new System.Windows.Forms.Padding(6);
			this.pbWhite.Name = "pbWhite";
			this.pbWhite.Size = new System.Drawing.Size(24, 24);
			this.pbWhite.TabIndex = 11;
			this.pbWhite.TabStop = false;
			this.pbWhite.Click += new System.EventHandler(this.PictureBoxWhite_Click);
			// 
			// pbCyan
			// 
			this.pbCyan.BackColor = System.Drawing.Color.Cyan;
			this.pbCyan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbCyan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbCyan.Location = new System.Drawing.Point(120, 61);
			this.pbCyan.Margin = new System.Windows.Forms.Padding(6);
			this.pbCyan.Name = "pbCyan";
			this.pbCyan.Size = new System.Drawing.Size(24, 24);
			this.pbCyan.TabIndex = 10;
			this.pbCyan.TabStop = false;
			this.pbCyan.Click += new System.EventHandler(this.PictureBoxCyan_Click);
			// 
			// pbMagenta
			// 
			this.pbMagenta.BackColor = System.Drawing.Color.Magenta;
			this.pbMagenta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbMagenta.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbMagenta.Location = new System.Drawing.Point(156, 61);
			this.pbMagenta.Margin = new System.Windows.Forms.Padding(6);
			this.pbMagenta.Name = "pbMagenta";
			this.pbMagenta.Size = new System.Drawing.Size(24, 24);
			this.pbMagenta.TabIndex = 9;
			this.pbMagenta.TabStop = false;
			this.pbMagenta.Click += new System.EventHandler(this.PictureBoxMagenta_Click);
			// 
			// pbYellow
			// 
			this.pbYellow.BackColor = System.Drawing.Color.Yellow;
			this.pbYellow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbYellow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbYellow.Location = new System.Drawing.Point(84, 61);
			this.pbYellow.Margin = new System.Windows.Forms.Padding(6);
			this.pbYellow.Name = "pbYellow";
			this.pbYellow.Size = new System.Drawing.Size(24, 24);
			this.pbYellow.TabIndex = 8;
			this.pbYellow.TabStop = false;
			this.pbYellow.Click += new System.EventHandler(this.PictureBoxYellow_Click);
			// 
			// pbBlue
			// 
			this.pbBlue.BackColor = System.Drawing.Color.Blue;
			this.pbBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBlue.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbBlue.Location = new System.Drawing.Point(156, 25);
			this.pbBlue.Margin = new System.Windows.Forms.Padding(6);
			this.pbBlue.Name = "pbBlue";
			this.pbBlue.Size = new System.Drawing.Size(24, 24);
			this.pbBlue.TabIndex = 7;
			this.pbBlue.TabStop = false;
			this.pbBlue.Click += new System.EventHandler(this.PictureBoxBlue_Click);
			// 
			// pbGreen
			// 
			this.pbGreen.BackColor = System.Drawing.Color.Lime;
			this.pbGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbGreen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbGreen.Location = new System.Drawing.Point(120, 25);
			this.pbGreen.Margin = new System.Windows.Forms.Padding(6);
			this.pbGreen.Name = "pbGreen";
			this.pbGreen.Size = new System.Drawing.Size(24, 24);
			this.pbGreen.TabIndex = 6;
			this.pbGreen.TabStop = false;
			this.pbGreen.Click += new System.EventHandler(this.PictureBoxGreen_Click);
			// 
			// pbRed
			// 
			this.pbRed.BackColor = System.Drawing.Color.Red;
			this.pbRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbRed.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbRed.Location = new System.Drawing.Point(84, 25);
			this.pbRed.Margin = new System.Windows.Forms.Padding(6);
			this.pbRed.Name = "pbRed";
			this.pbRed.Size = new System.Drawing.Size(24, 24);
			this.pbRed.TabIndex = 5;
			this.pbRed.TabStop = false;
			this.pbRed.Click += new System.EventHandler(this.PictureBoxRed_Click);
			// 
			// labelImageWidth
			// 
			this.labelImageWidth.AutoSize = true;
			this.labelImageWidth.Location = new System.Drawing.Point(649, 36);
			this.labelImageWidth.Margin = new System.Windows.Forms.Padding(6);
			this.labelImageWidth.Name = "labelImageWidth";
			this.labelImageWidth.Size = new System.Drawing.Size(119, 13);
			this.labelImageWidth.TabIndex = 8;
			this.labelImageWidth.Text = "Количество столбцов:";
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemImage,
            this.toolStripMenuItemShift,
            this.toolStripMenuItemRotate});
			this.menuStripMain.Location = new System.Drawing.Point(12, 6);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(1401, 24);
			this.menuStripMain.TabIndex = 9;
			this.menuStripMain.Text = "menuStrip1";
			// 
			// toolStripMenuItemImage
			// 
			this.toolStripMenuItemImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripSeparator2,
            this.toolStripMenuItemOpenFile,
            this.сохранитьВФайлToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemExit});
			this.toolStripMenuItemImage.Name = "toolStripMenuItemImage";
			this.toolStripMenuItemImage.Size = new System.Drawing.Size(48, 20);
			this.toolStripMenuItemImage.Text = "Файл";
			// 
			// toolStripMenuItemNew
			// 
			this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
			this.toolStripMenuItemNew.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItemNew.Text = "Новое";
			this.toolStripMenuItemNew.Click += new System.EventHandler(this.ToolStripMenuItemNew_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripMenuItemOpenFile
			// 
			this.toolStripMenuItemOpenFile.Name = "toolStripMenuItemOpenFile";
			this.toolStripMenuItemOpenFile.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItemOpenFile.Text = "Открыть файл";
			this.toolStripMenuItemOpenFile.Click += new System.EventHandler(this.ToolStripMenuItemOpenFile_Click);
			// 
			// сохранитьВФайлToolStripMenuItem
			// 
			this.сохранитьВФайлToolStripMenuItem.Name = "сохранитьВФайлToolStripMenuItem";
			this.сохранитьВФайлToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.сохранитьВФайлToolStripMenuItem.Text = "Сохранить в файл";
			this.сохранитьВФайлToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemSaveToFile_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripMenuItemSave
			// 
			this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
			this.toolStripMenuItemSave.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItemSave.Text = "Сохранить";
			this.toolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItemExit.Text = "Выход";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
			// 
			// toolStripMenuItemShift
			// 
			this.toolStripMenuItemShift.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShiftLeft,
            this.toolStripMenuItemShiftRight,
            this.toolStripSeparator4,
            this.toolStripMenuItemShiftUp,
            this.toolStripMenuItemShiftDown});
			this.toolStripMenuItemShift.Name = "toolStripMenuItemShift";
			this.toolStripMenuItemShift.Size = new System.Drawing.Size(51, 20);
			this.toolStripMenuItemShift.Text = "Сдвиг";
			// 
			// toolStripMenuItemShiftLeft
			// 
			this.toolStripMenuItemShiftLeft.Name = "toolStripMenuItemShiftLeft";
			this.toolStripMenuItemShiftLeft.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemShiftLeft.Text = "Влево";
			this.toolStripMenuItemShiftLeft.Click += new System.EventHandler(this.ToolStripMenuItemShiftLeft_Click);
			// 
			// toolStripMenuItemShiftRight
			// 
			this.toolStripMenuItemShiftRight.Name = "toolStripMenuItemShiftRight";
			this.toolStripMenuItemShiftRight.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemShiftRight.Text = "Вправо";
			this.toolStripMenuItemShiftRight.Click += new System.EventHandler(this.ToolStripMenuItemShiftRight_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(111, 6);
			// 
			// toolStripMenuItemShiftUp
			// 
			this.toolStripMenuItemShiftUp.Name = "toolStripMenuItemShiftUp";
			this.toolStripMenuItemShiftUp.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemShiftUp.Text = "Вверх";
			this.toolStripMenuItemShiftUp.Click += new System.EventHandler(this.ToolStripMenuItemShiftUp_Click);
			// 
			// toolStripMenuItemShiftDown
			// 
			this.toolStripMenuItemShiftDown.Name = "toolStripMenuItemShiftDown";
			this.toolStripMenuItemShiftDown.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemShiftDown.Text = "Вниз";
			this.toolStripMenuItemShiftDown.Click += new System.EventHandler(this.ToolStripMenuItemShiftDown_Click);
			// 
			// toolStripMenuItemRotate
			// 
			this.toolStripMenuItemRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRotateLeft,
            this.toolStripMenuItemRotateRight,
            this.toolStripSeparator1,
            this.toolStripMenuItemRotateUp,
            this.toolStripMenuItemRotateDown});
			this.toolStripMenuItemRotate.Name = "toolStripMenuItemRotate";
			this.toolStripMenuItemRotate.Size = new System.Drawing.Size(127, 20);
			this.toolStripMenuItemRotate.Text = "Циклический сдвиг";
			// 
			// toolStripMenuItemRotateLeft
			// 
			this.toolStripMenuItemRotateLeft.Name = "toolStripMenuItemRotateLeft";
			this.toolStripMenuItemRotateLeft.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemRotateLeft.Text = "Влево";
			this.toolStripMenuItemRotateLeft.Click += new System.EventHandler(this.ToolStripMenuItemRotateLeft_Click);
			// 
			// toolStripMenuItemRotateRight
			// 
			this.toolStripMenuItemRotateRight.Name = "toolStripMenuItemRotateRight";
			this.toolStripMenuItemRotateRight.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemRotateRight.Text = "Вправо";
			this.toolStripMenuItemRotateRight.Click += new System.EventHandler(this.ToolStripMenuItemRotateRight_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
			// 
			// toolStripMenuItemRotateUp
			// 
			this.toolStripMenuItemRotateUp.Name = "toolStripMenuItemRotateUp";
			this.toolStripMenuItemRotateUp.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemRotateUp.Text = "Вверх";
			this.toolStripMenuItemRotateUp.Click += new System.EventHandler(this.ToolStripMenuItemRotateUp_Click);
			// 
			// toolStripMenuItemRotateDown
			// 
			this.toolStripMenuItemRotateDown.Name = "toolStripMenuItemRotateDown";
			this.toolStripMenuItemRotateDown.Size = new System.Drawing.Size(114, 22);
			this.toolStripMenuItemRotateDown.Text = "Вниз";
			this.toolStripMenuItemRotateDown.Click += new System.EventHandler(this.ToolStripMenuItemRotateDown_Click);
			// 
			// FormImageEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1425, 664);
			this.Controls.Add(this.labelImageWidth);
			this.Controls.Add(this.groupBoxColor);
			this.Controls.Add(this.nudImageWidth);
			this.Controls.Add(this.hScrollBarImage);
			this.Controls.Add(this.pictureBoxCanvas);
			this.Controls.Add(this.menuStripMain);
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FormImageEdit";
			this.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
			this.Text = "Редактор изображений";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormImageEdit_Load);
			this.Shown += new System.EventHandler(this.FormImageEdit_Shown);
			this.Resize += new System.EventHandler(this.FormImageEdit_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCanvas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).EndInit();
			this.groupBoxColor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbBlack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbWhite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCyan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbMagenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbYellow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBlue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbGreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbRed)).EndInit();
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
