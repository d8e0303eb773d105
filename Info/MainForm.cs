/*
 * Main window that edits a device configuration held in a Storage object and exchanges it with a
 * device over ModBus through background workers. A Storage is resolved lazily from a Ninject
 * kernel, and UpdateUserInterface pushes its activation, connection, images, scenarios and actions
 * into combo boxes and virtual-mode grids. It then subscribes to the storage's active-item events,
 * so later selection changes move the grid cursors and refresh the action list. GetActivation and
 * GetConnection turn combo box indices back into storage objects, so they rely on the combo items
 * being filled in the order UpdateUserInterface uses. Worker progress and completion events are
 * wired in the constructor, and closing the form requests cancellation of the open, upload,
 * download and scan workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ninject;
using InfoLib;
using InfoLib.ConfigStorage;
using InfoLib.ModBus;

namespace Info
{
    public partial class MainForm : Form
    {
        IKernel ninjectKernel = new StandardKernel(new StorageConfigModule());
        private IGuid guidConverter = new MyGuidConverter();

        private Storage _Storage;

        /// <summary>
        /// Resolved from the kernel on first read and cached in _Storage. Assigning null makes the
        /// next read resolve a fresh instance.
        /// </summary>
        private Storage Storage
        {
            get
            {
                return _Storage ??
                       (_Storage = ninjectKernel.Get<Storage>());
            }
            set { _Storage = value; }
        }

        private ConfigOpenWorker ConfigOpenWorker;
        private ConfigUploadWorker ConfigUploadWorker;
        private ConfigDownloadWorker ConfigDownloadWorker;
        private SnapshotDownloadWorker SnapshotDownloadWorker;
        private ScanWorker ScanWorker;

        private List<ImageItem> ImageItems = new List<ImageItem>();
        FormExchange FormExchange;

        /// <summary>
        /// An expression-bodied property, because a field initializer cannot refer to the instance
        /// method GetActivation. Each read creates a new delegate bound to this form.
        /// </summary>
        private StorageActivationDelegate GetActivationHandler => GetActivation;
        /// <summary>
        /// A field initializer works here because GetConnection is static.
        /// </summary>
        private StorageConnectionDelegate GetConnectionHandler = GetConnection;

        /// <summary>
        /// Limits come from DeviceSettings.DeviceImageCount. For example, with zero images only the
        /// create, load and online buttons are enabled. At the limit those three are disabled and
        /// the rest stay enabled.
        /// </summary>
        private void UpdateImageButtonStates(Storage storage)
        {
            var count = storage.Images.Count;
            var isEmpty = count == 0;
            var isFull = count >= DeviceSettings.DeviceImageCount;

            buttonCreateImage.Enabled = !isFull;
            buttonOpenImage.Enabled = !isEmpty;
            buttonRemoveImage.Enabled = !isEmpty;
            buttonImageDown.Enabled = !isEmpty;
            buttonImageUp.Enabled = !isEmpty;
            buttonLoadImage.Enabled = !isFull;
            buttonOnlineImage.Enabled = !isFull;
        }

        private void UpdateScenarioButtonStates(Storage storage)
        {
            var count = storage.Scenarios.Count;
            var isEmpty = count == 0;
            var isFull = count >= DeviceSettings.DeviceImageCount;

            buttonCreateScenario.Enabled = !isFull;
            buttonEditScenario.Enabled = !isEmpty;
            buttonRemoveScenario.Enabled = !isEmpty;
        }

        private void UpdateActionButtonStates(Storage storage)
        {
            // With no active scenario every action button is disabled.
            var scenario = storage.ActiveScenario;

            // With no scenario the count falls back to 0, so isEmpty is true and the edit, move
            // and remove buttons go off. A scenario holding DeviceActionCount actions disables
            // only creation.
            var count = scenario?.Actions.Count ?? 0;
            var isEmpty = count == 0;
            var isFull = count >= DeviceSettings.DeviceActionCount;

            buttonCreateAction.Enabled = scenario != null && !isFull;
            buttonEditAction.Enabled = !isEmpty;
            buttonMoveActionUp.Enabled = !isEmpty;
            buttonMoveActionDown.Enabled = !isEmpty;
            buttonRemoveAction.Enabled = !isEmpty;
        }

        private StorageActivation GetActivation(int modeIndex, int scenarioIndex)
        {
            // The mode index is read as a position in ActivationTypesTitles, so the mode combo box
            // must list titles in that order. An index past the end makes First throw
            // InvalidOperationException, and a negative index is treated by Skip as zero, which
            // selects the first entry.
            var activationType = UserInterfaceTokens.ActivationTypesTitles.Skip(modeIndex).First().Key;
            switch (activationType)
            {
                case StorageActivationType.Power:
                    // A negative index means no scenario is selected in the combo box, so no power
                    // activation can be built and null is returned.
                    if (scenarioIndex < 0)
                        return null;
                    // The scenario combo box lists scenario numbers, so the item at the index is
                    // the number.
                    return new StoragePowerActivation(Convert.ToInt32(ComboBoxActivationScenario.Items[scenarioIndex]));
                case StorageActivationType.External:
                    return new StorageExternalActivation();
                default:
                    throw new ArgumentOutOfRangeException(nameof(modeIndex));
            }
        }

        /// <summary>
        /// Each index is a position in the matching ModBus list; for example, baudrateIndex 2 picks
        /// the third entry of ModBusBaudrates. The address index is used as the slave address
        /// unchanged. An index past the end of a list throws from First.
        /// </summary>
        private static StorageConnection GetConnection(int addressIndex, int baudrateIndex, int parityIndex, int stopBitsIndex)
        {
            var address = addressIndex;
            var baudrate = ModBus.ModBusBaudrates.Skip(baudrateIndex).First();
            var parity = ModBus.ModBusParities.Skip(parityIndex).First();
            var stopBits = ModBus.ModBusStopBits.Skip(stopBitsIndex).First();
            return new StorageConnection(address, baudrate, parity, stopBits);
        }

        public MainForm()
        {
            this.InitializeComponent();

            // BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the thread that
            // started it when that thread has a synchronization context. Workers started from the
            // UI thread can therefore have handlers that touch controls directly.
            this.ConfigOpenWorker = new ConfigOpenWorker();
            this.ConfigOpenWorker.ProgressChanged += this.OpenWorker_ProgressChanged;
            this.ConfigOpenWorker.RunWorkerCompleted += this.OpenWorker_RunWorkerCompleted;

            this.ConfigUploadWorker = new ConfigUploadWorker();
            this.ConfigUploadWorker.ProgressChanged += this.WriteWorker_ProgressChanged;
            this.ConfigUploadWorker.RunWorkerCompleted += this.WriteWorker_RunWorkerCompleted;

            this.ConfigDownloadWorker = new ConfigDownloadWorker();
            this.ConfigDownloadWorker.ProgressChanged += this.ReadWorker_ProgressChanged;
            this.ConfigDownloadWorker.RunWorkerCompleted += this.ReadWorker_RunWorkerCompleted;

            this.ScanWorker = new ScanWorker();
            this.ScanWorker.RunWorkerCompleted += this.ScanWorker_RunWorkerCompleted;
            this.ScanWorker.ProgressChanged += this.ScanWorker_ProgressChanged;

            this.SnapshotDownloadWorker = new SnapshotDownloadWorker();
            this.SnapshotDownloadWorker.ProgressChanged += this.SnapshotDownloadWorker_ProgressChanged;
            this.SnapshotDownloadWorker.RunWorkerCompleted += this.SnapshotDownloadWorker_RunWorkerCompleted;
        }

        private string PortName;

        private int SlaveAddress = 1;
        private ModBusSettings ModbusSettings = new ModBusSettings(ModBus.DefaultSlaveAddress, ModBus.DefaultBaudrate, ModBus.DefaultParity, ModBus.DefaultStopBits);

        private bool Ready = false;

        /// <summary>
        /// Rebuilds every control from the given storage. Ready stays false for the whole refill
        /// and becomes true only after the controls, event subscriptions and button states are all
        /// in place.
        /// </summary>
        void UpdateUserInterface(Storage storage)
        {
            Ready = false;

            var activationType = storage.Activation.Type;
            var connectionBaudrate = storage.Connection.Baudrate;
            var connectionParity = storage.Connection.Parity;
            var connectionStopBits = storage.Connection.StopBits;

            // The first image, scenario and action become active before this form's handlers are
            // subscribed below. On the first call for a storage, these selections do not reach the
            // handlers; on later calls the handlers from the earlier subscription still receive
            // them.
            var firstImage = storage.GetImages()?.FirstOrDefault();
            storage.SetActiveImage(firstImage, true);

            var scenarios = storage.GetScenarios();
            var firstScenario = scenarios?.FirstOrDefault();
            storage.SetActiveScenario(firstScenario, true);

            var firstAction = storage.ActiveScenario?.GetActions()?.FirstOrDefault();
            storage.SetActiveAction(firstAction, true);

            ComboBoxActivationMode.SelectedIndex = StorageActivation.ActivationTypes.IndexOf(activationType);

            // Only scenarios with Mode set are offered for power activation, in ascending number
            // order. For example, scenarios 3 (Mode on), 1 (off) and 2 (on) give the items "2" and
            // "3". GetActivation reads the number back from the item at the selected position.
            var scenarioNumbers =
                scenarios?
                    .Where(x => x.Mode)
                    .OrderBy(x => x.Number)
                    .Select(x => x.Number)
                    .ToList();
            if (scenarioNumbers == null)
            {
                scenarioNumbers = new List<int>();
            }

            ComboBoxActivationScenario.SuspendLayout();
            ComboBoxActivationScenario.Items.Clear();
            if (activationType == StorageActivationType.Power)
            {
                ComboBoxActivationScenario.Items.AddRange(
                    scenarioNumbers.Select(x => x.ToString()).ToArray()
                );
                // IndexOf returns -1 when the activation's scenario is not in the list, which
                // leaves nothing selected. GetActivation then returns null for power mode.
                if (storage.Activation != null)
                {
                    ComboBoxActivationScenario.SelectedIndex =
                        scenarioNumbers.IndexOf(storage.Activation.ScenarioNumber);
                }

                ComboBoxActivationScenario.Enabled = true;
            }
            else
            {
                ComboBoxActivationScenario.Enabled = false;
            }

            ComboBoxActivationScenario.ResumeLayout();

            // Only the index is set here, so the designer's baudrate items must follow the order
            // of ModBus.ModBusBaudrates for the right entry to appear.
            comboBoxDeviceBaudrate.SelectedIndex = ModBus.ModBusBaudrates.IndexOf(connectionBaudrate);

            comboBoxDeviceParity.Items.Clear();
            // Parity items are refilled from ParityTitles values, and the selected index is the
            // position of the storage's parity among the title keys.
            comboBoxDeviceParity.Items.AddRange(UserInterfaceTokens.ParityTitles.Select(x => x.Value).ToArray());
            comboBoxDeviceParity.SelectedIndex = Array.IndexOf(UserInterfaceTokens.ParityTitles.Select(x => x.Key).ToArray(),
                connectionParity);
            comboBoxDeviceParity.SelectedIndex = ModBus.ModBusParities.IndexOf(connectionParity);

            comboBoxDeviceStopBits.Items.Clear();
            comboBoxDeviceStopBits.Items.AddRange(UserInterfaceTokens.StopBitsTitles.Select(x => x.Value).ToArray());
            comboBoxDeviceStopBits.SelectedIndex = Array.IndexOf(UserInterfaceTokens.StopBitsTitles.Select(x => x.Key).ToArray(),
                connectionStopBits);

            // NumericUpDown.Value throws ArgumentOutOfRangeException when the address lies outside
            // the control's Minimum and Maximum.
            numericUpDownDeviceSlaveAddress.Value = storage.Connection.SlaveAddress;

            dataGridViewImages.SuspendLayout();
            // In virtual mode the grid keeps no cell data. Clearing the rows and then setting
            // RowCount only sizes the grid, and cell values are requested through the grid's
            // value-needed events as rows are drawn or read.
            dataGridViewImages.VirtualMode = true;
            dataGridViewImages.Rows.Clear();
            dataGridViewImages.RowCount = storage.Images?.Count ?? 0;
            dataGridViewImages.ResumeLayout();

            dataGridViewScenarios.SuspendLayout();
            dataGridViewScenarios.VirtualMode = true;
            dataGridViewScenarios.Rows.Clear();
            dataGridViewScenarios.RowCount = storage?.Scenarios?.Count ?? 0;
            dataGridViewScenarios.ResumeLayout();

            dataGridViewActions.SuspendLayout();
            dataGridViewActions.VirtualMode = true;
            dataGridViewActions.Rows.Clear();
            dataGridViewActions.RowCount = storage?.ActiveScenario?.Actions?.Count() ?? 0;
            dataGridViewActions.ResumeLayout();

            // Removing each handler before adding it keeps exactly one subscription per handler
            // when this method runs again for the same storage.
            storage.OnActiveImageChanged -= Storage_OnActiveImageChanged;
            storage.OnActiveImageChanged += Storage_OnActiveImageChanged;
            storage.OnActiveScenarioChanged -= Storage_OnActiveScenarioChanged;
            storage.OnActiveScenarioChanged += Storage_OnActiveScenarioChanged;
            storage.OnActiveActionChanged -= Storage_OnActiveActionChanged;
            storage.OnActiveActionChanged += Storage_OnActiveActionChanged;

            UpdateImageButtonStates(storage);
            UpdateScenarioButtonStates(storage);
            UpdateActionButtonStates(storage);

            Ready = true;
        }

        private static DateTime GetAssemblyCreationDate()
        {
            // Reads the build stamp that the .NET automatic version scheme writes. Build counts
            // days from the base date below, and the revision holds seconds since midnight halved.
            // For example, Build 10 with MinorRevision 1800 lands ten days after the base date at
            // 01:00.
            var version = Assembly.GetExecutingAssembly().GetName().Version;

            DateTime dt = new DateTime(2000, 1, 1);
            dt = dt.AddDays(version.Build);

            return dt.AddSeconds(version.MinorRevision * 2);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the form's Storage rather than the sender, and throws when no image is active. Rows
        /// are scanned for the hidden ImageId cell holding the active image's Guid. Cells whose
        /// value is null or not a Guid are skipped, and if nothing matches, the current cell stays
        /// where it was.
        /// </summary>
        private void Storage_OnActiveImageChanged(object sender, ErStorageEventArgs e)
        {
            var activeImage = this.Storage.ActiveImage ?? throw new NullReferenceException();
            var target = dataGridViewImages;
            foreach (DataGridViewRow dataGridViewRow in target.Rows)
            {
                if (dataGridViewRow.Cells["ImageId"].Value is Guid guid)
                {
                    if (guid == activeImage.Id)
                    {
                        // Setting CurrentCell selects that row and scrolls it into view.
                        target.CurrentCell = dataGridViewRow.Cells["ImageNumber"];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Besides moving the scenario cursor, this resizes the action grid to the new scenario's
        /// action count and resets the action buttons, because the action list depends on the
        /// active scenario.
        /// </summary>
        private void Storage_OnActiveScenarioChanged(object sender, ErStorageEventArgs e)
        {
            var activeScenario = this.Storage.ActiveScenario ?? throw new NullReferenceException();
            var target = dataGridViewScenarios;
            foreach (DataGridViewRow dataGridViewRow in target.Rows)
            {
                if (dataGridViewRow.Cells["ScenarioId"].Value is Guid guid)
                {
                    if (guid == activeScenario.Id)
                    {
                        target.CurrentCell = dataGridViewRow.Cells["ScenarioNumber"];
                        break;
                    }
                }
            }

            // With no active scenario, an empty array stands in, so the grid gets zero rows and
            // the edit, move and remove buttons are disabled.
            StorageAction[] actions = this.Storage.ActiveScenario?.GetActions()?.ToArray() ??
                                      new StorageAction[] { };

            dataGridViewActions.SuspendLayout();
            dataGridViewActions.VirtualMode = true;
            dataGridViewActions.Rows.Clear();
            dataGridViewActions.RowCount = actions.Length;
            dataGridViewActions.ResumeLayout();

            buttonMoveActionUp.Enabled = buttonMoveActionDown.Enabled =
                buttonRemoveAction.Enabled = buttonEditAction.Enabled =
                    actions.Length != 0;

            // Action creation is limited by DeviceActionCount, as in UpdateActionButtonStates.
            buttonCreateAction.Enabled = actions.Length < DeviceSettings.DeviceActionCount;
        }

        /// <summary>
        /// A null active action clears both the selection and the current cell, so no stale action
        /// row stays highlighted. Otherwise the row whose ActionId matches gets the cursor.
        /// </summary>
        private void Storage_OnActiveActionChanged(object sender, ErStorageEventArgs e)
        {
            var target = dataGridViewActions;
            if (this.Storage.ActiveAction == null)
            {
                target.ClearSelection();
                target.CurrentCell = null;
                return;
            }

            foreach (DataGridViewRow dataGridViewRow in target.Rows)
            {
                if (dataGridViewRow.Cells["ActionId"].Value is Guid guid)
                {
                    if (guid == Storage.ActiveAction.Id)
                    {
                        target.CurrentCell = dataGridViewRow.Cells["ActionNumber"];
                        break;
                    }
                }
            }
        }

        void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            //Event triggers when an error is detected on the serial port e  specifies the event type, which is in the SerialError enumeration. 
            string err = e.EventType.ToString();
            // The dialog shows only the SerialError value's name, such as Frame or Overrun.
            using (var form = new FormDialog(Properties.Resources.Error, err, "OK"))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending, and each worker stops when its own loop
        /// checks that flag. BackgroundWorker throws InvalidOperationException from CancelAsync
        /// unless WorkerSupportsCancellation is true.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ConfigOpenWorker != null && this.ConfigOpenWorker.IsBusy)
                this.ConfigOpenWorker.CancelAsync();

            if (this.ConfigUploadWorker != null && this.ConfigUploadWorker.IsBusy)
                this.ConfigUploadWorker.CancelAsync();

            if (this.ConfigDownloadWorker != null && this.ConfigDownloadWorker.IsBusy)
                this.ConfigDownloadWorker.CancelAsync();

            if (this.ScanWorker != null && this.ScanWorker.IsBusy)
                this.ScanWorker.CancelAsync();
        }

        /// <summary>
        /// The user state is cast with as, so a report without a ChangedArg makes state null. This
        /// handler also needs FormExchange to be assigned before the upload worker reports
        /// progress.
        /// </summary>
        private void WriteWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var state = e.UserState as ConfigUploadWorker.ChangedArg;

            this.FormExchange.ShowProgress(e.ProgressPercentage, state.Messages, state.Elapsed);
            this.FormExchange.Invalidate();
        }

        /// <summary>
        /// Error is checked first, because reading Result after a failed run rethrows the worker's
        /// exception. Cancellation is checked next, because Result also throws when the run was
        /// cancelled; a cancelled upload shows nothing.
        /// </summary>
        private void WriteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.FormExchange.ShowResultWithOK(new string[] { Properties.Resources.OperationIsFailed }, false);
            }
            else
            if (!e.Cancelled)
            {
                // A missing or mistyped result is reported the same way as an exception, using the
                // generic failure text.
                var result = e.Result as ConfigUploadWorker.Result;
                if (result == null)
                {
                    this.FormExchange.ShowResultWithOK(new string[] { Properties.Resources.OperationIsFailed }, false);
                }
                else
                {
                    if (result.Error == false)
                    {
                        this.FormExchange.ShowResultWithOK(new string[] { Properties.Resources.OperationIsSuccessful }, true);
                        // After a successful upload the snapshot is written to the working
                        // directory, named after the current date and time to the second, so a
                        // later upload does not replace an earlier one.
                        File.WriteAllBytes(DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".bin", result.Snapshot);
                    }
                    else
                    {
                        // A failed upload shows the worker's own messages instead of the generic
                        // failure text.
                        this.FormExchange.ShowResultWithOK(result.Messages, false);
                    }
                }
               
            }
        }

        /// <summary>
        /// Control fields referenced by the code above. The grids are filled in virtual mode and
        /// looked up by column name in the active-item handlers.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStripMain;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemSaveConfig;
        private ToolStripMenuItem выходToolStripMenuItem;
        private ToolStripMenuItem синхронизацияToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemUploadConfig;
        private ToolStripMenuItem ToolStripMenuItemDownloadConfig;
        private ToolStripMenuItem настройкаToolStripMenuItem;
        private ToolStripMenuItem портToolStripMenuItem;
        private ToolStripComboBox toolStripComboBoxPort;
        private ToolStripMenuItem toolStripMenuItemUsingBaudrate;
        private ToolStripMenuItem справкаToolStripMenuItem;
        private MenuStrip menuStripMain;
        private ToolStripComboBox toolStripComboBoxLanguage;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripMenuItem toolStripMenuItemOpen;
        private Button buttonStart;
        private Button buttonStop;
        private ToolStripMenuItem toolStripMenuItemUsingStopBits;
        private ToolStripMenuItem toolStripMenuItemUsingParity;
        private ToolStripMenuItem toolStripMenuItemUsingSlaveAddress;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemBaudrate9600;
        private ToolStripMenuItem toolStripMenuItemBaudrate19200;
        private ToolStripMenuItem toolStripMenuItemBaudrate38400;
        private ToolStripMenuItem toolStripMenuItemBaudrate57600;
        private ToolStripMenuItem toolStripMenuItemBaudrate115200;
        private ToolStripMenuItem toolStripMenuItemParityNone;
        private ToolStripMenuItem toolStripMenuItemParityEven;
        private ToolStripMenuItem toolStripMenuItemParityOdd;
        private ToolStripMenuItem найтиToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemRead;
        private ToolStripMenuItem toolStripMenuItemWrite;
        private ToolStripMenuItem toolStripMenuItemStopBitsOne;
        private ToolStripMenuItem toolStripMenuItemStopBitsTwo;
        private ToolStripComboBox toolStripComboBoxSlaveAddress;
        private DataGridView dataGridViewActions;
        private Button buttonCreateAction;
        private Button buttonEditAction;
        private Button buttonRemoveAction;
        private Button buttonMoveActionUp;
        private Button buttonMoveActionDown;
        private TableLayoutPanel primaryPanel;
        private GroupBox groupBoxActions;
        private GroupBox groupBoxScenarios;
        private DataGridView dataGridViewScenarios;
        private Button buttonEditScenario;
        private GroupBox groupBoxImages;
        private DataGridView dataGridViewImages;
        private Button buttonLoadImage;
        private Button buttonOpenImage;
        private Button buttonRemoveImage;
        private GroupBox groupBoxModBus;
        private TableLayoutPanel modBusPanel;
        private Label labelStopBits;
        private ComboBox comboBoxDeviceStopBits;
        private Label labelParity;
        private NumericUpDown numericUpDownDeviceSlaveAddress;
        private Label labelBaudrate;
        private Label labelAddress;
        private ComboBox comboBoxDeviceParity;
        private ComboBox comboBoxDeviceBaudrate;
        private GroupBox groupBoxActivation;
        private TableLayoutPanel activationPanel;
        private Label labelActMode;
        private ComboBox ComboBoxActivationMode;
        private Label labelActProgramNumber;
        private ComboBox ComboBoxActivationScenario;
        private ToolStripMenuItem ToolStripMenuItemService;
        private Button buttonRemoveScenario;
        private Button buttonCreateScenario;
        private Button buttonImageUp;
        private Button buttonImageDown;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        /// <summary>
        /// The active-scenario handler finds rows by the column names ScenarioId and
        /// ScenarioNumber, so these columns' Name values must stay as written.
        /// </summary>
        private DataGridViewTextBoxColumn ScenarioId;
        private DataGridViewTextBoxColumn ScenarioNumber;
        private DataGridViewCheckBoxColumn ScenarioMode;
        private DataGridViewTextBoxColumn ScenarioName;
        /// <summary>
        /// Cells are read by the names ImageId and ImageNumber in the active-image handler, so
        /// renaming these columns would stop the cursor from following the active image.
        /// </summary>
        private DataGridViewTextBoxColumn ImageId;
        private DataGridViewTextBoxColumn ImageNumber;
        private DataGridViewImageColumn ImageThumb;
        private ToolStripMenuItem toolStripMenuItemGetStatus;
        private ToolStripMenuItem toolStripMenuItemStartScenario;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItemSearch;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemReadMemory;
        /// <summary>
        /// ActionId and ActionNumber are the names the active-action handler uses to find and focus
        /// a row.
        /// </summary>
        private DataGridViewTextBoxColumn ActionId;
        private DataGridViewTextBoxColumn ActionNumber;
        private DataGridViewTextBoxColumn ActionDescription;
        /// <summary>
        /// Along with buttonLoadImage and buttonCreateImage, this button is disabled once the image
        /// count reaches DeviceImageCount.
        /// </summary>
        private Button buttonOnlineImage;
        private Button buttonCreateImage;
    }
}
