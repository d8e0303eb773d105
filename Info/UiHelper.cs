using System.Collections.Generic;
using System.Windows.Forms;
using InfoLib.ConfigStorage;

namespace Info
{
	/// <summary>
	/// Fills grid rows by column name: images ImageId, ImageNumber, ImageThumb; scenarios
	/// ScenarioId, ScenarioNumber, ScenarioMode, ScenarioName; actions ActionId, ActionNumber,
	/// ActionDescription.
	/// </summary>
	public static class UiHelper
	{
		public static void CreateScenarioRow(DataGridView dataGridView, StorageScenario scenario)
		{
			var row = dataGridView.Rows[dataGridView.Rows.Add()];

			row.Cells["ScenarioId"].Value = scenario.Id;
			row.Cells["ScenarioNumber"].Value = scenario.Number;
			row.Cells["ScenarioMode"].Value = scenario.Mode;
			row.Cells["ScenarioName"].Value = scenario.Name;
		}

		/// <summary>
		/// Replaces the grid's rows with the images in the order given and makes the row of the
		/// selected image current.
		/// </summary>
		public static void FillImageView(DataGridView dataGridView, IEnumerable<StorageImage> images, StorageImage selected)
		{
			dataGridView.Rows.Clear();

			foreach (var image in images)
			{
				var row = dataGridView.Rows[dataGridView.Rows.Add()];

				row.Cells["ImageId"].Value = image.Id;
				row.Cells["ImageNumber"].Value = image.Number;
				row.Cells["ImageThumb"].Value = image.Thumb;

				if (selected != null && image.Id == selected.Id)
				{
					dataGridView.CurrentCell = row.Cells["ImageNumber"];
				}
			}
		}

		/// <summary>
		/// Replaces the grid's rows with the actions in the order given and makes the row of the
		/// selected action current.
		/// </summary>
		public static void FillActionView(DataGridView dataGridView, IEnumerable<StorageAction> actions, StorageAction selected)
		{
			dataGridView.Rows.Clear();

			foreach (var action in actions)
			{
				var row = dataGridView.Rows[dataGridView.Rows.Add()];

				UpdateActionRow(row, action);

				if (selected != null && action.Id == selected.Id)
				{
					dataGridView.CurrentCell = row.Cells["ActionNumber"];
				}
			}
		}

		public static void UpdateActionRow(DataGridViewRow row, StorageAction action)
		{
			row.Cells["ActionId"].Value = action.Id;
			row.Cells["ActionNumber"].Value = action.Number;
			row.Cells["ActionDescription"].Value = action.GetDescription();
		}
	}
}
