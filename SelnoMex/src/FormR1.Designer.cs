using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.IO.Ports;
using System.Text;
using System.Security.Cryptography;

namespace SelnoMex
{
    public partial class FormR1 : Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormR1));
            this.panelBrake = new System.Windows.Forms.Panel();
            this.checkBoxActiveDrag = new System.Windows.Forms.CheckBox();
            this.checkBoxVariableBrakeEnable = new System.Windows.Forms.CheckBox();
            this.labelBrakeFrequencyCurve = new System.Windows.Forms.Label();
            this.comboBoxBrakeFrequencyCurve = new System.Windows.Forms.ComboBox();
            this.labelBrakeFrequencySlope = new System.Windows.Forms.Label();
            this.comboBoxBrakeFrequency = new System.Windows.Forms.ComboBox();
            this.brakeFrequencyTextBox = new System.Windows.Forms.TextBox();
            this.labelBrakeFrequency = new System.Windows.Forms.Label();
            this.labelBrakeDuration = new System.Windows.Forms.Label();
            this.downbuttonBrakeFrequencySlope = new System.Windows.Forms.Button();
            this.upbuttonBrakeFrequencySlope = new System.Windows.Forms.Button();
            this.labelBrakeFrequencySlopeLED = new System.Windows.Forms.Label();
            this.trackBarBrakeFrequencySlope = new System.Windows.Forms.TrackBar();
            this.labelActiveBrake = new System.Windows.Forms.Label();
            this.downbuttonActiveBrake = new System.Windows.Forms.Button();
            this.upbuttonActiveBrake = new System.Windows.Forms.Button();
            this.labelActiveBrakeLED = new System.Windows.Forms.Label();
            this.trackBarActiveBrake = new System.Windows.Forms.TrackBar();
            this.contextMenuActivebrake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemActiveBrakeOn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActiveBrakeOff = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxStockBrakes = new System.Windows.Forms.CheckBox();
            this.downbuttonBrakeMinimum = new System.Windows.Forms.Button();
            this.upbuttonBrakeMinimum = new System.Windows.Forms.Button();
            this.labelBrakeMinimum = new System.Windows.Forms.Label();
            this.labelBrakeMinimumLED = new System.Windows.Forms.Label();
            this.trackBarBrakeMinimum = new System.Windows.Forms.TrackBar();
            this.labelPushControl = new System.Windows.Forms.Label();
            this.labelPushControlLED = new System.Windows.Forms.Label();
            this.upbuttonPushControl = new System.Windows.Forms.Button();
            this.trackBarPushControl = new System.Windows.Forms.TrackBar();
            this.contextMenuPushControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPCMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPCMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPCDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPushControlComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.downbuttonPushControl = new System.Windows.Forms.Button();
            this.labelBrakeStrength = new System.Windows.Forms.Label();
            this.labelBrakeStrengthLED = new System.Windows.Forms.Label();
            this.labelDragBrake = new System.Windows.Forms.Label();
            this.trackBarBrakeStrength = new System.Windows.Forms.TrackBar();
            this.contextMenuBrakeStrength = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemBSMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBSMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBSDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBrakeStrengthComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelDragBrakeLED = new System.Windows.Forms.Label();
            this.upbuttonDragBrake = new System.Windows.Forms.Button();
            this.trackBarDragBrake = new System.Windows.Forms.TrackBar();
            this.contextMenuDragBrake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDragBrakeMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDragBrakeMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDragBrakeDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDragBrakeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.downbuttonDragBrake = new System.Windows.Forms.Button();
            this.upbuttonBrakeStrength = new System.Windows.Forms.Button();
            this.downbuttonBrakeStrength = new System.Windows.Forms.Button();
            this.contextMenuReverseStrength = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemRSMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRSMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRSDef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripReverseStrengthComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.trackBarVoltageCutoff = new System.Windows.Forms.TrackBar();
            this.contextMenuVoltageCutoff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemVCCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemVC3S = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC2S = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC1S = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTimingAdvance = new System.Windows.Forms.Label();
            this.trackBarTimingAdvance = new System.Windows.Forms.TrackBar();
            this.contextMenuTimingAdvance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTimingAdvanceMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTimingAdvanceMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTimingAdvanceDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTimingAdvanceComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelVoltageCutoff = new System.Windows.Forms.Label();
            this.panelThrottle = new System.Windows.Forms.Panel();
            this.numericUpDownReverseDelay = new System.Windows.Forms.NumericUpDown();
            this.labelReverseDelay = new System.Windows.Forms.Label();
            this.comboBoxThrottleFrequency = new System.Windows.Forms.ComboBox();
            this.textBoxMaxPowerIncrement = new System.Windows.Forms.TextBox();
            this.labelMaxPowerIncrement = new System.Windows.Forms.Label();
            this.throttleFrequencyTextBox = new System.Windows.Forms.TextBox();
            this.upbuttonMaxPowerIncrement = new System.Windows.Forms.Button();
            this.labelMaxPowerIncrementLED = new System.Windows.Forms.Label();
            this.labelThrottleFrequency = new System.Windows.Forms.Label();
            this.trackBarMaxPowerIncrement = new System.Windows.Forms.TrackBar();
            this.downbuttonMaxPowerIncrement = new System.Windows.Forms.Button();
            this.downbuttonThrottleMinimum = new System.Windows.Forms.Button();
            this.upbuttonThrottleMinimum = new System.Windows.Forms.Button();
            this.labelThrottleMinimum = new System.Windows.Forms.Label();
            this.labelThrottleMinimumLED = new System.Windows.Forms.Label();
            this.trackBarThrottleMinimum = new System.Windows.Forms.TrackBar();
            this.downbuttonThrottleProfile = new System.Windows.Forms.Button();
            this.upbuttonThrottleProfile = new System.Windows.Forms.Button();
            this.labelThrottleProfile = new System.Windows.Forms.Label();
            this.labelThrottleProfileLED = new System.Windows.Forms.Label();
            this.trackBarThrottleProfile = new System.Windows.Forms.TrackBar();
            this.contextMenuThrottleProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTP7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTP6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTP5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTP4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTP2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.upbuttonReverseSpeed = new System.Windows.Forms.Button();
            this.trackBarReverseStrength = new System.Windows.Forms.TrackBar();
            this.labelReverseStrengthLED = new System.Windows.Forms.Label();
            this.labelReverseStrength = new System.Windows.Forms.Label();
            this.downbuttonReverseSpeed = new System.Windows.Forms.Button();
            this.downbuttonCurrentLimit = new System.Windows.Forms.Button();
            this.labelCurrentLimitLED = new System.Windows.Forms.Label();
            this.labelCurrentLimit = new System.Windows.Forms.Label();
            this.trackBarCurrentLimit = new System.Windows.Forms.TrackBar();
            this.upbuttonCurrentLimit = new System.Windows.Forms.Button();
            this.labelNeutralWidthLED = new System.Windows.Forms.Label();
            this.trackBarNeutralWidth = new System.Windows.Forms.TrackBar();
            this.contextMenuNeutralWidth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNeutralWidthMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNeutralWidthMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNeutralWidthDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripNeutralWidthComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelNeutralWidth = new System.Windows.Forms.Label();
            this.downbuttonNeutralWidth = new System.Windows.Forms.Button();
            this.upbuttonNeutralWidth = new System.Windows.Forms.Button();
            this.contextMenuCurrentLimit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCurrentLimitMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurrentLimitMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurrentLimitDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCurrentLimitComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelMotorTypeLED = new System.Windows.Forms.Label();
            this.labelTimingAdvanceLED = new System.Windows.Forms.Label();
            this.labelBoostLED = new System.Windows.Forms.Label();
            this.numericUpDownVoltageCutoff = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVoltageCutoffRX8 = new System.Windows.Forms.NumericUpDown();
            this.labelVoltageCutoffLED = new System.Windows.Forms.Label();
            this.trackBarMotorType = new System.Windows.Forms.TrackBar();
            this.contextMenuMotorType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMotorType6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMotorType5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMotorType4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMotorType3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMotorType2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMotorType1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelMotorType = new System.Windows.Forms.Label();
            this.panelSetup = new System.Windows.Forms.Panel();
            this.labelNumberOfCellsRX8G2 = new System.Windows.Forms.Label();
            this.upButtonNumberOfCellsRX8G2 = new System.Windows.Forms.Button();
            this.numericUpDownVoltagePerCellRX8G2 = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfCells = new System.Windows.Forms.Label();
            this.trackBarNumberOfCellsRX8G2 = new System.Windows.Forms.TrackBar();
            this.downButtonNumberOfCellsRX8G2 = new System.Windows.Forms.Button();
            this.trackBarNumberOfCells = new System.Windows.Forms.TrackBar();
            this.upButtonCellNumber = new System.Windows.Forms.Button();
            this.downButtonCellNumber = new System.Windows.Forms.Button();
            this.numericUpDownVoltagePerCell = new System.Windows.Forms.NumericUpDown();
            this.panelFan = new System.Windows.Forms.Panel();
            this.radioButtonFanTempAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonFanTempOn = new System.Windows.Forms.RadioButton();
            this.panelBEC = new System.Windows.Forms.Panel();
            this.radioButtonBEC8V = new System.Windows.Forms.RadioButton();
            this.radioButtonBEC6V = new System.Windows.Forms.RadioButton();
            this.buttonExportSetup = new System.Windows.Forms.Button();
            this.buttonOnlineSetups = new System.Windows.Forms.Button();
            this.groupBoxCustomSetup = new System.Windows.Forms.GroupBox();
            this.textBoxSetupGearing = new System.Windows.Forms.TextBox();
            this.contextMenuDummyPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBoxSetupRotor = new System.Windows.Forms.TextBox();
            this.textBoxSetupEndbellTiming = new System.Windows.Forms.TextBox();
            this.textBoxSetupMotor = new System.Windows.Forms.TextBox();
            this.textBoxSetupBattery = new System.Windows.Forms.TextBox();
            this.textBoxSetupTrackSurface = new System.Windows.Forms.TextBox();
            this.textBoxSetupVehicle = new System.Windows.Forms.TextBox();
            this.textBoxSetupDriver = new System.Windows.Forms.TextBox();
            this.textBoxSetupVersion = new System.Windows.Forms.TextBox();
            this.labelSetupGearing = new System.Windows.Forms.Label();
            this.labelSetupRotor = new System.Windows.Forms.Label();
            this.labelSetupEndbellTiming = new System.Windows.Forms.Label();
            this.labelSetupMotor = new System.Windows.Forms.Label();
            this.labelSetupBattery = new System.Windows.Forms.Label();
            this.labelSetupTrack = new System.Windows.Forms.Label();
            this.labelSetupVehicle = new System.Windows.Forms.Label();
            this.labelSetupDriver = new System.Windows.Forms.Label();
            this.labelSetupVersion = new System.Windows.Forms.Label();
            this.buttonSaveSetup = new System.Windows.Forms.Button();
            this.buttonLoadSetup = new System.Windows.Forms.Button();
            this.checkBoxMotorReverse = new System.Windows.Forms.CheckBox();
            this.checkBox1SLipo = new System.Windows.Forms.CheckBox();
            this.trackBarVoltageCutoffRX8 = new System.Windows.Forms.TrackBar();
            this.contextMenuVoltageCutoffRX8 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemVCCustom_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemVC6S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC5S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC4S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC3S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC2S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVC1S_RX8 = new System.Windows.Forms.ToolStripMenuItem();
            this.upbuttonVoltageCutoffRX8 = new System.Windows.Forms.Button();
            this.downbuttonVoltageCutoff = new System.Windows.Forms.Button();
            this.downbuttonVoltageCutoffRX8 = new System.Windows.Forms.Button();
            this.upbuttonVoltageCutoff = new System.Windows.Forms.Button();
            this.upbuttonMT = new System.Windows.Forms.Button();
            this.downbuttonMT = new System.Windows.Forms.Button();
            this.buttonLoadProfile = new System.Windows.Forms.Button();
            this.buttonCalcRPM = new System.Windows.Forms.Button();
            this.buttonDisplayDefaults = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonViewAllVersions = new System.Windows.Forms.Button();
            this.buttonUpdateUserSettings = new System.Windows.Forms.Button();
            this.buttonCurrentValues = new System.Windows.Forms.Button();
            this.textBoxUploadData = new System.Windows.Forms.TextBox();
            this.buttonDoUpdate = new System.Windows.Forms.Button();
            this.comboBoxFirmwareVersions = new System.Windows.Forms.ComboBox();
            this.textBoxData1 = new System.Windows.Forms.TextBox();
            this.textBoxData2 = new System.Windows.Forms.TextBox();
            this.textBoxData3 = new System.Windows.Forms.TextBox();
            this.downbuttonTimingAdvance = new System.Windows.Forms.Button();
            this.upbuttonTimingAdvance = new System.Windows.Forms.Button();
            this.textBoxDefaultKey = new System.Windows.Forms.TextBox();
            this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();
            this.smoothProgressBar2 = new SmoothProgressBar.SmoothProgressBar();
            this.smoothProgressBar3 = new SmoothProgressBar.SmoothProgressBar();
            this.panelTiming = new System.Windows.Forms.Panel();
            this.checkBoxSpecMode = new System.Windows.Forms.CheckBox();
            this.checkBoxSensoredOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxDualDriveMode = new System.Windows.Forms.CheckBox();
            this.checkBoxRX8sensored = new System.Windows.Forms.CheckBox();
            this.groupBoxTiming = new System.Windows.Forms.GroupBox();
            this.trackBarTimingProfile = new System.Windows.Forms.TrackBar();
            this.upbuttonTimingProfile = new System.Windows.Forms.Button();
            this.labelTimingProfileLED = new System.Windows.Forms.Label();
            this.labelTimingProfile = new System.Windows.Forms.Label();
            this.downbuttonTimingProfile = new System.Windows.Forms.Button();
            this.groupBoxBoost = new System.Windows.Forms.GroupBox();
            this.labelStartRPM = new System.Windows.Forms.Label();
            this.listBoxStartRPM = new System.Windows.Forms.ListBox();
            this.trackBarBoost = new System.Windows.Forms.TrackBar();
            this.labelBoost = new System.Windows.Forms.Label();
            this.textBoxEndRPM = new System.Windows.Forms.TextBox();
            this.labelEndRPM = new System.Windows.Forms.Label();
            this.upbuttonBoost = new System.Windows.Forms.Button();
            this.downbuttonBoost = new System.Windows.Forms.Button();
            this.groupBoxTurbo = new System.Windows.Forms.GroupBox();
            this.labelTurboControls = new System.Windows.Forms.Label();
            this.numericUpDownTurboRamp = new System.Windows.Forms.NumericUpDown();
            this.labelTurboRamp = new System.Windows.Forms.Label();
            this.numericUpDownTurboDelay = new System.Windows.Forms.NumericUpDown();
            this.labelTurboDelay = new System.Windows.Forms.Label();
            this.numericUpDownTurboDecay = new System.Windows.Forms.NumericUpDown();
            this.labelTurboDecay = new System.Windows.Forms.Label();
            this.trackBarTurboBoost = new System.Windows.Forms.TrackBar();
            this.downbuttonTurbo = new System.Windows.Forms.Button();
            this.labelTurboBoost = new System.Windows.Forms.Label();
            this.labelTurboBoostLED = new System.Windows.Forms.Label();
            this.upbuttonTurbo = new System.Windows.Forms.Button();
            this.labelTimingPanelDisabled = new System.Windows.Forms.Label();
            this.textBoxCurrentVersion = new System.Windows.Forms.TextBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelCurrentVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxThrottleReduceVoltage = new System.Windows.Forms.TextBox();
            this.textBoxTenVBoost = new System.Windows.Forms.TextBox();
            this.textBoxPulseSkipVoltage = new System.Windows.Forms.TextBox();
            this.textBoxPulseSkipCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBoxEndRPM = new System.Windows.Forms.ListBox();
            this.labelDashMotorType = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.trackBar4 = new System.Windows.Forms.TrackBar();
            this.buttonDataLog = new System.Windows.Forms.Button();
            this.listBoxFirmwareVersions = new System.Windows.Forms.ListBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelRunTime = new System.Windows.Forms.Label();
            this.labelBornOn = new System.Windows.Forms.Label();
            this.labelDashVoltageCutoff = new System.Windows.Forms.Label();
            this.labelDashBoost = new System.Windows.Forms.Label();
            this.labelDashStartRPM = new System.Windows.Forms.Label();
            this.labelDashEndRPM = new System.Windows.Forms.Label();
            this.labelDashTurboDelay = new System.Windows.Forms.Label();
            this.labelDashTurboRamp = new System.Windows.Forms.Label();
            this.labelDashVoltageCutoffRX8 = new System.Windows.Forms.Label();
            this.labelDashMotorDirection = new System.Windows.Forms.Label();
            this.contextMenuMotorDirection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMotorDirectionNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMotorDirectionRev = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDashSensoredOnly = new System.Windows.Forms.Label();
            this.labelDashPushControl = new System.Windows.Forms.Label();
            this.labelDashDragBrake = new System.Windows.Forms.Label();
            this.labelDashBrakeStrength = new System.Windows.Forms.Label();
            this.labelDashThrottleProfile = new System.Windows.Forms.Label();
            this.labelDashNeutralWidth = new System.Windows.Forms.Label();
            this.labelDashCurrentLimit = new System.Windows.Forms.Label();
            this.labelDashReverseStrength = new System.Windows.Forms.Label();
            this.labelDashTimingAdvance = new System.Windows.Forms.Label();
            this.labelDashThrottleMinimum = new System.Windows.Forms.Label();
            this.contextMenuThrottleMinimum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemThrottleMinimumDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemThrottleMinimumMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemThrottleMinimumMax = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDashBrakeMinimum = new System.Windows.Forms.Label();
            this.contextMenuBrakeMinimum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemBrakeMinimumDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBrakeMinimumMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBrakeMinimumMax = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuEndRPMs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.labelDashTurbo = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelTPdisabled = new System.Windows.Forms.Label();
            this.labelDashSpecMode = new System.Windows.Forms.Label();
            this.labelDashActiveBrake = new System.Windows.Forms.Label();
            this.labelDashRsSpecLocked = new System.Windows.Forms.Label();
            this.labelDashCellCountRX8G2 = new System.Windows.Forms.Label();
            this.labelDashCellCount = new System.Windows.Forms.Label();
            this.labelDashTorqueLimit = new System.Windows.Forms.Label();
            this.tabControlPublicFeatures = new System.Windows.Forms.TabControl();
            this.tabPageDash = new System.Windows.Forms.TabPage();
            this.panelMotion = new System.Windows.Forms.Panel();
            this.pictureBoxMotion = new System.Windows.Forms.PictureBox();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.tabPageBrake = new System.Windows.Forms.TabPage();
            this.tabPageThrott = new System.Windows.Forms.TabPage();
            this.tabPageTiming = new System.Windows.Forms.TabPage();
            this.tabPageTP = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.backgroundWorkerPinger = new System.ComponentModel.BackgroundWorker();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.textBoxRunTime = new System.Windows.Forms.TextBox();
            this.textBoxBornOn = new System.Windows.Forms.TextBox();
            this.panelBrake.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeFrequencySlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarActiveBrake)).BeginInit();
            this.contextMenuActivebrake.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPushControl)).BeginInit();
            this.contextMenuPushControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeStrength)).BeginInit();
            this.contextMenuBrakeStrength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDragBrake)).BeginInit();
            this.contextMenuDragBrake.SuspendLayout();
            this.contextMenuReverseStrength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltageCutoff)).BeginInit();
            this.contextMenuVoltageCutoff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimingAdvance)).BeginInit();
            this.contextMenuTimingAdvance.SuspendLayout();
            this.panelThrottle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReverseDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaxPowerIncrement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThrottleMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThrottleProfile)).BeginInit();
            this.contextMenuThrottleProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarReverseStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrentLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNeutralWidth)).BeginInit();
            this.contextMenuNeutralWidth.SuspendLayout();
            this.contextMenuCurrentLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltageCutoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltageCutoffRX8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotorType)).BeginInit();
            this.contextMenuMotorType.SuspendLayout();
            this.panelSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltagePerCellRX8G2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberOfCellsRX8G2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberOfCells)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltagePerCell)).BeginInit();
            this.panelFan.SuspendLayout();
            this.panelBEC.SuspendLayout();
            this.groupBoxCustomSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltageCutoffRX8)).BeginInit();
            this.contextMenuVoltageCutoffRX8.SuspendLayout();
            this.panelTiming.SuspendLayout();
            this.groupBoxTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimingProfile)).BeginInit();
            this.groupBoxBoost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBoost)).BeginInit();
            this.groupBoxTurbo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboRamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboDecay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTurboBoost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            this.contextMenuMotorDirection.SuspendLayout();
            this.contextMenuThrottleMinimum.SuspendLayout();
            this.contextMenuBrakeMinimum.SuspendLayout();
            this.contextMenuEndRPMs.SuspendLayout();
            this.tabControlPublicFeatures.SuspendLayout();
            this.tabPageDash.SuspendLayout();
            this.panelMotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotion)).BeginInit();
            this.tabPageSetup.SuspendLayout();
            this.tabPageBrake.SuspendLayout();
            this.tabPageThrott.SuspendLayout();
            this.tabPageTiming.SuspendLayout();
            this.tabPageTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBrake
            // 
            this.panelBrake.BackColor = System.Drawing.Color.Black;
            this.panelBrake.Controls.Add(this.checkBoxActiveDrag);
            this.panelBrake.Controls.Add(this.checkBoxVariableBrakeEnable);
            this.panelBrake.Controls.Add(this.labelBrakeFrequencyCurve);
            this.panelBrake.Controls.Add(this.comboBoxBrakeFrequencyCurve);
            this.panelBrake.Controls.Add(this.labelBrakeFrequencySlope);
            this.panelBrake.Controls.Add(this.comboBoxBrakeFrequency);
            this.panelBrake.Controls.Add(this.brakeFrequencyTextBox);
            this.panelBrake.Controls.Add(this.labelBrakeFrequency);
            this.panelBrake.Controls.Add(this.labelBrakeDuration);
            this.panelBrake.Controls.Add(this.downbuttonBrakeFrequencySlope);
            this.panelBrake.Controls.Add(this.upbuttonBrakeFrequencySlope);
            this.panelBrake.Controls.Add(this.labelBrakeFrequencySlopeLED);
            this.panelBrake.Controls.Add(this.trackBarBrakeFrequencySlope);
            this.panelBrake.Controls.Add(this.labelActiveBrake);
            this.panelBrake.Controls.Add(this.downbuttonActiveBrake);
            this.panelBrake.Controls.Add(this.upbuttonActiveBrake);
            this.panelBrake.Controls.Add(this.labelActiveBrakeLED);
            this.panelBrake.Controls.Add(this.trackBarActiveBrake);
            this.panelBrake.Controls.Add(this.checkBoxStockBrakes);
            this.panelBrake.Controls.Add(this.downbuttonBrakeMinimum);
            this.panelBrake.Controls.Add(this.upbuttonBrakeMinimum);
            this.panelBrake.Controls.Add(this.labelBrakeMinimum);
            this.panelBrake.Controls.Add(this.labelBrakeMinimumLED);
            this.panelBrake.Controls.Add(this.trackBarBrakeMinimum);
            this.panelBrake.Controls.Add(this.labelPushControl);
            this.panelBrake.Controls.Add(this.labelPushControlLED);
            this.panelBrake.Controls.Add(this.upbuttonPushControl);
            this.panelBrake.Controls.Add(this.trackBarPushControl);
            this.panelBrake.Controls.Add(this.downbuttonPushControl);
            this.panelBrake.Controls.Add(this.labelBrakeStrength);
            this.panelBrake.Controls.Add(this.labelBrakeStrengthLED);
            this.panelBrake.Controls.Add(this.labelDragBrake);
            this.panelBrake.Controls.Add(this.trackBarBrakeStrength);
            this.panelBrake.Controls.Add(this.labelDragBrakeLED);
            this.panelBrake.Controls.Add(this.upbuttonDragBrake);
            this.panelBrake.Controls.Add(this.trackBarDragBrake);
            this.panelBrake.Controls.Add(this.downbuttonDragBrake);
            this.panelBrake.Controls.Add(this.upbuttonBrakeStrength);
            this.panelBrake.Controls.Add(this.downbuttonBrakeStrength);
            this.panelBrake.Location = new System.Drawing.Point(0, 0);
            this.panelBrake.Name = "panelBrake";
            this.panelBrake.Size = new System.Drawing.Size(295, 275);
            this.panelBrake.TabIndex = 0;
            // 
            // checkBoxActiveDrag
            // 
            this.checkBoxActiveDrag.BackColor = System.Drawing.Color.Red;
            this.checkBoxActiveDrag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxActiveDrag.BackgroundImage")));
            this.checkBoxActiveDrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxActiveDrag.ForeColor = System.Drawing.Color.White;
            this.checkBoxActiveDrag.Location = new System.Drawing.Point(7, 231);
            this.checkBoxActiveDrag.Name = "checkBoxActiveDrag";
            this.checkBoxActiveDrag.Size = new System.Drawing.Size(95, 29);
            this.checkBoxActiveDrag.TabIndex = 123;
            this.checkBoxActiveDrag.TabStop = false;
            this.checkBoxActiveDrag.Text = "Active Drag";
            this.toolTip2.SetToolTip(this.checkBoxActiveDrag, "Enables remotely adjusting\r\nDrag Brake using CH3\r\non your radio. To use,\r\nconnect" +
        " ESC Data port to\r\nReceiver with adapter wire.");
            this.checkBoxActiveDrag.UseVisualStyleBackColor = false;
            this.checkBoxActiveDrag.Visible = false;
            // 
            // checkBoxVariableBrakeEnable
            // 
            this.checkBoxVariableBrakeEnable.BackColor = System.Drawing.Color.Red;
            this.checkBoxVariableBrakeEnable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxVariableBrakeEnable.BackgroundImage")));
            this.checkBoxVariableBrakeEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVariableBrakeEnable.ForeColor = System.Drawing.Color.White;
            this.checkBoxVariableBrakeEnable.Location = new System.Drawing.Point(7, 250);
            this.checkBoxVariableBrakeEnable.Name = "checkBoxVariableBrakeEnable";
            this.checkBoxVariableBrakeEnable.Size = new System.Drawing.Size(95, 29);
            this.checkBoxVariableBrakeEnable.TabIndex = 122;
            this.checkBoxVariableBrakeEnable.TabStop = false;
            this.checkBoxVariableBrakeEnable.Text = "Variable Brake";
            this.toolTip2.SetToolTip(this.checkBoxVariableBrakeEnable, "Enables variable frequency\r\nbraking.   Need to set Slope\r\nand Curve values.");
            this.checkBoxVariableBrakeEnable.UseVisualStyleBackColor = false;
            this.checkBoxVariableBrakeEnable.Visible = false;
            this.checkBoxVariableBrakeEnable.CheckedChanged += new System.EventHandler(this.checkBoxVariableBrakeEnable_CheckedChanged);
            // 
            // labelBrakeFrequencyCurve
            // 
            this.labelBrakeFrequencyCurve.AutoSize = true;
            this.labelBrakeFrequencyCurve.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeFrequencyCurve.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeFrequencyCurve.Location = new System.Drawing.Point(217, 245);
            this.labelBrakeFrequencyCurve.Name = "labelBrakeFrequencyCurve";
            this.labelBrakeFrequencyCurve.Size = new System.Drawing.Size(31, 24);
            this.labelBrakeFrequencyCurve.TabIndex = 121;
            this.labelBrakeFrequencyCurve.Text = "Brake\r\nCurve";
            this.labelBrakeFrequencyCurve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelBrakeFrequencyCurve, "Brake Frequency Curve adjusts \r\nthe high RPM that the frequency\r\nchanges at.");
            this.labelBrakeFrequencyCurve.Visible = false;
            // 
            // comboBoxBrakeFrequencyCurve
            // 
            this.comboBoxBrakeFrequencyCurve.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBrakeFrequencyCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrakeFrequencyCurve.FormattingEnabled = true;
            this.comboBoxBrakeFrequencyCurve.Location = new System.Drawing.Point(248, 246);
            this.comboBoxBrakeFrequencyCurve.Name = "comboBoxBrakeFrequencyCurve";
            this.comboBoxBrakeFrequencyCurve.Size = new System.Drawing.Size(48, 21);
            this.comboBoxBrakeFrequencyCurve.TabIndex = 120;
            this.comboBoxBrakeFrequencyCurve.Visible = false;
            this.comboBoxBrakeFrequencyCurve.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrakeFrequencyCurve_SelectedIndexChanged);
            // 
            // labelBrakeFrequencySlope
            // 
            this.labelBrakeFrequencySlope.AutoSize = true;
            this.labelBrakeFrequencySlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeFrequencySlope.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeFrequencySlope.Location = new System.Drawing.Point(258, 180);
            this.labelBrakeFrequencySlope.Name = "labelBrakeFrequencySlope";
            this.labelBrakeFrequencySlope.Size = new System.Drawing.Size(29, 24);
            this.labelBrakeFrequencySlope.TabIndex = 119;
            this.labelBrakeFrequencySlope.Text = "RPM\r\nBrake\r\n";
            this.labelBrakeFrequencySlope.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelBrakeFrequencySlope, "Adjusts Brake Strength\r\nincrease as RPM reduces.");
            this.labelBrakeFrequencySlope.Visible = false;
            // 
            // comboBoxBrakeFrequency
            // 
            this.comboBoxBrakeFrequency.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxBrakeFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrakeFrequency.FormattingEnabled = true;
            this.comboBoxBrakeFrequency.Location = new System.Drawing.Point(154, 246);
            this.comboBoxBrakeFrequency.Name = "comboBoxBrakeFrequency";
            this.comboBoxBrakeFrequency.Size = new System.Drawing.Size(112, 21);
            this.comboBoxBrakeFrequency.TabIndex = 118;
            this.comboBoxBrakeFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrakeFrequency_SelectedIndexChanged);
            // 
            // brakeFrequencyTextBox
            // 
            this.brakeFrequencyTextBox.BackColor = System.Drawing.Color.Red;
            this.brakeFrequencyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.brakeFrequencyTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brakeFrequencyTextBox.Location = new System.Drawing.Point(161, 249);
            this.brakeFrequencyTextBox.MaxLength = 5;
            this.brakeFrequencyTextBox.Name = "brakeFrequencyTextBox";
            this.brakeFrequencyTextBox.Size = new System.Drawing.Size(45, 13);
            this.brakeFrequencyTextBox.TabIndex = 90;
            this.brakeFrequencyTextBox.TabStop = false;
            this.toolTip2.SetToolTip(this.brakeFrequencyTextBox, "Input the Brake Frequency PWM");
            this.brakeFrequencyTextBox.Visible = false;
            this.brakeFrequencyTextBox.WordWrap = false;
            this.brakeFrequencyTextBox.Leave += new System.EventHandler(this.brakeFrequencyTextBox_Leave);
            // 
            // labelBrakeFrequency
            // 
            this.labelBrakeFrequency.AutoSize = true;
            this.labelBrakeFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeFrequency.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeFrequency.Location = new System.Drawing.Point(105, 244);
            this.labelBrakeFrequency.Name = "labelBrakeFrequency";
            this.labelBrakeFrequency.Size = new System.Drawing.Size(49, 24);
            this.labelBrakeFrequency.TabIndex = 89;
            this.labelBrakeFrequency.Text = "Brake\r\nFrequency";
            this.labelBrakeFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelBrakeFrequency, "Brake Frequency adjust the pulse width\r\nof the brakes. Higher settings provide\r\nsm" +
        "oother brake power, lower settings\r\nprovide stronger brake power. ");
            this.labelBrakeFrequency.Visible = false;
            // 
            // labelBrakeDuration
            // 
            this.labelBrakeDuration.AutoSize = true;
            this.labelBrakeDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeDuration.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeDuration.Location = new System.Drawing.Point(254, 177);
            this.labelBrakeDuration.Name = "labelBrakeDuration";
            this.labelBrakeDuration.Size = new System.Drawing.Size(0, 12);
            this.labelBrakeDuration.TabIndex = 88;
            this.labelBrakeDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelBrakeDuration, "Brake Duration controls the\r\nlength of time that Active\r\nBraking force is applie" +
        "d.");
            this.labelBrakeDuration.Visible = false;
            // 
            // downbuttonBrakeFrequencySlope
            // 
            this.downbuttonBrakeFrequencySlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downbuttonBrakeFrequencySlope.Location = new System.Drawing.Point(257, 205);
            this.downbuttonBrakeFrequencySlope.Name = "downbuttonBrakeFrequencySlope";
            this.downbuttonBrakeFrequencySlope.Size = new System.Drawing.Size(32, 32);
            this.downbuttonBrakeFrequencySlope.TabIndex = 87;
            this.downbuttonBrakeFrequencySlope.TabStop = false;
            this.downbuttonBrakeFrequencySlope.Text = "v";
            this.downbuttonBrakeFrequencySlope.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonBrakeFrequencySlope.UseVisualStyleBackColor = true;
            this.downbuttonBrakeFrequencySlope.Visible = false;
            this.downbuttonBrakeFrequencySlope.Click += new System.EventHandler(this.downbuttonBrakeFrequencySlope_Click);
            // 
            // upbuttonBrakeFrequencySlope
            // 
            // 15F rather than 18F: Mono leaves out text taller than a 32-pixel button can hold.
            this.upbuttonBrakeFrequencySlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonBrakeFrequencySlope.Location = new System.Drawing.Point(256, 12);
            this.upbuttonBrakeFrequencySlope.Name = "upbuttonBrakeFrequencySlope";
            this.upbuttonBrakeFrequencySlope.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBrakeFrequencySlope.TabIndex = 86;
            this.upbuttonBrakeFrequencySlope.TabStop = false;
            this.upbuttonBrakeFrequencySlope.Text = "^";
            this.upbuttonBrakeFrequencySlope.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonBrakeFrequencySlope.UseVisualStyleBackColor = true;
            this.upbuttonBrakeFrequencySlope.Visible = false;
            this.upbuttonBrakeFrequencySlope.Click += new System.EventHandler(this.upbuttonBrakeFrequencySlope_Click);
            // 
            // labelBrakeFrequencySlopeLED
            // 
            this.labelBrakeFrequencySlopeLED.BackColor = System.Drawing.Color.Black;
            this.labelBrakeFrequencySlopeLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeFrequencySlopeLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeFrequencySlopeLED.Location = new System.Drawing.Point(254, 49);
            this.labelBrakeFrequencySlopeLED.Name = "labelBrakeFrequencySlopeLED";
            this.labelBrakeFrequencySlopeLED.Size = new System.Drawing.Size(32, 20);
            this.labelBrakeFrequencySlopeLED.TabIndex = 85;
            this.labelBrakeFrequencySlopeLED.Text = "VBF";
            this.labelBrakeFrequencySlopeLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBrakeFrequencySlopeLED.Visible = false;
            // 
            // trackBarBrakeFrequencySlope
            // 
            this.trackBarBrakeFrequencySlope.LargeChange = 1;
            this.trackBarBrakeFrequencySlope.Location = new System.Drawing.Point(258, 72);
            this.trackBarBrakeFrequencySlope.Minimum = 1;
            this.trackBarBrakeFrequencySlope.Name = "trackBarBrakeFrequencySlope";
            this.trackBarBrakeFrequencySlope.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarBrakeFrequencySlope.Size = new System.Drawing.Size(45, 105);
            this.trackBarBrakeFrequencySlope.TabIndex = 84;
            this.trackBarBrakeFrequencySlope.TabStop = false;
            this.trackBarBrakeFrequencySlope.Value = 1;
            this.trackBarBrakeFrequencySlope.Visible = false;
            this.trackBarBrakeFrequencySlope.Scroll += new System.EventHandler(this.trackBarBrakeFrequencySlope_Scroll);
            // 
            // labelActiveBrake
            // 
            this.labelActiveBrake.AutoSize = true;
            this.labelActiveBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActiveBrake.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelActiveBrake.Location = new System.Drawing.Point(207, 178);
            this.labelActiveBrake.Name = "labelActiveBrake";
            this.labelActiveBrake.Size = new System.Drawing.Size(36, 24);
            this.labelActiveBrake.TabIndex = 83;
            this.labelActiveBrake.Text = "Active\r\nBraking";
            this.labelActiveBrake.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelActiveBrake, "Active Brake adds additional brake\r\npower when the brakes are applied\r\nat rapid ra" +
        "te by the user. Smooth\r\nbrake transitions are not affected.");
            this.labelActiveBrake.Visible = false;
            // 
            // downbuttonActiveBrake
            // 
            this.downbuttonActiveBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downbuttonActiveBrake.Location = new System.Drawing.Point(210, 205);
            this.downbuttonActiveBrake.Name = "downbuttonActiveBrake";
            this.downbuttonActiveBrake.Size = new System.Drawing.Size(32, 32);
            this.downbuttonActiveBrake.TabIndex = 82;
            this.downbuttonActiveBrake.TabStop = false;
            this.downbuttonActiveBrake.Text = "v";
            this.downbuttonActiveBrake.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonActiveBrake.UseVisualStyleBackColor = true;
            this.downbuttonActiveBrake.Visible = false;
            this.downbuttonActiveBrake.Click += new System.EventHandler(this.downbuttonStockBrake_Click);
            // 
            // upbuttonActiveBrake
            // 
            this.upbuttonActiveBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonActiveBrake.Location = new System.Drawing.Point(209, 12);
            this.upbuttonActiveBrake.Name = "upbuttonActiveBrake";
            this.upbuttonActiveBrake.Size = new System.Drawing.Size(32, 32);
            this.upbuttonActiveBrake.TabIndex = 81;
            this.upbuttonActiveBrake.TabStop = false;
            this.upbuttonActiveBrake.Text = "^";
            this.upbuttonActiveBrake.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonActiveBrake.UseVisualStyleBackColor = true;
            this.upbuttonActiveBrake.Visible = false;
            this.upbuttonActiveBrake.Click += new System.EventHandler(this.upbuttonStockBrake_Click);
            // 
            // labelActiveBrakeLED
            // 
            this.labelActiveBrakeLED.BackColor = System.Drawing.Color.Black;
            this.labelActiveBrakeLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActiveBrakeLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelActiveBrakeLED.Location = new System.Drawing.Point(207, 49);
            this.labelActiveBrakeLED.Name = "labelActiveBrakeLED";
            this.labelActiveBrakeLED.Size = new System.Drawing.Size(32, 20);
            this.labelActiveBrakeLED.TabIndex = 80;
            this.labelActiveBrakeLED.Text = "AB";
            this.labelActiveBrakeLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelActiveBrakeLED.Visible = false;
            // 
            // trackBarActiveBrake
            // 
            this.trackBarActiveBrake.ContextMenuStrip = this.contextMenuActivebrake;
            this.trackBarActiveBrake.LargeChange = 1;
            this.trackBarActiveBrake.Location = new System.Drawing.Point(211, 72);
            this.trackBarActiveBrake.Maximum = 6;
            this.trackBarActiveBrake.Name = "trackBarActiveBrake";
            this.trackBarActiveBrake.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarActiveBrake.Size = new System.Drawing.Size(45, 105);
            this.trackBarActiveBrake.TabIndex = 79;
            this.trackBarActiveBrake.TabStop = false;
            this.trackBarActiveBrake.TickFrequency = 0;
            this.trackBarActiveBrake.Visible = false;
            this.trackBarActiveBrake.Scroll += new System.EventHandler(this.trackBarActiveBrake_Scroll);
            // 
            // contextMenuActivebrake
            // 
            this.contextMenuActivebrake.BackColor = System.Drawing.SystemColors.Desktop;
            this.contextMenuActivebrake.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contextMenuActivebrake.BackgroundImage")));
            this.contextMenuActivebrake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuActivebrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.contextMenuActivebrake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemActiveBrakeOn,
            this.toolStripMenuItemActiveBrakeOff});
            this.contextMenuActivebrake.Name = "contextMenuDragBrake";
            this.contextMenuActivebrake.ShowImageMargin = false;
            this.contextMenuActivebrake.Size = new System.Drawing.Size(149, 48);
            // 
            // toolStripMenuItemActiveBrakeOn
            // 
            this.toolStripMenuItemActiveBrakeOn.BackColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemActiveBrakeOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItemActiveBrakeOn.ForeColor = System.Drawing.SystemColors.Window;
            this.toolStripMenuItemActiveBrakeOn.Name = "toolStripMenuItemActiveBrakeOn";
            this.toolStripMenuItemActiveBrakeOn.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemActiveBrakeOn.Text = "Active Brake - ON";
            this.toolStripMenuItemActiveBrakeOn.Click += new System.EventHandler(this.toolStripMenuItemActiveBrakeOn_Click);
            // 
            // toolStripMenuItemActiveBrakeOff
            // 
            this.toolStripMenuItemActiveBrakeOff.BackColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItemActiveBrakeOff.ForeColor = System.Drawing.SystemColors.Window;
            this.toolStripMenuItemActiveBrakeOff.Name = "toolStripMenuItemActiveBrakeOff";
            this.toolStripMenuItemActiveBrakeOff.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItemActiveBrakeOff.Text = "Active Brake - OFF";
            this.toolStripMenuItemActiveBrakeOff.Click += new System.EventHandler(this.toolStripMenuItemActiveBrakeOff_Click);
            // 
            // checkBoxStockBrakes
            // 
            this.checkBoxStockBrakes.BackColor = System.Drawing.Color.Red;
            this.checkBoxStockBrakes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxStockBrakes.BackgroundImage")));
            this.checkBoxStockBrakes.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxStockBrakes.ForeColor = System.Drawing.Color.White;
            this.checkBoxStockBrakes.Location = new System.Drawing.Point(7, 231);
            this.checkBoxStockBrakes.Name = "checkBoxStockBrakes";
            this.checkBoxStockBrakes.Size = new System.Drawing.Size(95, 29);
            this.checkBoxStockBrakes.TabIndex = 78;
            this.checkBoxStockBrakes.TabStop = false;
            this.checkBoxStockBrakes.Text = "Stock Brakes";
            this.toolTip2.SetToolTip(this.checkBoxStockBrakes, "Enables stronger brakes\r\nfor use with stock motors.");
            this.checkBoxStockBrakes.UseVisualStyleBackColor = false;
            this.checkBoxStockBrakes.Visible = false;
            this.checkBoxStockBrakes.CheckedChanged += new System.EventHandler(this.checkBoxStockBrakes_CheckedChanged);
            // 
            // downbuttonBrakeMinimum
            // 
            this.downbuttonBrakeMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downbuttonBrakeMinimum.Location = new System.Drawing.Point(159, 205);
            this.downbuttonBrakeMinimum.Name = "downbuttonBrakeMinimum";
            this.downbuttonBrakeMinimum.Size = new System.Drawing.Size(32, 32);
            this.downbuttonBrakeMinimum.TabIndex = 77;
            this.downbuttonBrakeMinimum.TabStop = false;
            this.downbuttonBrakeMinimum.Text = "v";
            this.downbuttonBrakeMinimum.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonBrakeMinimum.UseVisualStyleBackColor = true;
            this.downbuttonBrakeMinimum.Click += new System.EventHandler(this.downbuttonBrakeMinimum_Click);
            // 
            // upbuttonBrakeMinimum
            // 
            this.upbuttonBrakeMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonBrakeMinimum.Location = new System.Drawing.Point(158, 12);
            this.upbuttonBrakeMinimum.Name = "upbuttonBrakeMinimum";
            this.upbuttonBrakeMinimum.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBrakeMinimum.TabIndex = 76;
            this.upbuttonBrakeMinimum.TabStop = false;
            this.upbuttonBrakeMinimum.Text = "^";
            this.upbuttonBrakeMinimum.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonBrakeMinimum.UseVisualStyleBackColor = true;
            this.upbuttonBrakeMinimum.Click += new System.EventHandler(this.upbuttonBrakeMinimum_Click);
            // 
            // labelBrakeMinimum
            // 
            this.labelBrakeMinimum.AutoSize = true;
            this.labelBrakeMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeMinimum.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeMinimum.Location = new System.Drawing.Point(154, 178);
            this.labelBrakeMinimum.Name = "labelBrakeMinimum";
            this.labelBrakeMinimum.Size = new System.Drawing.Size(44, 24);
            this.labelBrakeMinimum.TabIndex = 75;
            this.labelBrakeMinimum.Text = "Brake\r\nMinimum";
            this.labelBrakeMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelBrakeMinimum, "Brake Mimimum adjusts the\r\nthe minimum amount of Brake\r\nforce the speed control w" +
        "ill apply\r\nto the motor initially when the user\r\nbrake brake input.");
            // 
            // labelBrakeMinimumLED
            // 
            this.labelBrakeMinimumLED.BackColor = System.Drawing.Color.Black;
            this.labelBrakeMinimumLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBrakeMinimumLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeMinimumLED.Location = new System.Drawing.Point(156, 49);
            this.labelBrakeMinimumLED.Name = "labelBrakeMinimumLED";
            this.labelBrakeMinimumLED.Size = new System.Drawing.Size(32, 20);
            this.labelBrakeMinimumLED.TabIndex = 74;
            this.labelBrakeMinimumLED.Text = "BM";
            this.labelBrakeMinimumLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarBrakeMinimum
            // 
            this.trackBarBrakeMinimum.Location = new System.Drawing.Point(160, 72);
            this.trackBarBrakeMinimum.Maximum = 30;
            this.trackBarBrakeMinimum.Name = "trackBarBrakeMinimum";
            this.trackBarBrakeMinimum.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarBrakeMinimum.Size = new System.Drawing.Size(45, 105);
            this.trackBarBrakeMinimum.SmallChange = 5;
            this.trackBarBrakeMinimum.TabIndex = 4;
            this.trackBarBrakeMinimum.TabStop = false;
            this.trackBarBrakeMinimum.TickFrequency = 10;
            this.trackBarBrakeMinimum.Scroll += new System.EventHandler(this.trackBarBrakeMinimum_Scroll);
            // 
            // labelPushControl
            // 
            this.labelPushControl.AutoSize = true;
            this.labelPushControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPushControl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelPushControl.Location = new System.Drawing.Point(107, 178);
            this.labelPushControl.Name = "labelPushControl";
            this.labelPushControl.Size = new System.Drawing.Size(35, 24);
            this.labelPushControl.TabIndex = 72;
            this.labelPushControl.Text = "Push\r\nControl";
            this.labelPushControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip2.SetToolTip(this.labelPushControl, resources.GetString("labelPushControl.ToolTip"));
            // 
            // labelPushControlLED
            // 
            this.labelPushControlLED.BackColor = System.Drawing.Color.Black;
            this.labelPushControlLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPushControlLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelPushControlLED.Location = new System.Drawing.Point(108, 48);
            this.labelPushControlLED.Name = "labelPushControlLED";
            this.labelPushControlLED.Size = new System.Drawing.Size(32, 20);
            this.labelPushControlLED.TabIndex = 69;
            this.labelPushControlLED.Text = "PC";
            this.labelPushControlLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upbuttonPushControl
            // 
            this.upbuttonPushControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonPushControl.Location = new System.Drawing.Point(107, 12);
            this.upbuttonPushControl.Name = "upbuttonPushControl";
            this.upbuttonPushControl.Size = new System.Drawing.Size(32, 32);
            this.upbuttonPushControl.TabIndex = 70;
            this.upbuttonPushControl.TabStop = false;
            this.upbuttonPushControl.Text = "^";
            this.upbuttonPushControl.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonPushControl.UseVisualStyleBackColor = true;
            this.upbuttonPushControl.Click += new System.EventHandler(this.upbuttonPushControl_Click);
            // 
            // trackBarPushControl
            // 
            this.trackBarPushControl.ContextMenuStrip = this.contextMenuPushControl;
            this.trackBarPushControl.LargeChange = 1;
            this.trackBarPushControl.Location = new System.Drawing.Point(108, 72);
            this.trackBarPushControl.Maximum = 100;
            this.trackBarPushControl.Name = "trackBarPushControl";
            this.trackBarPushControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPushControl.Size = new System.Drawing.Size(45, 105);
            this.trackBarPushControl.SmallChange = 5;
            this.trackBarPushControl.TabIndex = 3;
            this.trackBarPushControl.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.trackBarPushControl, "Right Click Sliders\r\nfor more options!");
            this.trackBarPushControl.Scroll += new System.EventHandler(this.trackBarPushControl_Scroll);
            // 
            // contextMenuPushControl
            // 
            this.contextMenuPushControl.BackColor = System.Drawing.SystemColors.Desktop;
            this.contextMenuPushControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contextMenuPushControl.BackgroundImage")));
            this.contextMenuPushControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuPushControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPCMax,
            this.toolStripMenuItemPCMin,
            this.toolStripMenuItemPCDefault,
            this.toolStripSeparator8,
            this.toolStripPushControlComboBox});
            this.contextMenuPushControl.Name = "contextMenuDragBrake";
            this.contextMenuPushControl.ShowImageMargin = false;
            this.InitializeBrakeSlidersAndMenus();
            this.InitializeThrottleAndSetupPanels();
            this.InitializeTimingPanel();
            this.InitializeTabsAndDash();
            this.InitializeFormButtonsAndFinishLayout();
        }

        /// <summary>
        /// Configures the brake panel's drag brake and brake strength sliders and fills the setting context menus.
        /// </summary>
        private void InitializeBrakeSlidersAndMenus()
        {
            // 
            // upbuttonDragBrake
            // 
            this.upbuttonDragBrake.Location = new System.Drawing.Point(7, 12);
            this.upbuttonDragBrake.Name = "upbuttonDragBrake";
            this.upbuttonDragBrake.Size = new System.Drawing.Size(32, 32);
            this.upbuttonDragBrake.Text = "^";
            this.upbuttonDragBrake.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonDragBrake.UseVisualStyleBackColor = true;
            this.upbuttonDragBrake.Click += new System.EventHandler(this.upbuttonDragBrake_Click);
            // 
            // labelDragBrakeLED
            // 
            this.labelDragBrakeLED.BackColor = System.Drawing.Color.Black;
            this.labelDragBrakeLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDragBrakeLED.Location = new System.Drawing.Point(7, 49);
            this.labelDragBrakeLED.Name = "labelDragBrakeLED";
            this.labelDragBrakeLED.Size = new System.Drawing.Size(32, 20);
            this.labelDragBrakeLED.Text = "DB";
            this.labelDragBrakeLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarDragBrake
            // 
            this.trackBarDragBrake.ContextMenuStrip = this.contextMenuDragBrake;
            this.trackBarDragBrake.Location = new System.Drawing.Point(7, 72);
            this.trackBarDragBrake.Maximum = DBMAX;
            this.trackBarDragBrake.Minimum = DBMIN;
            this.trackBarDragBrake.Name = "trackBarDragBrake";
            this.trackBarDragBrake.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarDragBrake.Size = new System.Drawing.Size(45, 105);
            this.trackBarDragBrake.Scroll += new System.EventHandler(this.trackBarDragBrake_Scroll);
            // 
            // labelDragBrake
            // 
            this.labelDragBrake.AutoSize = true;
            this.labelDragBrake.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDragBrake.Location = new System.Drawing.Point(5, 178);
            this.labelDragBrake.Name = "labelDragBrake";
            this.labelDragBrake.Text = "Drag\r\nBrake";
            // 
            // downbuttonDragBrake
            // 
            this.downbuttonDragBrake.Location = new System.Drawing.Point(7, 205);
            this.downbuttonDragBrake.Name = "downbuttonDragBrake";
            this.downbuttonDragBrake.Size = new System.Drawing.Size(32, 32);
            this.downbuttonDragBrake.Text = "v";
            this.downbuttonDragBrake.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonDragBrake.UseVisualStyleBackColor = true;
            this.downbuttonDragBrake.Click += new System.EventHandler(this.downbuttonDragBrake_Click);
            // 
            // upbuttonBrakeStrength
            // 
            this.upbuttonBrakeStrength.Location = new System.Drawing.Point(57, 12);
            this.upbuttonBrakeStrength.Name = "upbuttonBrakeStrength";
            this.upbuttonBrakeStrength.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBrakeStrength.Text = "^";
            this.upbuttonBrakeStrength.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonBrakeStrength.UseVisualStyleBackColor = true;
            this.upbuttonBrakeStrength.Click += new System.EventHandler(this.upbuttonBrakeStrength_Click);
            // 
            // labelBrakeStrengthLED
            // 
            this.labelBrakeStrengthLED.BackColor = System.Drawing.Color.Black;
            this.labelBrakeStrengthLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeStrengthLED.Location = new System.Drawing.Point(57, 49);
            this.labelBrakeStrengthLED.Name = "labelBrakeStrengthLED";
            this.labelBrakeStrengthLED.Size = new System.Drawing.Size(32, 20);
            this.labelBrakeStrengthLED.Text = "BS";
            this.labelBrakeStrengthLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarBrakeStrength
            // 
            this.trackBarBrakeStrength.ContextMenuStrip = this.contextMenuBrakeStrength;
            this.trackBarBrakeStrength.Location = new System.Drawing.Point(57, 72);
            this.trackBarBrakeStrength.Maximum = BSMAX;
            this.trackBarBrakeStrength.Minimum = BSMIN;
            this.trackBarBrakeStrength.Name = "trackBarBrakeStrength";
            this.trackBarBrakeStrength.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarBrakeStrength.Size = new System.Drawing.Size(45, 105);
            this.trackBarBrakeStrength.Scroll += new System.EventHandler(this.trackBarBrakeStrength_Scroll);
            // 
            // labelBrakeStrength
            // 
            this.labelBrakeStrength.AutoSize = true;
            this.labelBrakeStrength.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBrakeStrength.Location = new System.Drawing.Point(55, 178);
            this.labelBrakeStrength.Name = "labelBrakeStrength";
            this.labelBrakeStrength.Text = "Brake\r\nStrength";
            // 
            // downbuttonBrakeStrength
            // 
            this.downbuttonBrakeStrength.Location = new System.Drawing.Point(57, 205);
            this.downbuttonBrakeStrength.Name = "downbuttonBrakeStrength";
            this.downbuttonBrakeStrength.Size = new System.Drawing.Size(32, 32);
            this.downbuttonBrakeStrength.Text = "v";
            this.downbuttonBrakeStrength.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonBrakeStrength.UseVisualStyleBackColor = true;
            this.downbuttonBrakeStrength.Click += new System.EventHandler(this.downbuttonBrakeStrength_Click);
            // 
            // downbuttonPushControl
            // 
            this.downbuttonPushControl.Location = new System.Drawing.Point(107, 205);
            this.downbuttonPushControl.Name = "downbuttonPushControl";
            this.downbuttonPushControl.Size = new System.Drawing.Size(32, 32);
            this.downbuttonPushControl.Text = "v";
            this.downbuttonPushControl.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonPushControl.UseVisualStyleBackColor = true;
            this.downbuttonPushControl.Click += new System.EventHandler(this.downbuttonPushControl_Click);
            // 
            // trackBarPushControl
            // 
            this.trackBarPushControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarPushControl_KeyUp);
            // 
            // trackBarBrakeMinimum
            // 
            this.trackBarBrakeMinimum.ContextMenuStrip = this.contextMenuBrakeMinimum;
            // 
            // toolStripMenuItemPCMax
            // 
            this.toolStripMenuItemPCMax.Name = "toolStripMenuItemPCMax";
            this.toolStripMenuItemPCMax.Text = "Push Control - MAX";
            this.toolStripMenuItemPCMax.Click += new System.EventHandler(this.toolStripMenuItemPushControlMax_Click);
            // 
            // toolStripMenuItemPCMin
            // 
            this.toolStripMenuItemPCMin.Name = "toolStripMenuItemPCMin";
            this.toolStripMenuItemPCMin.Text = "Push Control - MIN";
            this.toolStripMenuItemPCMin.Click += new System.EventHandler(this.toolStripMenuItemPushControlMin_Click);
            // 
            // toolStripMenuItemPCDefault
            // 
            this.toolStripMenuItemPCDefault.Name = "toolStripMenuItemPCDefault";
            this.toolStripMenuItemPCDefault.Text = "Push Control - DEFAULT";
            this.toolStripMenuItemPCDefault.Click += new System.EventHandler(this.toolStripMenuItemPushControlDefault_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripPushControlComboBox
            // 
            this.toolStripPushControlComboBox.Name = "toolStripPushControlComboBox";
            // 
            // contextMenuDragBrake
            // 
            this.contextMenuDragBrake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDragBrakeMax,
            this.toolStripMenuItemDragBrakeMin,
            this.toolStripMenuItemDragBrakeDefault,
            this.toolStripSeparator1,
            this.toolStripDragBrakeComboBox});
            this.contextMenuDragBrake.Name = "contextMenuDragBrake";
            // 
            // toolStripMenuItemDragBrakeMax
            // 
            this.toolStripMenuItemDragBrakeMax.Name = "toolStripMenuItemDragBrakeMax";
            this.toolStripMenuItemDragBrakeMax.Text = "Drag Brake - MAX";
            this.toolStripMenuItemDragBrakeMax.Click += new System.EventHandler(this.maximumToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDragBrakeMin
            // 
            this.toolStripMenuItemDragBrakeMin.Name = "toolStripMenuItemDragBrakeMin";
            this.toolStripMenuItemDragBrakeMin.Text = "Drag Brake - MIN";
            this.toolStripMenuItemDragBrakeMin.Click += new System.EventHandler(this.minimumToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDragBrakeDefault
            // 
            this.toolStripMenuItemDragBrakeDefault.Name = "toolStripMenuItemDragBrakeDefault";
            this.toolStripMenuItemDragBrakeDefault.Text = "Drag Brake - DEFAULT";
            this.toolStripMenuItemDragBrakeDefault.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripDragBrakeComboBox
            // 
            this.toolStripDragBrakeComboBox.Name = "toolStripDragBrakeComboBox";
            this.toolStripDragBrakeComboBox.Items.AddRange(new object[] {
            "1",
            "1-2",
            "2",
            "2-3",
            "3",
            "3-4",
            "4",
            "4-5",
            "5",
            "5-6",
            "6",
            "6-7",
            "7"});
            this.toolStripDragBrakeComboBox.SelectedIndexChanged += new System.EventHandler(this.toolStripDragBrakeComboBox_Changed);
            // 
            // contextMenuBrakeStrength
            // 
            this.contextMenuBrakeStrength.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBSMax,
            this.toolStripMenuItemBSMin,
            this.toolStripMenuItemBSDefault,
            this.toolStripSeparator2,
            this.toolStripBrakeStrengthComboBox});
            this.contextMenuBrakeStrength.Name = "contextMenuBrakeStrength";
            // 
            // toolStripMenuItemBSMax
            // 
            this.toolStripMenuItemBSMax.Name = "toolStripMenuItemBSMax";
            this.toolStripMenuItemBSMax.Text = "Brake Strength - MAX";
            this.toolStripMenuItemBSMax.Click += new System.EventHandler(this.maximumBSToolStripMenuItem_Click);
            // 
            // toolStripMenuItemBSMin
            // 
            this.toolStripMenuItemBSMin.Name = "toolStripMenuItemBSMin";
            this.toolStripMenuItemBSMin.Text = "Brake Strength - MIN";
            this.toolStripMenuItemBSMin.Click += new System.EventHandler(this.minimumBSToolStripMenuItem_Click);
            // 
            // toolStripMenuItemBSDefault
            // 
            this.toolStripMenuItemBSDefault.Name = "toolStripMenuItemBSDefault";
            this.toolStripMenuItemBSDefault.Text = "Brake Strength - DEFAULT";
            this.toolStripMenuItemBSDefault.Click += new System.EventHandler(this.defaultBSToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripBrakeStrengthComboBox
            // 
            this.toolStripBrakeStrengthComboBox.Name = "toolStripBrakeStrengthComboBox";
            // 
            // contextMenuReverseStrength
            // 
            this.contextMenuReverseStrength.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRSMax,
            this.toolStripMenuItemRSMin,
            this.toolStripMenuItemRSDef,
            this.toolStripSeparator10,
            this.toolStripReverseStrengthComboBox});
            this.contextMenuReverseStrength.Name = "contextMenuReverseStrength";
            // 
            // toolStripMenuItemRSMax
            // 
            this.toolStripMenuItemRSMax.Name = "toolStripMenuItemRSMax";
            this.toolStripMenuItemRSMax.Text = "Reverse Strength - MAX";
            this.toolStripMenuItemRSMax.Click += new System.EventHandler(this.maximumRSToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRSMin
            // 
            this.toolStripMenuItemRSMin.Name = "toolStripMenuItemRSMin";
            this.toolStripMenuItemRSMin.Text = "Reverse Strength - MIN";
            this.toolStripMenuItemRSMin.Click += new System.EventHandler(this.minimumRSToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRSDef
            // 
            this.toolStripMenuItemRSDef.Name = "toolStripMenuItemRSDef";
            this.toolStripMenuItemRSDef.Text = "Reverse Strength - DEFAULT";
            this.toolStripMenuItemRSDef.Click += new System.EventHandler(this.defaultRSToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolStripReverseStrengthComboBox
            // 
            this.toolStripReverseStrengthComboBox.Name = "toolStripReverseStrengthComboBox";
            this.toolStripReverseStrengthComboBox.Items.AddRange(new object[] {
            "1",
            "1-2",
            "2",
            "2-3",
            "3",
            "3-4",
            "4",
            "4-5",
            "5",
            "5-6",
            "6",
            "6-7",
            "7"});
            this.toolStripReverseStrengthComboBox.SelectedIndexChanged += new System.EventHandler(this.toolStripReverseStrengthComboBox_Changed);
            // 
            // contextMenuCurrentLimit
            // 
            this.contextMenuCurrentLimit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCurrentLimitMax,
            this.toolStripMenuItemCurrentLimitMin,
            this.toolStripMenuItemCurrentLimitDefault,
            this.toolStripSeparator3,
            this.toolStripCurrentLimitComboBox});
            this.contextMenuCurrentLimit.Name = "contextMenuCurrentLimit";
            // 
            // toolStripMenuItemCurrentLimitMax
            // 
            this.toolStripMenuItemCurrentLimitMax.Name = "toolStripMenuItemCurrentLimitMax";
            this.toolStripMenuItemCurrentLimitMax.Text = "Current Limit - MAX";
            this.toolStripMenuItemCurrentLimitMax.Click += new System.EventHandler(this.maximumCLToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCurrentLimitMin
            // 
            this.toolStripMenuItemCurrentLimitMin.Name = "toolStripMenuItemCurrentLimitMin";
            this.toolStripMenuItemCurrentLimitMin.Text = "Current Limit - MIN";
            this.toolStripMenuItemCurrentLimitMin.Click += new System.EventHandler(this.minimumCLToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCurrentLimitDefault
            // 
            this.toolStripMenuItemCurrentLimitDefault.Name = "toolStripMenuItemCurrentLimitDefault";
            this.toolStripMenuItemCurrentLimitDefault.Text = "Current Limit - DEFAULT";
            this.toolStripMenuItemCurrentLimitDefault.Click += new System.EventHandler(this.defaultCLToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripCurrentLimitComboBox
            // 
            this.toolStripCurrentLimitComboBox.Name = "toolStripCurrentLimitComboBox";
            // 
            // contextMenuNeutralWidth
            // 
            this.contextMenuNeutralWidth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNeutralWidthMax,
            this.toolStripMenuItemNeutralWidthMin,
            this.toolStripMenuItemNeutralWidthDefault,
            this.toolStripSeparator5,
            this.toolStripNeutralWidthComboBox});
            this.contextMenuNeutralWidth.Name = "contextMenuNeutralWidth";
            // 
            // toolStripMenuItemNeutralWidthMax
            // 
            this.toolStripMenuItemNeutralWidthMax.Name = "toolStripMenuItemNeutralWidthMax";
            this.toolStripMenuItemNeutralWidthMax.Text = "Neutral Width - MAX";
            this.toolStripMenuItemNeutralWidthMax.Click += new System.EventHandler(this.toolStripMenuItemNeutralWidthMax_Click);
            // 
            // toolStripMenuItemNeutralWidthMin
            // 
            this.toolStripMenuItemNeutralWidthMin.Name = "toolStripMenuItemNeutralWidthMin";
            this.toolStripMenuItemNeutralWidthMin.Text = "Neutral Width - MIN";
            this.toolStripMenuItemNeutralWidthMin.Click += new System.EventHandler(this.toolStripMenuItemNeutralWidthMin_Click);
            // 
            // toolStripMenuItemNeutralWidthDefault
            // 
            this.toolStripMenuItemNeutralWidthDefault.Name = "toolStripMenuItemNeutralWidthDefault";
            this.toolStripMenuItemNeutralWidthDefault.Text = "Neutral Width - DEFAULT";
            this.toolStripMenuItemNeutralWidthDefault.Click += new System.EventHandler(this.toolStripMenuItemNeutralWidthDefault_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripNeutralWidthComboBox
            // 
            this.toolStripNeutralWidthComboBox.Name = "toolStripNeutralWidthComboBox";
            // 
            // contextMenuTimingAdvance
            // 
            this.contextMenuTimingAdvance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTimingAdvanceMax,
            this.toolStripMenuItemTimingAdvanceMin,
            this.toolStripMenuItemTimingAdvanceDefault,
            this.toolStripSeparator9,
            this.toolStripTimingAdvanceComboBox});
            this.contextMenuTimingAdvance.Name = "contextMenuTimingAdvance";
            // 
            // toolStripMenuItemTimingAdvanceMax
            // 
            this.toolStripMenuItemTimingAdvanceMax.Name = "toolStripMenuItemTimingAdvanceMax";
            this.toolStripMenuItemTimingAdvanceMax.Text = "Timing Advance - MAX";
            this.toolStripMenuItemTimingAdvanceMax.Click += new System.EventHandler(this.toolStripMenuItemTimingAdvanceMax_Click);
            // 
            // toolStripMenuItemTimingAdvanceMin
            // 
            this.toolStripMenuItemTimingAdvanceMin.Name = "toolStripMenuItemTimingAdvanceMin";
            this.toolStripMenuItemTimingAdvanceMin.Text = "Timing Advance - MIN";
            this.toolStripMenuItemTimingAdvanceMin.Click += new System.EventHandler(this.toolStripMenuItemTimingAdvanceMin_Click);
            // 
            // toolStripMenuItemTimingAdvanceDefault
            // 
            this.toolStripMenuItemTimingAdvanceDefault.Name = "toolStripMenuItemTimingAdvanceDefault";
            this.toolStripMenuItemTimingAdvanceDefault.Text = "Timing Advance - DEFAULT";
            this.toolStripMenuItemTimingAdvanceDefault.Click += new System.EventHandler(this.toolStripMenuItemTimingAdvanceDefault_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // toolStripTimingAdvanceComboBox
            // 
            this.toolStripTimingAdvanceComboBox.Name = "toolStripTimingAdvanceComboBox";
            // 
            // contextMenuThrottleMinimum
            // 
            this.contextMenuThrottleMinimum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemThrottleMinimumDefault,
            this.toolStripMenuItemThrottleMinimumMin,
            this.toolStripMenuItemThrottleMinimumMax});
            this.contextMenuThrottleMinimum.Name = "contextMenuThrottleMinimum";
            // 
            // toolStripMenuItemThrottleMinimumDefault
            // 
            this.toolStripMenuItemThrottleMinimumDefault.Name = "toolStripMenuItemThrottleMinimumDefault";
            this.toolStripMenuItemThrottleMinimumDefault.Text = "Throttle Minimum - DEFAULT";
            this.toolStripMenuItemThrottleMinimumDefault.Click += new System.EventHandler(this.toolStripMenuItemThrottleMinimumDefault_Click_1);
            // 
            // toolStripMenuItemThrottleMinimumMin
            // 
            this.toolStripMenuItemThrottleMinimumMin.Name = "toolStripMenuItemThrottleMinimumMin";
            this.toolStripMenuItemThrottleMinimumMin.Text = "Throttle Minimum - MIN";
            this.toolStripMenuItemThrottleMinimumMin.Click += new System.EventHandler(this.toolStripMenuItemThrottleMinimumMin_Click_1);
            // 
            // toolStripMenuItemThrottleMinimumMax
            // 
            this.toolStripMenuItemThrottleMinimumMax.Name = "toolStripMenuItemThrottleMinimumMax";
            this.toolStripMenuItemThrottleMinimumMax.Text = "Throttle Minimum - MAX";
            this.toolStripMenuItemThrottleMinimumMax.Click += new System.EventHandler(this.toolStripMenuItemThrottleMinimumMax_Click_1);
            // 
            // contextMenuBrakeMinimum
            // 
            this.contextMenuBrakeMinimum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBrakeMinimumDefault,
            this.toolStripMenuItemBrakeMinimumMin,
            this.toolStripMenuItemBrakeMinimumMax});
            this.contextMenuBrakeMinimum.Name = "contextMenuBrakeMinimum";
            // 
            // toolStripMenuItemBrakeMinimumDefault
            // 
            this.toolStripMenuItemBrakeMinimumDefault.Name = "toolStripMenuItemBrakeMinimumDefault";
            this.toolStripMenuItemBrakeMinimumDefault.Text = "Brake Minimum - DEFAULT";
            this.toolStripMenuItemBrakeMinimumDefault.Click += new System.EventHandler(this.toolStripMenuItemBrakeMinimumDefault_Click);
            // 
            // toolStripMenuItemBrakeMinimumMin
            // 
            this.toolStripMenuItemBrakeMinimumMin.Name = "toolStripMenuItemBrakeMinimumMin";
            this.toolStripMenuItemBrakeMinimumMin.Text = "Brake Minimum - MIN";
            this.toolStripMenuItemBrakeMinimumMin.Click += new System.EventHandler(this.toolStripMenuItemBrakeMinimumMin_Click);
            // 
            // toolStripMenuItemBrakeMinimumMax
            // 
            this.toolStripMenuItemBrakeMinimumMax.Name = "toolStripMenuItemBrakeMinimumMax";
            this.toolStripMenuItemBrakeMinimumMax.Text = "Brake Minimum - MAX";
            this.toolStripMenuItemBrakeMinimumMax.Click += new System.EventHandler(this.toolStripMenuItemBrakeMinimumMax_Click);
            // 
            // contextMenuMotorType
            // 
            this.contextMenuMotorType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMotorType6,
            this.toolStripMenuItemMotorType5,
            this.toolStripMenuItemMotorType4,
            this.toolStripSeparator4,
            this.toolStripMenuItemMotorType3,
            this.toolStripMenuItemMotorType2,
            this.toolStripMenuItemMotorType1});
            this.contextMenuMotorType.Name = "contextMenuMotorType";
            // 
            // toolStripMenuItemMotorType6
            // 
            this.toolStripMenuItemMotorType6.Name = "toolStripMenuItemMotorType6";
            this.toolStripMenuItemMotorType6.Text = "Motor Type 6";
            this.toolStripMenuItemMotorType6.Click += new System.EventHandler(this.MotorType6ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMotorType5
            // 
            this.toolStripMenuItemMotorType5.Name = "toolStripMenuItemMotorType5";
            this.toolStripMenuItemMotorType5.Text = "Motor Type 5";
            this.toolStripMenuItemMotorType5.Click += new System.EventHandler(this.MotorType5ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMotorType4
            // 
            this.toolStripMenuItemMotorType4.Name = "toolStripMenuItemMotorType4";
            this.toolStripMenuItemMotorType4.Text = "Motor Type 4";
            this.toolStripMenuItemMotorType4.Click += new System.EventHandler(this.MotorType4ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripMenuItemMotorType3
            // 
            this.toolStripMenuItemMotorType3.Name = "toolStripMenuItemMotorType3";
            this.toolStripMenuItemMotorType3.Text = "Motor Type 3";
            this.toolStripMenuItemMotorType3.Click += new System.EventHandler(this.MotorType3ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMotorType2
            // 
            this.toolStripMenuItemMotorType2.Name = "toolStripMenuItemMotorType2";
            this.toolStripMenuItemMotorType2.Text = "Motor Type 2";
            this.toolStripMenuItemMotorType2.Click += new System.EventHandler(this.MotorType2ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMotorType1
            // 
            this.toolStripMenuItemMotorType1.Name = "toolStripMenuItemMotorType1";
            this.toolStripMenuItemMotorType1.Text = "Motor Type 1";
            this.toolStripMenuItemMotorType1.Click += new System.EventHandler(this.MotorType1ToolStripMenuItem_Click);
            // 
            // contextMenuThrottleProfile
            // 
            this.contextMenuThrottleProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTP7,
            this.toolStripMenuItemTP6,
            this.toolStripSeparator6,
            this.toolStripMenuItemTP5,
            this.toolStripMenuItemTP4,
            this.toolStripMenuItemTP3,
            this.toolStripMenuItemTP2,
            this.toolStripMenuItemTP1});
            this.contextMenuThrottleProfile.Name = "contextMenuThrottleProfile";
            // 
            // toolStripMenuItemTP7
            // 
            this.toolStripMenuItemTP7.Name = "toolStripMenuItemTP7";
            this.toolStripMenuItemTP7.Text = "Throttle Profile 7";
            this.toolStripMenuItemTP7.Click += new System.EventHandler(this.TP7ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTP6
            // 
            this.toolStripMenuItemTP6.Name = "toolStripMenuItemTP6";
            this.toolStripMenuItemTP6.Text = "Throttle Profile 6";
            this.toolStripMenuItemTP6.Click += new System.EventHandler(this.TP6ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripMenuItemTP5
            // 
            this.toolStripMenuItemTP5.Name = "toolStripMenuItemTP5";
            this.toolStripMenuItemTP5.Text = "Throttle Profile 5";
            this.toolStripMenuItemTP5.Click += new System.EventHandler(this.TP5ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTP4
            // 
            this.toolStripMenuItemTP4.Name = "toolStripMenuItemTP4";
            this.toolStripMenuItemTP4.Text = "Throttle Profile 4";
            this.toolStripMenuItemTP4.Click += new System.EventHandler(this.TP4ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTP3
            // 
            this.toolStripMenuItemTP3.Name = "toolStripMenuItemTP3";
            this.toolStripMenuItemTP3.Text = "Throttle Profile 3";
            this.toolStripMenuItemTP3.Click += new System.EventHandler(this.TP3ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTP2
            // 
            this.toolStripMenuItemTP2.Name = "toolStripMenuItemTP2";
            this.toolStripMenuItemTP2.Text = "Throttle Profile 2";
            this.toolStripMenuItemTP2.Click += new System.EventHandler(this.TP2ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTP1
            // 
            this.toolStripMenuItemTP1.Name = "toolStripMenuItemTP1";
            this.toolStripMenuItemTP1.Text = "Throttle Profile 1";
            this.toolStripMenuItemTP1.Click += new System.EventHandler(this.TP1ToolStripMenuItem_Click);
            // 
            // contextMenuVoltageCutoff
            // 
            this.contextMenuVoltageCutoff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVCCustom,
            this.toolStripSeparator7,
            this.toolStripMenuItemVC3S,
            this.toolStripMenuItemVC2S,
            this.toolStripMenuItemVC1S});
            this.contextMenuVoltageCutoff.Name = "contextMenuVoltageCutoff";
            // 
            // toolStripMenuItemVCCustom
            // 
            this.toolStripMenuItemVCCustom.Name = "toolStripMenuItemVCCustom";
            this.toolStripMenuItemVCCustom.Text = "Custom";
            this.toolStripMenuItemVCCustom.Click += new System.EventHandler(this.VC4ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripMenuItemVC3S
            // 
            this.toolStripMenuItemVC3S.Name = "toolStripMenuItemVC3S";
            this.toolStripMenuItemVC3S.Text = "3S LiPo";
            this.toolStripMenuItemVC3S.Click += new System.EventHandler(this.VC3ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC2S
            // 
            this.toolStripMenuItemVC2S.Name = "toolStripMenuItemVC2S";
            this.toolStripMenuItemVC2S.Text = "2S LiPo";
            this.toolStripMenuItemVC2S.Click += new System.EventHandler(this.VC2ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC1S
            // 
            this.toolStripMenuItemVC1S.Name = "toolStripMenuItemVC1S";
            this.toolStripMenuItemVC1S.Text = "1S LiPo";
            this.toolStripMenuItemVC1S.Click += new System.EventHandler(this.VC1ToolStripMenuItem_Click);
            // 
            // contextMenuVoltageCutoffRX8
            // 
            this.contextMenuVoltageCutoffRX8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVCCustom_RX8,
            this.toolStripSeparator11,
            this.toolStripMenuItemVC6S_RX8,
            this.toolStripMenuItemVC5S_RX8,
            this.toolStripMenuItemVC4S_RX8,
            this.toolStripMenuItemVC3S_RX8,
            this.toolStripMenuItemVC2S_RX8,
            this.toolStripMenuItemVC1S_RX8});
            this.contextMenuVoltageCutoffRX8.Name = "contextMenuVoltageCutoffRX8";
            // 
            // toolStripMenuItemVCCustom_RX8
            // 
            this.toolStripMenuItemVCCustom_RX8.Name = "toolStripMenuItemVCCustom_RX8";
            this.toolStripMenuItemVCCustom_RX8.Text = "Custom";
            this.toolStripMenuItemVCCustom_RX8.Click += new System.EventHandler(this.VC7_RX8ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripMenuItemVC6S_RX8
            // 
            this.toolStripMenuItemVC6S_RX8.Name = "toolStripMenuItemVC6S_RX8";
            this.toolStripMenuItemVC6S_RX8.Text = "6S LiPo";
            this.toolStripMenuItemVC6S_RX8.Click += new System.EventHandler(this.VC6_RX8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC5S_RX8
            // 
            this.toolStripMenuItemVC5S_RX8.Name = "toolStripMenuItemVC5S_RX8";
            this.toolStripMenuItemVC5S_RX8.Text = "5S LiPo";
            this.toolStripMenuItemVC5S_RX8.Click += new System.EventHandler(this.VC5_RX8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC4S_RX8
            // 
            this.toolStripMenuItemVC4S_RX8.Name = "toolStripMenuItemVC4S_RX8";
            this.toolStripMenuItemVC4S_RX8.Text = "4S LiPo";
            this.toolStripMenuItemVC4S_RX8.Click += new System.EventHandler(this.VC4_RX8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC3S_RX8
            // 
            this.toolStripMenuItemVC3S_RX8.Name = "toolStripMenuItemVC3S_RX8";
            this.toolStripMenuItemVC3S_RX8.Text = "3S LiPo";
            this.toolStripMenuItemVC3S_RX8.Click += new System.EventHandler(this.VC3_RX8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC2S_RX8
            // 
            this.toolStripMenuItemVC2S_RX8.Name = "toolStripMenuItemVC2S_RX8";
            this.toolStripMenuItemVC2S_RX8.Text = "2S LiPo";
            this.toolStripMenuItemVC2S_RX8.Click += new System.EventHandler(this.VC2_RX8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVC1S_RX8
            // 
            this.toolStripMenuItemVC1S_RX8.Name = "toolStripMenuItemVC1S_RX8";
            this.toolStripMenuItemVC1S_RX8.Text = "1S LiPo";
            this.toolStripMenuItemVC1S_RX8.Click += new System.EventHandler(this.VC1_RX8ToolStripMenuItem_Click);
            // 
            // contextMenuEndRPMs
            // 
            this.contextMenuEndRPMs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripSeparator12,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20});
            this.contextMenuEndRPMs.Name = "contextMenuEndRPMs";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Text = "3500 RPM";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Text = "4000 RPM";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "4500 RPM";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "4000 RPM";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Text = "4500 RPM";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Text = "5000 RPM";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Text = "5500 RPM";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // contextMenuMotorDirection
            // 
            this.contextMenuMotorDirection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMotorDirectionNormal,
            this.toolStripMotorDirectionRev});
            this.contextMenuMotorDirection.Name = "contextMenuMotorDirection";
            // 
            // toolStripMotorDirectionNormal
            // 
            this.toolStripMotorDirectionNormal.Name = "toolStripMotorDirectionNormal";
            this.toolStripMotorDirectionNormal.Text = "Normal";
            this.toolStripMotorDirectionNormal.Click += new System.EventHandler(this.toolStripMotorDirectionNormal_Click);
            // 
            // toolStripMotorDirectionRev
            // 
            this.toolStripMotorDirectionRev.Name = "toolStripMotorDirectionRev";
            this.toolStripMotorDirectionRev.Text = "Reverse";
            this.toolStripMotorDirectionRev.Click += new System.EventHandler(this.toolStripMotorDirectionRev_Click);
            // 
            // contextMenuDummyPaste
            // 
            this.contextMenuDummyPaste.Name = "contextMenuDummyPaste";
        }

        /// <summary>
        /// Lays out the throttle panel and the setup panel with its fan, BEC and custom setup groups.
        /// </summary>
        private void InitializeThrottleAndSetupPanels()
        {
            // 
            // upbuttonNeutralWidth
            // 
            this.upbuttonNeutralWidth.Location = new System.Drawing.Point(7, 12);
            this.upbuttonNeutralWidth.Name = "upbuttonNeutralWidth";
            this.upbuttonNeutralWidth.Size = new System.Drawing.Size(32, 32);
            this.upbuttonNeutralWidth.Text = "^";
            this.upbuttonNeutralWidth.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonNeutralWidth.UseVisualStyleBackColor = true;
            this.upbuttonNeutralWidth.Click += new System.EventHandler(this.upbuttonNeutralWidth_Click);
            // 
            // labelNeutralWidthLED
            // 
            this.labelNeutralWidthLED.BackColor = System.Drawing.Color.Black;
            this.labelNeutralWidthLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelNeutralWidthLED.Location = new System.Drawing.Point(7, 49);
            this.labelNeutralWidthLED.Name = "labelNeutralWidthLED";
            this.labelNeutralWidthLED.Size = new System.Drawing.Size(32, 20);
            this.labelNeutralWidthLED.Text = "NW";
            this.labelNeutralWidthLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarNeutralWidth
            // 
            this.trackBarNeutralWidth.ContextMenuStrip = this.contextMenuNeutralWidth;
            this.trackBarNeutralWidth.Location = new System.Drawing.Point(7, 72);
            this.trackBarNeutralWidth.Maximum = NWMAX;
            this.trackBarNeutralWidth.Minimum = NWMIN;
            this.trackBarNeutralWidth.Name = "trackBarNeutralWidth";
            this.trackBarNeutralWidth.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarNeutralWidth.Size = new System.Drawing.Size(45, 105);
            this.trackBarNeutralWidth.Scroll += new System.EventHandler(this.trackBarNeutralWidth_Scroll);
            // 
            // labelNeutralWidth
            // 
            this.labelNeutralWidth.AutoSize = true;
            this.labelNeutralWidth.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelNeutralWidth.Location = new System.Drawing.Point(5, 178);
            this.labelNeutralWidth.Name = "labelNeutralWidth";
            this.labelNeutralWidth.Text = "Neutral\r\nWidth";
            // 
            // downbuttonNeutralWidth
            // 
            this.downbuttonNeutralWidth.Location = new System.Drawing.Point(7, 205);
            this.downbuttonNeutralWidth.Name = "downbuttonNeutralWidth";
            this.downbuttonNeutralWidth.Size = new System.Drawing.Size(32, 32);
            this.downbuttonNeutralWidth.Text = "v";
            this.downbuttonNeutralWidth.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonNeutralWidth.UseVisualStyleBackColor = true;
            this.downbuttonNeutralWidth.Click += new System.EventHandler(this.downbuttonNeutralWidth_Click);
            // 
            // upbuttonReverseSpeed
            // 
            this.upbuttonReverseSpeed.Location = new System.Drawing.Point(57, 12);
            this.upbuttonReverseSpeed.Name = "upbuttonReverseSpeed";
            this.upbuttonReverseSpeed.Size = new System.Drawing.Size(32, 32);
            this.upbuttonReverseSpeed.Text = "^";
            this.upbuttonReverseSpeed.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonReverseSpeed.UseVisualStyleBackColor = true;
            this.upbuttonReverseSpeed.Click += new System.EventHandler(this.upbuttonReverseSpeed_Click);
            // 
            // labelReverseStrengthLED
            // 
            this.labelReverseStrengthLED.BackColor = System.Drawing.Color.Black;
            this.labelReverseStrengthLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelReverseStrengthLED.Location = new System.Drawing.Point(57, 49);
            this.labelReverseStrengthLED.Name = "labelReverseStrengthLED";
            this.labelReverseStrengthLED.Size = new System.Drawing.Size(32, 20);
            this.labelReverseStrengthLED.Text = "RS";
            this.labelReverseStrengthLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarReverseStrength
            // 
            this.trackBarReverseStrength.ContextMenuStrip = this.contextMenuReverseStrength;
            this.trackBarReverseStrength.Location = new System.Drawing.Point(57, 72);
            this.trackBarReverseStrength.Maximum = RSMAX;
            this.trackBarReverseStrength.Minimum = RSMIN;
            this.trackBarReverseStrength.Name = "trackBarReverseStrength";
            this.trackBarReverseStrength.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarReverseStrength.Size = new System.Drawing.Size(45, 105);
            this.trackBarReverseStrength.Scroll += new System.EventHandler(this.trackBarReverseStrength_Scroll);
            // 
            // labelReverseStrength
            // 
            this.labelReverseStrength.AutoSize = true;
            this.labelReverseStrength.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelReverseStrength.Location = new System.Drawing.Point(55, 178);
            this.labelReverseStrength.Name = "labelReverseStrength";
            this.labelReverseStrength.Text = "Reverse\r\nStrength";
            // 
            // downbuttonReverseSpeed
            // 
            this.downbuttonReverseSpeed.Location = new System.Drawing.Point(57, 205);
            this.downbuttonReverseSpeed.Name = "downbuttonReverseSpeed";
            this.downbuttonReverseSpeed.Size = new System.Drawing.Size(32, 32);
            this.downbuttonReverseSpeed.Text = "v";
            this.downbuttonReverseSpeed.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonReverseSpeed.UseVisualStyleBackColor = true;
            this.downbuttonReverseSpeed.Click += new System.EventHandler(this.downbuttonReverseSpeed_Click);
            // 
            // upbuttonCurrentLimit
            // 
            this.upbuttonCurrentLimit.Location = new System.Drawing.Point(107, 12);
            this.upbuttonCurrentLimit.Name = "upbuttonCurrentLimit";
            this.upbuttonCurrentLimit.Size = new System.Drawing.Size(32, 32);
            this.upbuttonCurrentLimit.Text = "^";
            this.upbuttonCurrentLimit.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonCurrentLimit.UseVisualStyleBackColor = true;
            this.upbuttonCurrentLimit.Click += new System.EventHandler(this.upbuttonCurrentLimit_Click);
            // 
            // labelCurrentLimitLED
            // 
            this.labelCurrentLimitLED.BackColor = System.Drawing.Color.Black;
            this.labelCurrentLimitLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelCurrentLimitLED.Location = new System.Drawing.Point(107, 49);
            this.labelCurrentLimitLED.Name = "labelCurrentLimitLED";
            this.labelCurrentLimitLED.Size = new System.Drawing.Size(32, 20);
            this.labelCurrentLimitLED.Text = "CL";
            this.labelCurrentLimitLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarCurrentLimit
            // 
            this.trackBarCurrentLimit.ContextMenuStrip = this.contextMenuCurrentLimit;
            this.trackBarCurrentLimit.Location = new System.Drawing.Point(107, 72);
            this.trackBarCurrentLimit.Maximum = CLMAX;
            this.trackBarCurrentLimit.Minimum = CLMIN;
            this.trackBarCurrentLimit.Name = "trackBarCurrentLimit";
            this.trackBarCurrentLimit.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarCurrentLimit.Size = new System.Drawing.Size(45, 105);
            this.trackBarCurrentLimit.Scroll += new System.EventHandler(this.trackBarCurrentLimit_Scroll);
            // 
            // labelCurrentLimit
            // 
            this.labelCurrentLimit.AutoSize = true;
            this.labelCurrentLimit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelCurrentLimit.Location = new System.Drawing.Point(105, 178);
            this.labelCurrentLimit.Name = "labelCurrentLimit";
            this.labelCurrentLimit.Text = "Current\r\nLimit";
            // 
            // downbuttonCurrentLimit
            // 
            this.downbuttonCurrentLimit.Location = new System.Drawing.Point(107, 205);
            this.downbuttonCurrentLimit.Name = "downbuttonCurrentLimit";
            this.downbuttonCurrentLimit.Size = new System.Drawing.Size(32, 32);
            this.downbuttonCurrentLimit.Text = "v";
            this.downbuttonCurrentLimit.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonCurrentLimit.UseVisualStyleBackColor = true;
            this.downbuttonCurrentLimit.Click += new System.EventHandler(this.downbuttonCurrentLimit_Click);
            // 
            // upbuttonThrottleMinimum
            // 
            this.upbuttonThrottleMinimum.Location = new System.Drawing.Point(157, 12);
            this.upbuttonThrottleMinimum.Name = "upbuttonThrottleMinimum";
            this.upbuttonThrottleMinimum.Size = new System.Drawing.Size(32, 32);
            this.upbuttonThrottleMinimum.Text = "^";
            this.upbuttonThrottleMinimum.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonThrottleMinimum.UseVisualStyleBackColor = true;
            this.upbuttonThrottleMinimum.Click += new System.EventHandler(this.upbuttonThrottleMinimum_Click);
            // 
            // labelThrottleMinimumLED
            // 
            this.labelThrottleMinimumLED.BackColor = System.Drawing.Color.Black;
            this.labelThrottleMinimumLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelThrottleMinimumLED.Location = new System.Drawing.Point(157, 49);
            this.labelThrottleMinimumLED.Name = "labelThrottleMinimumLED";
            this.labelThrottleMinimumLED.Size = new System.Drawing.Size(32, 20);
            this.labelThrottleMinimumLED.Text = "TM";
            this.labelThrottleMinimumLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarThrottleMinimum
            // 
            this.trackBarThrottleMinimum.ContextMenuStrip = this.contextMenuThrottleMinimum;
            this.trackBarThrottleMinimum.Location = new System.Drawing.Point(157, 72);
            this.trackBarThrottleMinimum.Maximum = TMINMAX;
            this.trackBarThrottleMinimum.Minimum = TMINMIN;
            this.trackBarThrottleMinimum.Name = "trackBarThrottleMinimum";
            this.trackBarThrottleMinimum.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarThrottleMinimum.Size = new System.Drawing.Size(45, 105);
            this.trackBarThrottleMinimum.Scroll += new System.EventHandler(this.trackBarThrottleMinimum_Scroll);
            // 
            // labelThrottleMinimum
            // 
            this.labelThrottleMinimum.AutoSize = true;
            this.labelThrottleMinimum.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelThrottleMinimum.Location = new System.Drawing.Point(155, 178);
            this.labelThrottleMinimum.Name = "labelThrottleMinimum";
            this.labelThrottleMinimum.Text = "Throttle\r\nMinimum";
            // 
            // downbuttonThrottleMinimum
            // 
            this.downbuttonThrottleMinimum.Location = new System.Drawing.Point(157, 205);
            this.downbuttonThrottleMinimum.Name = "downbuttonThrottleMinimum";
            this.downbuttonThrottleMinimum.Size = new System.Drawing.Size(32, 32);
            this.downbuttonThrottleMinimum.Text = "v";
            this.downbuttonThrottleMinimum.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonThrottleMinimum.UseVisualStyleBackColor = true;
            this.downbuttonThrottleMinimum.Click += new System.EventHandler(this.downbuttonThrottleMinimum_Click);
            // 
            // upbuttonMaxPowerIncrement
            // 
            this.upbuttonMaxPowerIncrement.Location = new System.Drawing.Point(207, 12);
            this.upbuttonMaxPowerIncrement.Name = "upbuttonMaxPowerIncrement";
            this.upbuttonMaxPowerIncrement.Size = new System.Drawing.Size(32, 32);
            this.upbuttonMaxPowerIncrement.Text = "^";
            this.upbuttonMaxPowerIncrement.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonMaxPowerIncrement.UseVisualStyleBackColor = true;
            this.upbuttonMaxPowerIncrement.Click += new System.EventHandler(this.upbuttonMaxPowerIncrement_Click);
            // 
            // labelMaxPowerIncrementLED
            // 
            this.labelMaxPowerIncrementLED.BackColor = System.Drawing.Color.Black;
            this.labelMaxPowerIncrementLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelMaxPowerIncrementLED.Location = new System.Drawing.Point(207, 49);
            this.labelMaxPowerIncrementLED.Name = "labelMaxPowerIncrementLED";
            this.labelMaxPowerIncrementLED.Size = new System.Drawing.Size(32, 20);
            this.labelMaxPowerIncrementLED.Text = "MPI";
            this.labelMaxPowerIncrementLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarMaxPowerIncrement
            // 
            this.trackBarMaxPowerIncrement.Location = new System.Drawing.Point(207, 72);
            this.trackBarMaxPowerIncrement.Maximum = MPIMAX;
            this.trackBarMaxPowerIncrement.Minimum = MPIMIN;
            this.trackBarMaxPowerIncrement.Name = "trackBarMaxPowerIncrement";
            this.trackBarMaxPowerIncrement.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarMaxPowerIncrement.Size = new System.Drawing.Size(45, 105);
            this.trackBarMaxPowerIncrement.Scroll += new System.EventHandler(this.trackBarMaxPowerIncrement_Scroll);
            // 
            // labelMaxPowerIncrement
            // 
            this.labelMaxPowerIncrement.AutoSize = true;
            this.labelMaxPowerIncrement.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelMaxPowerIncrement.Location = new System.Drawing.Point(205, 178);
            this.labelMaxPowerIncrement.Name = "labelMaxPowerIncrement";
            this.labelMaxPowerIncrement.Text = "Torque\r\nLimit";
            // 
            // downbuttonMaxPowerIncrement
            // 
            this.downbuttonMaxPowerIncrement.Location = new System.Drawing.Point(207, 205);
            this.downbuttonMaxPowerIncrement.Name = "downbuttonMaxPowerIncrement";
            this.downbuttonMaxPowerIncrement.Size = new System.Drawing.Size(32, 32);
            this.downbuttonMaxPowerIncrement.Text = "v";
            this.downbuttonMaxPowerIncrement.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonMaxPowerIncrement.UseVisualStyleBackColor = true;
            this.downbuttonMaxPowerIncrement.Click += new System.EventHandler(this.downbuttonMaxPowerIncrement_Click);
            // 
            // textBoxMaxPowerIncrement
            // 
            this.textBoxMaxPowerIncrement.Location = new System.Drawing.Point(257, 100);
            this.textBoxMaxPowerIncrement.Name = "textBoxMaxPowerIncrement";
            this.textBoxMaxPowerIncrement.Size = new System.Drawing.Size(45, 20);
            this.textBoxMaxPowerIncrement.Leave += new System.EventHandler(this.maxPowerIncrementTextBox_Leave);
            // 
            // labelThrottleFrequency
            // 
            this.labelThrottleFrequency.AutoSize = true;
            this.labelThrottleFrequency.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelThrottleFrequency.Location = new System.Drawing.Point(5, 248);
            this.labelThrottleFrequency.Name = "labelThrottleFrequency";
            this.labelThrottleFrequency.Text = "Throttle\r\nFrequency";
            // 
            // comboBoxThrottleFrequency
            // 
            this.comboBoxThrottleFrequency.Location = new System.Drawing.Point(60, 250);
            this.comboBoxThrottleFrequency.Name = "comboBoxThrottleFrequency";
            this.comboBoxThrottleFrequency.Size = new System.Drawing.Size(120, 21);
            this.comboBoxThrottleFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThrottleFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBoxThrottleFrequency_SelectedIndexChanged);
            // 
            // throttleFrequencyTextBox
            // 
            this.throttleFrequencyTextBox.Location = new System.Drawing.Point(185, 250);
            this.throttleFrequencyTextBox.Name = "throttleFrequencyTextBox";
            this.throttleFrequencyTextBox.Size = new System.Drawing.Size(50, 20);
            this.throttleFrequencyTextBox.Leave += new System.EventHandler(this.throttleFrequencyTextBox_Leave);
            // 
            // labelReverseDelay
            // 
            this.labelReverseDelay.AutoSize = true;
            this.labelReverseDelay.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelReverseDelay.Location = new System.Drawing.Point(257, 236);
            this.labelReverseDelay.Name = "labelReverseDelay";
            this.labelReverseDelay.Text = "Reverse\r\nDelay";
            // 
            // numericUpDownReverseDelay
            // 
            this.numericUpDownReverseDelay.Location = new System.Drawing.Point(257, 262);
            this.numericUpDownReverseDelay.Name = "numericUpDownReverseDelay";
            this.numericUpDownReverseDelay.Size = new System.Drawing.Size(45, 20);
            // 
            // upbuttonVoltageCutoff
            // 
            this.upbuttonVoltageCutoff.Location = new System.Drawing.Point(7, 12);
            this.upbuttonVoltageCutoff.Name = "upbuttonVoltageCutoff";
            this.upbuttonVoltageCutoff.Size = new System.Drawing.Size(32, 32);
            this.upbuttonVoltageCutoff.Text = "^";
            this.upbuttonVoltageCutoff.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonVoltageCutoff.UseVisualStyleBackColor = true;
            this.upbuttonVoltageCutoff.Click += new System.EventHandler(this.upbuttonVoltageCutoff_Click);
            // 
            // labelVoltageCutoffLED
            // 
            this.labelVoltageCutoffLED.BackColor = System.Drawing.Color.Black;
            this.labelVoltageCutoffLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltageCutoffLED.Location = new System.Drawing.Point(7, 49);
            this.labelVoltageCutoffLED.Name = "labelVoltageCutoffLED";
            this.labelVoltageCutoffLED.Size = new System.Drawing.Size(32, 20);
            this.labelVoltageCutoffLED.Text = "VC";
            this.labelVoltageCutoffLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarVoltageCutoff
            // 
            this.trackBarVoltageCutoff.ContextMenuStrip = this.contextMenuVoltageCutoff;
            this.trackBarVoltageCutoff.Location = new System.Drawing.Point(7, 72);
            this.trackBarVoltageCutoff.Maximum = VCMAX;
            this.trackBarVoltageCutoff.Minimum = VCMIN;
            this.trackBarVoltageCutoff.Name = "trackBarVoltageCutoff";
            this.trackBarVoltageCutoff.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarVoltageCutoff.Size = new System.Drawing.Size(45, 105);
            this.trackBarVoltageCutoff.Scroll += new System.EventHandler(this.trackBarVoltageCutoff_Scroll);
            // 
            // labelVoltageCutoff
            // 
            this.labelVoltageCutoff.AutoSize = true;
            this.labelVoltageCutoff.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltageCutoff.Location = new System.Drawing.Point(5, 178);
            this.labelVoltageCutoff.Name = "labelVoltageCutoff";
            this.labelVoltageCutoff.Text = "Voltage\r\nCutoff";
            // 
            // downbuttonVoltageCutoff
            // 
            this.downbuttonVoltageCutoff.Location = new System.Drawing.Point(7, 205);
            this.downbuttonVoltageCutoff.Name = "downbuttonVoltageCutoff";
            this.downbuttonVoltageCutoff.Size = new System.Drawing.Size(32, 32);
            this.downbuttonVoltageCutoff.Text = "v";
            this.downbuttonVoltageCutoff.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonVoltageCutoff.UseVisualStyleBackColor = true;
            this.downbuttonVoltageCutoff.Click += new System.EventHandler(this.downbuttonVoltageCutoff_Click);
            // 
            // upbuttonVoltageCutoffRX8
            // 
            this.upbuttonVoltageCutoffRX8.Location = new System.Drawing.Point(7, 12);
            this.upbuttonVoltageCutoffRX8.Name = "upbuttonVoltageCutoffRX8";
            this.upbuttonVoltageCutoffRX8.Size = new System.Drawing.Size(32, 32);
            this.upbuttonVoltageCutoffRX8.Text = "^";
            this.upbuttonVoltageCutoffRX8.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonVoltageCutoffRX8.UseVisualStyleBackColor = true;
            this.upbuttonVoltageCutoffRX8.Click += new System.EventHandler(this.upbuttonVoltageCutoffRX8_Click);
            // 
            // trackBarVoltageCutoffRX8
            // 
            this.trackBarVoltageCutoffRX8.ContextMenuStrip = this.contextMenuVoltageCutoffRX8;
            this.trackBarVoltageCutoffRX8.Location = new System.Drawing.Point(7, 72);
            this.trackBarVoltageCutoffRX8.Maximum = VCMAX_RX8;
            this.trackBarVoltageCutoffRX8.Minimum = VCMIN;
            this.trackBarVoltageCutoffRX8.Name = "trackBarVoltageCutoffRX8";
            this.trackBarVoltageCutoffRX8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarVoltageCutoffRX8.Size = new System.Drawing.Size(45, 105);
            this.trackBarVoltageCutoffRX8.Scroll += new System.EventHandler(this.trackBarVoltageCutoffRX8_Scroll);
            // 
            // downbuttonVoltageCutoffRX8
            // 
            this.downbuttonVoltageCutoffRX8.Location = new System.Drawing.Point(7, 205);
            this.downbuttonVoltageCutoffRX8.Name = "downbuttonVoltageCutoffRX8";
            this.downbuttonVoltageCutoffRX8.Size = new System.Drawing.Size(32, 32);
            this.downbuttonVoltageCutoffRX8.Text = "v";
            this.downbuttonVoltageCutoffRX8.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonVoltageCutoffRX8.UseVisualStyleBackColor = true;
            this.downbuttonVoltageCutoffRX8.Click += new System.EventHandler(this.downbuttonVoltageCutoffRX8_Click);
            // 
            // numericUpDownVoltageCutoff
            // 
            this.numericUpDownVoltageCutoff.Location = new System.Drawing.Point(7, 245);
            this.numericUpDownVoltageCutoff.Name = "numericUpDownVoltageCutoff";
            this.numericUpDownVoltageCutoff.Size = new System.Drawing.Size(45, 20);
            // 
            // numericUpDownVoltageCutoffRX8
            // 
            this.numericUpDownVoltageCutoffRX8.Location = new System.Drawing.Point(7, 245);
            this.numericUpDownVoltageCutoffRX8.Name = "numericUpDownVoltageCutoffRX8";
            this.numericUpDownVoltageCutoffRX8.Size = new System.Drawing.Size(45, 20);
            // 
            // upButtonCellNumber
            // 
            this.upButtonCellNumber.Location = new System.Drawing.Point(57, 12);
            this.upButtonCellNumber.Name = "upButtonCellNumber";
            this.upButtonCellNumber.Size = new System.Drawing.Size(32, 32);
            this.upButtonCellNumber.Text = "^";
            this.upButtonCellNumber.BackColor = System.Drawing.SystemColors.Control;
            this.upButtonCellNumber.UseVisualStyleBackColor = true;
            this.upButtonCellNumber.Click += new System.EventHandler(this.upButtonCellNumber_Click);
            // 
            // trackBarNumberOfCells
            // 
            this.trackBarNumberOfCells.Location = new System.Drawing.Point(57, 72);
            this.trackBarNumberOfCells.Maximum = CELLMAXRSG2;
            this.trackBarNumberOfCells.Minimum = CELLMIN;
            this.trackBarNumberOfCells.Name = "trackBarNumberOfCells";
            this.trackBarNumberOfCells.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarNumberOfCells.Size = new System.Drawing.Size(45, 105);
            this.trackBarNumberOfCells.Scroll += new System.EventHandler(this.trackBarNumberOfCells_Scroll);
            // 
            // labelNumberOfCells
            // 
            this.labelNumberOfCells.AutoSize = true;
            this.labelNumberOfCells.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelNumberOfCells.Location = new System.Drawing.Point(55, 178);
            this.labelNumberOfCells.Name = "labelNumberOfCells";
            this.labelNumberOfCells.Text = "Number\r\nof Cells";
            // 
            // downButtonCellNumber
            // 
            this.downButtonCellNumber.Location = new System.Drawing.Point(57, 205);
            this.downButtonCellNumber.Name = "downButtonCellNumber";
            this.downButtonCellNumber.Size = new System.Drawing.Size(32, 32);
            this.downButtonCellNumber.Text = "v";
            this.downButtonCellNumber.BackColor = System.Drawing.SystemColors.Control;
            this.downButtonCellNumber.UseVisualStyleBackColor = true;
            this.downButtonCellNumber.Click += new System.EventHandler(this.downButtonCellNumber_Click);
            // 
            // upButtonNumberOfCellsRX8G2
            // 
            this.upButtonNumberOfCellsRX8G2.Location = new System.Drawing.Point(57, 12);
            this.upButtonNumberOfCellsRX8G2.Name = "upButtonNumberOfCellsRX8G2";
            this.upButtonNumberOfCellsRX8G2.Size = new System.Drawing.Size(32, 32);
            this.upButtonNumberOfCellsRX8G2.Text = "^";
            this.upButtonNumberOfCellsRX8G2.BackColor = System.Drawing.SystemColors.Control;
            this.upButtonNumberOfCellsRX8G2.UseVisualStyleBackColor = true;
            this.upButtonNumberOfCellsRX8G2.Click += new System.EventHandler(this.upButtonNumberOfCellsRX8G2_Click);
            // 
            // trackBarNumberOfCellsRX8G2
            // 
            this.trackBarNumberOfCellsRX8G2.Location = new System.Drawing.Point(57, 72);
            this.trackBarNumberOfCellsRX8G2.Maximum = CELLMAXRX8G2;
            this.trackBarNumberOfCellsRX8G2.Minimum = CELLMIN;
            this.trackBarNumberOfCellsRX8G2.Name = "trackBarNumberOfCellsRX8G2";
            this.trackBarNumberOfCellsRX8G2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarNumberOfCellsRX8G2.Size = new System.Drawing.Size(45, 105);
            this.trackBarNumberOfCellsRX8G2.Scroll += new System.EventHandler(this.trackBarNumberOfCellsRX8G2_Scroll);
            // 
            // labelNumberOfCellsRX8G2
            // 
            this.labelNumberOfCellsRX8G2.AutoSize = true;
            this.labelNumberOfCellsRX8G2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelNumberOfCellsRX8G2.Location = new System.Drawing.Point(55, 178);
            this.labelNumberOfCellsRX8G2.Name = "labelNumberOfCellsRX8G2";
            this.labelNumberOfCellsRX8G2.Text = "Number\r\nof Cells";
            // 
            // downButtonNumberOfCellsRX8G2
            // 
            this.downButtonNumberOfCellsRX8G2.Location = new System.Drawing.Point(57, 205);
            this.downButtonNumberOfCellsRX8G2.Name = "downButtonNumberOfCellsRX8G2";
            this.downButtonNumberOfCellsRX8G2.Size = new System.Drawing.Size(32, 32);
            this.downButtonNumberOfCellsRX8G2.Text = "v";
            this.downButtonNumberOfCellsRX8G2.BackColor = System.Drawing.SystemColors.Control;
            this.downButtonNumberOfCellsRX8G2.UseVisualStyleBackColor = true;
            this.downButtonNumberOfCellsRX8G2.Click += new System.EventHandler(this.downButtonNumberOfCellsRX8G2_Click);
            // 
            // numericUpDownVoltagePerCell
            // 
            this.numericUpDownVoltagePerCell.Location = new System.Drawing.Point(55, 245);
            this.numericUpDownVoltagePerCell.Name = "numericUpDownVoltagePerCell";
            this.numericUpDownVoltagePerCell.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownVoltagePerCell.DecimalPlaces = 2;
            // 
            // numericUpDownVoltagePerCellRX8G2
            // 
            this.numericUpDownVoltagePerCellRX8G2.Location = new System.Drawing.Point(55, 245);
            this.numericUpDownVoltagePerCellRX8G2.Name = "numericUpDownVoltagePerCellRX8G2";
            this.numericUpDownVoltagePerCellRX8G2.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownVoltagePerCellRX8G2.DecimalPlaces = 2;
            // 
            // upbuttonMT
            // 
            this.upbuttonMT.Location = new System.Drawing.Point(107, 12);
            this.upbuttonMT.Name = "upbuttonMT";
            this.upbuttonMT.Size = new System.Drawing.Size(32, 32);
            this.upbuttonMT.Text = "^";
            this.upbuttonMT.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonMT.UseVisualStyleBackColor = true;
            this.upbuttonMT.Click += new System.EventHandler(this.upbuttonMT_Click);
            // 
            // labelMotorTypeLED
            // 
            this.labelMotorTypeLED.BackColor = System.Drawing.Color.Black;
            this.labelMotorTypeLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelMotorTypeLED.Location = new System.Drawing.Point(107, 49);
            this.labelMotorTypeLED.Name = "labelMotorTypeLED";
            this.labelMotorTypeLED.Size = new System.Drawing.Size(32, 20);
            this.labelMotorTypeLED.Text = "MT";
            this.labelMotorTypeLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarMotorType
            // 
            this.trackBarMotorType.ContextMenuStrip = this.contextMenuMotorType;
            this.trackBarMotorType.Location = new System.Drawing.Point(107, 72);
            this.trackBarMotorType.Maximum = MTMAX;
            this.trackBarMotorType.Minimum = MTMIN;
            this.trackBarMotorType.Name = "trackBarMotorType";
            this.trackBarMotorType.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarMotorType.Size = new System.Drawing.Size(45, 105);
            this.trackBarMotorType.Scroll += new System.EventHandler(this.trackBarMotorType_Scroll);
            // 
            // labelMotorType
            // 
            this.labelMotorType.AutoSize = true;
            this.labelMotorType.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelMotorType.Location = new System.Drawing.Point(105, 178);
            this.labelMotorType.Name = "labelMotorType";
            this.labelMotorType.Text = "Motor\r\nType";
            // 
            // downbuttonMT
            // 
            this.downbuttonMT.Location = new System.Drawing.Point(107, 205);
            this.downbuttonMT.Name = "downbuttonMT";
            this.downbuttonMT.Size = new System.Drawing.Size(32, 32);
            this.downbuttonMT.Text = "v";
            this.downbuttonMT.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonMT.UseVisualStyleBackColor = true;
            this.downbuttonMT.Click += new System.EventHandler(this.downbuttonMotorType);
            // 
            // checkBoxMotorReverse
            // 
            this.checkBoxMotorReverse.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxMotorReverse.Location = new System.Drawing.Point(160, 12);
            this.checkBoxMotorReverse.Name = "checkBoxMotorReverse";
            this.checkBoxMotorReverse.Size = new System.Drawing.Size(130, 20);
            this.checkBoxMotorReverse.Text = "Motor Reverse";
            this.checkBoxMotorReverse.ContextMenuStrip = this.contextMenuMotorDirection;
            this.checkBoxMotorReverse.CheckedChanged += new System.EventHandler(this.checkBoxMotorReverse_CheckedChanged);
            // 
            // checkBox1SLipo
            // 
            this.checkBox1SLipo.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBox1SLipo.Location = new System.Drawing.Point(160, 37);
            this.checkBox1SLipo.Name = "checkBox1SLipo";
            this.checkBox1SLipo.Size = new System.Drawing.Size(130, 20);
            this.checkBox1SLipo.Text = "1S LiPo";
            this.checkBox1SLipo.CheckedChanged += new System.EventHandler(this.checkBox1SLipo_CheckedChanged);
            // 
            // panelFan
            // 
            this.panelFan.Controls.Add(this.radioButtonFanTempAuto);
            this.panelFan.Controls.Add(this.radioButtonFanTempOn);
            this.panelFan.Location = new System.Drawing.Point(160, 62);
            this.panelFan.Name = "panelFan";
            this.panelFan.Size = new System.Drawing.Size(130, 50);
            // 
            // radioButtonFanTempAuto
            // 
            this.radioButtonFanTempAuto.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButtonFanTempAuto.Location = new System.Drawing.Point(3, 3);
            this.radioButtonFanTempAuto.Name = "radioButtonFanTempAuto";
            this.radioButtonFanTempAuto.Size = new System.Drawing.Size(120, 20);
            this.radioButtonFanTempAuto.Text = "Fan Auto";
            this.radioButtonFanTempAuto.CheckedChanged += new System.EventHandler(this.radioButtonFanTempAuto_CheckedChanged);
            // 
            // radioButtonFanTempOn
            // 
            this.radioButtonFanTempOn.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButtonFanTempOn.Location = new System.Drawing.Point(3, 26);
            this.radioButtonFanTempOn.Name = "radioButtonFanTempOn";
            this.radioButtonFanTempOn.Size = new System.Drawing.Size(120, 20);
            this.radioButtonFanTempOn.Text = "Fan Always On";
            this.radioButtonFanTempOn.CheckedChanged += new System.EventHandler(this.radioButtonFanTempOn_CheckedChanged);
            // 
            // panelBEC
            // 
            this.panelBEC.Controls.Add(this.radioButtonBEC6V);
            this.panelBEC.Controls.Add(this.radioButtonBEC8V);
            this.panelBEC.Location = new System.Drawing.Point(160, 117);
            this.panelBEC.Name = "panelBEC";
            this.panelBEC.Size = new System.Drawing.Size(130, 50);
            // 
            // radioButtonBEC6V
            // 
            this.radioButtonBEC6V.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButtonBEC6V.Location = new System.Drawing.Point(3, 3);
            this.radioButtonBEC6V.Name = "radioButtonBEC6V";
            this.radioButtonBEC6V.Size = new System.Drawing.Size(120, 20);
            this.radioButtonBEC6V.Text = "6V BEC";
            this.radioButtonBEC6V.CheckedChanged += new System.EventHandler(this.radioButtonBEC6V_CheckedChanged);
            // 
            // radioButtonBEC8V
            // 
            this.radioButtonBEC8V.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButtonBEC8V.Location = new System.Drawing.Point(3, 26);
            this.radioButtonBEC8V.Name = "radioButtonBEC8V";
            this.radioButtonBEC8V.Size = new System.Drawing.Size(120, 20);
            this.radioButtonBEC8V.Text = "8V BEC";
            this.radioButtonBEC8V.CheckedChanged += new System.EventHandler(this.radioButtonBEC8V_CheckedChanged_1);
            // 
            // buttonOnlineSetups
            // 
            this.buttonOnlineSetups.Location = new System.Drawing.Point(160, 175);
            this.buttonOnlineSetups.Name = "buttonOnlineSetups";
            this.buttonOnlineSetups.Size = new System.Drawing.Size(130, 25);
            this.buttonOnlineSetups.Text = "Online Setups";
            this.buttonOnlineSetups.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOnlineSetups.UseVisualStyleBackColor = true;
            this.buttonOnlineSetups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOnlineSetups.Click += new System.EventHandler(this.buttonUserProfiles_Click);
            // 
            // buttonExportSetup
            // 
            this.buttonExportSetup.Location = new System.Drawing.Point(160, 205);
            this.buttonExportSetup.Name = "buttonExportSetup";
            this.buttonExportSetup.Size = new System.Drawing.Size(130, 25);
            this.buttonExportSetup.Text = "Export Setup";
            this.buttonExportSetup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonExportSetup.UseVisualStyleBackColor = true;
            this.buttonExportSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonExportSetup.Click += new System.EventHandler(this.buttonExportSetup_Click);
            // 
            // groupBoxCustomSetup
            // 
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupVersion);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupVersion);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupDriver);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupDriver);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupVehicle);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupVehicle);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupTrack);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupTrackSurface);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupBattery);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupBattery);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupMotor);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupMotor);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupEndbellTiming);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupEndbellTiming);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupRotor);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupRotor);
            this.groupBoxCustomSetup.Controls.Add(this.labelSetupGearing);
            this.groupBoxCustomSetup.Controls.Add(this.textBoxSetupGearing);
            this.groupBoxCustomSetup.Controls.Add(this.buttonSaveSetup);
            this.groupBoxCustomSetup.Controls.Add(this.buttonLoadSetup);
            this.groupBoxCustomSetup.Location = new System.Drawing.Point(300, 3);
            this.groupBoxCustomSetup.Name = "groupBoxCustomSetup";
            this.groupBoxCustomSetup.Size = new System.Drawing.Size(165, 295);
            this.groupBoxCustomSetup.Text = "Custom Setup";
            this.groupBoxCustomSetup.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // labelSetupVersion
            // 
            this.labelSetupVersion.AutoSize = true;
            this.labelSetupVersion.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupVersion.Location = new System.Drawing.Point(6, 23);
            this.labelSetupVersion.Name = "labelSetupVersion";
            this.labelSetupVersion.Text = "Setup";
            // 
            // textBoxSetupVersion
            // 
            this.textBoxSetupVersion.Location = new System.Drawing.Point(60, 20);
            this.textBoxSetupVersion.Name = "textBoxSetupVersion";
            this.textBoxSetupVersion.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupVersion.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupDriver
            // 
            this.labelSetupDriver.AutoSize = true;
            this.labelSetupDriver.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupDriver.Location = new System.Drawing.Point(6, 48);
            this.labelSetupDriver.Name = "labelSetupDriver";
            this.labelSetupDriver.Text = "Driver";
            // 
            // textBoxSetupDriver
            // 
            this.textBoxSetupDriver.Location = new System.Drawing.Point(60, 45);
            this.textBoxSetupDriver.Name = "textBoxSetupDriver";
            this.textBoxSetupDriver.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupDriver.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupDriver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupVehicle
            // 
            this.labelSetupVehicle.AutoSize = true;
            this.labelSetupVehicle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupVehicle.Location = new System.Drawing.Point(6, 73);
            this.labelSetupVehicle.Name = "labelSetupVehicle";
            this.labelSetupVehicle.Text = "Vehicle";
            // 
            // textBoxSetupVehicle
            // 
            this.textBoxSetupVehicle.Location = new System.Drawing.Point(60, 70);
            this.textBoxSetupVehicle.Name = "textBoxSetupVehicle";
            this.textBoxSetupVehicle.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupVehicle.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupVehicle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupTrack
            // 
            this.labelSetupTrack.AutoSize = true;
            this.labelSetupTrack.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupTrack.Location = new System.Drawing.Point(6, 98);
            this.labelSetupTrack.Name = "labelSetupTrack";
            this.labelSetupTrack.Text = "Track";
            // 
            // textBoxSetupTrackSurface
            // 
            this.textBoxSetupTrackSurface.Location = new System.Drawing.Point(60, 95);
            this.textBoxSetupTrackSurface.Name = "textBoxSetupTrackSurface";
            this.textBoxSetupTrackSurface.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupTrackSurface.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupTrackSurface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupBattery
            // 
            this.labelSetupBattery.AutoSize = true;
            this.labelSetupBattery.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupBattery.Location = new System.Drawing.Point(6, 123);
            this.labelSetupBattery.Name = "labelSetupBattery";
            this.labelSetupBattery.Text = "Battery";
            // 
            // textBoxSetupBattery
            // 
            this.textBoxSetupBattery.Location = new System.Drawing.Point(60, 120);
            this.textBoxSetupBattery.Name = "textBoxSetupBattery";
            this.textBoxSetupBattery.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupBattery.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupBattery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupMotor
            // 
            this.labelSetupMotor.AutoSize = true;
            this.labelSetupMotor.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupMotor.Location = new System.Drawing.Point(6, 148);
            this.labelSetupMotor.Name = "labelSetupMotor";
            this.labelSetupMotor.Text = "Motor";
            // 
            // textBoxSetupMotor
            // 
            this.textBoxSetupMotor.Location = new System.Drawing.Point(60, 145);
            this.textBoxSetupMotor.Name = "textBoxSetupMotor";
            this.textBoxSetupMotor.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupMotor.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupMotor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupEndbellTiming
            // 
            this.labelSetupEndbellTiming.AutoSize = true;
            this.labelSetupEndbellTiming.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupEndbellTiming.Location = new System.Drawing.Point(6, 173);
            this.labelSetupEndbellTiming.Name = "labelSetupEndbellTiming";
            this.labelSetupEndbellTiming.Text = "Endbell";
            // 
            // textBoxSetupEndbellTiming
            // 
            this.textBoxSetupEndbellTiming.Location = new System.Drawing.Point(60, 170);
            this.textBoxSetupEndbellTiming.Name = "textBoxSetupEndbellTiming";
            this.textBoxSetupEndbellTiming.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupEndbellTiming.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupEndbellTiming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupRotor
            // 
            this.labelSetupRotor.AutoSize = true;
            this.labelSetupRotor.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupRotor.Location = new System.Drawing.Point(6, 198);
            this.labelSetupRotor.Name = "labelSetupRotor";
            this.labelSetupRotor.Text = "Rotor";
            // 
            // textBoxSetupRotor
            // 
            this.textBoxSetupRotor.Location = new System.Drawing.Point(60, 195);
            this.textBoxSetupRotor.Name = "textBoxSetupRotor";
            this.textBoxSetupRotor.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupRotor.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupRotor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // labelSetupGearing
            // 
            this.labelSetupGearing.AutoSize = true;
            this.labelSetupGearing.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSetupGearing.Location = new System.Drawing.Point(6, 223);
            this.labelSetupGearing.Name = "labelSetupGearing";
            this.labelSetupGearing.Text = "Gearing";
            // 
            // textBoxSetupGearing
            // 
            this.textBoxSetupGearing.Location = new System.Drawing.Point(60, 220);
            this.textBoxSetupGearing.Name = "textBoxSetupGearing";
            this.textBoxSetupGearing.Size = new System.Drawing.Size(98, 20);
            this.textBoxSetupGearing.ContextMenuStrip = this.contextMenuDummyPaste;
            this.textBoxSetupGearing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUserProfile_KeyPress);
            // 
            // buttonSaveSetup
            // 
            this.buttonSaveSetup.Location = new System.Drawing.Point(6, 250);
            this.buttonSaveSetup.Name = "buttonSaveSetup";
            this.buttonSaveSetup.Size = new System.Drawing.Size(75, 25);
            this.buttonSaveSetup.Text = "Save Setup";
            this.buttonSaveSetup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSaveSetup.UseVisualStyleBackColor = true;
            this.buttonSaveSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSaveSetup.Click += new System.EventHandler(this.buttonSaveProfile_Click);
            // 
            // buttonLoadSetup
            // 
            this.buttonLoadSetup.Location = new System.Drawing.Point(84, 250);
            this.buttonLoadSetup.Name = "buttonLoadSetup";
            this.buttonLoadSetup.Size = new System.Drawing.Size(75, 25);
            this.buttonLoadSetup.Text = "Load Setup";
            this.buttonLoadSetup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonLoadSetup.UseVisualStyleBackColor = true;
            this.buttonLoadSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonLoadSetup.Click += new System.EventHandler(this.buttonLoadUserProfile_Click);
        }

        /// <summary>
        /// Lays out the timing panel: timing advance, timing profile, boost/RPM and turbo groups.
        /// </summary>
        private void InitializeTimingPanel()
        {
            // 
            // labelTimingPanelDisabled
            // 
            this.labelTimingPanelDisabled.AutoSize = true;
            this.labelTimingPanelDisabled.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimingPanelDisabled.Location = new System.Drawing.Point(120, 120);
            this.labelTimingPanelDisabled.Name = "labelTimingPanelDisabled";
            this.labelTimingPanelDisabled.Text = "Timing adjustments are locked";
            this.labelTimingPanelDisabled.Visible = false;
            // 
            // upbuttonTimingAdvance
            // 
            this.upbuttonTimingAdvance.Location = new System.Drawing.Point(7, 12);
            this.upbuttonTimingAdvance.Name = "upbuttonTimingAdvance";
            this.upbuttonTimingAdvance.Size = new System.Drawing.Size(32, 32);
            this.upbuttonTimingAdvance.Text = "^";
            this.upbuttonTimingAdvance.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonTimingAdvance.UseVisualStyleBackColor = true;
            this.upbuttonTimingAdvance.Click += new System.EventHandler(this.upbuttonTimingAdvance_Click);
            // 
            // labelTimingAdvanceLED
            // 
            this.labelTimingAdvanceLED.BackColor = System.Drawing.Color.Black;
            this.labelTimingAdvanceLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimingAdvanceLED.Location = new System.Drawing.Point(7, 49);
            this.labelTimingAdvanceLED.Name = "labelTimingAdvanceLED";
            this.labelTimingAdvanceLED.Size = new System.Drawing.Size(32, 20);
            this.labelTimingAdvanceLED.Text = "TA";
            this.labelTimingAdvanceLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarTimingAdvance
            // 
            this.trackBarTimingAdvance.ContextMenuStrip = this.contextMenuTimingAdvance;
            this.trackBarTimingAdvance.Location = new System.Drawing.Point(7, 72);
            this.trackBarTimingAdvance.Maximum = TAMAX;
            this.trackBarTimingAdvance.Minimum = TAMIN;
            this.trackBarTimingAdvance.Name = "trackBarTimingAdvance";
            this.trackBarTimingAdvance.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarTimingAdvance.Size = new System.Drawing.Size(45, 105);
            this.trackBarTimingAdvance.Scroll += new System.EventHandler(this.trackBarTimingAdvance_Scroll);
            // 
            // labelTimingAdvance
            // 
            this.labelTimingAdvance.AutoSize = true;
            this.labelTimingAdvance.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimingAdvance.Location = new System.Drawing.Point(5, 178);
            this.labelTimingAdvance.Name = "labelTimingAdvance";
            this.labelTimingAdvance.Text = "Timing\r\nAdvance";
            // 
            // downbuttonTimingAdvance
            // 
            this.downbuttonTimingAdvance.Location = new System.Drawing.Point(7, 205);
            this.downbuttonTimingAdvance.Name = "downbuttonTimingAdvance";
            this.downbuttonTimingAdvance.Size = new System.Drawing.Size(32, 32);
            this.downbuttonTimingAdvance.Text = "v";
            this.downbuttonTimingAdvance.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonTimingAdvance.UseVisualStyleBackColor = true;
            this.downbuttonTimingAdvance.Click += new System.EventHandler(this.downbuttonTimingAdvance_Click);
            // 
            // groupBoxTiming
            // 
            this.groupBoxTiming.Controls.Add(this.upbuttonTimingProfile);
            this.groupBoxTiming.Controls.Add(this.labelTimingProfileLED);
            this.groupBoxTiming.Controls.Add(this.trackBarTimingProfile);
            this.groupBoxTiming.Controls.Add(this.labelTimingProfile);
            this.groupBoxTiming.Controls.Add(this.downbuttonTimingProfile);
            this.groupBoxTiming.Location = new System.Drawing.Point(52, 0);
            this.groupBoxTiming.Name = "groupBoxTiming";
            this.groupBoxTiming.Size = new System.Drawing.Size(60, 242);
            this.groupBoxTiming.Text = "Profile";
            this.groupBoxTiming.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // groupBoxBoost
            // 
            this.groupBoxBoost.Controls.Add(this.upbuttonBoost);
            this.groupBoxBoost.Controls.Add(this.labelBoostLED);
            this.groupBoxBoost.Controls.Add(this.trackBarBoost);
            this.groupBoxBoost.Controls.Add(this.labelBoost);
            this.groupBoxBoost.Controls.Add(this.downbuttonBoost);
            this.groupBoxBoost.Controls.Add(this.labelEndRPM);
            this.groupBoxBoost.Controls.Add(this.textBoxEndRPM);
            this.groupBoxBoost.Controls.Add(this.buttonCalcRPM);
            this.groupBoxBoost.Controls.Add(this.labelStartRPM);
            this.groupBoxBoost.Controls.Add(this.listBoxStartRPM);
            this.groupBoxBoost.Controls.Add(this.listBoxEndRPM);
            this.groupBoxBoost.Location = new System.Drawing.Point(115, 0);
            this.groupBoxBoost.Name = "groupBoxBoost";
            this.groupBoxBoost.Size = new System.Drawing.Size(175, 242);
            this.groupBoxBoost.Text = "Boost";
            this.groupBoxBoost.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // groupBoxTurbo
            // 
            this.groupBoxTurbo.Controls.Add(this.upbuttonTurbo);
            this.groupBoxTurbo.Controls.Add(this.labelTurboBoostLED);
            this.groupBoxTurbo.Controls.Add(this.trackBarTurboBoost);
            this.groupBoxTurbo.Controls.Add(this.labelTurboBoost);
            this.groupBoxTurbo.Controls.Add(this.downbuttonTurbo);
            this.groupBoxTurbo.Controls.Add(this.labelTurboDelay);
            this.groupBoxTurbo.Controls.Add(this.numericUpDownTurboDelay);
            this.groupBoxTurbo.Controls.Add(this.labelTurboRamp);
            this.groupBoxTurbo.Controls.Add(this.numericUpDownTurboRamp);
            this.groupBoxTurbo.Controls.Add(this.labelTurboDecay);
            this.groupBoxTurbo.Controls.Add(this.numericUpDownTurboDecay);
            this.groupBoxTurbo.Controls.Add(this.labelTurboControls);
            this.groupBoxTurbo.Location = new System.Drawing.Point(293, 0);
            this.groupBoxTurbo.Name = "groupBoxTurbo";
            this.groupBoxTurbo.Size = new System.Drawing.Size(172, 242);
            this.groupBoxTurbo.Text = "Turbo";
            this.groupBoxTurbo.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // upbuttonTimingProfile
            // 
            this.upbuttonTimingProfile.Location = new System.Drawing.Point(12, 12);
            this.upbuttonTimingProfile.Name = "upbuttonTimingProfile";
            this.upbuttonTimingProfile.Size = new System.Drawing.Size(32, 32);
            this.upbuttonTimingProfile.Text = "^";
            this.upbuttonTimingProfile.UseVisualStyleBackColor = true;
            this.upbuttonTimingProfile.Click += new System.EventHandler(this.upbuttonTimingProfile_Click);
            // 
            // labelTimingProfileLED
            // 
            this.labelTimingProfileLED.BackColor = System.Drawing.Color.Black;
            this.labelTimingProfileLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimingProfileLED.Location = new System.Drawing.Point(12, 49);
            this.labelTimingProfileLED.Name = "labelTimingProfileLED";
            this.labelTimingProfileLED.Size = new System.Drawing.Size(32, 20);
            this.labelTimingProfileLED.Text = "TP";
            this.labelTimingProfileLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarTimingProfile
            // 
            this.trackBarTimingProfile.Location = new System.Drawing.Point(12, 72);
            this.trackBarTimingProfile.Maximum = TPROMAX;
            this.trackBarTimingProfile.Minimum = TPROMIN;
            this.trackBarTimingProfile.Name = "trackBarTimingProfile";
            this.trackBarTimingProfile.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarTimingProfile.Size = new System.Drawing.Size(45, 105);
            this.trackBarTimingProfile.Scroll += new System.EventHandler(this.trackBarTimingProfile_Scroll);
            // 
            // labelTimingProfile
            // 
            this.labelTimingProfile.AutoSize = true;
            this.labelTimingProfile.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTimingProfile.Location = new System.Drawing.Point(10, 178);
            this.labelTimingProfile.Name = "labelTimingProfile";
            this.labelTimingProfile.Text = "Timing\r\nProfile";
            // 
            // downbuttonTimingProfile
            // 
            this.downbuttonTimingProfile.Location = new System.Drawing.Point(12, 205);
            this.downbuttonTimingProfile.Name = "downbuttonTimingProfile";
            this.downbuttonTimingProfile.Size = new System.Drawing.Size(32, 32);
            this.downbuttonTimingProfile.Text = "v";
            this.downbuttonTimingProfile.UseVisualStyleBackColor = true;
            this.downbuttonTimingProfile.Click += new System.EventHandler(this.downbuttonTimingProfile_Click);
            // 
            // upbuttonBoost
            // 
            this.upbuttonBoost.Location = new System.Drawing.Point(8, 12);
            this.upbuttonBoost.Name = "upbuttonBoost";
            this.upbuttonBoost.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBoost.Text = "^";
            this.upbuttonBoost.UseVisualStyleBackColor = true;
            this.upbuttonBoost.Click += new System.EventHandler(this.upbuttonBoost_Click);
            // 
            // labelBoostLED
            // 
            this.labelBoostLED.BackColor = System.Drawing.Color.Black;
            this.labelBoostLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBoostLED.Location = new System.Drawing.Point(8, 49);
            this.labelBoostLED.Name = "labelBoostLED";
            this.labelBoostLED.Size = new System.Drawing.Size(32, 20);
            this.labelBoostLED.Text = "BST";
            this.labelBoostLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarBoost
            // 
            this.trackBarBoost.Location = new System.Drawing.Point(8, 72);
            this.trackBarBoost.Maximum = BSTMAX;
            this.trackBarBoost.Minimum = BSTMIN;
            this.trackBarBoost.Name = "trackBarBoost";
            this.trackBarBoost.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarBoost.Size = new System.Drawing.Size(45, 105);
            this.trackBarBoost.Scroll += new System.EventHandler(this.trackBarBoost_Scroll);
            // 
            // labelBoost
            // 
            this.labelBoost.AutoSize = true;
            this.labelBoost.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelBoost.Location = new System.Drawing.Point(6, 178);
            this.labelBoost.Name = "labelBoost";
            this.labelBoost.Text = "Boost";
            // 
            // downbuttonBoost
            // 
            this.downbuttonBoost.Location = new System.Drawing.Point(8, 205);
            this.downbuttonBoost.Name = "downbuttonBoost";
            this.downbuttonBoost.Size = new System.Drawing.Size(32, 32);
            this.downbuttonBoost.Text = "v";
            this.downbuttonBoost.UseVisualStyleBackColor = true;
            this.downbuttonBoost.Click += new System.EventHandler(this.downbuttonBoost_Click);
            // 
            // labelEndRPM
            // 
            this.labelEndRPM.AutoSize = true;
            this.labelEndRPM.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEndRPM.Location = new System.Drawing.Point(58, 15);
            this.labelEndRPM.Name = "labelEndRPM";
            this.labelEndRPM.Text = "End RPM";
            // 
            // textBoxEndRPM
            // 
            this.textBoxEndRPM.Location = new System.Drawing.Point(58, 30);
            this.textBoxEndRPM.Name = "textBoxEndRPM";
            this.textBoxEndRPM.Size = new System.Drawing.Size(55, 20);
            this.textBoxEndRPM.ContextMenuStrip = this.contextMenuEndRPMs;
            this.textBoxEndRPM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEndRPM_KeyPress);
            this.textBoxEndRPM.Leave += new System.EventHandler(this.textBoxEndRPM_Leave);
            this.textBoxEndRPM.TextChanged += new System.EventHandler(this.updateStartRPMValuesWhenEndRPMChanges);
            // 
            // buttonCalcRPM
            // 
            this.buttonCalcRPM.Location = new System.Drawing.Point(117, 28);
            this.buttonCalcRPM.Name = "buttonCalcRPM";
            this.buttonCalcRPM.Size = new System.Drawing.Size(52, 23);
            this.buttonCalcRPM.Text = "Calc";
            this.buttonCalcRPM.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCalcRPM.UseVisualStyleBackColor = true;
            this.buttonCalcRPM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCalcRPM.Click += new System.EventHandler(this.buttonCalcRPM_Click);
            // 
            // labelStartRPM
            // 
            this.labelStartRPM.AutoSize = true;
            this.labelStartRPM.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelStartRPM.Location = new System.Drawing.Point(58, 58);
            this.labelStartRPM.Name = "labelStartRPM";
            this.labelStartRPM.Text = "Start RPM";
            // 
            // listBoxStartRPM
            // 
            this.listBoxStartRPM.Location = new System.Drawing.Point(58, 73);
            this.listBoxStartRPM.Name = "listBoxStartRPM";
            this.listBoxStartRPM.Size = new System.Drawing.Size(111, 95);
            this.listBoxStartRPM.SelectedValueChanged += new System.EventHandler(this.listBoxStartRPM_SelectedValueChanged);
            // 
            // listBoxEndRPM
            // 
            this.listBoxEndRPM.Location = new System.Drawing.Point(58, 172);
            this.listBoxEndRPM.Name = "listBoxEndRPM";
            this.listBoxEndRPM.Size = new System.Drawing.Size(111, 56);
            this.listBoxEndRPM.Visible = false;
            // 
            // upbuttonTurbo
            // 
            this.upbuttonTurbo.Location = new System.Drawing.Point(8, 12);
            this.upbuttonTurbo.Name = "upbuttonTurbo";
            this.upbuttonTurbo.Size = new System.Drawing.Size(32, 32);
            this.upbuttonTurbo.Text = "^";
            this.upbuttonTurbo.UseVisualStyleBackColor = true;
            this.upbuttonTurbo.Click += new System.EventHandler(this.upbuttonTurbo_Click);
            // 
            // labelTurboBoostLED
            // 
            this.labelTurboBoostLED.BackColor = System.Drawing.Color.Black;
            this.labelTurboBoostLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboBoostLED.Location = new System.Drawing.Point(8, 49);
            this.labelTurboBoostLED.Name = "labelTurboBoostLED";
            this.labelTurboBoostLED.Size = new System.Drawing.Size(32, 20);
            this.labelTurboBoostLED.Text = "TB";
            this.labelTurboBoostLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarTurboBoost
            // 
            this.trackBarTurboBoost.Location = new System.Drawing.Point(8, 72);
            this.trackBarTurboBoost.Maximum = TBMAX;
            this.trackBarTurboBoost.Minimum = TBMIN;
            this.trackBarTurboBoost.Name = "trackBarTurboBoost";
            this.trackBarTurboBoost.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarTurboBoost.Size = new System.Drawing.Size(45, 105);
            this.trackBarTurboBoost.Scroll += new System.EventHandler(this.trackBarTurboBoost_Scroll);
            // 
            // labelTurboBoost
            // 
            this.labelTurboBoost.AutoSize = true;
            this.labelTurboBoost.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboBoost.Location = new System.Drawing.Point(6, 178);
            this.labelTurboBoost.Name = "labelTurboBoost";
            this.labelTurboBoost.Text = "Turbo\r\nBoost";
            // 
            // downbuttonTurbo
            // 
            this.downbuttonTurbo.Location = new System.Drawing.Point(8, 205);
            this.downbuttonTurbo.Name = "downbuttonTurbo";
            this.downbuttonTurbo.Size = new System.Drawing.Size(32, 32);
            this.downbuttonTurbo.Text = "v";
            this.downbuttonTurbo.UseVisualStyleBackColor = true;
            this.downbuttonTurbo.Click += new System.EventHandler(this.downbuttonTurbo_Click);
            // 
            // labelTurboDelay
            // 
            this.labelTurboDelay.AutoSize = true;
            this.labelTurboDelay.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboDelay.Location = new System.Drawing.Point(58, 15);
            this.labelTurboDelay.Name = "labelTurboDelay";
            this.labelTurboDelay.Text = "Turbo Delay";
            // 
            // numericUpDownTurboDelay
            // 
            this.numericUpDownTurboDelay.Location = new System.Drawing.Point(58, 30);
            this.numericUpDownTurboDelay.Name = "numericUpDownTurboDelay";
            this.numericUpDownTurboDelay.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTurboDelay.ValueChanged += new System.EventHandler(this.numericUpDownTurboDelay_ValueChanged);
            // 
            // labelTurboRamp
            // 
            this.labelTurboRamp.AutoSize = true;
            this.labelTurboRamp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboRamp.Location = new System.Drawing.Point(58, 58);
            this.labelTurboRamp.Name = "labelTurboRamp";
            this.labelTurboRamp.Text = "Turbo Ramp";
            // 
            // numericUpDownTurboRamp
            // 
            this.numericUpDownTurboRamp.Location = new System.Drawing.Point(58, 73);
            this.numericUpDownTurboRamp.Name = "numericUpDownTurboRamp";
            this.numericUpDownTurboRamp.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTurboRamp.ValueChanged += new System.EventHandler(this.numericUpDownTurboRamp_ValueChanged);
            // 
            // labelTurboDecay
            // 
            this.labelTurboDecay.AutoSize = true;
            this.labelTurboDecay.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboDecay.Location = new System.Drawing.Point(58, 101);
            this.labelTurboDecay.Name = "labelTurboDecay";
            this.labelTurboDecay.Text = "Turbo Decay";
            // 
            // numericUpDownTurboDecay
            // 
            this.numericUpDownTurboDecay.Location = new System.Drawing.Point(58, 116);
            this.numericUpDownTurboDecay.Name = "numericUpDownTurboDecay";
            this.numericUpDownTurboDecay.Size = new System.Drawing.Size(60, 20);
            // 
            // labelTurboControls
            // 
            this.labelTurboControls.AutoSize = true;
            this.labelTurboControls.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTurboControls.Location = new System.Drawing.Point(58, 150);
            this.labelTurboControls.Name = "labelTurboControls";
            this.labelTurboControls.Text = "Turbo Controls";
            // 
            // checkBoxSpecMode
            // 
            this.checkBoxSpecMode.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxSpecMode.Location = new System.Drawing.Point(7, 250);
            this.checkBoxSpecMode.Name = "checkBoxSpecMode";
            this.checkBoxSpecMode.Size = new System.Drawing.Size(100, 20);
            this.checkBoxSpecMode.Text = "Spec Mode";
            this.checkBoxSpecMode.CheckedChanged += new System.EventHandler(this.checkBoxSpecMode_CheckedChanged);
            // 
            // checkBoxSensoredOnly
            // 
            this.checkBoxSensoredOnly.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxSensoredOnly.Location = new System.Drawing.Point(110, 250);
            this.checkBoxSensoredOnly.Name = "checkBoxSensoredOnly";
            this.checkBoxSensoredOnly.Size = new System.Drawing.Size(110, 20);
            this.checkBoxSensoredOnly.Text = "Sensored Only";
            // 
            // checkBoxDualDriveMode
            // 
            this.checkBoxDualDriveMode.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxDualDriveMode.Location = new System.Drawing.Point(225, 250);
            this.checkBoxDualDriveMode.Name = "checkBoxDualDriveMode";
            this.checkBoxDualDriveMode.Size = new System.Drawing.Size(120, 20);
            this.checkBoxDualDriveMode.Text = "Dual Drive Mode";
            // 
            // checkBoxRX8sensored
            // 
            this.checkBoxRX8sensored.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxRX8sensored.Location = new System.Drawing.Point(350, 250);
            this.checkBoxRX8sensored.Name = "checkBoxRX8sensored";
            this.checkBoxRX8sensored.Size = new System.Drawing.Size(110, 20);
            this.checkBoxRX8sensored.Text = "Sensored";
        }

        /// <summary>
        /// Builds the tab control, its pages, the dash labels and the throttle profile page.
        /// </summary>
        private void InitializeTabsAndDash()
        {
            // 
            // tabControlPublicFeatures
            // 
            this.tabControlPublicFeatures.Controls.Add(this.tabPageDash);
            this.tabControlPublicFeatures.Controls.Add(this.tabPageSetup);
            this.tabControlPublicFeatures.Controls.Add(this.tabPageBrake);
            this.tabControlPublicFeatures.Controls.Add(this.tabPageThrott);
            this.tabControlPublicFeatures.Controls.Add(this.tabPageTiming);
            this.tabControlPublicFeatures.Controls.Add(this.tabPageTP);
            this.tabControlPublicFeatures.Location = new System.Drawing.Point(0, 0);
            this.tabControlPublicFeatures.Name = "tabControlPublicFeatures";
            this.tabControlPublicFeatures.Size = new System.Drawing.Size(480, 340);
            // 
            // tabPageDash
            // 
            this.tabPageDash.Controls.Add(this.labelDashVoltageCutoff);
            this.tabPageDash.Controls.Add(this.labelDashVoltageCutoffRX8);
            this.tabPageDash.Controls.Add(this.labelDashCellCount);
            this.tabPageDash.Controls.Add(this.labelDashCellCountRX8G2);
            this.tabPageDash.Controls.Add(this.labelDashMotorType);
            this.tabPageDash.Controls.Add(this.labelDashMotorDirection);
            this.tabPageDash.Controls.Add(this.labelDashSensoredOnly);
            this.tabPageDash.Controls.Add(this.labelDashDragBrake);
            this.tabPageDash.Controls.Add(this.labelDashBrakeStrength);
            this.tabPageDash.Controls.Add(this.labelDashBrakeMinimum);
            this.tabPageDash.Controls.Add(this.labelDashActiveBrake);
            this.tabPageDash.Controls.Add(this.labelDashPushControl);
            this.tabPageDash.Controls.Add(this.labelDashNeutralWidth);
            this.tabPageDash.Controls.Add(this.labelDashReverseStrength);
            this.tabPageDash.Controls.Add(this.labelDashCurrentLimit);
            this.tabPageDash.Controls.Add(this.labelDashThrottleMinimum);
            this.tabPageDash.Controls.Add(this.labelDashTorqueLimit);
            this.tabPageDash.Controls.Add(this.labelDashThrottleProfile);
            this.tabPageDash.Controls.Add(this.labelDashTimingAdvance);
            this.tabPageDash.Controls.Add(this.labelDashBoost);
            this.tabPageDash.Controls.Add(this.labelDashTurbo);
            this.tabPageDash.Controls.Add(this.labelDashTurboDelay);
            this.tabPageDash.Controls.Add(this.labelDashTurboRamp);
            this.tabPageDash.Controls.Add(this.labelDashSpecMode);
            this.tabPageDash.Controls.Add(this.labelDashRsSpecLocked);
            this.tabPageDash.Controls.Add(this.panelMotion);
            this.tabPageDash.AutoScroll = true;
            this.tabPageDash.Location = new System.Drawing.Point(4, 22);
            this.tabPageDash.Name = "tabPageDash";
            this.tabPageDash.Size = new System.Drawing.Size(472, 314);
            this.tabPageDash.Text = "Dash";
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.panelSetup);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(472, 314);
            this.tabPageSetup.Text = "Setup";
            // 
            // tabPageBrake
            // 
            this.tabPageBrake.Controls.Add(this.panelBrake);
            this.tabPageBrake.Location = new System.Drawing.Point(4, 22);
            this.tabPageBrake.Name = "tabPageBrake";
            this.tabPageBrake.Size = new System.Drawing.Size(472, 314);
            this.tabPageBrake.Text = "Brake";
            // 
            // tabPageThrott
            // 
            this.tabPageThrott.Controls.Add(this.panelThrottle);
            this.tabPageThrott.Location = new System.Drawing.Point(4, 22);
            this.tabPageThrott.Name = "tabPageThrott";
            this.tabPageThrott.Size = new System.Drawing.Size(472, 314);
            this.tabPageThrott.Text = "Throttle";
            // 
            // tabPageTiming
            // 
            this.tabPageTiming.Controls.Add(this.panelTiming);
            this.tabPageTiming.Location = new System.Drawing.Point(4, 22);
            this.tabPageTiming.Name = "tabPageTiming";
            this.tabPageTiming.Size = new System.Drawing.Size(472, 314);
            this.tabPageTiming.Text = "Timing";
            // 
            // tabPageTP
            // 
            this.tabPageTP.Controls.Add(this.labelTPdisabled);
            this.tabPageTP.Controls.Add(this.upbuttonThrottleProfile);
            this.tabPageTP.Controls.Add(this.labelThrottleProfileLED);
            this.tabPageTP.Controls.Add(this.trackBarThrottleProfile);
            this.tabPageTP.Controls.Add(this.labelThrottleProfile);
            this.tabPageTP.Controls.Add(this.downbuttonThrottleProfile);
            this.tabPageTP.Controls.Add(this.button1);
            this.tabPageTP.Controls.Add(this.label9);
            this.tabPageTP.Controls.Add(this.trackBar1);
            this.tabPageTP.Controls.Add(this.label10);
            this.tabPageTP.Controls.Add(this.button2);
            this.tabPageTP.Controls.Add(this.button3);
            this.tabPageTP.Controls.Add(this.label11);
            this.tabPageTP.Controls.Add(this.trackBar2);
            this.tabPageTP.Controls.Add(this.label12);
            this.tabPageTP.Controls.Add(this.button4);
            this.tabPageTP.Controls.Add(this.button5);
            this.tabPageTP.Controls.Add(this.label13);
            this.tabPageTP.Controls.Add(this.trackBar3);
            this.tabPageTP.Controls.Add(this.label14);
            this.tabPageTP.Controls.Add(this.button6);
            this.tabPageTP.Controls.Add(this.button7);
            this.tabPageTP.Controls.Add(this.label15);
            this.tabPageTP.Controls.Add(this.trackBar4);
            this.tabPageTP.Controls.Add(this.label16);
            this.tabPageTP.Controls.Add(this.button8);
            this.tabPageTP.Location = new System.Drawing.Point(4, 22);
            this.tabPageTP.Name = "tabPageTP";
            this.tabPageTP.Size = new System.Drawing.Size(472, 314);
            this.tabPageTP.Text = "Throttle Profile";
            // 
            // panelSetup
            // 
            this.panelSetup.Controls.Add(this.upbuttonVoltageCutoff);
            this.panelSetup.Controls.Add(this.labelVoltageCutoffLED);
            this.panelSetup.Controls.Add(this.trackBarVoltageCutoff);
            this.panelSetup.Controls.Add(this.labelVoltageCutoff);
            this.panelSetup.Controls.Add(this.downbuttonVoltageCutoff);
            this.panelSetup.Controls.Add(this.upbuttonVoltageCutoffRX8);
            this.panelSetup.Controls.Add(this.trackBarVoltageCutoffRX8);
            this.panelSetup.Controls.Add(this.downbuttonVoltageCutoffRX8);
            this.panelSetup.Controls.Add(this.numericUpDownVoltageCutoff);
            this.panelSetup.Controls.Add(this.numericUpDownVoltageCutoffRX8);
            this.panelSetup.Controls.Add(this.upButtonCellNumber);
            this.panelSetup.Controls.Add(this.trackBarNumberOfCells);
            this.panelSetup.Controls.Add(this.labelNumberOfCells);
            this.panelSetup.Controls.Add(this.downButtonCellNumber);
            this.panelSetup.Controls.Add(this.upButtonNumberOfCellsRX8G2);
            this.panelSetup.Controls.Add(this.trackBarNumberOfCellsRX8G2);
            this.panelSetup.Controls.Add(this.labelNumberOfCellsRX8G2);
            this.panelSetup.Controls.Add(this.downButtonNumberOfCellsRX8G2);
            this.panelSetup.Controls.Add(this.numericUpDownVoltagePerCell);
            this.panelSetup.Controls.Add(this.numericUpDownVoltagePerCellRX8G2);
            this.panelSetup.Controls.Add(this.upbuttonMT);
            this.panelSetup.Controls.Add(this.labelMotorTypeLED);
            this.panelSetup.Controls.Add(this.trackBarMotorType);
            this.panelSetup.Controls.Add(this.labelMotorType);
            this.panelSetup.Controls.Add(this.downbuttonMT);
            this.panelSetup.Controls.Add(this.checkBoxMotorReverse);
            this.panelSetup.Controls.Add(this.checkBox1SLipo);
            this.panelSetup.Controls.Add(this.panelFan);
            this.panelSetup.Controls.Add(this.panelBEC);
            this.panelSetup.Controls.Add(this.buttonOnlineSetups);
            this.panelSetup.Controls.Add(this.buttonExportSetup);
            this.panelSetup.Controls.Add(this.groupBoxCustomSetup);
            this.panelSetup.BackColor = System.Drawing.Color.Black;
            this.panelSetup.Location = new System.Drawing.Point(0, 0);
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size(470, 305);
            // 
            // panelThrottle
            // 
            this.panelThrottle.Controls.Add(this.upbuttonNeutralWidth);
            this.panelThrottle.Controls.Add(this.labelNeutralWidthLED);
            this.panelThrottle.Controls.Add(this.trackBarNeutralWidth);
            this.panelThrottle.Controls.Add(this.labelNeutralWidth);
            this.panelThrottle.Controls.Add(this.downbuttonNeutralWidth);
            this.panelThrottle.Controls.Add(this.upbuttonReverseSpeed);
            this.panelThrottle.Controls.Add(this.labelReverseStrengthLED);
            this.panelThrottle.Controls.Add(this.trackBarReverseStrength);
            this.panelThrottle.Controls.Add(this.labelReverseStrength);
            this.panelThrottle.Controls.Add(this.downbuttonReverseSpeed);
            this.panelThrottle.Controls.Add(this.upbuttonCurrentLimit);
            this.panelThrottle.Controls.Add(this.labelCurrentLimitLED);
            this.panelThrottle.Controls.Add(this.trackBarCurrentLimit);
            this.panelThrottle.Controls.Add(this.labelCurrentLimit);
            this.panelThrottle.Controls.Add(this.downbuttonCurrentLimit);
            this.panelThrottle.Controls.Add(this.upbuttonThrottleMinimum);
            this.panelThrottle.Controls.Add(this.labelThrottleMinimumLED);
            this.panelThrottle.Controls.Add(this.trackBarThrottleMinimum);
            this.panelThrottle.Controls.Add(this.labelThrottleMinimum);
            this.panelThrottle.Controls.Add(this.downbuttonThrottleMinimum);
            this.panelThrottle.Controls.Add(this.upbuttonMaxPowerIncrement);
            this.panelThrottle.Controls.Add(this.labelMaxPowerIncrementLED);
            this.panelThrottle.Controls.Add(this.trackBarMaxPowerIncrement);
            this.panelThrottle.Controls.Add(this.labelMaxPowerIncrement);
            this.panelThrottle.Controls.Add(this.downbuttonMaxPowerIncrement);
            this.panelThrottle.Controls.Add(this.textBoxMaxPowerIncrement);
            this.panelThrottle.Controls.Add(this.labelThrottleFrequency);
            this.panelThrottle.Controls.Add(this.comboBoxThrottleFrequency);
            this.panelThrottle.Controls.Add(this.throttleFrequencyTextBox);
            this.panelThrottle.Controls.Add(this.labelReverseDelay);
            this.panelThrottle.Controls.Add(this.numericUpDownReverseDelay);
            this.panelThrottle.BackColor = System.Drawing.Color.Black;
            this.panelThrottle.Location = new System.Drawing.Point(0, 0);
            this.panelThrottle.Name = "panelThrottle";
            this.panelThrottle.Size = new System.Drawing.Size(470, 305);
            // 
            // panelTiming
            // 
            this.panelTiming.Controls.Add(this.labelTimingPanelDisabled);
            this.panelTiming.Controls.Add(this.upbuttonTimingAdvance);
            this.panelTiming.Controls.Add(this.labelTimingAdvanceLED);
            this.panelTiming.Controls.Add(this.trackBarTimingAdvance);
            this.panelTiming.Controls.Add(this.labelTimingAdvance);
            this.panelTiming.Controls.Add(this.downbuttonTimingAdvance);
            this.panelTiming.Controls.Add(this.groupBoxTiming);
            this.panelTiming.Controls.Add(this.groupBoxBoost);
            this.panelTiming.Controls.Add(this.groupBoxTurbo);
            this.panelTiming.Controls.Add(this.checkBoxSpecMode);
            this.panelTiming.Controls.Add(this.checkBoxSensoredOnly);
            this.panelTiming.Controls.Add(this.checkBoxDualDriveMode);
            this.panelTiming.Controls.Add(this.checkBoxRX8sensored);
            this.panelTiming.BackColor = System.Drawing.Color.Black;
            this.panelTiming.Location = new System.Drawing.Point(0, 0);
            this.panelTiming.Name = "panelTiming";
            this.panelTiming.Size = new System.Drawing.Size(470, 305);
            // 
            // labelDashVoltageCutoff
            // 
            this.labelDashVoltageCutoff.AutoSize = true;
            this.labelDashVoltageCutoff.Location = new System.Drawing.Point(6, 172);
            this.labelDashVoltageCutoff.Name = "labelDashVoltageCutoff";
            this.labelDashVoltageCutoff.Text = "Voltage Cutoff";
            // 
            // labelDashVoltageCutoffRX8
            // 
            this.labelDashVoltageCutoffRX8.AutoSize = true;
            this.labelDashVoltageCutoffRX8.Location = new System.Drawing.Point(6, 192);
            this.labelDashVoltageCutoffRX8.Name = "labelDashVoltageCutoffRX8";
            this.labelDashVoltageCutoffRX8.Text = "Voltage Cutoff";
            // 
            // labelDashCellCount
            // 
            this.labelDashCellCount.AutoSize = true;
            this.labelDashCellCount.Location = new System.Drawing.Point(6, 212);
            this.labelDashCellCount.Name = "labelDashCellCount";
            this.labelDashCellCount.Text = "Cell Count";
            // 
            // labelDashCellCountRX8G2
            // 
            this.labelDashCellCountRX8G2.AutoSize = true;
            this.labelDashCellCountRX8G2.Location = new System.Drawing.Point(6, 232);
            this.labelDashCellCountRX8G2.Name = "labelDashCellCountRX8G2";
            this.labelDashCellCountRX8G2.Text = "Cell Count";
            // 
            // labelDashMotorType
            // 
            this.labelDashMotorType.AutoSize = true;
            this.labelDashMotorType.Location = new System.Drawing.Point(6, 252);
            this.labelDashMotorType.Name = "labelDashMotorType";
            this.labelDashMotorType.Text = "Motor Type";
            // 
            // labelDashMotorDirection
            // 
            this.labelDashMotorDirection.AutoSize = true;
            this.labelDashMotorDirection.Location = new System.Drawing.Point(6, 272);
            this.labelDashMotorDirection.Name = "labelDashMotorDirection";
            this.labelDashMotorDirection.Text = "Motor Direction";
            // 
            // labelDashSensoredOnly
            // 
            this.labelDashSensoredOnly.AutoSize = true;
            this.labelDashSensoredOnly.Location = new System.Drawing.Point(6, 292);
            this.labelDashSensoredOnly.Name = "labelDashSensoredOnly";
            this.labelDashSensoredOnly.Text = "Sensored Only";
            // 
            // labelDashDragBrake
            // 
            this.labelDashDragBrake.AutoSize = true;
            this.labelDashDragBrake.Location = new System.Drawing.Point(6, 312);
            this.labelDashDragBrake.Name = "labelDashDragBrake";
            this.labelDashDragBrake.Text = "Drag Brake";
            // 
            // labelDashBrakeStrength
            // 
            this.labelDashBrakeStrength.AutoSize = true;
            this.labelDashBrakeStrength.Location = new System.Drawing.Point(6, 332);
            this.labelDashBrakeStrength.Name = "labelDashBrakeStrength";
            this.labelDashBrakeStrength.Text = "Brake Strength";
            // 
            // labelDashBrakeMinimum
            // 
            this.labelDashBrakeMinimum.AutoSize = true;
            this.labelDashBrakeMinimum.Location = new System.Drawing.Point(6, 352);
            this.labelDashBrakeMinimum.Name = "labelDashBrakeMinimum";
            this.labelDashBrakeMinimum.Text = "Brake Minimum";
            // 
            // labelDashActiveBrake
            // 
            this.labelDashActiveBrake.AutoSize = true;
            this.labelDashActiveBrake.Location = new System.Drawing.Point(6, 372);
            this.labelDashActiveBrake.Name = "labelDashActiveBrake";
            this.labelDashActiveBrake.Text = "Active Brake";
            // 
            // labelDashPushControl
            // 
            this.labelDashPushControl.AutoSize = true;
            this.labelDashPushControl.Location = new System.Drawing.Point(6, 392);
            this.labelDashPushControl.Name = "labelDashPushControl";
            this.labelDashPushControl.Text = "Push Control";
            // 
            // labelDashNeutralWidth
            // 
            this.labelDashNeutralWidth.AutoSize = true;
            this.labelDashNeutralWidth.Location = new System.Drawing.Point(6, 412);
            this.labelDashNeutralWidth.Name = "labelDashNeutralWidth";
            this.labelDashNeutralWidth.Text = "Neutral Width";
            // 
            // labelDashReverseStrength
            // 
            this.labelDashReverseStrength.AutoSize = true;
            this.labelDashReverseStrength.Location = new System.Drawing.Point(6, 432);
            this.labelDashReverseStrength.Name = "labelDashReverseStrength";
            this.labelDashReverseStrength.Text = "Reverse Strength";
            // 
            // labelDashCurrentLimit
            // 
            this.labelDashCurrentLimit.AutoSize = true;
            this.labelDashCurrentLimit.Location = new System.Drawing.Point(250, 172);
            this.labelDashCurrentLimit.Name = "labelDashCurrentLimit";
            this.labelDashCurrentLimit.Text = "Current Limit";
            // 
            // labelDashThrottleMinimum
            // 
            this.labelDashThrottleMinimum.AutoSize = true;
            this.labelDashThrottleMinimum.Location = new System.Drawing.Point(250, 192);
            this.labelDashThrottleMinimum.Name = "labelDashThrottleMinimum";
            this.labelDashThrottleMinimum.Text = "Throttle Minimum";
            // 
            // labelDashTorqueLimit
            // 
            this.labelDashTorqueLimit.AutoSize = true;
            this.labelDashTorqueLimit.Location = new System.Drawing.Point(250, 212);
            this.labelDashTorqueLimit.Name = "labelDashTorqueLimit";
            this.labelDashTorqueLimit.Text = "Torque Limit";
            // 
            // labelDashThrottleProfile
            // 
            this.labelDashThrottleProfile.AutoSize = true;
            this.labelDashThrottleProfile.Location = new System.Drawing.Point(250, 232);
            this.labelDashThrottleProfile.Name = "labelDashThrottleProfile";
            this.labelDashThrottleProfile.Text = "Throttle Profile";
            // 
            // labelDashTimingAdvance
            // 
            this.labelDashTimingAdvance.AutoSize = true;
            this.labelDashTimingAdvance.Location = new System.Drawing.Point(250, 252);
            this.labelDashTimingAdvance.Name = "labelDashTimingAdvance";
            this.labelDashTimingAdvance.Text = "Timing Advance";
            // 
            // labelDashBoost
            // 
            this.labelDashBoost.AutoSize = true;
            this.labelDashBoost.Location = new System.Drawing.Point(250, 272);
            this.labelDashBoost.Name = "labelDashBoost";
            this.labelDashBoost.Text = "Boost";
            // 
            // labelDashTurbo
            // 
            this.labelDashTurbo.AutoSize = true;
            this.labelDashTurbo.Location = new System.Drawing.Point(250, 292);
            this.labelDashTurbo.Name = "labelDashTurbo";
            this.labelDashTurbo.Text = "Turbo Boost";
            // 
            // labelDashTurboDelay
            // 
            this.labelDashTurboDelay.AutoSize = true;
            this.labelDashTurboDelay.Location = new System.Drawing.Point(250, 312);
            this.labelDashTurboDelay.Name = "labelDashTurboDelay";
            this.labelDashTurboDelay.Text = "Turbo Delay";
            // 
            // labelDashTurboRamp
            // 
            this.labelDashTurboRamp.AutoSize = true;
            this.labelDashTurboRamp.Location = new System.Drawing.Point(250, 332);
            this.labelDashTurboRamp.Name = "labelDashTurboRamp";
            this.labelDashTurboRamp.Text = "Turbo Ramp";
            // 
            // labelDashStartRPM
            // 
            this.labelDashStartRPM.AutoSize = true;
            this.labelDashStartRPM.Location = new System.Drawing.Point(22, 42);
            this.labelDashStartRPM.Name = "labelDashStartRPM";
            this.labelDashStartRPM.Text = "Start RPM";
            // 
            // labelDashEndRPM
            // 
            this.labelDashEndRPM.AutoSize = true;
            this.labelDashEndRPM.Location = new System.Drawing.Point(207, 42);
            this.labelDashEndRPM.Name = "labelDashEndRPM";
            this.labelDashEndRPM.Text = "End RPM";
            // 
            // labelDashSpecMode
            // 
            this.labelDashSpecMode.AutoSize = true;
            this.labelDashSpecMode.Location = new System.Drawing.Point(250, 352);
            this.labelDashSpecMode.Name = "labelDashSpecMode";
            this.labelDashSpecMode.Text = "Spec Mode";
            // 
            // labelDashRsSpecLocked
            // 
            this.labelDashRsSpecLocked.AutoSize = true;
            this.labelDashRsSpecLocked.Location = new System.Drawing.Point(250, 372);
            this.labelDashRsSpecLocked.Name = "labelDashRsSpecLocked";
            this.labelDashRsSpecLocked.Text = "Spec Locked";
            this.labelDashRsSpecLocked.Visible = false;
            // 
            // panelMotion
            // 
            this.panelMotion.Controls.Add(this.labelDashStartRPM);
            this.panelMotion.Controls.Add(this.labelDashEndRPM);
            this.panelMotion.Controls.Add(this.pictureBoxMotion);
            this.panelMotion.Location = new System.Drawing.Point(6, 6);
            this.panelMotion.Name = "panelMotion";
            this.panelMotion.Size = new System.Drawing.Size(440, 160);
            // 
            // pictureBoxMotion
            // 
            this.pictureBoxMotion.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMotion.Name = "pictureBoxMotion";
            this.pictureBoxMotion.Size = new System.Drawing.Size(440, 160);
            // 
            // labelTPdisabled
            // 
            this.labelTPdisabled.AutoSize = true;
            this.labelTPdisabled.Location = new System.Drawing.Point(150, 130);
            this.labelTPdisabled.Name = "labelTPdisabled";
            this.labelTPdisabled.Text = "Throttle profile curves are not available for this firmware";
            this.labelTPdisabled.Visible = false;
            // 
            // upbuttonThrottleProfile
            // 
            this.upbuttonThrottleProfile.Location = new System.Drawing.Point(12, 12);
            this.upbuttonThrottleProfile.Name = "upbuttonThrottleProfile";
            this.upbuttonThrottleProfile.Size = new System.Drawing.Size(32, 32);
            this.upbuttonThrottleProfile.Text = "^";
            this.upbuttonThrottleProfile.BackColor = System.Drawing.SystemColors.Control;
            this.upbuttonThrottleProfile.UseVisualStyleBackColor = true;
            this.upbuttonThrottleProfile.Visible = false;
            this.upbuttonThrottleProfile.Click += new System.EventHandler(this.upbuttonThrottleProfile_Click);
            // 
            // labelThrottleProfileLED
            // 
            this.labelThrottleProfileLED.BackColor = System.Drawing.Color.Black;
            this.labelThrottleProfileLED.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelThrottleProfileLED.Location = new System.Drawing.Point(12, 49);
            this.labelThrottleProfileLED.Name = "labelThrottleProfileLED";
            this.labelThrottleProfileLED.Size = new System.Drawing.Size(32, 20);
            this.labelThrottleProfileLED.Text = "TP";
            this.labelThrottleProfileLED.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelThrottleProfileLED.Visible = false;
            // 
            // trackBarThrottleProfile
            // 
            this.trackBarThrottleProfile.ContextMenuStrip = this.contextMenuThrottleProfile;
            this.trackBarThrottleProfile.Location = new System.Drawing.Point(12, 72);
            this.trackBarThrottleProfile.Maximum = TPMAX;
            this.trackBarThrottleProfile.Minimum = TPMIN;
            this.trackBarThrottleProfile.Name = "trackBarThrottleProfile";
            this.trackBarThrottleProfile.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarThrottleProfile.Size = new System.Drawing.Size(45, 105);
            this.trackBarThrottleProfile.Visible = false;
            this.trackBarThrottleProfile.Scroll += new System.EventHandler(this.trackBarThrottleProfile_Scroll);
            // 
            // labelThrottleProfile
            // 
            this.labelThrottleProfile.AutoSize = true;
            this.labelThrottleProfile.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelThrottleProfile.Location = new System.Drawing.Point(10, 178);
            this.labelThrottleProfile.Name = "labelThrottleProfile";
            this.labelThrottleProfile.Text = "Throttle\r\nProfile";
            this.labelThrottleProfile.Visible = false;
            // 
            // downbuttonThrottleProfile
            // 
            this.downbuttonThrottleProfile.Location = new System.Drawing.Point(12, 205);
            this.downbuttonThrottleProfile.Name = "downbuttonThrottleProfile";
            this.downbuttonThrottleProfile.Size = new System.Drawing.Size(32, 32);
            this.downbuttonThrottleProfile.Text = "v";
            this.downbuttonThrottleProfile.BackColor = System.Drawing.SystemColors.Control;
            this.downbuttonThrottleProfile.UseVisualStyleBackColor = true;
            this.downbuttonThrottleProfile.Visible = false;
            this.downbuttonThrottleProfile.Click += new System.EventHandler(this.downbuttonThrottleProfile_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(62, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 32);
            this.button1.Text = "^";
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label9.Location = new System.Drawing.Point(62, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 20);
            this.label9.Text = "";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Visible = false;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(62, 72);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(45, 105);
            this.trackBar1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label10.Location = new System.Drawing.Point(60, 178);
            this.label10.Name = "label10";
            this.label10.Text = "";
            this.label10.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(62, 205);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 32);
            this.button2.Text = "v";
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(112, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 32);
            this.button3.Text = "^";
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Black;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label11.Location = new System.Drawing.Point(112, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 20);
            this.label11.Text = "";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Visible = false;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(112, 72);
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar2.Size = new System.Drawing.Size(45, 105);
            this.trackBar2.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label12.Location = new System.Drawing.Point(110, 178);
            this.label12.Name = "label12";
            this.label12.Text = "";
            this.label12.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(112, 205);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 32);
            this.button4.Text = "v";
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(162, 12);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(32, 32);
            this.button5.Text = "^";
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label13.Location = new System.Drawing.Point(162, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 20);
            this.label13.Text = "";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label13.Visible = false;
            // 
            // trackBar3
            // 
            this.trackBar3.Location = new System.Drawing.Point(162, 72);
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar3.Size = new System.Drawing.Size(45, 105);
            this.trackBar3.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label14.Location = new System.Drawing.Point(160, 178);
            this.label14.Name = "label14";
            this.label14.Text = "";
            this.label14.Visible = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(162, 205);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(32, 32);
            this.button6.Text = "v";
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(212, 12);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(32, 32);
            this.button7.Text = "^";
            this.button7.BackColor = System.Drawing.SystemColors.Control;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Black;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label15.Location = new System.Drawing.Point(212, 49);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 20);
            this.label15.Text = "";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label15.Visible = false;
            // 
            // trackBar4
            // 
            this.trackBar4.Location = new System.Drawing.Point(212, 72);
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar4.Size = new System.Drawing.Size(45, 105);
            this.trackBar4.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label16.Location = new System.Drawing.Point(210, 178);
            this.label16.Name = "label16";
            this.label16.Text = "";
            this.label16.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(212, 205);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(32, 32);
            this.button8.Text = "v";
            this.button8.BackColor = System.Drawing.SystemColors.Control;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
        }

        /// <summary>
        /// Places the form's own buttons, the version pane beside them and the pinger, then finishes the layout.
        /// </summary>
        private void InitializeFormButtonsAndFinishLayout()
        {
            // 
            // buttonCurrentValues
            // 
            this.buttonCurrentValues.Location = new System.Drawing.Point(5, 345);
            this.buttonCurrentValues.Name = "buttonCurrentValues";
            this.buttonCurrentValues.Size = new System.Drawing.Size(115, 25);
            this.buttonCurrentValues.Text = "Get Current Settings";
            this.buttonCurrentValues.UseVisualStyleBackColor = true;
            this.buttonCurrentValues.Click += new System.EventHandler(this.buttonGetCurrentValues_Click);
            // 
            // buttonUpdateUserSettings
            // 
            this.buttonUpdateUserSettings.Location = new System.Drawing.Point(125, 345);
            this.buttonUpdateUserSettings.Name = "buttonUpdateUserSettings";
            this.buttonUpdateUserSettings.Size = new System.Drawing.Size(115, 25);
            this.buttonUpdateUserSettings.Text = "Send Settings";
            this.buttonUpdateUserSettings.UseVisualStyleBackColor = true;
            this.buttonUpdateUserSettings.Click += new System.EventHandler(this.buttonUpdateUserSettings_Click);
            // 
            // buttonDisplayDefaults
            // 
            this.buttonDisplayDefaults.Location = new System.Drawing.Point(245, 345);
            this.buttonDisplayDefaults.Name = "buttonDisplayDefaults";
            this.buttonDisplayDefaults.Size = new System.Drawing.Size(110, 25);
            this.buttonDisplayDefaults.Text = "Load Defaults";
            this.buttonDisplayDefaults.UseVisualStyleBackColor = true;
            this.buttonDisplayDefaults.Click += new System.EventHandler(this.buttonDisplayDefaults_Click);
            // 
            // buttonViewAllVersions
            // 
            this.buttonViewAllVersions.Location = new System.Drawing.Point(360, 345);
            this.buttonViewAllVersions.Name = "buttonViewAllVersions";
            this.buttonViewAllVersions.Size = new System.Drawing.Size(115, 25);
            this.buttonViewAllVersions.Text = "View All Versions";
            this.buttonViewAllVersions.UseVisualStyleBackColor = true;
            this.buttonViewAllVersions.Click += new System.EventHandler(this.buttonViewAllVersions_Click);
            this.buttonViewAllVersions.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonViewAllVersions_KeyUp);
            // 
            // buttonDataLog
            // 
            this.buttonDataLog.Location = new System.Drawing.Point(5, 375);
            this.buttonDataLog.Name = "buttonDataLog";
            this.buttonDataLog.Size = new System.Drawing.Size(115, 25);
            this.buttonDataLog.Text = "Data Logging";
            this.buttonDataLog.UseVisualStyleBackColor = true;
            this.buttonDataLog.Click += new System.EventHandler(this.buttonDataLog_Click);
            // 
            // buttonLoadProfile
            // 
            this.buttonLoadProfile.Location = new System.Drawing.Point(125, 375);
            this.buttonLoadProfile.Name = "buttonLoadProfile";
            this.buttonLoadProfile.Size = new System.Drawing.Size(115, 25);
            this.buttonLoadProfile.Text = "Load Profile";
            this.buttonLoadProfile.UseVisualStyleBackColor = true;
            this.buttonLoadProfile.Visible = false;
            // 
            // labelCurrentVersion
            // 
            this.labelCurrentVersion.AutoSize = true;
            this.labelCurrentVersion.Location = new System.Drawing.Point(245, 380);
            this.labelCurrentVersion.Name = "labelCurrentVersion";
            this.labelCurrentVersion.Text = "Current Version";
            // 
            // textBoxCurrentVersion
            // 
            this.textBoxCurrentVersion.Location = new System.Drawing.Point(360, 377);
            this.textBoxCurrentVersion.Name = "textBoxCurrentVersion";
            this.textBoxCurrentVersion.Size = new System.Drawing.Size(115, 20);
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(5, 408);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Text = "Serial";
            this.labelSerialNumber.Visible = false;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(60, 405);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(95, 20);
            this.textBoxSerialNumber.Visible = false;
            // 
            // labelRunTime
            // 
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Location = new System.Drawing.Point(163, 408);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Text = "Run Time";
            this.labelRunTime.Visible = false;
            // 
            // textBoxRunTime
            // 
            this.textBoxRunTime.Location = new System.Drawing.Point(218, 405);
            this.textBoxRunTime.Name = "textBoxRunTime";
            this.textBoxRunTime.Size = new System.Drawing.Size(95, 20);
            this.textBoxRunTime.Visible = false;
            // 
            // labelBornOn
            // 
            this.labelBornOn.AutoSize = true;
            this.labelBornOn.Location = new System.Drawing.Point(321, 408);
            this.labelBornOn.Name = "labelBornOn";
            this.labelBornOn.Text = "Born On";
            this.labelBornOn.Visible = false;
            // 
            // textBoxBornOn
            // 
            this.textBoxBornOn.Location = new System.Drawing.Point(376, 405);
            this.textBoxBornOn.Name = "textBoxBornOn";
            this.textBoxBornOn.Size = new System.Drawing.Size(95, 20);
            this.textBoxBornOn.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(483, 5);
            this.label3.Name = "label3";
            this.label3.Text = "Versions";
            // 
            // listBoxFirmwareVersions
            // 
            this.listBoxFirmwareVersions.Location = new System.Drawing.Point(483, 22);
            this.listBoxFirmwareVersions.Name = "listBoxFirmwareVersions";
            this.listBoxFirmwareVersions.Size = new System.Drawing.Size(72, 121);
            this.listBoxFirmwareVersions.SelectedIndexChanged += new System.EventHandler(this.listBoxFirmwareVersions_SelectedIndexChanged);
            // 
            // buttonDoUpdate
            // 
            this.buttonDoUpdate.Location = new System.Drawing.Point(483, 147);
            this.buttonDoUpdate.Name = "buttonDoUpdate";
            this.buttonDoUpdate.Size = new System.Drawing.Size(72, 25);
            this.buttonDoUpdate.Text = "Update";
            this.buttonDoUpdate.UseVisualStyleBackColor = true;
            this.buttonDoUpdate.Visible = false;
            this.buttonDoUpdate.Click += new System.EventHandler(this.buttonDoUpdate_Click);
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(483, 178);
            this.labelModel.Name = "labelModel";
            this.labelModel.Text = "Model";
            // 
            // textBoxUploadData
            // 
            this.textBoxUploadData.Location = new System.Drawing.Point(483, 193);
            this.textBoxUploadData.Name = "textBoxUploadData";
            this.textBoxUploadData.Size = new System.Drawing.Size(72, 20);
            // 
            // comboBoxFirmwareVersions
            // 
            this.comboBoxFirmwareVersions.Location = new System.Drawing.Point(483, 217);
            this.comboBoxFirmwareVersions.Name = "comboBoxFirmwareVersions";
            this.comboBoxFirmwareVersions.Size = new System.Drawing.Size(72, 21);
            // 
            // textBoxDefaultKey
            // 
            this.textBoxDefaultKey.Location = new System.Drawing.Point(483, 242);
            this.textBoxDefaultKey.Name = "textBoxDefaultKey";
            this.textBoxDefaultKey.Size = new System.Drawing.Size(72, 20);
            // 
            // textBoxData1
            // 
            this.textBoxData1.Location = new System.Drawing.Point(483, 266);
            this.textBoxData1.Name = "textBoxData1";
            this.textBoxData1.Size = new System.Drawing.Size(72, 20);
            // 
            // textBoxData2
            // 
            this.textBoxData2.Location = new System.Drawing.Point(483, 290);
            this.textBoxData2.Name = "textBoxData2";
            this.textBoxData2.Size = new System.Drawing.Size(72, 20);
            // 
            // textBoxData3
            // 
            this.textBoxData3.Location = new System.Drawing.Point(483, 314);
            this.textBoxData3.Name = "textBoxData3";
            this.textBoxData3.Size = new System.Drawing.Size(72, 20);
            // 
            // smoothProgressBar1
            // 
            this.smoothProgressBar1.Location = new System.Drawing.Point(483, 342);
            this.smoothProgressBar1.Name = "smoothProgressBar1";
            this.smoothProgressBar1.Size = new System.Drawing.Size(72, 10);
            // 
            // smoothProgressBar2
            // 
            this.smoothProgressBar2.Location = new System.Drawing.Point(483, 356);
            this.smoothProgressBar2.Name = "smoothProgressBar2";
            this.smoothProgressBar2.Size = new System.Drawing.Size(72, 10);
            // 
            // smoothProgressBar3
            // 
            this.smoothProgressBar3.Location = new System.Drawing.Point(483, 370);
            this.smoothProgressBar3.Name = "smoothProgressBar3";
            this.smoothProgressBar3.Size = new System.Drawing.Size(72, 10);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(483, 385);
            this.label4.Name = "label4";
            this.label4.Text = "";
            this.label4.Visible = false;
            // 
            // textBoxThrottleReduceVoltage
            // 
            this.textBoxThrottleReduceVoltage.Location = new System.Drawing.Point(483, 385);
            this.textBoxThrottleReduceVoltage.Name = "textBoxThrottleReduceVoltage";
            this.textBoxThrottleReduceVoltage.Size = new System.Drawing.Size(72, 20);
            this.textBoxThrottleReduceVoltage.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(483, 385);
            this.label5.Name = "label5";
            this.label5.Text = "";
            this.label5.Visible = false;
            // 
            // textBoxTenVBoost
            // 
            this.textBoxTenVBoost.Location = new System.Drawing.Point(483, 385);
            this.textBoxTenVBoost.Name = "textBoxTenVBoost";
            this.textBoxTenVBoost.Size = new System.Drawing.Size(72, 20);
            this.textBoxTenVBoost.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(483, 385);
            this.label6.Name = "label6";
            this.label6.Text = "";
            this.label6.Visible = false;
            // 
            // textBoxPulseSkipVoltage
            // 
            this.textBoxPulseSkipVoltage.Location = new System.Drawing.Point(483, 385);
            this.textBoxPulseSkipVoltage.Name = "textBoxPulseSkipVoltage";
            this.textBoxPulseSkipVoltage.Size = new System.Drawing.Size(72, 20);
            this.textBoxPulseSkipVoltage.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(483, 385);
            this.label7.Name = "label7";
            this.label7.Text = "";
            this.label7.Visible = false;
            // 
            // textBoxPulseSkipCount
            // 
            this.textBoxPulseSkipCount.Location = new System.Drawing.Point(483, 385);
            this.textBoxPulseSkipCount.Name = "textBoxPulseSkipCount";
            this.textBoxPulseSkipCount.Size = new System.Drawing.Size(72, 20);
            this.textBoxPulseSkipCount.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(483, 385);
            this.label8.Name = "label8";
            this.label8.Text = "";
            this.label8.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // backgroundWorkerPinger
            // 
            this.backgroundWorkerPinger.WorkerSupportsCancellation = true;
            this.backgroundWorkerPinger.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPinger_DoWork);
            this.backgroundWorkerPinger.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPinger_RunWorkerCompleted);
            // 
            // FormR1
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(480, 432);
            this.Controls.Add(this.tabControlPublicFeatures);
            this.Controls.Add(this.buttonCurrentValues);
            this.Controls.Add(this.buttonUpdateUserSettings);
            this.Controls.Add(this.buttonDisplayDefaults);
            this.Controls.Add(this.buttonViewAllVersions);
            this.Controls.Add(this.buttonDataLog);
            this.Controls.Add(this.buttonLoadProfile);
            this.Controls.Add(this.labelCurrentVersion);
            this.Controls.Add(this.textBoxCurrentVersion);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.labelRunTime);
            this.Controls.Add(this.textBoxRunTime);
            this.Controls.Add(this.labelBornOn);
            this.Controls.Add(this.textBoxBornOn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listBoxFirmwareVersions);
            this.Controls.Add(this.buttonDoUpdate);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.textBoxUploadData);
            this.Controls.Add(this.comboBoxFirmwareVersions);
            this.Controls.Add(this.textBoxDefaultKey);
            this.Controls.Add(this.textBoxData1);
            this.Controls.Add(this.textBoxData2);
            this.Controls.Add(this.textBoxData3);
            this.Controls.Add(this.smoothProgressBar1);
            this.Controls.Add(this.smoothProgressBar2);
            this.Controls.Add(this.smoothProgressBar3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxThrottleReduceVoltage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxTenVBoost);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxPulseSkipVoltage);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxPulseSkipCount);
            this.Controls.Add(this.label8);
            this.Name = "FormR1";
            this.Load += new System.EventHandler(this.FormR1_Load);
            this.panelBrake.ResumeLayout(false);
            this.panelBrake.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeFrequencySlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarActiveBrake)).EndInit();
            this.contextMenuActivebrake.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPushControl)).EndInit();
            this.contextMenuPushControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrakeStrength)).EndInit();
            this.contextMenuBrakeStrength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDragBrake)).EndInit();
            this.contextMenuDragBrake.ResumeLayout(false);
            this.contextMenuReverseStrength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltageCutoff)).EndInit();
            this.contextMenuVoltageCutoff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimingAdvance)).EndInit();
            this.contextMenuTimingAdvance.ResumeLayout(false);
            this.panelThrottle.ResumeLayout(false);
            this.panelThrottle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReverseDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaxPowerIncrement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThrottleMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThrottleProfile)).EndInit();
            this.contextMenuThrottleProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarReverseStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrentLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNeutralWidth)).EndInit();
            this.contextMenuNeutralWidth.ResumeLayout(false);
            this.contextMenuCurrentLimit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltageCutoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltageCutoffRX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotorType)).EndInit();
            this.contextMenuMotorType.ResumeLayout(false);
            this.panelSetup.ResumeLayout(false);
            this.panelSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltagePerCellRX8G2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberOfCellsRX8G2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberOfCells)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoltagePerCell)).EndInit();
            this.panelFan.ResumeLayout(false);
            this.panelFan.PerformLayout();
            this.panelBEC.ResumeLayout(false);
            this.panelBEC.PerformLayout();
            this.groupBoxCustomSetup.ResumeLayout(false);
            this.groupBoxCustomSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltageCutoffRX8)).EndInit();
            this.contextMenuVoltageCutoffRX8.ResumeLayout(false);
            this.panelTiming.ResumeLayout(false);
            this.panelTiming.PerformLayout();
            this.groupBoxTiming.ResumeLayout(false);
            this.groupBoxTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimingProfile)).EndInit();
            this.groupBoxBoost.ResumeLayout(false);
            this.groupBoxBoost.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBoost)).EndInit();
            this.groupBoxTurbo.ResumeLayout(false);
            this.groupBoxTurbo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboRamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTurboDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTurboBoost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            this.contextMenuMotorDirection.ResumeLayout(false);
            this.contextMenuThrottleMinimum.ResumeLayout(false);
            this.contextMenuBrakeMinimum.ResumeLayout(false);
            this.contextMenuEndRPMs.ResumeLayout(false);
            this.tabControlPublicFeatures.ResumeLayout(false);
            this.tabControlPublicFeatures.PerformLayout();
            this.tabPageDash.ResumeLayout(false);
            this.tabPageDash.PerformLayout();
            this.panelMotion.ResumeLayout(false);
            this.panelMotion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotion)).EndInit();
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tabPageBrake.ResumeLayout(false);
            this.tabPageBrake.PerformLayout();
            this.tabPageThrott.ResumeLayout(false);
            this.tabPageThrott.PerformLayout();
            this.tabPageTiming.ResumeLayout(false);
            this.tabPageTiming.PerformLayout();
            this.tabPageTP.ResumeLayout(false);
            this.tabPageTP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
