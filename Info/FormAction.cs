/*
 * Lets the user create one scenario command or edit an existing one. Load fills the command-type
 * list, then either prepares a new command (type unlocked, only the image panel shown when images
 * exist) or shows and fills the one panel that matches the edited command's type. After Load, a
 * type change switches which of the three rows of secondaryPanel is visible and whether Save is
 * enabled. Save builds a fresh StorageAction of the chosen type, links it into the scenario and
 * exposes it through ActionResult. Every type lookup treats the combo index as a position in
 * ActionTypesTitles.
 */
using Info;
using InfoLib.ConfigStorage;
using Ninject;
using Ninject.Modules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Info
{
	public partial class FormAction : Form
	{
		#region Variables
		/// <summary>
		/// Source of images, of ActiveScenario and of ActiveAction for the lists shown in the
		/// panels.
		/// </summary>
		InfoLib.ConfigStorage.Storage Storage;
		/// <summary>
		/// Scenario the command belongs to; a new command is appended to its Actions on Save.
		/// </summary>
		StorageScenario Scenario;
		/// <summary>
		/// Command being edited; null means a new command is being created.
		/// </summary>
		StorageAction Action;

		/// <summary>
		/// Stays false until Load ends, so the type handler ignores the SelectedIndex changes Load
		/// makes itself and does not re-layout the panels Load has just chosen.
		/// </summary>
		bool Ready = false;

		/// <summary>
		/// A kernel is built for each form; it is used only to resolve IGuid when Save is pressed.
		/// </summary>
		Ninject.IKernel ninjectKernel = new StandardKernel(new StorageConfigModule());
		#endregion


		#region Properties
		/// <summary>
		/// Set only by a successful Save, just before the form closes with OK; otherwise it stays
		/// null.
		/// </summary>
		public StorageAction ActionResult { get; private set; }
		#endregion


		#region Constructor
		public FormAction()
		{
			// The other constructors chain here, so the controls exist before any field is set.
			this.InitializeComponent();
		}

		/// <summary>
		/// Create mode: Action stays null.
		/// </summary>
		public FormAction(InfoLib.ConfigStorage.Storage storage, StorageScenario scenario) : this()
		{
			this.Storage = storage;
			this.Scenario = scenario;
		}

		/// <summary>
		/// Edit mode: the form fills its panels from this action.
		/// </summary>
		public FormAction(InfoLib.ConfigStorage.Storage storage, StorageScenario scenario, StorageAction action) : this(storage, scenario)
		{
			this.Action = action;
		}
		#endregion


		#region Event's handler's
		private void FormAction_Load(object sender, EventArgs e)
		{
			#region Заполняем возможные команды
			comboBoxActionType.Items.Clear();
			comboBoxActionType.Items.AddRange(StorageAction.ActionTypesTitles.Select(x => x.Value).ToArray());
			// Raises SelectedIndexChanged, which does nothing yet because Ready is still false.
			comboBoxActionType.SelectedIndex = 0;

			var actions = Scenario.Actions; // список команд активного сценария
			#endregion


			#region #
			if (Action == null) // Новая команда
			{
				#region выключим поля #1
				// Only a new command may choose its type; the designer leaves this combo disabled
				// for edits.
				comboBoxActionType.Enabled = true;

				// SwitchPanel hides a panel by collapsing its secondaryPanel row to zero height.
				this.SwitchPanel(delayPanel, false);
				this.SwitchPanel(gotoPanel, false);
				#endregion

				#region выключим поля #2
				var imageList = Storage.Images;
				// With no images the image panel is hidden and Save stays disabled until a type
				// that needs no image is picked.
				if (imageList.Count() == 0) // Нет изображений
				{
					this.SwitchPanel(imagePanel, false);

					buttonSave.Enabled = false;
				}
				else // Есть изображения
				{
					this.SwitchPanel(imagePanel, true);

					comboBoxImageMask.Items.Clear();
					comboBoxImageMask.Items.AddRange(StorageAction.ImageMaskTitles.Select(x => x.Value).ToArray());
					comboBoxImageMask.SelectedIndex = 0;

					// Preselects the first image; this is null when GetImages returns null or
					// nothing.
					var image = Storage.GetImages()?.FirstOrDefault();
					UiHelper.FillImageView(dataGridViewImages, imageList, image);

					buttonSave.Enabled = true;
				}
				#endregion
			}


			// A separate check instead of else; Action does not change in between, so only one of
			// the two branches runs.
			if (Action != null)
			{
				var type = Action.ActionType;
				// Index lookup relies on ActionTypesTitles enumerating keys in the same order
				// as the titles added to the combo box. A type missing from the titles gives -1,
				// which clears the selection.
				comboBoxActionType.SelectedIndex = Array.IndexOf(StorageAction.ActionTypesTitles.Select(x => x.Key).ToArray(), type);

				#region любая операция с изображениями
				// Types 2 to 6 and 9 to 11 carry no settings, so all three panels are hidden for them.
				if (type == ActionType.ShowImage) // ShowImage (1)
				{
					#region влючаем все поля #1
					this.SwitchPanel(imagePanel, true);
					this.SwitchPanel(delayPanel, false);
					this.SwitchPanel(gotoPanel, false);
					#endregion

					#region заполняем список изображений и маску #2
					var imageList = Storage.GetImages();
					if (imageList.Count() == 0) // В списке нет изображений
					{
						dataGridViewImages.Enabled = false;
						dataGridViewImages.Rows.Clear();

						comboBoxImageMask.Enabled = false;
						comboBoxImageMask.Items.Clear();
					}
					else // В списке есть изображения
					{
						comboBoxImageMask.Items.Clear();
						comboBoxImageMask.Items.AddRange(StorageAction.ImageMaskTitles.Select(x => x.Value).ToArray());
						comboBoxImageMask.SelectedIndex = 0;

						// Assumes that an action of type ShowImage is a StorageShowImageAction.
						var storageShowImageAction = Action as StorageShowImageAction;
						var image = storageShowImageAction.Image; // выбранное ранее изображение в команде
						var mask = storageShowImageAction.Mask; // выбранная ранее маска в команде
						UiHelper.FillImageView(dataGridViewImages, imageList, image);
						// Replaces the index 0 set above with the stored mask; a mask absent from
						// the titles gives -1 and clears the choice.
						comboBoxImageMask.SelectedIndex = Array.IndexOf(StorageAction.ImageMaskTitles.Select(x => x.Key).ToArray(), mask);
					}
					#endregion
				}
				#endregion
				else if (type == ActionType.HideImage || type == ActionType.RotateImageLeft || type == ActionType.RotateImageRight || type == ActionType.RotateImageUp || type == ActionType.RotateImageDown || type == ActionType.EnableSound || type == ActionType.DisableSound || type == ActionType.ToggleSound) // HideImage, RotateImageLeft, RotateImageRight, RotateImageUp, RotateImageDown, EnableSound, DisableSound, ToggleSound (2, 3, 4, 5, 6, 9, 10, 11)
				{
					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, false);
					this.SwitchPanel(gotoPanel, false);
				}
				#region задержка
				else if (type == ActionType.Delay) // Delay (7)
				{
					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, true);
					this.SwitchPanel(gotoPanel, false);

					// NumericUpDown throws ArgumentOutOfRangeException for a stored duration
					// outside 0 to 60000.
					numericUpDownDuration.Value = ((StorageDelayAction)Action).Duration;
				}
				#endregion
				else if (type == ActionType.Goto) // Goto (8)
				{
					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, false);
					this.SwitchPanel(gotoPanel, true);

					var storageGotoAction = Action as StorageGotoAction;
					var targetAction = storageGotoAction.TargetAction; // выбранный ранее переход в команде

					if (Scenario.GetActions().Count() == 0) // В сценарии нет команд
					{
						dataGridViewActions.Rows.Clear();
					}
					else // В сценарии есть команды
					{
						// Rows come from Storage.ActiveScenario, with the command's earlier target
						// preselected.
						UiHelper.FillActionView(dataGridViewActions, Storage.ActiveScenario?.GetActions(), targetAction);
					}

					// Maximum is left at the NumericUpDown default of 100, so a larger stored
					// count throws.
					numericUpDownRepeats.Value = storageGotoAction.Repeats;
				}
				else { throw new NotSupportedException(); } // no way
			}
			#endregion

			// From here on, type changes re-layout the panels.
			Ready = true;
		}

		private void ComboBoxActionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Ready)
			{
				var index = (sender as ComboBox).SelectedIndex;
				// An index of -1 makes Skip skip nothing, so it maps to the first type.
				var type = StorageAction.ActionTypesTitles.Skip(index).First().Key;

				if (type == ActionType.ShowImage) // ShowImage (1)
				{
					// A null image list counts as empty.
					var imageList = Storage.GetImages()?.ToArray() ?? new StorageImage[0];
					if (imageList.Length != 0)
					{
						this.SwitchPanel(imagePanel, true);
						this.SwitchPanel(delayPanel, false);
						this.SwitchPanel(gotoPanel, false);

						var image = Storage.Images.Skip(dataGridViewImages.CurrentCell.RowIndex).First();

						buttonSave.Enabled = true;
					}
					else // Нет изображений: команду нельзя сохранить
					{
						this.SwitchPanel(imagePanel, false);
						this.SwitchPanel(delayPanel, false);
						this.SwitchPanel(gotoPanel, false);

						buttonSave.Enabled = false;
					}
				}
				else if (type == ActionType.Delay) // Delay (7)
				{
					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, true);
					this.SwitchPanel(gotoPanel, false);

					buttonSave.Enabled = true;
				}
				else if (type == ActionType.Goto) // Goto (8)
				{
					// A null action list counts as empty.
					var actions = Scenario.GetActions()?.ToArray() ?? new InfoLib.ConfigStorage.StorageAction[0];

					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, false);
					this.SwitchPanel(gotoPanel, true);

					if (actions.Length == 0)
					{
						dataGridViewActions.Rows.Clear();
					}
					else
					{
						// A new jump preselects Storage.ActiveAction as its target.
						UiHelper.FillActionView(dataGridViewActions, Storage.ActiveScenario?.GetActions(), Storage.ActiveAction);
					}

					// Save says itself when there is no command to jump to.
					buttonSave.Enabled = true;
				}
				else
				{
					// Every other type has no settings and can always be saved.
					this.SwitchPanel(imagePanel, false);
					this.SwitchPanel(delayPanel, false);
					this.SwitchPanel(gotoPanel, false);

					buttonSave.Enabled = true;
				}
			}
		}

		private void DataGridViewImages_CurrentCellChanged(object sender, EventArgs e)
		{
		}

		private void DataGridViewImages_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// When the image row changes while ShowImage is chosen, Save is enabled again.
			var index = comboBoxActionType.SelectedIndex;

			if (StorageAction.ActionTypesTitles.Skip(index).First().Key == ActionType.ShowImage) // ShowImage (1)
			{
				var image = Storage.Images.Skip(e.RowIndex).First();

				buttonSave.Enabled = true;
			}
		}

		/// <summary>
		/// Builds ActionResult from the chosen type and its panel. An edited command keeps its Id
		/// and Number; a new one gets a fresh Id and is added to the scenario's Actions.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// IGuid is handed to each command constructor below.
			var guidConverter = ninjectKernel.Get<IGuid>();
			// An edit keeps its Id; a new command gets a fresh Guid.
			var id = Action?.Id ?? Guid.NewGuid();
			var type = StorageAction.ActionTypesTitles.Skip(comboBoxActionType.SelectedIndex).First().Key;

			StorageAction result;
			switch (type)
			{
				case ActionType.ShowImage:
					// Unboxes the value in the hidden ImageId cell of the selected row as a Guid.
					var imageId = (Guid)dataGridViewImages.CurrentRow.Cells["ImageId"].Value;
					// Maps the mask combo index to a key by position, in the same way as the type.
					var mask = StorageAction.ImageMaskTitles.Skip(comboBoxImageMask.SelectedIndex).First().Key;
					result = new StorageShowImageAction(guidConverter, id, Storage.GetImageById(imageId), mask);
					break;
				case ActionType.Delay:
					// The decimal value is truncated to int; the designer limits it to 0 to 60000
					// in steps of 10.
					result = new StorageDelayAction(guidConverter, id, (int)numericUpDownDuration.Value);
					break;
				case ActionType.Goto:
					var targetRow = dataGridViewActions.CurrentRow;
					// The grid has no current row when it is empty; a message is shown and the
					// form stays open with no result.
					if (targetRow == null) // Нет команды для перехода
					{
						using (var form = new FormDialog("Переход на команду", "Нет команды для перехода", "OK"))
						{
							form.ShowDialog();
						}
						return;
					}
					// The target is looked up by the Id kept in the hidden ActionId column.
					var targetAction = Scenario.GetActionById((Guid)targetRow.Cells["ActionId"].Value);
					result = new StorageGotoAction(guidConverter, id, targetAction, (int)numericUpDownRepeats.Value);
					break;
				case ActionType.HideImage:
					result = new StorageHideImageAction(guidConverter, id);
					break;
				case ActionType.RotateImageLeft:
					result = new StorageRotateImageLeftAction(guidConverter, id);
					break;
				case ActionType.RotateImageRight:
					result = new StorageRotateImageRightAction(guidConverter, id);
					break;
				case ActionType.RotateImageUp:
					result = new StorageRotateImageUpAction(guidConverter, id);
					break;
				case ActionType.RotateImageDown:
					result = new StorageRotateImageDownAction(guidConverter, id);
					break;
				case ActionType.EnableSound:
					result = new StorageEnableSoundAction(guidConverter, id);
					break;
				case ActionType.DisableSound:
					result = new StorageDisableSoundAction(guidConverter, id);
					break;
				case ActionType.ToggleSound:
					result = new StorageToggleSoundAction(guidConverter, id);
					break;
				default:
					// Reached only by a title key that has no case above.
					throw new NotSupportedException();
			}

			if (Action != null) // Редактируемая команда
			{
				// An edited command is not added to Actions here; the result only takes over the
				// old Number.
				result.SetNumber(Action.Number);
				// The gotos that jumped to the edited action jump to its replacement.
				foreach (var gotoAction in Scenario.GetGotoActions().Where(x => x.TargetAction == Action))
					gotoAction.SetTargetAction(result);
			}
			else // Новая команда
			{
				// Appends the command at the end of the scenario.
				Scenario.Actions.Add(result);
			}

			ActionResult = result;

			// Lets the ShowDialog caller tell Save from Cancel before it reads ActionResult.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion


		#region Helper's
		// Secondary Panel change state
		private void SwitchPanel(Control control, bool state)
		{
			// The control must be a direct child of secondaryPanel for its row to be found.
			var row = this.secondaryPanel.GetRow(control);
			var style = this.secondaryPanel.RowStyles[row];

			this.secondaryPanel.SuspendLayout();
			// Rows are sized in percent, so visible rows share the height: one visible row takes
			// all of it, and two would take half each.
			style.Height = state ? 100 : 0;
			control.Visible = state;
			this.secondaryPanel.ResumeLayout();

			// Repaints the form and its children so the collapsed rows are redrawn at once.
			this.Invalidate(true);
		}
		#endregion
	}
}
