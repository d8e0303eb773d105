namespace Info
{
	partial class FormImages
	{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		#region Variables
		private System.Windows.Forms.TableLayoutPanel primaryPanel;
		private System.Windows.Forms.DataGridView dataGridViewImages;
		private System.Windows.Forms.DataGridViewImageColumn ImageThumb;
		private System.Windows.Forms.DataGridViewTextBoxColumn ImageFileName;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonSelect;
		private System.Windows.Forms.Button buttonCancel;
		#endregion


		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.primaryPanel = new System.Windows.Forms.TableLayoutPanel();
			this.dataGridViewImages = new System.Windows.Forms.DataGridView();
			this.ImageThumb = new System.Windows.Forms.DataGridViewImageColumn();
			this.ImageFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.primaryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).BeginInit();
			this.SuspendLayout();
			// 
			// primaryPanel
			// 
			this.primaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.primaryPanel.ColumnCount = 2;
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.primaryPanel.Controls.Add(this.dataGridViewImages, 0, 0);
			this.primaryPanel.Controls.Add(this.buttonAdd, 1, 0);
			this.primaryPanel.Controls.Add(this.buttonRemove, 1, 1);
			this.primaryPanel.Controls.Add(this.buttonSelect, 1, 3);
			this.primaryPanel.Controls.Add(this.buttonCancel, 1, 4);
			this.primaryPanel.Location = new System.Drawing.Point(6, 6);
			this.primaryPanel.Margin = new System.Windows.Forms.Padding(0);
			this.primaryPanel.Name = "primaryPanel";
			this.primaryPanel.RowCount = 5;
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.Size = new System.Drawing.Size(612, 349);
			this.primaryPanel.TabIndex = 0;
			// 
			// dataGridViewImages
			// 
			this.dataGridViewImages.AllowUserToAddRows = false;
			this.dataGridViewImages.AllowUserToDeleteRows = false;
			this.dataGridViewImages.AllowUserToResizeColumns = false;
			this.dataGridViewImages.AllowUserToResizeRows = false;
			this.dataGridViewImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewImages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dataGridViewImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewImages.ColumnHeadersVisible = false;
			this.dataGridViewImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImageThumb,
            this.ImageFileName});
			this.dataGridViewImages.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewImages.Location = new System.Drawing.Point(6, 6);
			this.dataGridViewImages.Margin = new System.Windows.Forms.Padding(6);
			this.dataGridViewImages.MultiSelect = false;
			this.dataGridViewImages.Name = "dataGridViewImages";
			this.dataGridViewImages.ReadOnly = true;
			this.dataGridViewImages.RowHeadersVisible = false;
			this.dataGridViewImages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.primaryPanel.SetRowSpan(this.dataGridViewImages, 5);
			this.dataGridViewImages.RowTemplate.Height = 54;
			this.dataGridViewImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewImages.Size = new System.Drawing.Size(498, 337);
			this.dataGridViewImages.TabIndex = 0;
			// 
			// ImageThumb
			// 
			this.ImageThumb.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.NullValue = null;
			this.ImageThumb.DefaultCellStyle = dataGridViewCellStyle1;
			this.ImageThumb.HeaderText = "ImageThumb";
			this.ImageThumb.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.ImageThumb.MinimumWidth = 168;
			this.ImageThumb.Name = "ImageThumb";
			this.ImageThumb.ReadOnly = true;
			this.ImageThumb.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ImageFileName
			// 
			this.ImageFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ImageFileName.DefaultCellStyle = dataGridViewCellStyle2;
			this.ImageFileName.HeaderText = "ImageFileName";
			this.ImageFileName.Name = "ImageFileName";
			this.ImageFileName.ReadOnly = true;
			this.ImageFileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ImageFileName.Width = 150;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.Location = new System.Drawing.Point(516, 6);
			this.buttonAdd.Margin = new System.Windows.Forms.Padding(6);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(90, 30);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Добавить";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemove.Location = new System.Drawing.Point(516, 48);
			this.buttonRemove.Margin = new System.Windows.Forms.Padding(6);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(90, 30);
			this.buttonRemove.TabIndex = 2;
			this.buttonRemove.Text = "Удалить";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
			// 
			// buttonSelect
			// 
			this.buttonSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelect.Location = new System.Drawing.Point(516, 271);
			this.buttonSelect.Margin = new System.Windows.Forms.Padding(6);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new System.Drawing.Size(90, 30);
			this.buttonSelect.TabIndex = 3;
			this.buttonSelect.Text = "Выбрать";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(516, 313);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 30);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormImages
			// 
			this.AcceptButton = this.buttonSelect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(624, 361);
			this.Controls.Add(this.primaryPanel);
			this.MinimumSize = new System.Drawing.Size(480, 320);
			this.Name = "FormImages";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Список изображений";
			this.Load += new System.EventHandler(this.FormImages_Load);
			this.primaryPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
