namespace Info
{
	partial class MainForm
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.components = new System.ComponentModel.Container();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSaveConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.синхронизацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.настройкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.портToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxPort = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemUsingBaudrate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBaudrate9600 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBaudrate19200 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBaudrate38400 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBaudrate57600 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBaudrate115200 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUsingParity = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParityNone = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParityEven = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemParityOdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUsingStopBits = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStopBitsOne = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStopBitsTwo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUsingSlaveAddress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxSlaveAddress = new System.Windows.Forms.ToolStripComboBox();
			this.ToolStripMenuItemService = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemGetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemStartScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemReadMemory = new System.Windows.Forms.ToolStripMenuItem();
			this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.найтиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemUploadConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemDownloadConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxLanguage = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripMain = new System.Windows.Forms.StatusStrip();
			this.primaryPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxImages = new System.Windows.Forms.GroupBox();
			this.dataGridViewImages = new System.Windows.Forms.DataGridView();
			this.ImageId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ImageNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ImageThumb = new System.Windows.Forms.DataGridViewImageColumn();
			this.buttonLoadImage = new System.Windows.Forms.Button();
			this.buttonCreateImage = new System.Windows.Forms.Button();
			this.buttonOpenImage = new System.Windows.Forms.Button();
			this.buttonOnlineImage = new System.Windows.Forms.Button();
			this.buttonRemoveImage = new System.Windows.Forms.Button();
			this.buttonImageUp = new System.Windows.Forms.Button();
			this.buttonImageDown = new System.Windows.Forms.Button();
			this.groupBoxScenarios = new System.Windows.Forms.GroupBox();
			this.dataGridViewScenarios = new System.Windows.Forms.DataGridView();
			this.ScenarioId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ScenarioNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ScenarioMode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ScenarioName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonCreateScenario = new System.Windows.Forms.Button();
			this.buttonEditScenario = new System.Windows.Forms.Button();
			this.buttonRemoveScenario = new System.Windows.Forms.Button();
			this.groupBoxActions = new System.Windows.Forms.GroupBox();
			this.dataGridViewActions = new System.Windows.Forms.DataGridView();
			this.ActionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActionNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActionDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonCreateAction = new System.Windows.Forms.Button();
			this.buttonEditAction = new System.Windows.Forms.Button();
			this.buttonRemoveAction = new System.Windows.Forms.Button();
			this.buttonMoveActionUp = new System.Windows.Forms.Button();
			this.buttonMoveActionDown = new System.Windows.Forms.Button();
			this.groupBoxModBus = new System.Windows.Forms.GroupBox();
			this.modBusPanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelAddress = new System.Windows.Forms.Label();
			this.numericUpDownDeviceSlaveAddress = new System.Windows.Forms.NumericUpDown();
			this.labelBaudrate = new System.Windows.Forms.Label();
			this.comboBoxDeviceBaudrate = new System.Windows.Forms.ComboBox();
			this.labelParity = new System.Windows.Forms.Label();
			this.comboBoxDeviceParity = new System.Windows.Forms.ComboBox();
			this.labelStopBits = new System.Windows.Forms.Label();
			this.comboBoxDeviceStopBits = new System.Windows.Forms.ComboBox();
			this.groupBoxActivation = new System.Windows.Forms.GroupBox();
			this.activationPanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelActMode = new System.Windows.Forms.Label();
			this.ComboBoxActivationMode = new System.Windows.Forms.ComboBox();
			this.labelActProgramNumber = new System.Windows.Forms.Label();
			this.ComboBoxActivationScenario = new System.Windows.Forms.ComboBox();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.menuStripMain.SuspendLayout();
			this.primaryPanel.SuspendLayout();
			this.groupBoxImages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).BeginInit();
			this.groupBoxScenarios.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarios)).BeginInit();
			this.groupBoxActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).BeginInit();
			this.groupBoxModBus.SuspendLayout();
			this.modBusPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceSlaveAddress)).BeginInit();
			this.groupBoxActivation.SuspendLayout();
			this.activationPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.синхронизацияToolStripMenuItem,
            this.настройкаToolStripMenuItem,
            this.ToolStripMenuItemService,
            this.справкаToolStripMenuItem});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(1000, 24);
			this.menuStripMain.TabIndex = 0;
			this.menuStripMain.Text = "menuStripMain";
			this.menuStripMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStripMain_ItemClicked);
			// 
			// файлToolStripMenuItem
			// 
			this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemSaveConfig,
            this.toolStripSeparator1,
            this.выходToolStripMenuItem});
			this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
			this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.файлToolStripMenuItem.Text = "Файл";
			// 
			// toolStripMenuItemNew
			// 
			this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
			this.toolStripMenuItemNew.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemNew.Text = "Создать";
			this.toolStripMenuItemNew.Click += new System.EventHandler(this.ToolStripMenuItemNew_Click);
			// 
			// toolStripMenuItemOpen
			// 
			this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
			this.toolStripMenuItemOpen.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemOpen.Text = "Открыть...";
			this.toolStripMenuItemOpen.Click += new System.EventHandler(this.ToolStripMenuItemOpen_Click);
			// 
			// toolStripMenuItemSaveConfig
			// 
			this.toolStripMenuItemSaveConfig.Name = "toolStripMenuItemSaveConfig";
			this.toolStripMenuItemSaveConfig.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemSaveConfig.Text = "Сохранить...";
			this.toolStripMenuItemSaveConfig.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// выходToolStripMenuItem
			// 
			this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
			this.выходToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.выходToolStripMenuItem.Text = "Выход";
			this.выходToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
			// 
			// синхронизацияToolStripMenuItem
			// 
			this.синхронизацияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSearch,
            this.toolStripSeparator3,
            this.toolStripMenuItemRead,
            this.toolStripMenuItemWrite});
			this.синхронизацияToolStripMenuItem.Name = "синхронизацияToolStripMenuItem";
			this.синхронизацияToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
			this.синхронизацияToolStripMenuItem.Text = "Синхронизация";
			// 
			// toolStripMenuItemSearch
			// 
			this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
			this.toolStripMenuItemSearch.Size = new System.Drawing.Size(240, 22);
			this.toolStripMenuItemSearch.Text = "Поиск устройства...";
			this.toolStripMenuItemSearch.Click += new System.EventHandler(this.ToolStripMenuItemSearch_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(237, 6);
			// 
			// toolStripMenuItemRead
			// 
			this.toolStripMenuItemRead.Name = "toolStripMenuItemRead";
			this.toolStripMenuItemRead.Size = new System.Drawing.Size(240, 22);
			this.toolStripMenuItemRead.Text = "Чтение конфигурации...";
			this.toolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
			// 
			// toolStripMenuItemWrite
			// 
			this.toolStripMenuItemWrite.Name = "toolStripMenuItemWrite";
			this.toolStripMenuItemWrite.Size = new System.Drawing.Size(240, 22);
			this.toolStripMenuItemWrite.Text = "Запись конфигурации...";
			this.toolStripMenuItemWrite.Click += new System.EventHandler(this.ToolStripMenuItemWrite_Click);
			// 
			// настройкаToolStripMenuItem
			// 
			this.настройкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.портToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemUsingBaudrate,
            this.toolStripMenuItemUsingParity,
            this.toolStripMenuItemUsingStopBits,
            this.toolStripMenuItemUsingSlaveAddress});
			this.настройкаToolStripMenuItem.Name = "настройкаToolStripMenuItem";
			this.настройкаToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
			this.настройкаToolStripMenuItem.Text = "Настройка";
			// 
			// портToolStripMenuItem
			// 
			this.портToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxPort});
			this.портToolStripMenuItem.Name = "портToolStripMenuItem";
			this.портToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.портToolStripMenuItem.Text = "Порт";
			this.портToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ToolStripMenuItemSettingsPort_DropDownOpened);
			// 
			// toolStripComboBoxPort
			// 
			this.toolStripComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxPort.Name = "toolStripComboBoxPort";
			this.toolStripComboBoxPort.Size = new System.Drawing.Size(150, 23);
			this.toolStripComboBoxPort.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxPort_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// toolStripMenuItemUsingBaudrate
			// 
			this.toolStripMenuItemUsingBaudrate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBaudrate9600,
            this.toolStripMenuItemBaudrate19200,
            this.toolStripMenuItemBaudrate38400,
            this.toolStripMenuItemBaudrate57600,
            this.toolStripMenuItemBaudrate115200});
			this.toolStripMenuItemUsingBaudrate.Name = "toolStripMenuItemUsingBaudrate";
			this.toolStripMenuItemUsingBaudrate.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemUsingBaudrate.Text = "Скорость";
			// 
			// toolStripMenuItemBaudrate9600
			// 
			this.toolStripMenuItemBaudrate9600.Name = "toolStripMenuItemBaudrate9600";
			this.toolStripMenuItemBaudrate9600.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemBaudrate9600.Text = "9600";
			this.toolStripMenuItemBaudrate9600.Click += new System.EventHandler(this.ToolStripMenuItemBaudrate_Click);
			// 
			// toolStripMenuItemBaudrate19200
			// 
			this.toolStripMenuItemBaudrate19200.Checked = true;
			this.toolStripMenuItemBaudrate19200.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemBaudrate19200.Name = "toolStripMenuItemBaudrate19200";
			this.toolStripMenuItemBaudrate19200.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemBaudrate19200.Text = "19200";
			this.toolStripMenuItemBaudrate19200.Click += new System.EventHandler(this.ToolStripMenuItemBaudrate_Click);
			// 
			// toolStripMenuItemBaudrate38400
			// 
			this.toolStripMenuItemBaudrate38400.Name = "toolStripMenuItemBaudrate38400";
			this.toolStripMenuItemBaudrate38400.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemBaudrate38400.Text = "38400";
			this.toolStripMenuItemBaudrate38400.Click += new System.EventHandler(this.ToolStripMenuItemBaudrate_Click);
			// 
			// toolStripMenuItemBaudrate57600
			// 
			this.toolStripMenuItemBaudrate57600.Name = "toolStripMenuItemBaudrate57600";
			this.toolStripMenuItemBaudrate57600.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemBaudrate57600.Text = "57600";
			this.toolStripMenuItemBaudrate57600.Click += new System.EventHandler(this.ToolStripMenuItemBaudrate_Click);
			// 
			// toolStripMenuItemBaudrate115200
			// 
			this.toolStripMenuItemBaudrate115200.Name = "toolStripMenuItemBaudrate115200";
			this.toolStripMenuItemBaudrate115200.Size = new System.Drawing.Size(110, 22);
			this.toolStripMenuItemBaudrate115200.Text = "115200";
			this.toolStripMenuItemBaudrate115200.Click += new System.EventHandler(this.ToolStripMenuItemBaudrate_Click);
			// 
			// toolStripMenuItemUsingParity
			// 
			this.toolStripMenuItemUsingParity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemParityNone,
            this.toolStripMenuItemParityEven,
            this.toolStripMenuItemParityOdd});
			this.toolStripMenuItemUsingParity.Name = "toolStripMenuItemUsingParity";
			this.toolStripMenuItemUsingParity.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemUsingParity.Text = "Чётность";
			// 
			// toolStripMenuItemParityNone
			// 
			this.toolStripMenuItemParityNone.Name = "toolStripMenuItemParityNone";
			this.toolStripMenuItemParityNone.Size = new System.Drawing.Size(140, 22);
			this.toolStripMenuItemParityNone.Text = "Нет";
			this.toolStripMenuItemParityNone.Click += new System.EventHandler(this.ToolStripMenuItemParity_Click);
			// 
			// toolStripMenuItemParityEven
			// 
			this.toolStripMenuItemParityEven.Checked = true;
			this.toolStripMenuItemParityEven.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemParityEven.Name = "toolStripMenuItemParityEven";
			this.toolStripMenuItemParityEven.Size = new System.Drawing.Size(140, 22);
			this.toolStripMenuItemParityEven.Text = "Чётность";
			this.toolStripMenuItemParityEven.Click += new System.EventHandler(this.ToolStripMenuItemParity_Click);
			// 
			// toolStripMenuItemParityOdd
			// 
			this.toolStripMenuItemParityOdd.Name = "toolStripMenuItemParityOdd";
			this.toolStripMenuItemParityOdd.Size = new System.Drawing.Size(140, 22);
			this.toolStripMenuItemParityOdd.Text = "Нечётность";
			this.toolStripMenuItemParityOdd.Click += new System.EventHandler(this.ToolStripMenuItemParity_Click);
			// 
			// toolStripMenuItemUsingStopBits
			// 
			this.toolStripMenuItemUsingStopBits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemStopBitsOne,
            this.toolStripMenuItemStopBitsTwo});
			this.toolStripMenuItemUsingStopBits.Name = "toolStripMenuItemUsingStopBits";
			this.toolStripMenuItemUsingStopBits.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemUsingStopBits.Text = "Стоповые биты";
			// 
			// toolStripMenuItemStopBitsOne
			// 
			this.toolStripMenuItemStopBitsOne.Checked = true;
			this.toolStripMenuItemStopBitsOne.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemStopBitsOne.Name = "toolStripMenuItemStopBitsOne";
			this.toolStripMenuItemStopBitsOne.Size = new System.Drawing.Size(80, 22);
			this.toolStripMenuItemStopBitsOne.Text = "1";
			this.toolStripMenuItemStopBitsOne.Click += new System.EventHandler(this.ToolStripMenuItemStopBits_Click);
			// 
			// toolStripMenuItemStopBitsTwo
			// 
			this.toolStripMenuItemStopBitsTwo.Name = "toolStripMenuItemStopBitsTwo";
			this.toolStripMenuItemStopBitsTwo.Size = new System.Drawing.Size(80, 22);
			this.toolStripMenuItemStopBitsTwo.Text = "2";
			this.toolStripMenuItemStopBitsTwo.Click += new System.EventHandler(this.ToolStripMenuItemStopBits_Click);
			// 
			// toolStripMenuItemUsingSlaveAddress
			// 
			this.toolStripMenuItemUsingSlaveAddress.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxSlaveAddress});
			this.toolStripMenuItemUsingSlaveAddress.Name = "toolStripMenuItemUsingSlaveAddress";
			this.toolStripMenuItemUsingSlaveAddress.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItemUsingSlaveAddress.Text = "Адрес устройства";
			// 
			// toolStripComboBoxSlaveAddress
			// 
			this.toolStripComboBoxSlaveAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxSlaveAddress.Name = "toolStripComboBoxSlaveAddress";
			this.toolStripComboBoxSlaveAddress.Size = new System.Drawing.Size(121, 23);
			this.toolStripComboBoxSlaveAddress.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxAddress_SelectedIndexChanged);
			// 
			// ToolStripMenuItemService
			// 
			this.ToolStripMenuItemService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGetStatus,
            this.toolStripMenuItemStartScenario,
            this.toolStripSeparator4,
            this.toolStripMenuItemReadMemory});
			this.ToolStripMenuItemService.Name = "ToolStripMenuItemService";
			this.ToolStripMenuItemService.Size = new System.Drawing.Size(59, 20);
			this.ToolStripMenuItemService.Text = "Сервис";
			// 
			// toolStripMenuItemGetStatus
			// 
			this.toolStripMenuItemGetStatus.Name = "toolStripMenuItemGetStatus";
			this.toolStripMenuItemGetStatus.Size = new System.Drawing.Size(260, 22);
			this.toolStripMenuItemGetStatus.Text = "Диагностика устройства...";
			this.toolStripMenuItemGetStatus.Click += new System.EventHandler(this.ToolStripMenuItemGetStatus_Click);
			// 
			// toolStripMenuItemStartScenario
			// 
			this.toolStripMenuItemStartScenario.Name = "toolStripMenuItemStartScenario";
			this.toolStripMenuItemStartScenario.Size = new System.Drawing.Size(260, 22);
			this.toolStripMenuItemStartScenario.Text = "Запуск сценария...";
			this.toolStripMenuItemStartScenario.Click += new System.EventHandler(this.ToolStripMenuItemStartScenario_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(257, 6);
			// 
			// toolStripMenuItemReadMemory
			// 
			this.toolStripMenuItemReadMemory.Name = "toolStripMenuItemReadMemory";
			this.toolStripMenuItemReadMemory.Size = new System.Drawing.Size(260, 22);
			this.toolStripMenuItemReadMemory.Text = "Чтение образа памяти...";
			this.toolStripMenuItemReadMemory.Click += new System.EventHandler(this.ToolStripMenuItemReadMemory_Click);
			// 
			// справкаToolStripMenuItem
			// 
			this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItemAbout});
			this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
			this.справкаToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.справкаToolStripMenuItem.Text = "Справка";
			// 
			// toolStripMenuItemAbout
			// 
			toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			toolStripMenuItemAbout.Size = new System.Drawing.Size(160, 22);
			toolStripMenuItemAbout.Text = "О программе...";
			toolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
			// 
			// найтиToolStripMenuItem
			// 
			this.найтиToolStripMenuItem.Name = "найтиToolStripMenuItem";
			this.найтиToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.найтиToolStripMenuItem.Text = "Найти";
			// 
			// ToolStripMenuItemUploadConfig
			// 
			this.ToolStripMenuItemUploadConfig.Name = "ToolStripMenuItemUploadConfig";
			this.ToolStripMenuItemUploadConfig.Size = new System.Drawing.Size(180, 22);
			this.ToolStripMenuItemUploadConfig.Text = "Записать";
			// 
			// ToolStripMenuItemDownloadConfig
			// 
			this.ToolStripMenuItemDownloadConfig.Name = "ToolStripMenuItemDownloadConfig";
			this.ToolStripMenuItemDownloadConfig.Size = new System.Drawing.Size(180, 22);
			this.ToolStripMenuItemDownloadConfig.Text = "Прочитать";
			// 
			// toolStripComboBoxLanguage
			// 
			this.toolStripComboBoxLanguage.Name = "toolStripComboBoxLanguage";
			this.toolStripComboBoxLanguage.Size = new System.Drawing.Size(121, 23);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem1.Text = "toolStripMenuItem1";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem2.Text = "toolStripMenuItem2";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem3.Text = "toolStripMenuItem3";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
			this.toolStripMenuItem4.Text = "toolStripMenuItem4";
			// 
			// statusStripMain
			// 
			this.statusStripMain.Location = new System.Drawing.Point(0, 618);
			this.statusStripMain.Name = "statusStripMain";
			this.statusStripMain.Size = new System.Drawing.Size(1000, 22);
			this.statusStripMain.TabIndex = 2;
			this.statusStripMain.Text = "statusStripMain";
			// 
			// primaryPanel
			// 
			this.primaryPanel.ColumnCount = 3;
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.primaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.primaryPanel.Controls.Add(this.groupBoxImages, 0, 0);
			this.primaryPanel.Controls.Add(this.groupBoxScenarios, 1, 0);
			this.primaryPanel.Controls.Add(this.groupBoxActions, 2, 0);
			this.primaryPanel.Controls.Add(this.groupBoxModBus, 0, 1);
			this.primaryPanel.Controls.Add(this.groupBoxActivation, 2, 1);
			this.primaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.primaryPanel.Location = new System.Drawing.Point(0, 24);
			this.primaryPanel.Name = "primaryPanel";
			this.primaryPanel.Padding = new System.Windows.Forms.Padding(3);
			this.primaryPanel.RowCount = 2;
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.primaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.primaryPanel.Size = new System.Drawing.Size(1000, 594);
			this.primaryPanel.TabIndex = 1;
			// 
			// groupBoxImages
			// 
			this.groupBoxImages.Controls.Add(this.dataGridViewImages);
			this.groupBoxImages.Controls.Add(this.buttonLoadImage);
			this.groupBoxImages.Controls.Add(this.buttonCreateImage);
			this.groupBoxImages.Controls.Add(this.buttonOpenImage);
			this.groupBoxImages.Controls.Add(this.buttonOnlineImage);
			this.groupBoxImages.Controls.Add(this.buttonRemoveImage);
			this.groupBoxImages.Controls.Add(this.buttonImageUp);
			this.groupBoxImages.Controls.Add(this.buttonImageDown);
			this.groupBoxImages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxImages.Location = new System.Drawing.Point(6, 6);
			this.groupBoxImages.Name = "groupBoxImages";
			this.groupBoxImages.Size = new System.Drawing.Size(334, 478);
			this.groupBoxImages.TabIndex = 0;
			this.groupBoxImages.TabStop = false;
			this.groupBoxImages.Text = "Изображения";
			// 
			// dataGridViewImages
			// 
			this.dataGridViewImages.AllowUserToAddRows = false;
			this.dataGridViewImages.AllowUserToDeleteRows = false;
			this.dataGridViewImages.AllowUserToResizeColumns = false;
			this.dataGridViewImages.AllowUserToResizeRows = false;
			this.dataGridViewImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewImages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dataGridViewImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImageId,
            this.ImageNumber,
            this.ImageThumb});
			this.dataGridViewImages.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewImages.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewImages.MultiSelect = false;
			this.dataGridViewImages.Name = "dataGridViewImages";
			this.dataGridViewImages.ReadOnly = true;
			this.dataGridViewImages.RowHeadersVisible = false;
			this.dataGridViewImages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewImages.RowTemplate.Height = 48;
			this.dataGridViewImages.RowTemplate.ReadOnly = true;
			this.dataGridViewImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewImages.Size = new System.Drawing.Size(226, 453);
			this.dataGridViewImages.TabIndex = 0;
			this.dataGridViewImages.VirtualMode = true;
			this.dataGridViewImages.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewImages_CellValueNeeded);
			this.dataGridViewImages.CurrentCellChanged += new System.EventHandler(this.DataGridViewImages_CurrentCellChanged);
			this.dataGridViewImages.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewImages_Scroll);
			// 
			// ImageId
			// 
			this.ImageId.HeaderText = "ImageId";
			this.ImageId.Name = "ImageId";
			this.ImageId.ReadOnly = true;
			this.ImageId.Visible = false;
			// 
			// ImageNumber
			// 
			this.ImageNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ImageNumber.DefaultCellStyle = dataGridViewCellStyle1;
			this.ImageNumber.HeaderText = "№";
			this.ImageNumber.Name = "ImageNumber";
			this.ImageNumber.ReadOnly = true;
			this.ImageNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ImageNumber.Width = 30;
			// 
			// ImageThumb
			// 
			this.ImageThumb.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.NullValue = null;
			this.ImageThumb.DefaultCellStyle = dataGridViewCellStyle2;
			this.ImageThumb.HeaderText = "Изображение";
			this.ImageThumb.MinimumWidth = 168;
			this.ImageThumb.Name = "ImageThumb";
			this.ImageThumb.ReadOnly = true;
			this.ImageThumb.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ImageThumb.Width = 168;
			// 
			// buttonLoadImage
			// 
			this.buttonLoadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLoadImage.Location = new System.Drawing.Point(238, 19);
			this.buttonLoadImage.Name = "buttonLoadImage";
			this.buttonLoadImage.Size = new System.Drawing.Size(90, 30);
			this.buttonLoadImage.TabIndex = 1;
			this.buttonLoadImage.Text = "Загрузить...";
			this.buttonLoadImage.UseVisualStyleBackColor = true;
			this.buttonLoadImage.Click += new System.EventHandler(this.ButtonImageLoad_Click);
			// 
			// buttonCreateImage
			// 
			this.buttonCreateImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCreateImage.Location = new System.Drawing.Point(238, 55);
			this.buttonCreateImage.Name = "buttonCreateImage";
			this.buttonCreateImage.Size = new System.Drawing.Size(90, 30);
			this.buttonCreateImage.TabIndex = 2;
			this.buttonCreateImage.Text = "Создать...";
			this.buttonCreateImage.UseVisualStyleBackColor = true;
			this.buttonCreateImage.Click += new System.EventHandler(this.ButtonCreateImage_Click);
			// 
			// buttonOpenImage
			// 
			this.buttonOpenImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpenImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOpenImage.Location = new System.Drawing.Point(238, 91);
			this.buttonOpenImage.Name = "buttonOpenImage";
			this.buttonOpenImage.Size = new System.Drawing.Size(90, 30);
			this.buttonOpenImage.TabIndex = 3;
			this.buttonOpenImage.Text = "Изменить...";
			this.buttonOpenImage.UseVisualStyleBackColor = true;
			this.buttonOpenImage.Click += new System.EventHandler(this.ButtonImageEdit_Click);
			// 
			// buttonOnlineImage
			// 
			this.buttonOnlineImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOnlineImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOnlineImage.Location = new System.Drawing.Point(238, 127);
			this.buttonOnlineImage.Name = "buttonOnlineImage";
			this.buttonOnlineImage.Size = new System.Drawing.Size(90, 30);
			this.buttonOnlineImage.TabIndex = 4;
			this.buttonOnlineImage.Text = "Из списка...";
			this.buttonOnlineImage.UseVisualStyleBackColor = true;
			this.buttonOnlineImage.Click += new System.EventHandler(this.ButtonOnline_Click);
			// 
			// buttonRemoveImage
			// 
			this.buttonRemoveImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemoveImage.Location = new System.Drawing.Point(238, 163);
			this.buttonRemoveImage.Name = "buttonRemoveImage";
			this.buttonRemoveImage.Size = new System.Drawing.Size(90, 30);
			this.buttonRemoveImage.TabIndex = 5;
			this.buttonRemoveImage.Text = "Удалить";
			this.buttonRemoveImage.UseVisualStyleBackColor = true;
			this.buttonRemoveImage.Click += new System.EventHandler(this.ButtonRemoveImage_Click);
			// 
			// buttonImageUp
			// 
			this.buttonImageUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImageUp.Location = new System.Drawing.Point(238, 211);
			this.buttonImageUp.Name = "buttonImageUp";
			this.buttonImageUp.Size = new System.Drawing.Size(90, 30);
			this.buttonImageUp.TabIndex = 6;
			this.buttonImageUp.Text = "Вверх";
			this.buttonImageUp.UseVisualStyleBackColor = true;
			this.buttonImageUp.Click += new System.EventHandler(this.ButtonImageUp_Click);
			// 
			// buttonImageDown
			// 
			this.buttonImageDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonImageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImageDown.Location = new System.Drawing.Point(238, 247);
			this.buttonImageDown.Name = "buttonImageDown";
			this.buttonImageDown.Size = new System.Drawing.Size(90, 30);
			this.buttonImageDown.TabIndex = 7;
			this.buttonImageDown.Text = "Вниз";
			this.buttonImageDown.UseVisualStyleBackColor = true;
			this.buttonImageDown.Click += new System.EventHandler(this.ButtonImageDown_Click);
			// 
			// groupBoxScenarios
			// 
			this.groupBoxScenarios.Controls.Add(this.dataGridViewScenarios);
			this.groupBoxScenarios.Controls.Add(this.buttonCreateScenario);
			this.groupBoxScenarios.Controls.Add(this.buttonEditScenario);
			this.groupBoxScenarios.Controls.Add(this.buttonRemoveScenario);
			this.groupBoxScenarios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxScenarios.Location = new System.Drawing.Point(346, 6);
			this.groupBoxScenarios.Name = "groupBoxScenarios";
			this.groupBoxScenarios.Size = new System.Drawing.Size(255, 478);
			this.groupBoxScenarios.TabIndex = 1;
			this.groupBoxScenarios.TabStop = false;
			this.groupBoxScenarios.Text = "Сценарии";
			// 
			// dataGridViewScenarios
			// 
			this.dataGridViewScenarios.AllowUserToAddRows = false;
			this.dataGridViewScenarios.AllowUserToDeleteRows = false;
			this.dataGridViewScenarios.AllowUserToResizeColumns = false;
			this.dataGridViewScenarios.AllowUserToResizeRows = false;
			this.dataGridViewScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewScenarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewScenarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScenarioId,
            this.ScenarioNumber,
            this.ScenarioMode,
            this.ScenarioName});
			this.dataGridViewScenarios.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewScenarios.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewScenarios.MultiSelect = false;
			this.dataGridViewScenarios.Name = "dataGridViewScenarios";
			this.dataGridViewScenarios.RowHeadersVisible = false;
			this.dataGridViewScenarios.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewScenarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewScenarios.Size = new System.Drawing.Size(147, 453);
			this.dataGridViewScenarios.TabIndex = 0;
			this.dataGridViewScenarios.VirtualMode = true;
			this.dataGridViewScenarios.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewScenarios_CellClick);
			this.dataGridViewScenarios.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewScenarios_CellValueNeeded);
			this.dataGridViewScenarios.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewScenarios_CellValuePushed);
			this.dataGridViewScenarios.CurrentCellChanged += new System.EventHandler(this.DataGridViewScenarios_CurrentCellChanged);
			// 
			// ScenarioId
			// 
			this.ScenarioId.HeaderText = "ScenarioId";
			this.ScenarioId.Name = "ScenarioId";
			this.ScenarioId.ReadOnly = true;
			this.ScenarioId.Visible = false;
			// 
			// ScenarioNumber
			// 
			this.ScenarioNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ScenarioNumber.DefaultCellStyle = dataGridViewCellStyle3;
			this.ScenarioNumber.HeaderText = "№";
			this.ScenarioNumber.Name = "ScenarioNumber";
			this.ScenarioNumber.ReadOnly = true;
			this.ScenarioNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ScenarioNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ScenarioNumber.Width = 30;
			// 
			// ScenarioMode
			// 
			this.ScenarioMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.NullValue = false;
			this.ScenarioMode.DefaultCellStyle = dataGridViewCellStyle4;
			this.ScenarioMode.HeaderText = "Вкл.";
			this.ScenarioMode.Name = "ScenarioMode";
			this.ScenarioMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ScenarioMode.Width = 40;
			// 
			// ScenarioName
			// 
			this.ScenarioName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ScenarioName.DefaultCellStyle = dataGridViewCellStyle5;
			this.ScenarioName.HeaderText = "Название";
			this.ScenarioName.Name = "ScenarioName";
			this.ScenarioName.ReadOnly = true;
			this.ScenarioName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ScenarioName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonCreateScenario
			// 
			this.buttonCreateScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateScenario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCreateScenario.Location = new System.Drawing.Point(159, 19);
			this.buttonCreateScenario.Name = "buttonCreateScenario";
			this.buttonCreateScenario.Size = new System.Drawing.Size(90, 30);
			this.buttonCreateScenario.TabIndex = 1;
			this.buttonCreateScenario.Text = "Создать";
			this.buttonCreateScenario.UseVisualStyleBackColor = true;
			this.buttonCreateScenario.Click += new System.EventHandler(this.ButtonCreateScenario_Click);
			// 
			// buttonEditScenario
			// 
			this.buttonEditScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditScenario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEditScenario.Location = new System.Drawing.Point(159, 55);
			this.buttonEditScenario.Name = "buttonEditScenario";
			this.buttonEditScenario.Size = new System.Drawing.Size(90, 30);
			this.buttonEditScenario.TabIndex = 2;
			this.buttonEditScenario.Text = "Изменить...";
			this.buttonEditScenario.UseVisualStyleBackColor = true;
			this.buttonEditScenario.Click += new System.EventHandler(this.ButtonEditScenario_Click);
			// 
			// buttonRemoveScenario
			// 
			this.buttonRemoveScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveScenario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemoveScenario.Location = new System.Drawing.Point(159, 91);
			this.buttonRemoveScenario.Name = "buttonRemoveScenario";
			this.buttonRemoveScenario.Size = new System.Drawing.Size(90, 30);
			this.buttonRemoveScenario.TabIndex = 3;
			this.buttonRemoveScenario.Text = "Удалить";
			this.buttonRemoveScenario.UseVisualStyleBackColor = true;
			this.buttonRemoveScenario.Click += new System.EventHandler(this.ButtonRemoveScenario_Click);
			// 
			// groupBoxActions
			// 
			this.groupBoxActions.Controls.Add(this.dataGridViewActions);
			this.groupBoxActions.Controls.Add(this.buttonCreateAction);
			this.groupBoxActions.Controls.Add(this.buttonEditAction);
			this.groupBoxActions.Controls.Add(this.buttonRemoveAction);
			this.groupBoxActions.Controls.Add(this.buttonMoveActionUp);
			this.groupBoxActions.Controls.Add(this.buttonMoveActionDown);
			this.groupBoxActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxActions.Location = new System.Drawing.Point(607, 6);
			this.groupBoxActions.Name = "groupBoxActions";
			this.groupBoxActions.Size = new System.Drawing.Size(386, 478);
			this.groupBoxActions.TabIndex = 2;
			this.groupBoxActions.TabStop = false;
			this.groupBoxActions.Text = "Команды сценария";
			// 
			// dataGridViewActions
			// 
			this.dataGridViewActions.AllowUserToAddRows = false;
			this.dataGridViewActions.AllowUserToDeleteRows = false;
			this.dataGridViewActions.AllowUserToResizeColumns = false;
			this.dataGridViewActions.AllowUserToResizeRows = false;
			this.dataGridViewActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewActions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActionId,
            this.ActionNumber,
            this.ActionDescription});
			this.dataGridViewActions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dataGridViewActions.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewActions.MultiSelect = false;
			this.dataGridViewActions.Name = "dataGridViewActions";
			this.dataGridViewActions.ReadOnly = true;
			this.dataGridViewActions.RowHeadersVisible = false;
			this.dataGridViewActions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewActions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewActions.Size = new System.Drawing.Size(278, 453);
			this.dataGridViewActions.TabIndex = 0;
			this.dataGridViewActions.VirtualMode = true;
			this.dataGridViewActions.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewActions_CellValueNeeded);
			this.dataGridViewActions.CurrentCellChanged += new System.EventHandler(this.DataGridViewActions_CurrentCellChanged);
			this.dataGridViewActions.SelectionChanged += new System.EventHandler(this.DataGridViewActions_SelectionChanged);
			// 
			// ActionId
			// 
			this.ActionId.HeaderText = "ActionId";
			this.ActionId.Name = "ActionId";
			this.ActionId.ReadOnly = true;
			this.ActionId.Visible = false;
			// 
			// ActionNumber
			// 
			this.ActionNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ActionNumber.DefaultCellStyle = dataGridViewCellStyle6;
			this.ActionNumber.HeaderText = "№";
			this.ActionNumber.MinimumWidth = 30;
			this.ActionNumber.Name = "ActionNumber";
			this.ActionNumber.ReadOnly = true;
			this.ActionNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ActionNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ActionNumber.Width = 30;
			// 
			// ActionDescription
			// 
			this.ActionDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ActionDescription.DefaultCellStyle = dataGridViewCellStyle7;
			this.ActionDescription.HeaderText = "Команда";
			this.ActionDescription.Name = "ActionDescription";
			this.ActionDescription.ReadOnly = true;
			this.ActionDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ActionDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonCreateAction
			// 
			this.buttonCreateAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateAction.Enabled = false;
			this.buttonCreateAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCreateAction.Location = new System.Drawing.Point(290, 19);
			this.buttonCreateAction.Name = "buttonCreateAction";
			this.buttonCreateAction.Size = new System.Drawing.Size(90, 30);
			this.buttonCreateAction.TabIndex = 1;
			this.buttonCreateAction.Text = "Создать...";
			this.buttonCreateAction.UseVisualStyleBackColor = true;
			this.buttonCreateAction.Click += new System.EventHandler(this.ButtonCreateAction_Click);
			// 
			// buttonEditAction
			// 
			this.buttonEditAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditAction.Enabled = false;
			this.buttonEditAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEditAction.Location = new System.Drawing.Point(290, 55);
			this.buttonEditAction.Name = "buttonEditAction";
			this.buttonEditAction.Size = new System.Drawing.Size(90, 30);
			this.buttonEditAction.TabIndex = 2;
			this.buttonEditAction.Text = "Изменить...";
			this.buttonEditAction.UseVisualStyleBackColor = true;
			this.buttonEditAction.Click += new System.EventHandler(this.ButtonEditAction_Click);
			// 
			// buttonRemoveAction
			// 
			this.buttonRemoveAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveAction.Enabled = false;
			this.buttonRemoveAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRemoveAction.Location = new System.Drawing.Point(290, 91);
			this.buttonRemoveAction.Name = "buttonRemoveAction";
			this.buttonRemoveAction.Size = new System.Drawing.Size(90, 30);
			this.buttonRemoveAction.TabIndex = 3;
			this.buttonRemoveAction.Text = "Удалить";
			this.buttonRemoveAction.UseVisualStyleBackColor = true;
			this.buttonRemoveAction.Click += new System.EventHandler(this.ButtonRemoveAction_Click);
			// 
			// buttonMoveActionUp
			// 
			this.buttonMoveActionUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMoveActionUp.Enabled = false;
			this.buttonMoveActionUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMoveActionUp.Location = new System.Drawing.Point(290, 139);
			this.buttonMoveActionUp.Name = "buttonMoveActionUp";
			this.buttonMoveActionUp.Size = new System.Drawing.Size(90, 30);
			this.buttonMoveActionUp.TabIndex = 4;
			this.buttonMoveActionUp.Text = "Вверх";
			this.buttonMoveActionUp.UseVisualStyleBackColor = true;
			this.buttonMoveActionUp.Click += new System.EventHandler(this.ButtonActionUp_Click);
			// 
			// buttonMoveActionDown
			// 
			this.buttonMoveActionDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMoveActionDown.Enabled = false;
			this.buttonMoveActionDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMoveActionDown.Location = new System.Drawing.Point(290, 175);
			this.buttonMoveActionDown.Name = "buttonMoveActionDown";
			this.buttonMoveActionDown.Size = new System.Drawing.Size(90, 30);
			this.buttonMoveActionDown.TabIndex = 5;
			this.buttonMoveActionDown.Text = "Вниз";
			this.buttonMoveActionDown.UseVisualStyleBackColor = true;
			this.buttonMoveActionDown.Click += new System.EventHandler(this.ButtonActionDown_Click);
			// 
			// groupBoxModBus
			// 
			this.primaryPanel.SetColumnSpan(this.groupBoxModBus, 2);
			this.groupBoxModBus.Controls.Add(this.modBusPanel);
			this.groupBoxModBus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxModBus.Location = new System.Drawing.Point(6, 490);
			this.groupBoxModBus.Name = "groupBoxModBus";
			this.groupBoxModBus.Size = new System.Drawing.Size(595, 98);
			this.groupBoxModBus.TabIndex = 3;
			this.groupBoxModBus.TabStop = false;
			this.groupBoxModBus.Text = "Параметры связи";
			// 
			// modBusPanel
			// 
			this.modBusPanel.ColumnCount = 4;
			this.modBusPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.modBusPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.modBusPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.modBusPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.modBusPanel.Controls.Add(this.labelAddress, 0, 0);
			this.modBusPanel.Controls.Add(this.numericUpDownDeviceSlaveAddress, 1, 0);
			this.modBusPanel.Controls.Add(this.labelBaudrate, 2, 0);
			this.modBusPanel.Controls.Add(this.comboBoxDeviceBaudrate, 3, 0);
			this.modBusPanel.Controls.Add(this.labelParity, 0, 1);
			this.modBusPanel.Controls.Add(this.comboBoxDeviceParity, 1, 1);
			this.modBusPanel.Controls.Add(this.labelStopBits, 2, 1);
			this.modBusPanel.Controls.Add(this.comboBoxDeviceStopBits, 3, 1);
			this.modBusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modBusPanel.Location = new System.Drawing.Point(3, 16);
			this.modBusPanel.Name = "modBusPanel";
			this.modBusPanel.RowCount = 2;
			this.modBusPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.modBusPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.modBusPanel.Size = new System.Drawing.Size(589, 79);
			this.modBusPanel.TabIndex = 0;
			// 
			// labelAddress
			// 
			this.labelAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelAddress.AutoSize = true;
			this.labelAddress.Location = new System.Drawing.Point(45, 13);
			this.labelAddress.Margin = new System.Windows.Forms.Padding(6);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(41, 13);
			this.labelAddress.TabIndex = 0;
			this.labelAddress.Text = "Адрес:";
			this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUpDownDeviceSlaveAddress
			// 
			this.numericUpDownDeviceSlaveAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownDeviceSlaveAddress.Location = new System.Drawing.Point(98, 9);
			this.numericUpDownDeviceSlaveAddress.Margin = new System.Windows.Forms.Padding(6);
			this.numericUpDownDeviceSlaveAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
			this.numericUpDownDeviceSlaveAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDeviceSlaveAddress.Name = "numericUpDownDeviceSlaveAddress";
			this.numericUpDownDeviceSlaveAddress.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownDeviceSlaveAddress.TabIndex = 1;
			this.numericUpDownDeviceSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDeviceSlaveAddress.ValueChanged += new System.EventHandler(this.NumericUpDownDeviceSlaveAddress_ValueChanged);
			// 
			// labelBaudrate
			// 
			this.labelBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelBaudrate.AutoSize = true;
			this.labelBaudrate.Location = new System.Drawing.Point(316, 13);
			this.labelBaudrate.Margin = new System.Windows.Forms.Padding(6);
			this.labelBaudrate.Name = "labelBaudrate";
			this.labelBaudrate.Size = new System.Drawing.Size(58, 13);
			this.labelBaudrate.TabIndex = 2;
			this.labelBaudrate.Text = "Скорость:";
			this.labelBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxDeviceBaudrate
			// 
			this.comboBoxDeviceBaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDeviceBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDeviceBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxDeviceBaudrate.FormattingEnabled = true;
			this.comboBoxDeviceBaudrate.Location = new System.Drawing.Point(386, 9);
			this.comboBoxDeviceBaudrate.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxDeviceBaudrate.Name = "comboBoxDeviceBaudrate";
			this.comboBoxDeviceBaudrate.Size = new System.Drawing.Size(197, 21);
			this.comboBoxDeviceBaudrate.TabIndex = 3;
			this.comboBoxDeviceBaudrate.SelectedValueChanged += new System.EventHandler(this.ComboBoxDeviceBaudrate_SelectedValueChanged);
			// 
			// labelParity
			// 
			this.labelParity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelParity.AutoSize = true;
			this.labelParity.Location = new System.Drawing.Point(30, 52);
			this.labelParity.Margin = new System.Windows.Forms.Padding(6);
			this.labelParity.Name = "labelParity";
			this.labelParity.Size = new System.Drawing.Size(56, 13);
			this.labelParity.TabIndex = 4;
			this.labelParity.Text = "Чётность:";
			this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxDeviceParity
			// 
			this.comboBoxDeviceParity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDeviceParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDeviceParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxDeviceParity.FormattingEnabled = true;
			this.comboBoxDeviceParity.Location = new System.Drawing.Point(98, 48);
			this.comboBoxDeviceParity.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxDeviceParity.Name = "comboBoxDeviceParity";
			this.comboBoxDeviceParity.Size = new System.Drawing.Size(160, 21);
			this.comboBoxDeviceParity.TabIndex = 5;
			this.comboBoxDeviceParity.SelectedValueChanged += new System.EventHandler(this.ComboBoxDeviceParity_SelectedValueChanged);
			// 
			// labelStopBits
			// 
			this.labelStopBits.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelStopBits.AutoSize = true;
			this.labelStopBits.Location = new System.Drawing.Point(271, 52);
			this.labelStopBits.Margin = new System.Windows.Forms.Padding(6);
			this.labelStopBits.Name = "labelStopBits";
			this.labelStopBits.Size = new System.Drawing.Size(103, 13);
			this.labelStopBits.TabIndex = 6;
			this.labelStopBits.Text = "Стоповые биты:";
			this.labelStopBits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxDeviceStopBits
			// 
			this.comboBoxDeviceStopBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDeviceStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDeviceStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxDeviceStopBits.FormattingEnabled = true;
			this.comboBoxDeviceStopBits.Location = new System.Drawing.Point(386, 48);
			this.comboBoxDeviceStopBits.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxDeviceStopBits.Name = "comboBoxDeviceStopBits";
			this.comboBoxDeviceStopBits.Size = new System.Drawing.Size(197, 21);
			this.comboBoxDeviceStopBits.TabIndex = 7;
			this.comboBoxDeviceStopBits.SelectedValueChanged += new System.EventHandler(this.ComboBoxDeviceStopBits_SelectedValueChanged);
			// 
			// groupBoxActivation
			// 
			this.groupBoxActivation.Controls.Add(this.activationPanel);
			this.groupBoxActivation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxActivation.Location = new System.Drawing.Point(607, 490);
			this.groupBoxActivation.Name = "groupBoxActivation";
			this.groupBoxActivation.Size = new System.Drawing.Size(386, 98);
			this.groupBoxActivation.TabIndex = 4;
			this.groupBoxActivation.TabStop = false;
			this.groupBoxActivation.Text = "Активация";
			// 
			// activationPanel
			// 
			this.activationPanel.ColumnCount = 2;
			this.activationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.activationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.activationPanel.Controls.Add(this.labelActMode, 0, 0);
			this.activationPanel.Controls.Add(this.ComboBoxActivationMode, 1, 0);
			this.activationPanel.Controls.Add(this.labelActProgramNumber, 0, 1);
			this.activationPanel.Controls.Add(this.ComboBoxActivationScenario, 1, 1);
			this.activationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activationPanel.Location = new System.Drawing.Point(3, 16);
			this.activationPanel.Name = "activationPanel";
			this.activationPanel.RowCount = 2;
			this.activationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.activationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.activationPanel.Size = new System.Drawing.Size(380, 79);
			this.activationPanel.TabIndex = 0;
			// 
			// labelActMode
			// 
			this.labelActMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelActMode.AutoSize = true;
			this.labelActMode.Location = new System.Drawing.Point(25, 13);
			this.labelActMode.Margin = new System.Windows.Forms.Padding(6);
			this.labelActMode.Name = "labelActMode";
			this.labelActMode.Size = new System.Drawing.Size(45, 13);
			this.labelActMode.TabIndex = 0;
			this.labelActMode.Text = "Режим:";
			this.labelActMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ComboBoxActivationMode
			// 
			this.ComboBoxActivationMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxActivationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxActivationMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ComboBoxActivationMode.FormattingEnabled = true;
			this.ComboBoxActivationMode.Location = new System.Drawing.Point(82, 9);
			this.ComboBoxActivationMode.Margin = new System.Windows.Forms.Padding(6);
			this.ComboBoxActivationMode.Name = "ComboBoxActivationMode";
			this.ComboBoxActivationMode.Size = new System.Drawing.Size(292, 21);
			this.ComboBoxActivationMode.TabIndex = 1;
			this.ComboBoxActivationMode.SelectedValueChanged += new System.EventHandler(this.ComboBoxActivationMode_SelectedValueChanged);
			// 
			// labelActProgramNumber
			// 
			this.labelActProgramNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelActProgramNumber.AutoSize = true;
			this.labelActProgramNumber.Location = new System.Drawing.Point(6, 52);
			this.labelActProgramNumber.Margin = new System.Windows.Forms.Padding(6);
			this.labelActProgramNumber.Name = "labelActProgramNumber";
			this.labelActProgramNumber.Size = new System.Drawing.Size(64, 13);
			this.labelActProgramNumber.TabIndex = 2;
			this.labelActProgramNumber.Text = "Сценарий:";
			this.labelActProgramNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ComboBoxActivationScenario
			// 
			this.ComboBoxActivationScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ComboBoxActivationScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxActivationScenario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ComboBoxActivationScenario.FormattingEnabled = true;
			this.ComboBoxActivationScenario.Location = new System.Drawing.Point(82, 48);
			this.ComboBoxActivationScenario.Margin = new System.Windows.Forms.Padding(6);
			this.ComboBoxActivationScenario.Name = "ComboBoxActivationScenario";
			this.ComboBoxActivationScenario.Size = new System.Drawing.Size(292, 21);
			this.ComboBoxActivationScenario.TabIndex = 3;
			this.ComboBoxActivationScenario.SelectedValueChanged += new System.EventHandler(this.ComboBoxActivationScenario_SelectedValueChanged);
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(0, 0);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(90, 30);
			this.buttonStart.TabIndex = 0;
			this.buttonStart.Text = "Старт";
			this.buttonStart.UseVisualStyleBackColor = true;
			// 
			// buttonStop
			// 
			this.buttonStop.Location = new System.Drawing.Point(0, 0);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(90, 30);
			this.buttonStop.TabIndex = 0;
			this.buttonStop.Text = "Стоп";
			this.buttonStop.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 640);
			this.Controls.Add(this.primaryPanel);
			this.Controls.Add(this.statusStripMain);
			this.Controls.Add(this.menuStripMain);
			this.MainMenuStrip = this.menuStripMain;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Программа конфигурирования";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.primaryPanel.ResumeLayout(false);
			this.groupBoxImages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).EndInit();
			this.groupBoxScenarios.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScenarios)).EndInit();
			this.groupBoxActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).EndInit();
			this.groupBoxModBus.ResumeLayout(false);
			this.modBusPanel.ResumeLayout(false);
			this.modBusPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceSlaveAddress)).EndInit();
			this.groupBoxActivation.ResumeLayout(false);
			this.activationPanel.ResumeLayout(false);
			this.activationPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
