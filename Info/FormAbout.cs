using System;
using System.Windows.Forms;

namespace Info
{
	/// <summary>
	/// The About window: the title, the lines of text one under another, and an OK button.
	/// </summary>
	public partial class FormAbout : Form
	{
		#region Constructor
		private FormAbout()
		{
			this.InitializeComponent();
		}

		public FormAbout(string title, string[] lines) : this()
		{
			this.Text = title;
			this.labelText.Text = string.Join(Environment.NewLine, lines);
		}
		#endregion
	}
}
