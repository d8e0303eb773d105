namespace Info
{
	partial class FormScenario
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
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.ComboBox comboBoxNumber;
		private System.Windows.Forms.CheckBox checkBoxMode;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		#endregion


		private void InitializeComponent()
		{
			this.primaryPanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelNumber = new System.Windows.Forms.Label();
			this.comboBoxNumber = new System.Windows.Forms.ComboBox();
			this.checkBoxMode = new System.Windows.Forms.CheckBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.primaryPanel.SuspendLayout();
			this.SuspendLayout();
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
			this.primaryPanel.Controls.Add(this.labelNumber, 0, 0);
			this.primaryPanel.Controls.Add(this.comboBoxNumber, 1, 0);
			this.primaryPanel.Controls.Add(this.checkBoxMode, 1, 1);
			this.primaryPanel.Controls.Add(this.labelName, 0, 2);
			this.primaryPanel.Controls.Add(this.textBoxName, 1, 2);
			this.primaryPanel.Controls.Add(this.buttonSave, 2, 4);
			this.primaryPanel.Controls.Add(this.buttonCancel, 2, 5);
			this.primaryPanel.Location = new System.Drawing.Point(6, 6);
			this.primaryPanel.Margin = new System.Windows.Forms.Padding(0);
			this.primaryPanel.Name = "primaryPanel";
			this.primaryPanel.RowCount = 6;
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.Size = new System.Drawing.Size(412, 249);
			this.primaryPanel.TabIndex = 0;
			// 
			// labelNumber
			// 
			this.labelNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelNumber.AutoSize = true;
			this.labelNumber.Location = new System.Drawing.Point(6, 10);
			this.labelNumber.Margin = new System.Windows.Forms.Padding(6);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(44, 13);
			this.labelNumber.TabIndex = 0;
			this.labelNumber.Text = "Номер:";
			this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxNumber
			// 
			this.comboBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.primaryPanel.SetColumnSpan(this.comboBoxNumber, 2);
			this.comboBoxNumber.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboBoxNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxNumber.FormattingEnabled = true;
			this.comboBoxNumber.Location = new System.Drawing.Point(78, 6);
			this.comboBoxNumber.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxNumber.Name = "comboBoxNumber";
			this.comboBoxNumber.Size = new System.Drawing.Size(328, 21);
			this.comboBoxNumber.TabIndex = 1;
			// 
			// checkBoxMode
			// 
			this.checkBoxMode.AutoSize = true;
			this.primaryPanel.SetColumnSpan(this.checkBoxMode, 2);
			this.checkBoxMode.Location = new System.Drawing.Point(78, 39);
			this.checkBoxMode.Margin = new System.Windows.Forms.Padding(6);
			this.checkBoxMode.Name = "checkBoxMode";
			this.checkBoxMode.Size = new System.Drawing.Size(117, 17);
			this.checkBoxMode.TabIndex = 2;
			this.checkBoxMode.Text = "Сценарий включен";
			this.checkBoxMode.UseVisualStyleBackColor = true;
			// 
			// labelName
			// 
			this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(6, 74);
			this.labelName.Margin = new System.Windows.Forms.Padding(6);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(60, 13);
			this.labelName.TabIndex = 3;
			this.labelName.Text = "Название:";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.primaryPanel.SetColumnSpan(this.textBoxName, 2);
			this.textBoxName.Location = new System.Drawing.Point(78, 71);
			this.textBoxName.Margin = new System.Windows.Forms.Padding(6);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(328, 20);
			this.textBoxName.TabIndex = 4;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.Location = new System.Drawing.Point(316, 171);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(6);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(90, 30);
			this.buttonSave.TabIndex = 5;
			this.buttonSave.Text = "Сохранить";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(316, 213);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 30);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormScenario
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(424, 261);
			this.Controls.Add(this.primaryPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormScenario";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Редактирование сценария";
			this.Load += new System.EventHandler(this.FormScenario_Load);
			this.primaryPanel.ResumeLayout(false);
			this.primaryPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
