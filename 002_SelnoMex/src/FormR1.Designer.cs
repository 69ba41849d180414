using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.IO.Ports;
using System.Text;
using SCManager.Commands;
using SCManager.Interfaces;
using SCManager.Implementations;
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
            this.upbutton3b = new System.Windows.Forms.Button();
            this.trackBarPushControl = new System.Windows.Forms.TrackBar();
            this.contextMenuPushControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPCMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPCMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPCDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPushControlComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.downbutton3b = new System.Windows.Forms.Button();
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
            this.upbutton0 = new System.Windows.Forms.Button();
            this.trackBarDragBrake = new System.Windows.Forms.TrackBar();
            this.contextMenuDragBrake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDragBrakeMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDragBrakeMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDragBrakeDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDragBrakeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.downbutton0 = new System.Windows.Forms.Button();
            this.upbutton7 = new System.Windows.Forms.Button();
            this.downbutton7 = new System.Windows.Forms.Button();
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
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.downbutton4 = new System.Windows.Forms.Button();
            this.upbutton4 = new System.Windows.Forms.Button();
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
            this.upbutton3 = new System.Windows.Forms.Button();
            this.trackBarReverseStrength = new System.Windows.Forms.TrackBar();
            this.labelReverseStrengthLED = new System.Windows.Forms.Label();
            this.labelReverseStrength = new System.Windows.Forms.Label();
            this.downbutton3 = new System.Windows.Forms.Button();
            this.downbutton6 = new System.Windows.Forms.Button();
            this.labelCurrentLimitLED = new System.Windows.Forms.Label();
            this.labelCurrentLimit = new System.Windows.Forms.Label();
            this.trackBarCurrentLimit = new System.Windows.Forms.TrackBar();
            this.upbutton6 = new System.Windows.Forms.Button();
            this.labelNeutralWidthLED = new System.Windows.Forms.Label();
            this.trackBarNeutralWidth = new System.Windows.Forms.TrackBar();
            this.contextMenuNeutralWidth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNeutralWidthMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNeutralWidthMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNeutralWidthDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripNeutralWidthComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelNeutralWidth = new System.Windows.Forms.Label();
            this.downbutton2 = new System.Windows.Forms.Button();
            this.upbutton2 = new System.Windows.Forms.Button();
            this.contextMenuCurrentLimit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCurrentLimitMax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurrentLimitMin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurrentLimitDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCurrentLimitComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.labelMotorTypeLED = new System.Windows.Forms.Label();
            this.labelTimingAdvanceLED = new System.Windows.Forms.Label();
            this.labelBoostLED = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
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
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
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
            this.listBox1 = new System.Windows.Forms.ListBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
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
            this.panelBrake.Controls.Add(this.upbutton3b);
            this.panelBrake.Controls.Add(this.trackBarPushControl);
            this.panelBrake.Controls.Add(this.downbutton3b);
            this.panelBrake.Controls.Add(this.labelBrakeStrength);
            this.panelBrake.Controls.Add(this.labelBrakeStrengthLED);
            this.panelBrake.Controls.Add(this.labelDragBrake);
            this.panelBrake.Controls.Add(this.trackBarBrakeStrength);
            this.panelBrake.Controls.Add(this.labelDragBrakeLED);
            this.panelBrake.Controls.Add(this.upbutton0);
            this.panelBrake.Controls.Add(this.trackBarDragBrake);
            this.panelBrake.Controls.Add(this.downbutton0);
            this.panelBrake.Controls.Add(this.upbutton7);
            this.panelBrake.Controls.Add(this.downbutton7);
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
            this.downbuttonBrakeFrequencySlope.UseVisualStyleBackColor = true;
            this.downbuttonBrakeFrequencySlope.Visible = false;
            this.downbuttonBrakeFrequencySlope.Click += new System.EventHandler(this.downbuttonBrakeFrequencySlope_Click);
            // 
            // upbuttonBrakeFrequencySlope
            // 
            this.upbuttonBrakeFrequencySlope.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonBrakeFrequencySlope.Location = new System.Drawing.Point(256, 12);
            this.upbuttonBrakeFrequencySlope.Name = "upbuttonBrakeFrequencySlope";
            this.upbuttonBrakeFrequencySlope.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBrakeFrequencySlope.TabIndex = 86;
            this.upbuttonBrakeFrequencySlope.TabStop = false;
            this.upbuttonBrakeFrequencySlope.Text = "^";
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
            this.downbuttonActiveBrake.UseVisualStyleBackColor = true;
            this.downbuttonActiveBrake.Visible = false;
            this.downbuttonActiveBrake.Click += new System.EventHandler(this.downbuttonStockBrake_Click);
            // 
            // upbuttonActiveBrake
            // 
            this.upbuttonActiveBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonActiveBrake.Location = new System.Drawing.Point(209, 12);
            this.upbuttonActiveBrake.Name = "upbuttonActiveBrake";
            this.upbuttonActiveBrake.Size = new System.Drawing.Size(32, 32);
            this.upbuttonActiveBrake.TabIndex = 81;
            this.upbuttonActiveBrake.TabStop = false;
            this.upbuttonActiveBrake.Text = "^";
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
            this.downbuttonBrakeMinimum.UseVisualStyleBackColor = true;
            this.downbuttonBrakeMinimum.Click += new System.EventHandler(this.downbuttonBrakeMinimum_Click);
            // 
            // upbuttonBrakeMinimum
            // 
            this.upbuttonBrakeMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbuttonBrakeMinimum.Location = new System.Drawing.Point(158, 12);
            this.upbuttonBrakeMinimum.Name = "upbuttonBrakeMinimum";
            this.upbuttonBrakeMinimum.Size = new System.Drawing.Size(32, 32);
            this.upbuttonBrakeMinimum.TabIndex = 76;
            this.upbuttonBrakeMinimum.TabStop = false;
            this.upbuttonBrakeMinimum.Text = "^";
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
            // upbutton3b
            // 
            this.upbutton3b.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upbutton3b.Location = new System.Drawing.Point(107, 12);
            this.upbutton3b.Name = "upbutton3b";
            this.upbutton3b.Size = new System.Drawing.Size(32, 32);
            this.upbutton3b.TabIndex = 70;
            this.upbutton3b.TabStop = false;
            this.upbutton3b.Text = "^";
            this.upbutton3b.UseVisualStyleBackColor = true;
            this.upbutton3b.Click += new System.EventHandler(this.upbuttonPushControl_Click);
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
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
        #endregion
    }
}
