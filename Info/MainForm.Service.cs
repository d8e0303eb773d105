/*
 * Event handlers for the main form tie its grids, menus and buttons to the shared Storage object
 * and to the device on the selected serial port. The image, scenario and action grids run in
 * virtual mode: they read each cell from Storage by row position, and edits to the scenario grid
 * are written back to it. Device operations open a ModBusTranceiver with Prepare, run one or more
 * Storage calls that return tuples whose Item1 is success and Item2 is a message, and call Close
 * on every failure path before returning. Reading the memory image goes through
 * SnapshotDownloadWorker, whose progress and completion handlers drive the FormExchange dialog
 * held in a field. PortName, ModbusSettings, ImageItems and FormExchange are form state that these
 * handlers share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using InfoLib;
using InfoLib.ConfigStorage;
using InfoLib.Helpers;
using InfoLib.ModBus;
using Ninject;
using Ninject.Parameters;

namespace Info
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Moves the selected image one place down by swapping its Number with the image whose
        /// Number is one higher. For example, selecting image 2 makes it 3, and the old image 3
        /// becomes 2. Nothing happens when the selected image is the last one that GetImages
        /// enumerates. The swap relies on an image with the next number existing.
        /// </summary>
        private void ButtonImageDown_Click(object sender, EventArgs e)
        {
            // With no current row this throws ArgumentNullException; only a Guid in the ImageId
            // cell lets the move go ahead.
            if ((dataGridViewImages.CurrentRow ?? throw new ArgumentNullException()).Cells["ImageId"].Value is Guid currImageId)
            {
                // A null image list becomes an empty array, so both lookups below return null and
                // the handler does nothing. SingleOrDefault throws if two images share the
                // selected Id.
                StorageImage[] images = Storage.GetImages()?.ToArray() ?? new StorageImage[] {};

                var lastImage = images.LastOrDefault();
                var currStorageImage = images.SingleOrDefault(x => x.Id == currImageId);
                if (currStorageImage != null)
                {
                    // currStorageImage is non-null here, so the array is not empty and lastImage
                    // is set.
                    if ((currImageId != lastImage?.Id) )
                    {
                        int currNumber = currStorageImage.Number;
                        int newCurrNumber = currNumber + 1;
                        StorageImage anotherStorageImage = Storage.GetImageByNumber(newCurrNumber);
                        currStorageImage.SetNumber(newCurrNumber);
                        anotherStorageImage.SetNumber(currNumber);
                        // The grids are in virtual mode, so invalidating them makes
                        // CellValueNeeded read the new numbers back from Storage.
                        dataGridViewImages.Invalidate(true);
                        dataGridViewActions.Invalidate();
                        Storage.SetActiveImage(currStorageImage, true);
                        UpdateImageButtonStates(Storage);
                    }
                }
            }
        }

        private void DataGridViewScenarios_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonCreateScenario.Enabled = buttonEditScenario.Enabled = buttonRemoveScenario.Enabled = true;
        }

        /// <summary>
        /// Supplies image grid cells in virtual mode. The row index is a position in the GetImages
        /// enumeration, and columns 0, 1 and 2 map to Id, Number and Thumb. For any other column,
        /// or a row past the end of the list, Value is left unset. Each cell walks the enumeration
        /// from the start with Skip.
        /// </summary>
        private void DataGridViewImages_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var storageImage = Storage.GetImages()?.Skip(e.RowIndex).FirstOrDefault();
            if (storageImage != null)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        e.Value = storageImage.Id;
                        break;
                    case 1:
                        e.Value = storageImage.Number;
                        break;
                    case 2:
                        e.Value = storageImage.Thumb;
                        break;
                }
            }
        }

        /// <summary>
        /// Supplies scenario grid cells the same way, by position in GetScenarios, with columns 0
        /// to 3 mapped to Id, Number, Mode and Name.
        /// </summary>
        private void DataGridViewScenarios_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var storageScenario = Storage.GetScenarios()?.Skip(e.RowIndex).FirstOrDefault();
            if (storageScenario != null)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        e.Value = storageScenario.Id;
                        break;
                    case 1:
                        e.Value = storageScenario.Number;
                        break;
                    case 2:
                        e.Value = storageScenario.Mode;
                        break;
                    case 3:
                        e.Value = storageScenario.Name;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes an edited scenario cell back to Storage. Column 0 (Id) has no case, so edits to
        /// it are dropped. The unboxing casts need column 1 to deliver an int, column 2 a bool and
        /// column 3 a string, or they throw InvalidCastException.
        /// </summary>
        private void DataGridViewScenarios_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!(sender is System.Windows.Forms.DataGridView dataGridView)
                || Storage?.Scenarios?.Count == 0)
                return;
            // First throws if the row index is past the last scenario.
            var storageScenario = Storage.GetScenarios().Skip(e.RowIndex).First();
            switch (e.ColumnIndex)
            {
                case 1:
                    storageScenario.SetNumber((int) e.Value);
                    break;
                case 2:
                    storageScenario.SetMode((bool) e.Value);
                    break;
                case 3:
                    storageScenario.SetName((string) e.Value);
                    break;
            }
        }

        /// <summary>
        /// Runs a scenario on the device. The launch dialog picks the scenario number. The handler
        /// then checks that a serial port exists and one is selected, prepares the transceiver,
        /// launches, and closes it. Each failed step shows its message, unless the message is
        /// blank, closes the transceiver and returns. The success dialog appears only when both the
        /// launch and Close succeed.
        /// </summary>
        private async void ToolStripMenuItemStartScenario_Click(object sender, EventArgs e)
        {
            using (var form = new FormScenarioLaunch(Storage))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string messageTitle = "Запуск сценария";
                    if (SerialPort.GetPortNames().Length == 0)
                    {
                        using (var dialog = new FormDialog(messageTitle, "Для запуска сценария необходимо подключить преобразователь интерфейсов", "OK"))
                        {
                            dialog.ShowDialog();
                            return;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(PortName))
                    {
                        using (var dialog = new FormDialog(messageTitle, "Для запуска сценария конфигурации необходимо выбрать последовательный порт", "OK"))
                        {
                            dialog.ShowDialog();
                            return;
                        }
                    }

                    ModBusTranceiver tranceiver = new ModBusTranceiver(256);
                    {
                        // Prepare takes the selected port and the current ModBus settings; a false
                        // Item1 means the port could not be set up.
                        var prepareResult = tranceiver.Prepare(PortName, ModbusSettings);
                        if (!prepareResult.Item1)
                        {
                            var message = prepareResult.Item2;
                            if (!string.IsNullOrWhiteSpace(message))
                            {
                                using (var dialog = new FormDialog(messageTitle, message, "OK"))
                                {
                                    dialog.ShowDialog();
                                }
                            }

                            tranceiver.Close();
                            return;
                        }

                        {
                            // The await returns control to the UI thread while the device works,
                            // which is why the handler is async void.
                            var launchResult = await Storage.LaunchScenarioAsync(tranceiver, form.ScenarioNumber);
                            if (launchResult.Item1 == false)
                            {
                                var message = launchResult.Item2;
                                if (!string.IsNullOrWhiteSpace(message))
                                {
                                    using (var dialog = new FormDialog(messageTitle, message, "OK"))
                                    {
                                        dialog.ShowDialog();
                                    }
                                }

                                tranceiver.Close();
                                return;

                            }

                            // Close is checked only after a successful launch; when it fails, the
                            // success dialog is never shown.
                            var closeResult = tranceiver.Close();
                            if (!closeResult.Item1)
                            {
                                var message = closeResult.Item2;
                                if (!string.IsNullOrWhiteSpace(message))
                                {
                                    if (!string.IsNullOrWhiteSpace(message))
                                    {
                                        using (var dialog = new FormDialog(messageTitle, message, "OK"))
                                        {
                                            dialog.ShowDialog();
                                            return;
                                        }
                                    }
                                }

                                return;
                            }

                            using (var dialog = new FormDialog(messageTitle, "Сценарий запущен", "OK"))
                            {
                                dialog.ShowDialog();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads diagnostics from the device: the primary registers first, then the device info
        /// block. It decodes the block, closes the transceiver and shows both in FormDiagnostic.
        /// Any failure, including on Close, shows its message if it is not blank and skips the
        /// diagnostic window.
        /// </summary>
        private async void ToolStripMenuItemGetStatus_Click(object sender, EventArgs e)
        {
            string messageTitle = "Диагностика устройства";
            if (SerialPort.GetPortNames().Length == 0)
            {
                using (var dialog = new FormDialog(messageTitle, "Для связи с утройством необходимо подключить преобразователь интерфейсов", "OK"))
                {
                    dialog.ShowDialog();
                }
                return;
            }

            if (string.IsNullOrWhiteSpace(PortName))
            {
                using (var dialog = new FormDialog(messageTitle, "Для связи с утройством необходимо выбрать последовательный порт", "OK"))
                {
                    dialog.ShowDialog();
                }
                return;
            }

            ModBusTranceiver tranceiver = new ModBusTranceiver(128);
            {
                var prepareResult = tranceiver.Prepare(PortName, ModbusSettings);
                if (!prepareResult.Item1)
                {
                    var message = prepareResult.Item2;
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        using (var dialog = new FormDialog(messageTitle, message, "OK"))
                        {
                            dialog.ShowDialog();
                        }
                    }

                    tranceiver.Close();
                    return;
                }

                var readPrimaryRegistersResult = await Storage.ReadPrimaryRegisters(tranceiver);
                if (!readPrimaryRegistersResult.Item1)
                {
                    var message = readPrimaryRegistersResult.Item2;
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        using (var dialog = new FormDialog(messageTitle, message, "OK"))
                        {
                            dialog.ShowDialog();
                        }
                    }

                    tranceiver.Close();
                    return;
                }
                // Item3 holds the register values; indexes 0, 1 and 6 are shown further down.
                var deviceStatusRegisters = readPrimaryRegistersResult.Item3;

                var result = await Storage.ReadDeviceInfoAsync(tranceiver);
                if (!result.Item1)
                {
                    var message = result.Item2;
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        using (var dialog = new FormDialog(messageTitle, message, "OK"))
                        {
                            dialog.ShowDialog();
                        }
                    }

                    tranceiver.Close();
                    return;
                }

                // Layout of the info block by byte offset: 0 to 3 firmware major, 4 to 7 single
                // firmware bytes, 8 to 9 physical width, 10 to 11 physical height, 12 to 13
                // virtual width, 14 to 15 virtual height, 16 to 19 memory size, 20 to 21 image
                // limit, 22 to 23 scenario limit, 24 to 25 commands per scenario. The block must
                // hold at least 26 bytes.
                var data = result.Item3;
                var firmware_major = data.Take(4).ToArray();
                var firmware_minor = data.Skip(4).First();
                var firmware_release = data.Skip(5).First();
                var firmware_build = data.Skip(6).First();
                var firmware_type = data.Skip(7).First();
                var memory_available = data.Skip(16).Take(4).ToArray();
                var pixel_height = data.Skip(14).Take(2).ToArray();
                var pixel_width = data.Skip(12).Take(2).ToArray();
                var rgb_height = data.Skip(10).Take(2).ToArray();
                var rgb_width = data.Skip(8).Take(2).ToArray();
                var max_image_count = data.Skip(20).Take(2).ToArray();
                var max_scenario_count = data.Skip(22).Take(2).ToArray();
                var max_scenario_size = data.Skip(24).Take(2).ToArray();

                // Multi-byte fields arrive high byte first, and BitConverter reads in host order,
                // which is little-endian on usual Windows hardware. Reversing fixes this. For
                // example, bytes 01 40 become 40 01, and ToInt16 then gives 0x0140 = 320.
                Array.Reverse(pixel_height);
                Array.Reverse(pixel_width);
                Array.Reverse(rgb_height);
                Array.Reverse(rgb_width);
                Array.Reverse(memory_available);
                Array.Reverse(max_image_count);
                Array.Reverse(max_scenario_count);
                Array.Reverse(max_scenario_size);

                // These are signed 16-bit reads, so a field above 32767 shows as a negative
                // number.
                var height = BitConverter.ToInt16(pixel_height, 0);
                var width = BitConverter.ToInt16(pixel_width, 0);
                var real_height = BitConverter.ToInt16(rgb_height, 0);
                var real_width = BitConverter.ToInt16(rgb_width, 0);
                var free_memory = BitConverter.ToInt32(memory_available, 0);
                var max_images = BitConverter.ToInt16(max_image_count, 0);
                var max_scenarios = BitConverter.ToInt16(max_scenario_count, 0);
                var max_scenario_size_macro = BitConverter.ToInt16(max_scenario_size, 0);

                {
                    // The port is closed before the window opens; if Close fails, the decoded data
                    // is discarded.
                    var closeResult = tranceiver.Close();
                    if (!closeResult.Item1)
                    {
                        var message = closeResult.Item2;
                        if (!string.IsNullOrWhiteSpace(message))
                        {
                            using (var dialog = new FormDialog(messageTitle, message, "OK"))
                            {
                                dialog.ShowDialog();
                            }
                        }

                        return;
                    }

                    var primaryRegisterStatus = deviceStatusRegisters[0];
                    var primaryRegisterScenario = deviceStatusRegisters[1];
                    var primaryRegisterConfiguration = deviceStatusRegisters[6];

                    List<Tuple<string, string>> deviceDescription = new List<Tuple<string, string>>();
                    deviceDescription.Add(new Tuple<string, string>("Размер встроенной пямяти", free_memory.ToThousandSeparatedString()));
                    deviceDescription.Add(new Tuple<string, string>("Физический размер светового поля - количество столбцов", real_width.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Физический размер светового поля - количество строк", real_height.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Виртуальный размер светового поля - количество столбцов", width.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Виртуальный размер светового поля - количество строк", height.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Максимальное количество изображений", max_images.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Максимальное количество сценариев", max_scenarios.ToString()));
                    deviceDescription.Add(new Tuple<string, string>("Максимальное количество команд в сценарии", max_scenario_size_macro.ToString()));

                    // Zero in a register means OK and any other value shows the error text.
                    // Register values are printed as four hex digits with an h suffix, for example
                    // 10 becomes 000Ah.
                    var statusState = (primaryRegisterStatus == 0) ? "OK" : "Ошибка";
                    var configurationState = (primaryRegisterConfiguration == 0) ? "OK" : "Ошибка";
                    // Each row holds the register address as four hex digits, a title, the value
                    // and a state text; the scenario row has no state.
                    List<Tuple<string, string, string, string>> primaryRegister = new List<Tuple<string, string, string, string>>()
                    {
                        new Tuple<string, string, string, string>(string.Format("{0:X4}", 0), "Регистр статуса", string.Format("{0:X4}h", primaryRegisterStatus), statusState),
                        new Tuple<string, string, string, string>(string.Format("{0:X4}", 1), "Номер активного сценария", primaryRegisterScenario.ToString(), string.Empty),
                        new Tuple<string, string, string, string>(string.Format("{0:X4}", 6), "Состояние конфигурации", string.Format("{0:X4}h", primaryRegisterConfiguration), configurationState),
                   
                    };

                    using (FormDiagnostic dialog = new FormDiagnostic(deviceDescription.ToArray(), primaryRegister.ToArray()))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the device memory image on SnapshotDownloadWorker. While a download is
        /// running, a click does nothing. The exchange dialog stays modal until the run ends. If it
        /// closes with Yes, the user picks a .bin file and the Snapshot bytes are written to it.
        /// </summary>
        private void ToolStripMenuItemReadMemory_Click(object sender, EventArgs e)
        {

            if (SnapshotDownloadWorker.IsBusy == false)
            {
                var runArg = new SnapshotDownloadWorker.RunArg()
                {
                    PortName = PortName,
                    Settings = ModbusSettings
                };

                SnapshotDownloadWorker.RunWorkerAsync(runArg);
                // The previous exchange dialog is disposed before a new one replaces it in the
                // shared field used by the worker handlers.
                FormExchange?.Dispose();
                FormExchange = new FormExchange(SnapshotDownloadWorker, string.Format("Чтение образа встроенной памяти устройства {0}", ModbusSettings.SlaveAddress));
                FormExchange.ClearProgress();

                var result = FormExchange.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = "Bin files (*.bin)|*.bin";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // WriteAllBytes replaces any existing file at the chosen path.
                            File.WriteAllBytes(dialog.FileName, SnapshotDownloadWorker.Snapshot);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Forwards worker progress to the exchange dialog. UserState must be a
        /// SnapshotDownloadWorker.ChangedArg, or the cast throws.
        /// </summary>
        private void SnapshotDownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var arg = (SnapshotDownloadWorker.ChangedArg)e.UserState;
            FormExchange.ShowProgress(e.ProgressPercentage, arg.Messages, arg.Elapsed);
            FormExchange.Invalidate();
        }

        /// <summary>
        /// Turns the worker outcome into the exchange dialog's final state. The checks run in
        /// order: an exception, then cancellation, then a missing or foreign result, then a result
        /// flagged Error. Each of these ends the run with an OK-only message and false, except
        /// cancellation, which shows nothing. Only a clean result offers the Yes/No save prompt
        /// that ToolStripMenuItemReadMemory_Click checks for.
        /// </summary>
        private void SnapshotDownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                FormExchange.ShowResultWithOK(new string[]
                {
                    Info.Properties.Resources.OperationIsFailed
                }, false);

                return;
            }

            if (e.Cancelled)
            {
                return;
            }

            var result = e.Result as SnapshotDownloadWorker.Result;
            if (result == null)
            {
                FormExchange.ShowResultWithOK(new string[] { Info.Properties.Resources.OperationIsFailed }, false);
                return;
            }

            if (result.Error)
            {
                FormExchange.ShowResultWithOK(result.Messages, false);
                return;
            }

            FormExchange.ShowResultWithYesNo(new string[] { 
                "Чтение образа встроенной памяти успешно завершено.",
                "Сохранить данные в файл?"
            }, true);
        }

        public void OpenWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        public void OpenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or cancelled run, or any result that is not a Storage, including null,
            // leaves the current storage and UI unchanged.
            if (e.Error != null || e.Cancelled || !(e.Result is Storage))
            {
                return;
            }
            // Replaces the shared Storage with the loaded one before rebuilding the UI from it.
            UpdateUserInterface(Storage = e.Result as Storage);
        }

        /// <summary>
        /// Supplies action grid cells from the active scenario's actions by row position, with
        /// columns 0 to 2 mapped to Id, Number and description. With no active scenario, no values
        /// are supplied.
        /// </summary>
        private void DataGridViewActions_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var dataGridView = sender as DataGridView;

            var storageAction = Storage.ActiveScenario?.GetActions()?.Skip(e.RowIndex).FirstOrDefault();

            if (storageAction != null)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        e.Value = storageAction.Id;
                        break;
                    case 1:
                        e.Value = storageAction.Number;
                        break;
                    case 2:
                        e.Value = storageAction.GetDescription();
                        break;
                }

                // While no action is active, the grid is kept without a selection, so it shows no
                // highlighted row.
                if (Storage.ActiveAction == null)
                {
                    dataGridView.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Enforces the same rule when the user clicks: with no active action, any new selection is
        /// cleared at once.
        /// </summary>
        private void DataGridViewActions_SelectionChanged(object sender, EventArgs e)
        {
            if (Storage.ActiveAction == null)
            {
                dataGridViewActions.ClearSelection();
            }
        }

        /// <summary>
        /// Sets up the form once it is first shown. It picks the first serial port, or null if
        /// none, and fills the combo boxes from ModBus limits, UI token tables and Storage's
        /// scenarios. It then builds the rest of the UI from Storage.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            PortName = SerialPort.GetPortNames()?.FirstOrDefault();

            toolStripComboBoxSlaveAddress.Items.Clear();
            // One entry per address from MinSlaveAddress to MaxSlaveAddress inclusive. For
            // example, limits 1 and 3 give "1", "2" and "3".
            toolStripComboBoxSlaveAddress.Items.AddRange(Enumerable.Range(ModBus.MinSlaveAddress, ModBus.MaxSlaveAddress - ModBus.MinSlaveAddress + 1).Select(x => x.ToString()).ToArray());
            // The index is the address minus the minimum, so with a minimum of 1, address 2
            // selects index 1. An address outside the range throws ArgumentOutOfRangeException.
            toolStripComboBoxSlaveAddress.SelectedIndex = SlaveAddress - ModBus.MinSlaveAddress;

            ComboBoxActivationMode.Items.Clear();
            ComboBoxActivationMode.Items.AddRange(UserInterfaceTokens.ActivationTypesTitles.Select(x => x.Value).ToArray());

            ComboBoxActivationScenario.Items.Clear();
            // Scenario numbers are boxed into objects because Items.AddRange takes an object
            // array.
            ComboBoxActivationScenario.Items.AddRange(Storage.Scenarios.Select(x => x.Number).Cast<object>().ToArray());

            comboBoxDeviceBaudrate.Items.Clear();
            comboBoxDeviceBaudrate.Items.AddRange(UserInterfaceTokens.BaudrateTitles.Select(x => x.Value).ToArray());
            comboBoxDeviceParity.Items.Clear();
            comboBoxDeviceParity.Items.AddRange(UserInterfaceTokens.ParityTitles.Select(x => x.Value).ToArray());
            comboBoxDeviceStopBits.Items.Clear();
            comboBoxDeviceStopBits.Items.AddRange(UserInterfaceTokens.StopBitsTitles.Select(x => x.Value).ToArray());

            UpdateUserInterface(Storage);
        }

        /// <summary>
        /// Adds an image chosen in FormImages. OK creates a StorageImage through the Ninject kernel
        /// with a new Guid as its id argument and numbers it one past the current count. It adds it
        /// to Storage, resizes the grid, makes it active and keeps the dialog's item list. Cancel
        /// keeps the dialog's items only when the list is not empty.
        /// </summary>
        private void ButtonOnline_Click(object sender, EventArgs e)
        {
            using (FormImages dialog = new FormImages(ImageItems))
            {
                var dialogResult = dialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    var bitmap = (System.Drawing.Bitmap) dialog.Image;
                    var image = ninjectKernel.Get<StorageImage>(new ConstructorArgument("id", Guid.NewGuid()));
                    image.SetImage(bitmap);
                    image.SetNumber(1 + Storage.Images.Count);
                    Storage.AddImage(image);
                    dataGridViewImages.SuspendLayout();
                    // Clearing rows and then setting RowCount makes the virtual grid request every
                    // cell again, including the new one.
                    dataGridViewImages.Rows.Clear();
                    dataGridViewImages.RowCount = Storage.Images.Count;
                    dataGridViewImages.ResumeLayout();
                    Storage.SetActiveImage(image, true);
                    ImageItems = dialog.TotalImageItems ?? new List<ImageItem>();
                    UpdateImageButtonStates(Storage);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    var totalImageItems = dialog.TotalImageItems;
                    if (totalImageItems.Count != 0)
                    {
                        ImageItems = totalImageItems.ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Creates an image in the editor, only while Storage holds fewer than DeviceImageCount
        /// images. For example, with a limit of 8 and 8 images, the click does nothing. The new
        /// image is appended with the next number but is not made active.
        /// </summary>
        private void ButtonCreateImage_Click(object sender, EventArgs e)
        {
            if (Storage.Images.Count < InfoLib.DeviceSettings.DeviceImageCount)
            {
                using (FormImageEdit dialog = new FormImageEdit())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        var image = new StorageImage(guidConverter, Guid.NewGuid());
                        image.SetImage(dialog.Image);
                        image.SetNumber(1 + Storage.Images.Count);
                        Storage.Images.Add(image);

                        dataGridViewImages.SuspendLayout();
                        dataGridViewImages.Rows.Clear();
                        dataGridViewImages.RowCount = Storage.Images.Count;
                        dataGridViewImages.ResumeLayout();
                        dataGridViewImages.Invalidate(true);
                        UpdateImageButtonStates(Storage);
                    }
                }
            }
        }

        private void MenuStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Standard form disposal: the designer's components container is disposed only on an
        /// explicit Dispose, then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
