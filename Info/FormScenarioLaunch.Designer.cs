namespace Info
{
	partial class FormScenarioLaunch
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
		private System.Windows.Forms.Label labelScenario;
		private System.Windows.Forms.DataGridView dataGridViewScenarios;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnScenarioNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnScenarioName;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		#endregion


		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.labelScenario = new System.Windows.Forms.Label();
			this.dataGridViewScenarios = new System.Windows.Forms.DataGridView();
			this.ColumnScenarioNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnScenarioName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarios)).BeginInit();
			this.flowLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.labelScenario, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.dataGridViewScenarios, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelButtons, 0, 2);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(388, 288);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// labelScenario
			// 
			this.labelScenario.AutoSize = true;
			this.labelScenario.Location = new System.Drawing.Point(6, 6);
			this.labelScenario.Margin = new System.Windows.Forms.Padding(6);
			this.labelScenario.Name = "labelScenario";
			this.labelScenario.Size = new System.Drawing.Size(180, 13);
			this.labelScenario.TabIndex = 0;
			this.labelScenario.Text = "Выберите сценарий для запуска:";
			// 
			// dataGridViewScenarios
			// 
			this.dataGridViewScenarios.AllowUserToAddRows = false;
			this.dataGridViewScenarios.AllowUserToDeleteRows = false;
			this.dataGridViewScenarios.AllowUserToResizeColumns = false;
			this.dataGridViewScenarios.AllowUserToResizeRows = false;
			this.dataGridViewScenarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewScenarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnScenarioNumber,
            this.ColumnScenarioName});
			this.dataGridViewScenarios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewScenarios.Location = new System.Drawing.Point(6, 31);
			this.dataGridViewScenarios.Margin = new System.Windows.Forms.Padding(6);
			this.dataGridViewScenarios.MultiSelect = false;
			this.dataGridViewScenarios.Name = "dataGridViewScenarios";
			this.dataGridViewScenarios.ReadOnly = true;
			this.dataGridViewScenarios.RowHeadersVisible = false;
			this.dataGridViewScenarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewScenarios.Size = new System.Drawing.Size(376, 209);
			this.dataGridViewScenarios.TabIndex = 1;
			// 
			// ColumnScenarioNumber
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ColumnScenarioNumber.DefaultCellStyle = dataGridViewCellStyle1;
			this.ColumnScenarioNumber.HeaderText = "Номер";
			this.ColumnScenarioNumber.Name = "ScenarioNumber";
			this.ColumnScenarioNumber.ReadOnly = true;
			this.ColumnScenarioNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnScenarioNumber.Width = 60;
			// 
			// ColumnScenarioName
			// 
			this.ColumnScenarioName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnScenarioName.HeaderText = "Название";
			this.ColumnScenarioName.Name = "ScenarioName";
			this.ColumnScenarioName.ReadOnly = true;
			this.ColumnScenarioName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// flowLayoutPanelButtons
			// 
			this.flowLayoutPanelButtons.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.flowLayoutPanelButtons.AutoSize = true;
			this.flowLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
			this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
			this.flowLayoutPanelButtons.Location = new System.Drawing.Point(184, 246);
			this.flowLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
			this.flowLayoutPanelButtons.Size = new System.Drawing.Size(204, 42);
			this.flowLayoutPanelButtons.TabIndex = 2;
			this.flowLayoutPanelButtons.WrapContents = false;
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Margin = new System.Windows.Forms.Padding(6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 30);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "Запустить";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 30);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormScenarioLaunch
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormScenarioLaunch";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Запуск сценария";
			this.Load += new System.EventHandler(this.FormScenarioLaunch_Load);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarios)).EndInit();
			this.flowLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
