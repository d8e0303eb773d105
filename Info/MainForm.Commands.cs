/*
 * Event handlers of the main configuration form. They start the serial-line scan and the
 * configuration read on background workers, show their progress in a shared FormExchange dialog,
 * and apply the results when the workers finish. A scan result can be copied into the port
 * settings and menus. A read result, or a failure, replaces Storage and redraws the interface. The
 * image, scenario and action handlers change Storage first and then rebuild the affected grid by
 * clearing its rows and setting RowCount. The serial-setting menu handlers keep one item checked
 * per menu and map the item's position to the matching ModBus list entry.
 */
using InfoLib;
using InfoLib.ModBus;
using InfoLib.ConfigStorage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Ninject;
using Ninject.Parameters;
using Info.Properties;

namespace Info
{
	public partial class MainForm : Form
	{
		#region events

		private void ScanWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The scan worker has to report progress with this argument type as UserState, or the
			// cast throws.
			var scanArg = (ModBusScanWorkerProgressChangedArg)e.UserState;

			var settings = scanArg.Settings;
			var timeSpan = scanArg.TimeSpan;

			// Total number of combinations tried: every slave address times each baud rate, parity
			// and stop-bit setting. For instance, addresses 1..3 with 5 rates, 3 parities and 2
			// stop-bit settings give 3*5*3*2 = 90.
			var totalCount = (ModBus.MaxSlaveAddress - ModBus.MinSlaveAddress + 1) * ModBus.ModBusBaudrates.Count * ModBus.ModBusParities.Count * ModBus.ModBusStopBits.Count;
			var currCount = scanArg.Count;

			// Multiplying before dividing keeps small counts from truncating to zero. With 90 in
			// total and 45 done, 4500/90 gives 50.
			var percent = (100*currCount) / totalCount;

			FormExchange.SuspendLayout();
			FormExchange.ShowProgress(percent, new[] { "Проверка устройства со следующими параметрами:", settings.ToString() }, timeSpan);
			FormExchange.Invalidate();
			FormExchange.ResumeLayout();
		}

		/// <summary>
		/// An error shows a failure message. A cancel returns without a message. A null result
		/// means no device answered. Otherwise the exchange dialog is closed and the user is asked
		/// whether to adopt the found settings.
		/// </summary>
		private void ScanWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				FormExchange.ShowResultWithOK(new[] { Resources.OperationIsFailed }, false);
				return;
			}

			if (e.Cancelled)
			{
				return;
			}

			var settings = (ModBusSettings)e.Result;
			if (settings == null)
			{
				FormExchange.ShowResultWithOK(new[] { Resources.DeviceIsNotFound }, false);
				return;
			}

			FormExchange.Close();

			var message = new[]
			{
				string.Format("Найдено устройство со следующими параметрами: {0}", settings),
				"Настроить последовательный порт в соответствии с параметрами этого устройства?",
			};

			var results = new[]
			{
				new Tuple<string, DialogResult>("Да", DialogResult.Yes),
				new Tuple<string, DialogResult>("Нет", DialogResult.No),
			};

			using (var form = new FormDialog("Найдено новое устройство", message, results))
			{
				if (form.ShowDialog() == DialogResult.Yes)
				{
					ModbusSettings.Baudrate = settings.Baudrate;
					// A baud rate outside these five cases is still stored in ModbusSettings but
					// leaves the menu checks as they were.
					switch (settings.Baudrate)
					{
						case 9600: CheckSingleMenuItem(toolStripMenuItemBaudrate9600); break;
						case 19200: CheckSingleMenuItem(toolStripMenuItemBaudrate19200); break;
						case 38400: CheckSingleMenuItem(toolStripMenuItemBaudrate38400); break;
						case 57600: CheckSingleMenuItem(toolStripMenuItemBaudrate57600); break;
						case 115200: CheckSingleMenuItem(toolStripMenuItemBaudrate115200); break;
					}

					ModbusSettings.Parity = settings.Parity;
					// Only None, Even and Odd are handled. Any other parity throws after
					// ModbusSettings.Parity has already been assigned.
					switch (settings.Parity)
					{
						case Parity.None: CheckSingleMenuItem(toolStripMenuItemParityNone); break;
						case Parity.Even: CheckSingleMenuItem(toolStripMenuItemParityEven); break;
						case Parity.Odd: CheckSingleMenuItem(toolStripMenuItemParityOdd); break;
						default: throw new NotImplementedException();
					}

					ModbusSettings.StopBits = settings.StopBits;
					switch (settings.StopBits)
					{
						case StopBits.One: CheckSingleMenuItem(toolStripMenuItemStopBitsOne); break;
						case StopBits.Two: CheckSingleMenuItem(toolStripMenuItemStopBitsTwo); break;
						default: throw new NotImplementedException();
					}

					ModbusSettings.SlaveAddress = settings.SlaveAddress;
					// Assumes the combo box lists addresses in order, starting at
					// ModBus.MinSlaveAddress, so address minus minimum is the item index.
					toolStripComboBoxSlaveAddress.SelectedIndex = settings.SlaveAddress - ModBus.MinSlaveAddress;
				}
			}
		}

		/// <summary>
		/// Returns 0 when the total is 0, which avoids division by zero, and caps the result at
		/// 100. For example, 30 of 20 gives 150, which returns 100.
		/// </summary>
		private int GetPercentage(int currCount, int totalCount)
		{
			if (totalCount != 0)
			{
				return Math.Min(100, 100*currCount/totalCount);
			}

			return 0;
		}

		private void ReadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			var messageArg = (ConfigDownloadWorker.ChangedArg) e.UserState;

			// Uses the percentage the worker reported, together with the messages and elapsed time
			// carried in its UserState.
			FormExchange.ShowProgress(e.ProgressPercentage, messageArg.Messages, messageArg.Elapsed);
			FormExchange.Invalidate();
		}

		private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On every failure path (error, cancel, missing result, result flagged as error),
			// Storage is replaced by one resolved from the Ninject kernel and the interface is
			// redrawn. Only the result's own Error path shows the worker's messages instead of the
			// generic failure text.
			if (e.Error != null)
			{
				Storage = ninjectKernel.Get<InfoLib.ConfigStorage.Storage>();

				UpdateUserInterface(Storage);

				FormExchange.ShowResultWithOK(new[] { Resources.OperationIsFailed }, false);
				return;
			}

			if (e.Cancelled)
			{
				Storage = ninjectKernel.Get<InfoLib.ConfigStorage.Storage>();

				UpdateUserInterface(Storage);

				return;
			}

			var result = e.Result as ConfigDownloadWorker.Result;

			if (result == null)
			{
				Storage = ninjectKernel.Get<InfoLib.ConfigStorage.Storage>();

				UpdateUserInterface(Storage);

				FormExchange.ShowResultWithOK(new[] { Resources.OperationIsFailed }, false);
				return;
			}

			if (result.Error)
			{
				Storage = ninjectKernel.Get<InfoLib.ConfigStorage.Storage>();

				UpdateUserInterface(Storage);

				FormExchange.ShowResultWithOK(result.Messages, false);
				return;
			}

			// A successful result without a Storage throws instead of being shown.
			var storage = result.Storage ?? throw new NotImplementedException();

			Storage = storage;

			UpdateUserInterface(Storage);

			FormExchange.ShowResultWithOK(new[] { Resources.OperationIsSuccessful }, true);
		}

		private void ButtonImageLoad_Click(object sender, EventArgs e)
		{
			// Loading does nothing once the image count reaches DeviceSettings.DeviceImageCount.
			if (Storage.Images.Count < DeviceSettings.DeviceImageCount)
			{
				var fileDialog = new OpenFileDialog();
				fileDialog.Filter = "BMP files (*.bmp)|*.bmp";
				fileDialog.FilterIndex = 0;
				fileDialog.RestoreDirectory = true;

				using (var dialog = fileDialog)
				{
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					// The copy is taken from a source that is disposed at once, so the file is not
					// kept locked.
					Bitmap image;
					using (var source = Image.FromFile(dialog.FileName))
						image = new Bitmap(source);
					// The width must lie between DeviceImageWidth and DeviceImageWidthMax
					// inclusive, and the height must equal DeviceImageHeight exactly.
					if (image.Width < DeviceSettings.DeviceImageWidth || image.Width > DeviceSettings.DeviceImageWidthMax || image.Height != DeviceSettings.DeviceImageHeight)
					{
						using (var errorDialog = new FormDialog("Загрузка изображения", new[] { "Произошла ошибка при открытии файла:" ,"размер изображения не соответствует параметрам устройства" },
							new[] { new Tuple<string, DialogResult>("OK", DialogResult.OK) }))
						{
							// The image is rejected however the error dialog closes.
							errorDialog.ShowDialog();
							image.Dispose();
							return;
						}
					}

					// Each new image gets a new Guid, passed to the kernel as the constructor
					// argument named "id".
					var imageItem = ninjectKernel.Get<StorageImage>(new ConstructorArgument("id", Guid.NewGuid()));

					imageItem.SetImage(image);
					// Numbers are 1-based and taken before the add: with two images stored, the
					// new one gets 3.
					imageItem.SetNumber(1+Storage.Images.Count);

					Storage.AddImage(imageItem);

					dataGridViewImages.SuspendLayout();
					dataGridViewImages.Rows.Clear();
					dataGridViewImages.RowCount = Storage.Images.Count;
					dataGridViewImages.ResumeLayout();

					// The new image is made active only after the grid has been rebuilt with its
					// row.
					Storage.SetActiveImage(imageItem, true);

					UpdateImageButtonStates(Storage);
				}
			}
		}

		private void ButtonCreateAction_Click(object sender, EventArgs e)
		{
			// A scenario row must be current, or ArgumentNullException is thrown. Single also
			// throws if the row's id matches no scenario or more than one.
			var currentRow = dataGridViewScenarios.CurrentRow ?? throw new ArgumentNullException();
			var scenarioId = (Guid)currentRow.Cells["ScenarioId"].Value;
			var scenario = Storage.Scenarios.Single(x => x.Id == scenarioId);

			// The action count per scenario is capped by DeviceSettings.DeviceActionCount. Extra
			// adds are ignored silently.
			if (scenario.Actions.Count >= DeviceSettings.DeviceActionCount)
			{
				return;
			}

			using (var form = new FormAction(Storage, scenario))
			{
				if (form.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				var action = form.ActionResult;

				var actionIndex = dataGridViewActions.Rows.Add();
				// The number is the scenario's action count as it stands after FormAction closes.
				// The removal handler renumbers all actions from 1.
				var actionNumber = scenario.Actions.Count;

				var actionRow = dataGridViewActions.Rows[actionIndex];

				// All listed action types are numbered and drawn the same way. Any other type
				// throws after the grid row has already been added.
				switch (action.ActionType)
				{
					case ActionType.ShowImage:
					case ActionType.HideImage:
					case ActionType.RotateImageLeft:
					case ActionType.RotateImageRight:
					case ActionType.RotateImageUp:
					case ActionType.RotateImageDown:
					case ActionType.Delay:
					case ActionType.Goto:
					case ActionType.EnableSound:
					case ActionType.DisableSound:
					case ActionType.ToggleSound:
					case ActionType.DrawPoint:
						action.SetNumber(actionNumber);
						UiHelper.UpdateActionRow(actionRow, action);
						break;

					default:
						throw new NotImplementedException();
				}

				var rowCount = dataGridViewActions.Rows.Count;

				// Making the last row's number cell current selects the row just added.
				dataGridViewActions.CurrentCell = dataGridViewActions.Rows[rowCount-1].Cells["ActionNumber"];

				UpdateActionButtonStates(Storage);
			}
		}

		private void ButtonRemoveAction_Click(object sender, EventArgs e)
		{
			if (Storage.ActiveScenario != null && Storage.ActiveAction != null)
			{
				// Collects the Goto actions in the active scenario whose target is the action
				// about to be removed. Removal is refused while any exist.
				var gotoactions = Storage.ActiveScenario
                    ?.GetGotoActions()
                    ?.Where(x => x.TargetAction != null)
                    ?.Where(x => x.TargetAction.Id == Storage.ActiveAction.Id);

				// Materialising to an array keeps Count and First from running the query twice.
				var actions = gotoactions as StorageGotoAction[] ?? gotoactions?.ToArray();

				if (actions.Count() != 0)
				{
                    string message = string.Format("Невозможно удалить команду, так как на нее ссылается команда N{0}", actions.First().Number);

                    using (var form = new FormDialog("Удаление команды", message, "OK"))
                    { 
                        form.ShowDialog(); 
                    }
                    return;
				}

                if (Storage.ActiveScenario.RemoveAction(Storage.ActiveAction))
				{
					var scenarioActions = Storage.ActiveScenario?.GetActions()?.ToArray() ?? new StorageAction[] {};

					int number = 0;

					// Renumbers the remaining actions 1..n in list order. Removing action 2 of
					// 1,2,3 leaves the others numbered 1,2.
					foreach (var action in scenarioActions)
					{
						action.SetNumber(++number);
					}

					dataGridViewActions.SuspendLayout();

					dataGridViewActions.Rows.Clear();

					dataGridViewActions.RowCount = Storage.ActiveScenario?.Actions?.Count() ?? 0;
					dataGridViewActions.ResumeLayout();

					// The removed action must no longer be active, so the active action is
					// cleared.
					Storage.SetActiveAction(null, true);

					UpdateActionButtonStates(Storage);
				}
			}
		}

		private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
		{
			// Activation and Connection are copied from the controls into Storage before the
			// dialog opens, so they change even if the save is cancelled.
			Storage.Activation = GetActivationHandler(ComboBoxActivationMode.SelectedIndex, ComboBoxActivationScenario.SelectedIndex);
			Storage.Connection = GetConnectionHandler((int)numericUpDownDeviceSlaveAddress.Value, comboBoxDeviceBaudrate.SelectedIndex, comboBoxDeviceParity.SelectedIndex, comboBoxDeviceStopBits.SelectedIndex);

			using (var saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = "XML files (*.xml)|*.xml";
				saveFileDialog.FilterIndex = 0;
				saveFileDialog.RestoreDirectory = true;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// ToXDocument reports validation problems through Error and Message.
						// Nothing is written when Error is set.
						var xdocument = Storage.ToXDocument();
						if (xdocument.Error)
						{
							using (var form = new FormDialog("Сохранение конфигурации", "Конфигурация содержит ошибку:", xdocument.Message, "OK"))
							{
								form.ShowDialog();
							}
                            return;
						}

                        xdocument.XDocument.Save(saveFileDialog.FileName);

					}
					catch (Exception ex)
					{
						using (var form = new FormDialog("Сохранение конфигурации", "Конфигурация содержит ошибку:", ex.Message, "OK"))
						{
							form.ShowDialog();
						}
					}
				}
			}
		}

		private void ButtonImageEdit_Click(object sender, EventArgs e)
		{
			// Focusing the grid comes first. The current row then picks the image by position,
			// which assumes GetImages returns images in grid row order.
			dataGridViewImages.Select();

			var currRow = dataGridViewImages.CurrentRow ?? throw new ArgumentNullException();

			var imageItem = Storage.GetImages().Skip(currRow.Index).First();

			using (var form = new FormImageEdit(imageItem.Image))
			{
				if (form.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				imageItem.SetImage(form.Image);

				dataGridViewImages.SuspendLayout();
				dataGridViewImages.Rows.Clear();
				dataGridViewImages.RowCount = Storage.Images.Count;
				dataGridViewImages.ResumeLayout();

				// The rebuilt grid loses its current cell, so the edited image's row is found
				// again by ImageId.
				foreach (DataGridViewRow row in dataGridViewImages.Rows)
				{
					if (row.Cells["ImageId"].Value is Guid id)
					{
						if (id == imageItem.Id)
						{
							dataGridViewImages.CurrentCell = row.Cells["ImageNumber"];
							break;
						}
					}
				}

				UpdateImageButtonStates(Storage);
			}
		}

		private void ButtonEditScenario_Click(object sender, EventArgs e)
		{
			var currRow = dataGridViewScenarios.CurrentCell?.OwningRow;
			if (currRow != null)
			{
				var scenarioId = (Guid)currRow.Cells["ScenarioId"].Value;
				var scenario = Storage.Scenarios.Single(x => x.Id == scenarioId);

				var currNumber = scenario.Number;

				// Numbers offered are 1..DeviceScenarioCount minus those in use, plus this
				// scenario's own number. With a count of 4, used numbers {1,3} and current number
				// 3, the offer is {2,3,4}.
				var allIndexes = Enumerable.Range(1, DeviceSettings.DeviceScenarioCount);
				var useIndexes = Storage.Scenarios.Select(x => x.Number);

				var freeIndexes = allIndexes.Except(useIndexes).ToList();

				freeIndexes.Add(currNumber);
				freeIndexes.Sort();

				using (var form = new FormScenario(Storage, scenario.Id, freeIndexes.ToArray()))
				{
					if (form.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					var result = form.Result;
					if (result == null)
					{
						// An OK dialog must provide a Result; a null Result is treated as an
						// error.
						throw new NullReferenceException();
					}

					var number = result.Item1;
					var mode = result.Item2;
					var name = result.Item3;

					scenario.SetNumber(number);
					scenario.SetMode(mode);
					scenario.SetName(name);

					dataGridViewScenarios.SuspendLayout();
					dataGridViewScenarios.Rows.Clear();
					dataGridViewScenarios.RowCount = Storage.Scenarios.Count;
					dataGridViewScenarios.ResumeLayout();

					UpdateScenarioButtonStates(Storage);
					UpdateActionButtonStates(Storage);

					// The row is selected again, since the rebuilt grid moves the current cell and
					// a changed number may move the row.
					foreach (DataGridViewRow row in dataGridViewScenarios.Rows)
					{
						if (row.Cells["ScenarioId"].Value is Guid id)
						{
							if (id == scenarioId)
							{
								dataGridViewScenarios.CurrentCell = row.Cells["ScenarioNumber"];
								break;
							}
						}
					}
				}
			}
		}

		private void ToolStripMenuItemNew_Click(object sender, EventArgs e)
		{
			// The same new Storage is assigned and passed on, so the form and the redraw use one
			// instance.
			UpdateUserInterface(Storage = ninjectKernel.Get<InfoLib.ConfigStorage.Storage>());
		}

		private void ToolStripMenuItemOpen_Click(object sender, EventArgs e)
		{
			var dialog = new OpenFileDialog();
            dialog.Filter = "XML files (*.xml)|*.xml";

			using (var fileDialog = dialog)
			{
				// The open runs only for an existing file while ConfigOpenWorker is idle;
				// otherwise the click does nothing.
				if (fileDialog.ShowDialog() == DialogResult.OK && File.Exists(fileDialog.FileName))
				{
					if (!ConfigOpenWorker.IsBusy)
					{
						ConfigOpenWorker.RunWorkerAsync(new ConfigOpenWorker.OpenWorkerRunArg
						{
							FileName = fileDialog.FileName
						});
					}
				}
			}
		}

		private void ButtonEditAction_Click(object sender, EventArgs e)
		{
			// Both grids must have a current row, or ArgumentNullException is thrown.
			var scenarioRow = dataGridViewScenarios.CurrentRow ?? throw new ArgumentNullException();
			var actionRow = dataGridViewActions.CurrentRow ?? throw new ArgumentNullException();

			if (scenarioRow != null && actionRow != null)
			{
				var scenarioId = (Guid)scenarioRow.Cells["ScenarioId"].Value;
				var actionId = (Guid)actionRow.Cells["ActionId"].Value;

				var scenario = Storage.GetScenarioById(scenarioId);
				var action = scenario.GetActionById(actionId);

				using (var form = new FormAction(Storage, scenario, action))
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						// The edited action replaces the old one at the same index, and only the
						// description cell of its row is updated.
						var index = scenario.Actions.IndexOf(action);

						var actionResult = form.ActionResult;

						scenario.Actions[index] = actionResult;

						actionRow.Cells["ActionDescription"].Value = actionResult.GetDescription();

                        UpdateActionButtonStates(Storage);
					}
				}

				// The grid is redrawn whether or not the dialog was accepted.
				dataGridViewActions.Invalidate();
			}
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Closing only requests cancellation from each busy worker. It neither waits for them
            // nor cancels the close.
            if (ConfigUploadWorker != null && ConfigUploadWorker.IsBusy)
            {
                ConfigUploadWorker.CancelAsync();
            }

            if (ConfigDownloadWorker != null && ConfigDownloadWorker.IsBusy)
            {
                ConfigDownloadWorker.CancelAsync();
            }

            if (ScanWorker != null && ScanWorker.IsBusy)
            {
                ScanWorker.CancelAsync();
            }

            if (SnapshotDownloadWorker != null && SnapshotDownloadWorker.IsBusy)
            {
                SnapshotDownloadWorker.CancelAsync();
            }
		}

		private void ToolStripComboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Port changes are applied only when Ready is true. An exception from setting PortName
			// is shown in a dialog.
			if (Ready)
			{
				try
				{
					var comboBox = (ToolStripComboBox) sender;

					PortName = comboBox.SelectedItem.ToString();
				}
				catch(Exception ex)
				{
					using (var form = new FormDialog(Resources.Error, ex.Message, "OK"))
					{
						form.ShowDialog();
					}
				}
			}
		}

		private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
		{
			var version = Application.ProductVersion;

			// A network-deployed application reports its deployment version with four components
			// instead of ProductVersion.
			if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
			{
				version = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString(4);
			}

			var manufactured = GetAssemblyCreationDate();

			using (var form = new FormAbout("О программе", new[] {
				"Программа конфигурирования",
				"оповещателя ЭКРАН-ИНФО-RGB",
				string.Empty,
				string.Format("Версия {0} ({1})", version, manufactured),
				string.Empty }))
			{
				form.ShowDialog();
			}
		}

		#endregion


		/// <summary>
		/// Unchecks every item of the owning strip and then checks the given one. Every item there
		/// must be a ToolStripMenuItem, or the cast throws.
		/// </summary>
		private static void CheckSingleMenuItem(ToolStripMenuItem item)
		{
			foreach (var toolStripItem in item.Owner.Items)
			{
				var menuItem = (ToolStripMenuItem)toolStripItem;
				menuItem.Checked = false;
			}

			item.Checked = true;
		}

		private void SelectBaudrateComboBoxItem(int baudrate)
		{
			// IndexOf returns -1 for a rate not in the list, and that clears the selection.
			comboBoxDeviceBaudrate.SelectedIndex = comboBoxDeviceBaudrate.Items.IndexOf(baudrate);
		}


		private void ToolStripMenuItemBaudrate_Click(object sender, EventArgs e)
		{
			var item = sender as ToolStripMenuItem;

			CheckSingleMenuItem(item);

			// The item's position in its menu selects the entry at the same position in
			// ModBus.ModBusBaudrates, so both must list rates in the same order.
			ModbusSettings.Baudrate = ModBus.ModBusBaudrates.ElementAt(item.Owner.Items.IndexOf(item));
		}


		private void ToolStripMenuItemParity_Click(object sender, EventArgs e)
		{
			var item = (ToolStripMenuItem)sender;

			CheckSingleMenuItem(item);

			// Same mapping by position, between the parity menu and ModBus.ModBusParities.
			ModbusSettings.Parity = ModBus.ModBusParities.ElementAt(item.Owner.Items.IndexOf(item));
		}


		private void ToolStripMenuItemStopBits_Click(object sender, EventArgs e)
		{
			var item = (ToolStripMenuItem)sender;

			CheckSingleMenuItem(item);

			// Same mapping by position, between the stop-bit menu and ModBus.ModBusStopBits.
			ModbusSettings.StopBits = ModBus.ModBusStopBits.ElementAt(item.Owner.Items.IndexOf(item));
		}

		private void ToolStripMenuItemSearch_Click(object sender, EventArgs e)
		{
			var names = SerialPort.GetPortNames();
			// A scan needs at least one serial port on the machine and a port chosen in the combo
			// box.
			if (names.Length == 0)
			{
				using (var form = new FormDialog("Поиск устройства", "Для поиска устройства необходимо подключить преобразователь интерфейсов", "OK"))
				{
					form.ShowDialog();
				}
				return;
			}

			if (toolStripComboBoxPort.SelectedIndex < 0)
			{
				using (var form = new FormDialog("Поиск устройства", "Для поиска устройства необходимо выбрать последовательный порт", "OK"))
				{
					form.ShowDialog();
				}
				return;
			}

			if (!ScanWorker.IsBusy)
			{
				// The worker's events come back on the UI thread, so they are handled only once
				// ShowDialog runs its message loop. By then FormExchange is the new dialog.
				ScanWorker.RunWorkerAsync(new ModBusScanWorkerRunArg { PortName = PortName });

				// The scan builds a new FormExchange for its own worker, as the read does, so that
				// its Cancel stops the scan.
				FormExchange?.Dispose();
				FormExchange = new FormExchange(ScanWorker, "Поиск устройства в линии");

				FormExchange.ClearProgress();
				FormExchange.ShowDialog();
			}
		}

		private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
		{
			var names = SerialPort.GetPortNames();
			if (names.Length == 0)
			{
				using (var form = new FormDialog("Чтение конфигурации", "Для чтения конфигурации необходимо подключить преобразователь интерфейсов", "OK"))
				{
					form.ShowDialog();
				}
				return;
			}

			// Unlike the search, the read checks PortName itself rather than the combo box
			// selection.
			if (string.IsNullOrWhiteSpace(PortName))
			{
				using (var form = new FormDialog("Чтение конфигурации", "Для чтения конфигурации необходимо выбрать последовательный порт", "OK"))
				{
					form.ShowDialog();
				}
                return;
			}

			if (!ConfigDownloadWorker.IsBusy)
			{
                    // The worker gets the current ModbusSettings, so the address and line
                    // parameters chosen in the menus decide which device is read.
                    ConfigDownloadWorker.RunWorkerAsync(new ConfigDownloadWorker.RunArg
                    {
                        PortName = PortName,
                        Settings = ModbusSettings
                    });

					FormExchange?.Dispose();
					FormExchange = new FormExchange(ConfigDownloadWorker, string.Format("Чтение конфигурации из устройства {0}", ModbusSettings.SlaveAddress));

					FormExchange.ClearProgress();
					FormExchange.ShowDialog();
			}
		}

		private int GetSize(object value)
		{
			// Gives the unmanaged size of the value's runtime type. The value must not be null.
			return Marshal.SizeOf(value.GetType());
		}
	}
}
