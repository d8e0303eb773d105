/*
 * Handles the main form's menu, grid, button and combo-box events that edit the in-memory Storage
 * configuration and start its upload to a device. Grid current-cell handlers set the active
 * scenario, action or image in Storage. The up and down buttons swap an item's Number with its
 * neighbour, then refresh the grids and button states. Combo-box handlers map the selected title
 * back to a value through the UserInterfaceTokens tables and write it into Storage.Connection, or
 * rebuild Storage.Activation. The write handler checks the port, connection and activation before
 * passing the port, Modbus settings and Storage to the background upload worker.
 */
namespace Info
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using InfoLib;
    using InfoLib.ConfigStorage;
    using InfoLib.Extensions;
    using InfoLib.ModBus;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Checks preconditions in order and shows a dialog for the first one that fails. The
        /// checks are: a serial port exists, a port is chosen, the connection is valid, and the
        /// activation is valid. Only when all pass does it start the upload.
        /// </summary>
        private void ToolStripMenuItemWrite_Click(object sender, EventArgs e)
        {
            // Rebuilds the connection from the current device controls before anything else. The
            // handler may return null, and that null is what the connection check further down
            // catches.
            Storage.Connection = this.GetConnectionHandler.Invoke((int)this.numericUpDownDeviceSlaveAddress.Value, this.comboBoxDeviceBaudrate.SelectedIndex, this.comboBoxDeviceParity.SelectedIndex, this.comboBoxDeviceStopBits.SelectedIndex);
            // A second click while an upload is still running does nothing.
            if (this.ConfigUploadWorker.IsBusy)
                return;
            if (SerialPort.GetPortNames().Length == 0)
            {
                using (FormDialog info = new FormDialog("Запись конфигурации", "Для связи с устройством необходимо выбрать последовательный порт", "OK"))
                    info.ShowDialog();
            }
            else if (string.IsNullOrWhiteSpace(this.PortName))
            {
                using (FormDialog info = new FormDialog("Запись конфигурации", "Для связи с устройством необходимо выбрать последовательный порт", "OK"))
                    info.ShowDialog();
            }
            else if (this.Storage.Connection == null)
            {
                using (FormDialog info = new FormDialog("Запись конфигурации", new string[] { "Конфигурация содержит ошибку:", "Проверьте параметры связи" }, new Tuple<string, DialogResult>[] { new Tuple<string, DialogResult>("OK", DialogResult.OK) }))
                    info.ShowDialog();
            }
            else if (this.Storage.Activation == null)
            {
                using (FormDialog info = new FormDialog("Запись конфигурации", "Конфигурация содержит ошибку:", "Проверьте параметры активации изделия", "OK", DialogResult.OK))
                    info.ShowDialog();
            }
            else
            {
                // The worker gets the port, settings and Storage as one argument object, so it
                // reads them off the UI thread.
                this.ConfigUploadWorker.RunWorkerAsync(new ConfigUploadWorker.RunArg()
                {
                    PortName = this.PortName,
                    Settings = this.ModbusSettings,
                    Storage = this.Storage
                });
                // The previous exchange dialog is disposed before it is replaced.
                this.FormExchange?.Dispose();
                // The worker has already started, so the modal dialog attaches to a running job.
                // ShowDialog blocks this handler until the dialog closes.
                this.FormExchange = new FormExchange(this.ConfigUploadWorker, string.Format("Запись конфигурации в устройство {0}", this.ModbusSettings.SlaveAddress));
                this.FormExchange.ClearProgress();
                this.FormExchange.ShowDialog();
            }
        }

        /// <summary>
        /// The combo index is an offset from the lowest Modbus slave address. For example, index 3
        /// gives MinSlaveAddress + 3. The value is stored in the form field and in ModbusSettings.
        /// </summary>
        private void ToolStripComboBoxAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            int selectedIndex = ((ToolStripComboBox)sender).SelectedIndex;
            // An index of -1 means nothing is selected, so the address is left unchanged.
            if (selectedIndex < 0)
                return;
            this.SlaveAddress = ModBus.MinSlaveAddress + selectedIndex;
            this.ModbusSettings.SlaveAddress = this.SlaveAddress;
        }

        /// <summary>
        /// The port list is re-read each time the menu opens, so ports plugged in later appear.
        /// </summary>
        private void ToolStripMenuItemSettingsPort_DropDownOpened(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames();
            this.toolStripComboBoxPort.Items.Clear();
            this.toolStripComboBoxPort.Items.AddRange(portNames);
            if (this.PortName == null)
                return;
            // IndexOf returns -1 when the remembered port is no longer present, which leaves
            // nothing selected.
            this.toolStripComboBoxPort.SelectedIndex = this.toolStripComboBoxPort.Items.IndexOf(this.PortName);
        }

        /// <summary>
        /// Moves the selected action one place earlier by swapping Number with the action just
        /// before it. For example, action 3 becomes 2 and action 2 becomes 3. With fewer than two
        /// actions nothing can move.
        /// </summary>
        private void ButtonActionUp_Click(object sender, EventArgs e)
        {
            StorageAction[] actions = this.Storage.ActiveScenario?.GetActions()?.ToArray() ?? new StorageAction[0];
            if (actions == null || actions.Count() < 2)
                return;
            // With no current row, ArgumentNullException is thrown. A row whose ActionId cell is
            // not a Guid is ignored.
            if ((this.dataGridViewActions.CurrentRow ?? throw new ArgumentNullException()).Cells["ActionId"].Value is Guid currActionId)
            {
                StorageAction firstAction = actions.First();
                StorageAction action = actions.Single(x => x.Id == currActionId);
                if (action.Id != firstAction.Id)
                {
                    int currActionNumber = action.Number;
                    int prevActionNumber = currActionNumber - 1;
                    // Single needs exactly one action with the preceding number, so numbers within
                    // the scenario must be unique and contiguous.
                    StorageAction actionPrev = actions.Single(x => x.Number == prevActionNumber);
                    action.SetNumber(prevActionNumber);
                    actionPrev.SetNumber(currActionNumber);
                    this.dataGridViewActions.Invalidate();
                    // The moved action stays active, so the selection follows it to its new
                    // position.
                    this.Storage.SetActiveAction(action, true);
                    this.UpdateActionButtonStates(this.Storage);
                }
            }
        }

        /// <summary>
        /// Mirrors the up handler. It swaps the selected action's Number with the next one, unless
        /// the selected action is already the last in the array.
        /// </summary>
        private void ButtonActionDown_Click(object sender, EventArgs e)
        {
            StorageAction[] actions = this.Storage.ActiveScenario?.GetActions()?.ToArray() ?? new StorageAction[0];
            if (actions == null || actions.Length < 2)
                return;
            if ((this.dataGridViewActions.CurrentRow ?? throw new ArgumentNullException()).Cells["ActionId"].Value is Guid currActionId)
            {
                StorageAction lastAction = actions.Last();
                StorageAction selectedAction = actions.Single(x => x.Id == currActionId);
                if (selectedAction.Id != lastAction.Id)
                {
                    int currActionNumber = selectedAction.Number;
                    int nextActionNumber = currActionNumber + 1;
                    // Single throws InvalidOperationException if no action, or more than one,
                    // carries the next number.
                    StorageAction actionNext = actions.Single(x => x.Number == nextActionNumber);
                    selectedAction.SetNumber(nextActionNumber);
                    actionNext.SetNumber(currActionNumber);
                    this.dataGridViewActions.Invalidate();
                    this.Storage.SetActiveAction(selectedAction, true);
                    this.UpdateActionButtonStates(this.Storage);
                }
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        /// <summary>
        /// Loads the selected scenario's actions into the actions grid and makes that scenario
        /// active. Its first action, or null when it has none, becomes the active action.
        /// </summary>
        private void DataGridViewScenarios_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewRow dataGridViewRow = (sender as DataGridView)?.CurrentRow;
            if (dataGridViewRow == null)
                return;
            if (!(dataGridViewRow.Cells["ScenarioId"].Value is Guid scenarioId))
                return;
            StorageScenario storageScenario = this.Storage.GetScenarioById(scenarioId);
            this.dataGridViewActions.SuspendLayout();
            this.dataGridViewActions.Rows.Clear();
            // When GetActions returns null the row count is 0. Otherwise the grid gets one row per
            // action.
            this.dataGridViewActions.RowCount = storageScenario.GetActions() == null ? 0 : storageScenario.GetActions().Count();
            this.dataGridViewActions.ResumeLayout();
            Storage.SetActiveScenario(storageScenario, false);
            this.Storage.SetActiveAction(storageScenario.Actions.FirstOrDefault(), false);
            this.UpdateActionButtonStates(this.Storage);
        }

        /// <summary>
        /// Rows without a Guid in ImageId, or no current row at all, leave the active image
        /// unchanged.
        /// </summary>
        private void DataGridViewImages_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewRow currRow = (sender as DataGridView)?.CurrentRow;
            if (!(currRow?.Cells["ImageId"].Value is Guid imageId))
                return;
            this.Storage.SetActiveImage(this.Storage.GetImageById(imageId), false);
        }

        private void DataGridViewImages_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Refuses to remove an image that any show-image action in Storage still uses. In that
        /// case it names the action's number and its scenario's number. Otherwise it removes the
        /// image and renumbers the rest.
        /// </summary>
        private void ButtonRemoveImage_Click(object sender, EventArgs e)
        {
            DataGridViewRow currRow = this.dataGridViewImages.CurrentRow ?? throw new ArgumentNullException();
            Guid imageId = (Guid)currRow.Cells["ImageId"].Value;
            // Actions whose ActionType is ShowImage are cast to StorageShowImageAction and matched
            // by image Id. Only the first match is reported.
            StorageShowImageAction relatedAction = this.Storage.GetActions()?.Where(x => x.ActionType == ActionType.ShowImage)?.Cast<StorageShowImageAction>()?.Where(x => x.Image.Id == imageId)?.FirstOrDefault();
            if (relatedAction != null)
            {
                // Single expects exactly one scenario to contain the action.
                StorageScenario scenario = this.Storage.GetScenarios().Single(x => x.Actions.Contains(relatedAction));
                string message = string.Format("Невозможно удалить изображение, так как оно используется командой N{0} сценария N{1}", relatedAction.Number, scenario.Number);
                using (FormDialog info = new FormDialog("Удаление изображения", message, "OK"))
                    info.ShowDialog();
            }
            else
            {
                this.Storage.RemoveImageById(imageId);
                int newNumber = 0;
                // The remaining images are renumbered from 1 upward in list order. For example,
                // removing image 2 of 1, 2, 3 leaves numbers 1 and 2.
                this.Storage.GetImages().ForEach(x => x.SetNumber(++newNumber));
                this.dataGridViewImages.SuspendLayout();
                this.dataGridViewImages.ClearSelection();
                this.dataGridViewImages.Rows.Remove(currRow);
                this.dataGridViewImages.RowCount = this.Storage.Images?.Count ?? 0;
                this.dataGridViewImages.ResumeLayout();
                IEnumerable<StorageAction> showImageActions = this.Storage.ActiveScenario?.Actions?.Where(x => x is StorageShowImageAction);
                IEnumerable<StorageAction> gotoActions = this.Storage.ActiveScenario?.Actions?.Where(x => x is StorageGotoAction);
                // The actions grid is rebuilt only when the active scenario holds show-image or
                // goto actions. Other scenarios keep their rows.
                if ((showImageActions?.Count() ?? 0) != 0 || gotoActions != null && gotoActions.Count() != 0)
                {
                    this.dataGridViewActions.SuspendLayout();
                    this.dataGridViewActions.Rows.Clear();
                    this.dataGridViewActions.RowCount = this.Storage.ActiveScenario?.Actions?.Count ?? 0;
                    this.dataGridViewActions.ResumeLayout();
                }
                this.UpdateImageButtonStates(this.Storage);
            }
        }

        private void DataGridViewActions_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!((sender as DataGridView).CurrentRow?.Cells["ActionId"]?.Value is Guid id))
                return;
            // Throws NullReferenceException when no scenario is active. Single requires the row's
            // Id to exist among that scenario's actions.
            StorageAction action = (this.Storage.ActiveScenario ?? throw new NullReferenceException()).Actions.Single(x => x.Id == id);
            this.Storage.SetActiveAction(action, false);
        }

        /// <summary>
        /// Adds a new scenario row, makes the scenario active, then rebuilds the
        /// activation-scenario choices and refreshes the button states.
        /// </summary>
        private void ButtonCreateScenario_Click(object sender, EventArgs e)
        {
            StorageScenario scenario = this.Storage.CreateScenario();
            UiHelper.CreateScenarioRow(this.dataGridViewScenarios, scenario);
            this.Storage.SetActiveScenario(scenario, true);
            int? activationScenarioNumber = this.Storage.Activation?.ScenarioNumber;
            // As in the mode handler, the choice is open only for power activation and lists the
            // scenarios whose Mode flag is set.
            bool isPower = this.ComboBoxActivationMode.SelectedIndex == StorageActivation.ActivationTypes.IndexOf(StorageActivationType.Power);
            int[] scenarioNumbers = this.Storage.Scenarios.Where(x => isPower && x.Mode).OrderBy(x => x.Number).Select(x => x.Number).ToArray();
            this.ComboBoxActivationScenario.SuspendLayout();
            this.ComboBoxActivationScenario.Items.Clear();
            this.ComboBoxActivationScenario.Items.AddRange(scenarioNumbers.Select(x => x.ToString()).ToArray());
            // The stored activation scenario is selected again only if its number is still in the
            // rebuilt list. Otherwise the combo stays unselected.
            if (activationScenarioNumber.HasValue && scenarioNumbers.Contains(activationScenarioNumber.Value))
                this.ComboBoxActivationScenario.SelectedIndex = Array.IndexOf(scenarioNumbers, activationScenarioNumber.Value);
            this.ComboBoxActivationScenario.ResumeLayout();
            this.ComboBoxActivationScenario.Enabled = isPower;
            this.UpdateScenarioButtonStates(this.Storage);
            this.UpdateActionButtonStates(this.Storage);
        }

        /// <summary>
        /// Removes the current scenario from Storage and the grid, clears the actions grid, and
        /// disables the edit and remove buttons. With no current row nothing happens.
        /// </summary>
        private void ButtonRemoveScenario_Click(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = this.dataGridViewScenarios.CurrentRow;
            if (currentRow == null)
                return;
            Guid scenarioId = (Guid)currentRow.Cells["ScenarioId"].Value;
            // Single throws if the row's Id matches no scenario.
            StorageScenario scenario = this.Storage.Scenarios.Single(x => x.Id == scenarioId);
            this.Storage.Scenarios.Remove(scenario);
            this.dataGridViewScenarios.SuspendLayout();
            this.dataGridViewScenarios.ClearSelection();
            this.dataGridViewScenarios.Rows.Remove(currentRow);
            this.dataGridViewScenarios.RowCount = this.Storage?.Scenarios?.Count ?? 0;
            this.dataGridViewScenarios.ResumeLayout();
            this.dataGridViewActions.SuspendLayout();
            this.dataGridViewActions.ClearSelection();
            this.dataGridViewActions.Rows.Clear();
            this.dataGridViewActions.RowCount = 0;
            this.dataGridViewActions.ResumeLayout();
            this.buttonEditScenario.Enabled = false;
            this.buttonRemoveScenario.Enabled = false;
            this.Storage.SetActiveScenario(null, false);
            // The activation's scenario number is read before the combo is rebuilt, so it is chosen
            // again if it is still listed.
            int? activeScenarioNumber = this.Storage.Activation?.ScenarioNumber;
            // Список вариантов выбора сценария при старте (ActivationScenario)
            int[] scenarioNumbers = this.Storage.Scenarios?.Where(x => x.Mode).Select(x => x.Number)?.ToArray() ?? new int[0];
            this.ComboBoxActivationScenario.Items.Clear();
            this.ComboBoxActivationScenario.Items.AddRange(scenarioNumbers.Select(x => x.ToString()).ToArray());
            if (activeScenarioNumber.HasValue && scenarioNumbers.Contains(activeScenarioNumber.Value))
                this.ComboBoxActivationScenario.SelectedIndex = Array.IndexOf(scenarioNumbers, activeScenarioNumber.Value);
            this.UpdateScenarioButtonStates(this.Storage);
            this.UpdateActionButtonStates(this.Storage);
        }

        /// <summary>
        /// While Ready is false, value changes are not written to the connection.
        /// </summary>
        private void NumericUpDownDeviceSlaveAddress_ValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            this.Storage.Connection.SlaveAddress = (int)this.numericUpDownDeviceSlaveAddress.Value;
        }

        /// <summary>
        /// Maps the chosen title back to an activation type and refills the scenario choices for
        /// that type. It then rebuilds Storage.Activation from the two combo indexes.
        /// </summary>
        private void ComboBoxActivationMode_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            ComboBox senderComboBox = sender as ComboBox;
            string comboboxText = senderComboBox.SelectedItem as string;
            // First throws if the selected text matches no title.
            KeyValuePair<StorageActivationType, string> keyValuePair = UserInterfaceTokens.ActivationTypesTitles.First(x => x.Value == comboboxText);
            this.ComboBoxActivationScenario.SuspendLayout();
            this.ComboBoxActivationScenario.Items.Clear();
            // The scenario choice is enabled only for power activation and only when scenarios
            // exist. Other modes leave it empty and disabled.
            this.ComboBoxActivationScenario.Enabled = keyValuePair.Key == StorageActivationType.Power && this.Storage.Scenarios.Count != 0;
            if (this.ComboBoxActivationScenario.Enabled)
                this.ComboBoxActivationScenario.Items.AddRange(this.Storage.GetScenarios().Where(x => x.Mode).Select(x => x.Number).Select(x => x.ToString()).ToArray());
            this.ComboBoxActivationScenario.ResumeLayout();
            // After the scenario combo is cleared and refilled, its SelectedIndex is -1. So the
            // activation is built with no scenario chosen.
            this.Storage.Activation = this.GetActivationHandler.Invoke(senderComboBox.SelectedIndex, this.ComboBoxActivationScenario.SelectedIndex);
        }

        private void ComboBoxActivationScenario_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            // Rebuilds the activation from the current mode index and the newly chosen scenario
            // index.
            this.Storage.Activation = this.GetActivationHandler.Invoke(this.ComboBoxActivationMode.SelectedIndex, (sender as ComboBox).SelectedIndex);
        }

        private void ComboBoxDeviceBaudrate_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            ComboBox senderComboBox = sender as ComboBox;
            string comboboxText = senderComboBox.SelectedItem as string;
            // Single turns the displayed title back into a baud rate. It throws unless exactly one
            // title matches.
            KeyValuePair<int, string> keyValuePair = UserInterfaceTokens.BaudrateTitles.Single(x => x.Value == comboboxText);
            this.Storage.Connection.Baudrate = keyValuePair.Key;
        }

        private void ComboBoxDeviceParity_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            ComboBox senderComboBox = sender as ComboBox;
            string comboboxText = senderComboBox.SelectedItem as string;
            // Same title-to-value lookup as for the baud rate, here for Parity.
            KeyValuePair<Parity, string> keyValuePair = UserInterfaceTokens.ParityTitles.Single(x => x.Value == comboboxText);
            this.Storage.Connection.Parity = keyValuePair.Key;
        }

        private void ComboBoxDeviceStopBits_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.Ready)
                return;
            ComboBox senderComboBox = sender as ComboBox;
            string comboboxText = senderComboBox.SelectedItem as string;
            // Same lookup again, for StopBits.
            KeyValuePair<StopBits, string> keyValuePair = UserInterfaceTokens.StopBitsTitles.Single(x => x.Value == comboboxText);
            this.Storage.Connection.StopBits = keyValuePair.Key;
        }

        /// <summary>
        /// Swaps the selected image's Number with the image one place before it, then keeps it
        /// active. The first image, or an Id that is not found, leaves everything unchanged.
        /// </summary>
        private void ButtonImageUp_Click(object sender, EventArgs e)
        {
            // A missing current row throws ArgumentNullException.
            if (!((this.dataGridViewImages.CurrentRow ?? throw new ArgumentNullException()).Cells["ImageId"].Value is Guid currImageId))
                return;
            StorageImage[] images = this.Storage.GetImages()?.ToArray() ?? new StorageImage[0];
            StorageImage firstImage = images.FirstOrDefault();
            StorageImage currImage = images.SingleOrDefault(x => x.Id == currImageId);
            if (currImage == null || firstImage == null || currImage.Id == firstImage.Id)
                return;
            int currImageNumber = currImage.Number;
            int prevImageNumber = currImageNumber - 1;
            // The neighbour is found by number, so image numbers must be contiguous for it to
            // exist.
            StorageImage prevImage = this.Storage.GetImageByNumber(prevImageNumber);
            currImage.SetNumber(prevImageNumber);
            prevImage.SetNumber(currImageNumber);
            this.dataGridViewImages.Invalidate(true);
            // The actions grid is repainted too, along with the images grid and its child
            // controls.
            this.dataGridViewActions.Invalidate();
            this.Storage.SetActiveImage(currImage, true);
            this.UpdateImageButtonStates(this.Storage);
        }
    }
}
