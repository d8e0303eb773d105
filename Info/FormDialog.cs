using System;
using System.Windows.Forms;

namespace Info
{
	/// <summary>
	/// A modal message: the title, the lines of text one under another, and the buttons in the
	/// order given, each closing the dialog with its own DialogResult.
	/// </summary>
	public partial class FormDialog : Form
	{
		#region Constructor
		private FormDialog()
		{
			this.InitializeComponent();
		}

		public FormDialog(string title, string[] lines, Tuple<string, DialogResult>[] buttons) : this()
		{
			this.Text = title;
			this.labelMessage.Text = string.Join(Environment.NewLine, lines);

			foreach (var button in buttons)
			{
				this.flowLayoutPanelButtons.Controls.Add(new Button
				{
					DialogResult = button.Item2,
					FlatStyle = FlatStyle.Flat,
					Margin = new Padding(6),
					Size = new System.Drawing.Size(90, 30),
					Text = button.Item1,
					UseVisualStyleBackColor = true
				});
			}
		}

		public FormDialog(string title, string line, string buttonText)
			: this(title, new[] { line }, new[] { new Tuple<string, DialogResult>(buttonText, DialogResult.OK) })
		{
		}

		public FormDialog(string title, string line1, string line2, string buttonText)
			: this(title, line1, line2, buttonText, DialogResult.OK)
		{
		}

		public FormDialog(string title, string line1, string line2, string buttonText, DialogResult dialogResult)
			: this(title, new[] { line1, line2 }, new[] { new Tuple<string, DialogResult>(buttonText, dialogResult) })
		{
		}
		#endregion
	}
}
