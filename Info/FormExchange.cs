using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Info
{
	/// <summary>
	/// The modal dialog of a device job: while the worker runs it shows the progress, the lines
	/// and the time taken with a Cancel button; then the outcome with OK, or with Yes and No.
	/// </summary>
	public partial class FormExchange : Form
	{
		#region Variables
		BackgroundWorker Worker;
		#endregion


		#region Constructor
		private FormExchange()
		{
			this.InitializeComponent();
		}

		public FormExchange(BackgroundWorker worker, string title) : this()
		{
			this.Worker = worker;
			this.Text = title;
		}
		#endregion


		#region Methods
		public void ShowProgress(int percent, string[] lines, TimeSpan? elapsed)
		{
			this.progressBar.Value = percent;
			this.labelMessage.Text = string.Join(Environment.NewLine, lines);
			this.labelElapsed.Text = elapsed.HasValue ? string.Format("Прошло времени: {0:hh\\:mm\\:ss}", elapsed.Value) : string.Empty;
		}

		public void ClearProgress()
		{
			this.progressBar.Value = 0;
			this.labelMessage.Text = string.Empty;
			this.labelMessage.ForeColor = SystemColors.ControlText;
			this.labelElapsed.Text = string.Empty;

			this.SwitchButtons(this.buttonCancel);
		}

		public void ShowResultWithOK(string[] lines, bool success)
		{
			this.ShowResult(lines, success);

			this.SwitchButtons(this.buttonOK);
			this.AcceptButton = this.buttonOK;
		}

		public void ShowResultWithYesNo(string[] lines, bool success)
		{
			this.ShowResult(lines, success);

			this.SwitchButtons(this.buttonYes, this.buttonNo);
			this.AcceptButton = this.buttonYes;
		}

		private void ShowResult(string[] lines, bool success)
		{
			this.labelMessage.Text = string.Join(Environment.NewLine, lines);
			this.labelMessage.ForeColor = success ? SystemColors.ControlText : Color.DarkRed;
		}

		/// <summary>
		/// Leaves only the given buttons visible.
		/// </summary>
		private void SwitchButtons(params Button[] buttons)
		{
			foreach (Control control in this.flowLayoutPanelButtons.Controls)
			{
				control.Visible = Array.IndexOf(buttons, control) >= 0;
			}
		}
		#endregion


		#region Event's handler's
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			if (this.Worker.IsBusy)
			{
				this.Worker.CancelAsync();
			}
		}
		#endregion
	}
}
