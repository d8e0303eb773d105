namespace Info
{
	partial class FormDiagnostic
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
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.GroupBox groupBoxDescription;
		private System.Windows.Forms.DataGridView dataGridViewDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionName;
		private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionValue;
		private System.Windows.Forms.GroupBox groupBoxRegisters;
		private System.Windows.Forms.DataGridView dataGridViewRegisters;
		private System.Windows.Forms.DataGridViewTextBoxColumn RegisterAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn RegisterName;
		private System.Windows.Forms.DataGridViewTextBoxColumn RegisterValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn RegisterState;
		private System.Windows.Forms.Button buttonOK;
		#endregion


		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.dataGridViewDescription = new System.Windows.Forms.DataGridView();
			this.DescriptionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DescriptionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxRegisters = new System.Windows.Forms.GroupBox();
			this.dataGridViewRegisters = new System.Windows.Forms.DataGridView();
			this.RegisterAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RegisterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RegisterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RegisterState = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonOK = new System.Windows.Forms.Button();
			this.tableLayoutPanelMain.SuspendLayout();
			this.groupBoxDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDescription)).BeginInit();
			this.groupBoxRegisters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisters)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxDescription, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxRegisters, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.buttonOK, 0, 2);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(588, 408);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// groupBoxDescription
			// 
			this.groupBoxDescription.Controls.Add(this.dataGridViewDescription);
			this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDescription.Location = new System.Drawing.Point(6, 6);
			this.groupBoxDescription.Margin = new System.Windows.Forms.Padding(6);
			this.groupBoxDescription.Name = "groupBoxDescription";
			this.groupBoxDescription.Padding = new System.Windows.Forms.Padding(6);
			this.groupBoxDescription.Size = new System.Drawing.Size(576, 233);
			this.groupBoxDescription.TabIndex = 0;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "Описание устройства";
			// 
			// dataGridViewDescription
			// 
			this.dataGridViewDescription.AllowUserToAddRows = false;
			this.dataGridViewDescription.AllowUserToDeleteRows = false;
			this.dataGridViewDescription.AllowUserToResizeRows = false;
			this.dataGridViewDescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDescription.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DescriptionName,
            this.DescriptionValue});
			this.dataGridViewDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDescription.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewDescription.MultiSelect = false;
			this.dataGridViewDescription.Name = "dataGridViewDescription";
			this.dataGridViewDescription.ReadOnly = true;
			this.dataGridViewDescription.RowHeadersVisible = false;
			this.dataGridViewDescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDescription.Size = new System.Drawing.Size(564, 208);
			this.dataGridViewDescription.TabIndex = 0;
			// 
			// DescriptionName
			// 
			this.DescriptionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DescriptionName.HeaderText = "Параметр";
			this.DescriptionName.Name = "DescriptionName";
			this.DescriptionName.ReadOnly = true;
			this.DescriptionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DescriptionValue
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.DescriptionValue.DefaultCellStyle = dataGridViewCellStyle1;
			this.DescriptionValue.HeaderText = "Значение";
			this.DescriptionValue.Name = "DescriptionValue";
			this.DescriptionValue.ReadOnly = true;
			this.DescriptionValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DescriptionValue.Width = 120;
			// 
			// groupBoxRegisters
			// 
			this.groupBoxRegisters.Controls.Add(this.dataGridViewRegisters);
			this.groupBoxRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxRegisters.Location = new System.Drawing.Point(6, 251);
			this.groupBoxRegisters.Margin = new System.Windows.Forms.Padding(6);
			this.groupBoxRegisters.Name = "groupBoxRegisters";
			this.groupBoxRegisters.Padding = new System.Windows.Forms.Padding(6);
			this.groupBoxRegisters.Size = new System.Drawing.Size(576, 109);
			this.groupBoxRegisters.TabIndex = 1;
			this.groupBoxRegisters.TabStop = false;
			this.groupBoxRegisters.Text = "Основные регистры";
			// 
			// dataGridViewRegisters
			// 
			this.dataGridViewRegisters.AllowUserToAddRows = false;
			this.dataGridViewRegisters.AllowUserToDeleteRows = false;
			this.dataGridViewRegisters.AllowUserToResizeRows = false;
			this.dataGridViewRegisters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRegisters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegisterAddress,
            this.RegisterName,
            this.RegisterValue,
            this.RegisterState});
			this.dataGridViewRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewRegisters.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewRegisters.MultiSelect = false;
			this.dataGridViewRegisters.Name = "dataGridViewRegisters";
			this.dataGridViewRegisters.ReadOnly = true;
			this.dataGridViewRegisters.RowHeadersVisible = false;
			this.dataGridViewRegisters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRegisters.Size = new System.Drawing.Size(564, 84);
			this.dataGridViewRegisters.TabIndex = 0;
			// 
			// RegisterAddress
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.RegisterAddress.DefaultCellStyle = dataGridViewCellStyle2;
			this.RegisterAddress.HeaderText = "Адрес";
			this.RegisterAddress.Name = "RegisterAddress";
			this.RegisterAddress.ReadOnly = true;
			this.RegisterAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RegisterAddress.Width = 60;
			// 
			// RegisterName
			// 
			this.RegisterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.RegisterName.HeaderText = "Регистр";
			this.RegisterName.Name = "RegisterName";
			this.RegisterName.ReadOnly = true;
			this.RegisterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// RegisterValue
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.RegisterValue.DefaultCellStyle = dataGridViewCellStyle3;
			this.RegisterValue.HeaderText = "Значение";
			this.RegisterValue.Name = "RegisterValue";
			this.RegisterValue.ReadOnly = true;
			this.RegisterValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RegisterValue.Width = 80;
			// 
			// RegisterState
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.RegisterState.DefaultCellStyle = dataGridViewCellStyle4;
			this.RegisterState.HeaderText = "Состояние";
			this.RegisterState.Name = "RegisterState";
			this.RegisterState.ReadOnly = true;
			this.RegisterState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RegisterState.Width = 80;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point(492, 372);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 30);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// FormDiagnostic
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDiagnostic";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Диагностика устройства";
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.groupBoxDescription.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDescription)).EndInit();
			this.groupBoxRegisters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisters)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
