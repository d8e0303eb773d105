using System;
using System.Windows.Forms;

namespace Info
{
	/// <summary>
	/// Shows, read-only, the board's figures (name, value) and its primary registers (address,
	/// name, value, state).
	/// </summary>
	public partial class FormDiagnostic : Form
	{
		#region Constructor
		public FormDiagnostic(Tuple<string, string>[] deviceDescription, Tuple<string, string, string, string>[] primaryRegisters)
		{
			this.InitializeComponent();

			foreach (var item in deviceDescription)
			{
				dataGridViewDescription.Rows.Add(item.Item1, item.Item2);
			}

			foreach (var item in primaryRegisters)
			{
				dataGridViewRegisters.Rows.Add(item.Item1, item.Item2, item.Item3, item.Item4);
			}
		}
		#endregion
	}
}
