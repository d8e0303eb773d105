using InfoLib.ConfigStorage;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Info
{
	public partial class FormScenario : Form
	{
		#region Variables
		StorageScenario Scenario;
		int[] FreeNumbers;
		#endregion


		#region Properties
		/// <summary>
		/// Number, mode (enabled) and name of the scenario, set by the save button.
		/// </summary>
		public Tuple<int, bool, string> Result { get; private set; }
		#endregion


		#region Constructor
		public FormScenario(InfoLib.ConfigStorage.Storage storage, Guid scenarioId, int[] freeNumbers)
		{
			this.InitializeComponent();

			this.Scenario = storage.GetScenarioById(scenarioId);
			this.FreeNumbers = freeNumbers;
		}
		#endregion


		#region Event's handler's
		/// <summary>
		/// Offers the free numbers with the scenario's own preselected, its mode and its name.
		/// </summary>
		private void FormScenario_Load(object sender, EventArgs e)
		{
			comboBoxNumber.Items.Clear();
			comboBoxNumber.Items.AddRange(FreeNumbers.Cast<object>().ToArray());
			comboBoxNumber.SelectedIndex = Array.IndexOf(FreeNumbers, Scenario.Number);

			checkBoxMode.Checked = Scenario.Mode;

			// StorageScenario.GetNameBytes refuses names longer than the name field.
			textBoxName.MaxLength = InfoLib.Properties.Settings.Default.ScenarioTitleLength;
			textBoxName.Text = Scenario.Name ?? string.Empty;
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			Result = new Tuple<int, bool, string>((int)comboBoxNumber.SelectedItem, checkBoxMode.Checked, textBoxName.Text);

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion
	}
}
