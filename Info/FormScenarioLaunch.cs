using System;
using System.Windows.Forms;

namespace Info
{
	/// <summary>
	/// Offers the configuration's scenarios by number and name; ScenarioNumber is the one chosen.
	/// </summary>
	public partial class FormScenarioLaunch : Form
	{
		#region Variables
		InfoLib.ConfigStorage.Storage Storage;
		#endregion


		#region Properties
		public int ScenarioNumber { get; private set; }
		#endregion


		#region Constructor
		public FormScenarioLaunch(InfoLib.ConfigStorage.Storage storage)
		{
			this.InitializeComponent();

			this.Storage = storage;
		}
		#endregion


		#region Event's handler's
		private void FormScenarioLaunch_Load(object sender, EventArgs e)
		{
			dataGridViewScenarios.Rows.Clear();

			foreach (var scenario in Storage.GetScenarios())
			{
				var row = dataGridViewScenarios.Rows[dataGridViewScenarios.Rows.Add()];

				row.Cells["ScenarioNumber"].Value = scenario.Number;
				row.Cells["ScenarioName"].Value = scenario.Name;
			}

			// Nothing can be started from a configuration without scenarios.
			buttonOK.Enabled = dataGridViewScenarios.Rows.Count != 0;
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			ScenarioNumber = (int)dataGridViewScenarios.CurrentRow.Cells["ScenarioNumber"].Value;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion
	}
}
