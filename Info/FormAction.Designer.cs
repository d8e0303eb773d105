namespace Info
{
	partial class FormAction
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
		private System.Windows.Forms.Label labelImageRows;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboBoxActionType;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.NumericUpDown numericUpDownDuration;
		private System.Windows.Forms.Label labelDelay;
		private System.Windows.Forms.NumericUpDown numericUpDownRepeats;
		private System.Windows.Forms.Label labelActionType;
		private System.Windows.Forms.Label labelImageMask;
		private System.Windows.Forms.ComboBox comboBoxImageMask;
		private System.Windows.Forms.DataGridView dataGridViewActions;
		private System.Windows.Forms.Label labelRepeats;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.TableLayoutPanel primaryPanel;
		private System.Windows.Forms.TableLayoutPanel imagePanel;
		private System.Windows.Forms.DataGridView dataGridViewImages;
		private System.Windows.Forms.Label labelImage;
		private System.Windows.Forms.TableLayoutPanel delayPanel;
		private System.Windows.Forms.TableLayoutPanel gotoPanel;
		private System.Windows.Forms.TableLayoutPanel secondaryPanel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActionId;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActionNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActionDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn ImageId;
		private System.Windows.Forms.DataGridViewTextBoxColumn ImageNumber;
		private System.Windows.Forms.DataGridViewImageColumn ImageThumb;
		#endregion


		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.labelImageRows = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBoxActionType = new System.Windows.Forms.ComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
			this.labelDelay = new System.Windows.Forms.Label();
			this.numericUpDownRepeats = new System.Windows.Forms.NumericUpDown();
			this.labelActionType = new System.Windows.Forms.Label();
			this.labelImageMask = new System.Windows.Forms.Label();
			this.comboBoxImageMask = new System.Windows.Forms.ComboBox();
			this.dataGridViewActions = new System.Windows.Forms.DataGridView();
			this.ActionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActionDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.labelRepeats = new System.Windows.Forms.Label();
			this.labelAction = new System.Windows.Forms.Label();
			this.primaryPanel = new System.Windows.Forms.TableLayoutPanel();
			this.secondaryPanel = new System.Windows.Forms.TableLayoutPanel();
			this.gotoPanel = new System.Windows.Forms.TableLayoutPanel();
			this.imagePanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelImage = new System.Windows.Forms.Label();
			this.dataGridViewImages = new System.Windows.Forms.DataGridView();
			this.delayPanel = new System.Windows.Forms.TableLayoutPanel();
			this.ImageId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ImageNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ImageThumb = new System.Windows.Forms.DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).BeginInit();
			this.primaryPanel.SuspendLayout();
			this.secondaryPanel.SuspendLayout();
			this.gotoPanel.SuspendLayout();
			this.imagePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).BeginInit();
			this.delayPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelImageRows
			// 
			this.labelImageRows.AutoSize = true;
			this.labelImageRows.Location = new System.Drawing.Point(12, 28);
			this.labelImageRows.Margin = new System.Windows.Forms.Padding(6);
			this.labelImageRows.Name = "labelImageRows";
			this.labelImageRows.Size = new System.Drawing.Size(46, 13);
			this.labelImageRows.TabIndex = 26;
			this.labelImageRows.Text = "Строки:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(516, 393);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 30);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// comboBoxActionType
			// 
			this.comboBoxActionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.primaryPanel.SetColumnSpan(this.comboBoxActionType, 2);
			this.comboBoxActionType.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBoxActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxActionType.Enabled = false;
			this.comboBoxActionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxActionType.FormattingEnabled = true;
			this.comboBoxActionType.Location = new System.Drawing.Point(67, 6);
			this.comboBoxActionType.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxActionType.Name = "comboBoxActionType";
			this.comboBoxActionType.Size = new System.Drawing.Size(539, 21);
			this.comboBoxActionType.TabIndex = 14;
			this.comboBoxActionType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxActionType_SelectedIndexChanged);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.Location = new System.Drawing.Point(516, 351);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(6);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(90, 30);
			this.buttonSave.TabIndex = 22;
			this.buttonSave.Text = "Сохранить";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// numericUpDownDuration
			// 
			this.numericUpDownDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownDuration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownDuration.Location = new System.Drawing.Point(180, 6);
			this.numericUpDownDuration.Margin = new System.Windows.Forms.Padding(6);
			this.numericUpDownDuration.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.numericUpDownDuration.Name = "numericUpDownDuration";
			this.numericUpDownDuration.Size = new System.Drawing.Size(414, 20);
			this.numericUpDownDuration.TabIndex = 1;
			this.numericUpDownDuration.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// labelDelay
			// 
			this.labelDelay.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelDelay.AutoSize = true;
			this.labelDelay.Location = new System.Drawing.Point(6, 9);
			this.labelDelay.Margin = new System.Windows.Forms.Padding(6);
			this.labelDelay.Name = "labelDelay";
			this.labelDelay.Size = new System.Drawing.Size(162, 13);
			this.labelDelay.TabIndex = 0;
			this.labelDelay.Text = "Выберите величину задержки:";
			this.labelDelay.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// numericUpDownRepeats
			// 
			this.numericUpDownRepeats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownRepeats.Location = new System.Drawing.Point(195, 66);
			this.numericUpDownRepeats.Margin = new System.Windows.Forms.Padding(6);
			this.numericUpDownRepeats.Name = "numericUpDownRepeats";
			this.numericUpDownRepeats.Size = new System.Drawing.Size(399, 20);
			this.numericUpDownRepeats.TabIndex = 1;
			this.numericUpDownRepeats.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelActionType
			// 
			this.labelActionType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelActionType.AutoSize = true;
			this.labelActionType.Location = new System.Drawing.Point(3, 10);
			this.labelActionType.Name = "labelActionType";
			this.labelActionType.Size = new System.Drawing.Size(55, 13);
			this.labelActionType.TabIndex = 26;
			this.labelActionType.Text = "Команда:";
			this.labelActionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelImageMask
			// 
			this.labelImageMask.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelImageMask.AutoSize = true;
			this.labelImageMask.Location = new System.Drawing.Point(6, 10);
			this.labelImageMask.Margin = new System.Windows.Forms.Padding(6);
			this.labelImageMask.Name = "labelImageMask";
			this.labelImageMask.Size = new System.Drawing.Size(165, 13);
			this.labelImageMask.TabIndex = 24;
			this.labelImageMask.Text = "Выберите маску изображения:";
			// 
			// comboBoxImageMask
			// 
			this.comboBoxImageMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxImageMask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImageMask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxImageMask.FormattingEnabled = true;
			this.comboBoxImageMask.Location = new System.Drawing.Point(183, 6);
			this.comboBoxImageMask.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxImageMask.Name = "comboBoxImageMask";
			this.comboBoxImageMask.Size = new System.Drawing.Size(411, 21);
			this.comboBoxImageMask.TabIndex = 23;
			// 
			// dataGridViewActions
			// 
			this.dataGridViewActions.AllowUserToAddRows = false;
			this.dataGridViewActions.AllowUserToDeleteRows = false;
			this.dataGridViewActions.AllowUserToResizeColumns = false;
			this.dataGridViewActions.AllowUserToResizeRows = false;
			this.dataGridViewActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewActions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewActions.ColumnHeadersVisible = false;
			this.dataGridViewActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActionId,
            this.ActionNumber,
            this.ActionDescription});
			this.dataGridViewActions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewActions.Location = new System.Drawing.Point(195, 6);
			this.dataGridViewActions.Margin = new System.Windows.Forms.Padding(6);
			this.dataGridViewActions.MultiSelect = false;
			this.dataGridViewActions.Name = "dataGridViewActions";
			this.dataGridViewActions.ReadOnly = true;
			this.dataGridViewActions.RowHeadersVisible = false;
			this.dataGridViewActions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.gotoPanel.SetRowSpan(this.dataGridViewActions, 2);
			this.dataGridViewActions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewActions.Size = new System.Drawing.Size(399, 48);
			this.dataGridViewActions.TabIndex = 4;
			// 
			// ActionId
			// 
			this.ActionId.HeaderText = "ActionId";
			this.ActionId.Name = "ActionId";
			this.ActionId.ReadOnly = true;
			this.ActionId.Visible = false;
			// 
			// ActionNumber
			// 
			this.ActionNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ActionNumber.DefaultCellStyle = dataGridViewCellStyle1;
			this.ActionNumber.HeaderText = "ActionNumber";
			this.ActionNumber.MinimumWidth = 30;
			this.ActionNumber.Name = "ActionNumber";
			this.ActionNumber.ReadOnly = true;
			this.ActionNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ActionNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ActionNumber.Width = 30;
			// 
			// ActionDescription
			// 
			this.ActionDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ActionDescription.DefaultCellStyle = dataGridViewCellStyle2;
			this.ActionDescription.HeaderText = "ActionDescription";
			this.ActionDescription.Name = "ActionDescription";
			this.ActionDescription.ReadOnly = true;
			this.ActionDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ActionDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// labelRepeats
			// 
			this.labelRepeats.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelRepeats.AutoSize = true;
			this.labelRepeats.Location = new System.Drawing.Point(6, 69);
			this.labelRepeats.Margin = new System.Windows.Forms.Padding(6);
			this.labelRepeats.Name = "labelRepeats";
			this.labelRepeats.Size = new System.Drawing.Size(177, 13);
			this.labelRepeats.TabIndex = 28;
			this.labelRepeats.Text = "Выберите количество переходов:";
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.AutoSize = true;
			this.labelAction.Location = new System.Drawing.Point(6, 6);
			this.labelAction.Margin = new System.Windows.Forms.Padding(6);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(177, 13);
			this.labelAction.TabIndex = 29;
			this.labelAction.Text = "Выберите команду для перехода:";
			// 
			// primaryPanel
			// 
			this.primaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.primaryPanel.ColumnCount = 3;
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.primaryPanel.Controls.Add(this.buttonSave, 2, 4);
			this.primaryPanel.Controls.Add(this.comboBoxActionType, 1, 0);
			this.primaryPanel.Controls.Add(this.buttonCancel, 2, 5);
			this.primaryPanel.Controls.Add(this.labelActionType, 0, 0);
			this.primaryPanel.Controls.Add(this.secondaryPanel, 0, 1);
			this.primaryPanel.Location = new System.Drawing.Point(6, 6);
			this.primaryPanel.Margin = new System.Windows.Forms.Padding(0);
			this.primaryPanel.Name = "primaryPanel";
			this.primaryPanel.RowCount = 6;
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.primaryPanel.Size = new System.Drawing.Size(612, 429);
			this.primaryPanel.TabIndex = 26;
			// 
			// secondaryPanel
			// 
			this.secondaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.secondaryPanel.ColumnCount = 1;
			this.primaryPanel.SetColumnSpan(this.secondaryPanel, 3);
			this.secondaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.secondaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.secondaryPanel.Controls.Add(this.gotoPanel, 0, 2);
			this.secondaryPanel.Controls.Add(this.imagePanel, 0, 0);
			this.secondaryPanel.Controls.Add(this.delayPanel, 0, 1);
			this.secondaryPanel.Location = new System.Drawing.Point(0, 33);
			this.secondaryPanel.Margin = new System.Windows.Forms.Padding(0);
			this.secondaryPanel.Name = "secondaryPanel";
			this.secondaryPanel.RowCount = 3;
			this.secondaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.secondaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.secondaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.secondaryPanel.Size = new System.Drawing.Size(612, 312);
			this.secondaryPanel.TabIndex = 27;
			// 
			// gotoPanel
			// 
			this.gotoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gotoPanel.BackColor = System.Drawing.SystemColors.Control;
			this.gotoPanel.ColumnCount = 2;
			this.gotoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.gotoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.gotoPanel.Controls.Add(this.numericUpDownRepeats, 1, 2);
			this.gotoPanel.Controls.Add(this.labelRepeats, 0, 2);
			this.gotoPanel.Controls.Add(this.dataGridViewActions, 1, 0);
			this.gotoPanel.Controls.Add(this.labelAction, 0, 0);
			this.gotoPanel.Location = new System.Drawing.Point(6, 214);
			this.gotoPanel.Margin = new System.Windows.Forms.Padding(6);
			this.gotoPanel.Name = "gotoPanel";
			this.gotoPanel.RowCount = 3;
			this.gotoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.gotoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.gotoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.gotoPanel.Size = new System.Drawing.Size(600, 92);
			this.gotoPanel.TabIndex = 0;
			// 
			// imagePanel
			// 
			this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.imagePanel.ColumnCount = 2;
			this.imagePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.imagePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.imagePanel.Controls.Add(this.labelImage, 0, 1);
			this.imagePanel.Controls.Add(this.labelImageMask, 0, 0);
			this.imagePanel.Controls.Add(this.comboBoxImageMask, 1, 0);
			this.imagePanel.Controls.Add(this.dataGridViewImages, 1, 1);
			this.imagePanel.Location = new System.Drawing.Point(6, 6);
			this.imagePanel.Margin = new System.Windows.Forms.Padding(6);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.RowCount = 2;
			this.imagePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.imagePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.imagePanel.Size = new System.Drawing.Size(600, 92);
			this.imagePanel.TabIndex = 0;
			// 
			// labelImage
			// 
			this.labelImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelImage.AutoSize = true;
			this.labelImage.Location = new System.Drawing.Point(40, 39);
			this.labelImage.Margin = new System.Windows.Forms.Padding(6);
			this.labelImage.Name = "labelImage";
			this.labelImage.Size = new System.Drawing.Size(131, 13);
			this.labelImage.TabIndex = 28;
			this.labelImage.Text = "Выберите изображение:";
			// 
			// dataGridViewImages
			// 
			this.dataGridViewImages.AllowUserToAddRows = false;
			this.dataGridViewImages.AllowUserToDeleteRows = false;
			this.dataGridViewImages.AllowUserToOrderColumns = true;
			this.dataGridViewImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewImages.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewImages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dataGridViewImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewImages.ColumnHeadersVisible = false;
			this.dataGridViewImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImageId,
            this.ImageNumber,
            this.ImageThumb});
			this.dataGridViewImages.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewImages.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewImages.Location = new System.Drawing.Point(183, 39);
			this.dataGridViewImages.Margin = new System.Windows.Forms.Padding(6);
			this.dataGridViewImages.Name = "dataGridViewImages";
			this.dataGridViewImages.RowHeadersVisible = false;
			this.dataGridViewImages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImages.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewImages.RowTemplate.Height = 48;
			this.dataGridViewImages.RowTemplate.ReadOnly = true;
			this.dataGridViewImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewImages.Size = new System.Drawing.Size(411, 47);
			this.dataGridViewImages.TabIndex = 27;
			// 
			// delayPanel
			// 
			this.delayPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.delayPanel.ColumnCount = 2;
			this.delayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.delayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.delayPanel.Controls.Add(this.labelDelay, 0, 0);
			this.delayPanel.Controls.Add(this.numericUpDownDuration, 1, 0);
			this.delayPanel.Location = new System.Drawing.Point(6, 110);
			this.delayPanel.Margin = new System.Windows.Forms.Padding(6);
			this.delayPanel.Name = "delayPanel";
			this.delayPanel.RowCount = 2;
			this.delayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.delayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.delayPanel.Size = new System.Drawing.Size(600, 92);
			this.delayPanel.TabIndex = 0;
			// 
			// ImageId
			// 
			this.ImageId.HeaderText = "ImageId";
			this.ImageId.Name = "ImageId";
			this.ImageId.Visible = false;
			// 
			// ImageNumber
			// 
			this.ImageNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ImageNumber.DefaultCellStyle = dataGridViewCellStyle4;
			this.ImageNumber.DividerWidth = 1;
			this.ImageNumber.HeaderText = "ImageNumber";
			this.ImageNumber.Name = "ImageNumber";
			this.ImageNumber.ReadOnly = true;
			this.ImageNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageNumber.Width = 30;
			// 
			// ImageThumb
			// 
			this.ImageThumb.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.NullValue = null;
			this.ImageThumb.DefaultCellStyle = dataGridViewCellStyle5;
			this.ImageThumb.HeaderText = "ImageThumb";
			this.ImageThumb.MinimumWidth = 168;
			this.ImageThumb.Name = "ImageThumb";
			this.ImageThumb.ReadOnly = true;
			this.ImageThumb.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageThumb.Width = 168;
			// 
			// FormAction
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(624, 441);
			this.Controls.Add(this.primaryPanel);
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "FormAction";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Добавление команд в сценарий";
			this.Load += new System.EventHandler(this.FormAction_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).EndInit();
			this.primaryPanel.ResumeLayout(false);
			this.primaryPanel.PerformLayout();
			this.secondaryPanel.ResumeLayout(false);
			this.gotoPanel.ResumeLayout(false);
			this.gotoPanel.PerformLayout();
			this.imagePanel.ResumeLayout(false);
			this.imagePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).EndInit();
			this.delayPanel.ResumeLayout(false);
			this.delayPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
