/*
 * Holds the shared state of the FormR1 settings window. It declares the Windows Forms controls for
 * each settings tab, byte codes and limits for voltage cutoff and timing, one int per controller
 * configuration value, firmware version records with an OleDb data set, worker threads, and an
 * import of the Windows MCI string command. Because the class is partial, every FormR1 method
 * reads and writes these same fields. The settings offsets, limits, defaults and preset byte tables
 * are declared with their values in FormR1.FieldValues.cs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SelnoMex
{
	/// <summary>
	/// Summary description for FormR1.
	/// </summary>
	public partial class FormR1 : Form
	{
		// Constants
		private const byte VC_NONE = 1;
		/// <summary>
		/// Voltage cutoff codes, one byte per battery cell count and controller variant, the
		/// variant being the suffix after the cell count. Within one variant the code rises with
		/// cell count: the plain 1S, 2S and 3S entries are 44, 85 and 126, each 41 apart. The codes
		/// are not unique. VC_2SLIPO_RSX and VC_2SLIPO_RX8G2 are both 59, and VC_3SLIPO_RSX and
		/// VC_3SLIPO_RX8G2 are both 88, so a byte read back can't be mapped to one constant without
		/// also knowing the variant.
		/// </summary>
		private const byte VC_1SLIPO = 44;
		private const byte VC_1SLIPO_RS = 46;
		private const byte VC_1SLIPO_RSX = 29;
		private const byte VC_1SLIPO_RX8G2 = 37;
		private const byte VC_2SLIPO = 85;
        private const byte VC_2SLIPO_RS = 92;
		private const byte VC_2SLIPO_RX8 = 52;
		private const byte VC_2SLIPO_RSX = 59;
		private const byte VC_2SLIPO_RSG2 = 99;
		private const byte VC_2SLIPO_RX8G2 = 59;
		private const byte VC_3SLIPO = 126;
        private const byte VC_3SLIPO_RS = 139;
		private const byte VC_3SLIPO_RX8 = 78;
		private const byte VC_3SLIPO_RSX = 88;
		private const byte VC_3SLIPO_RSG2 = 148;
		private const byte VC_3SLIPO_RX8G2 = 88;
		/// <summary>
		/// Only the RX8 and RX8G2 variants have 4S to 6S codes. Each series keeps rising with cell
		/// count: RX8 goes 104, 131, 157 and RX8G2 goes 117, 147, 176.
		/// </summary>
		private const byte VC_4SLIPO_RX8 = 104;
		private const byte VC_4SLIPO_RX8G2 = 117;
		private const byte VC_5SLIPO_RX8 = 131;
		private const byte VC_5SLIPO_RX8G2 = 147;
		private const byte VC_6SLIPO_RX8 = 157;
		private const byte VC_6SLIPO_RX8G2 = 176;
		/// <summary>
		/// 254 is far from every cell-count code above, whose largest is 176, and from VC_NONE at
		/// 1. A test for equality with it can therefore never match a preset cutoff.
		/// </summary>
		private const byte VC_CUSTOM = 254;
		/// <summary>
		/// The timing advance bounds are stored with MIN_TA numerically above MAX_TA (221 versus
		/// 41). Keep that order in mind when comparing a raw byte against them, because a plain
		/// lower-to-upper range test would exclude every value.
		/// </summary>
		private const byte MIN_TA = 221;
		private const byte MAX_TA = 41;
		/// <summary>
		/// A separate timing advance bound of 1, kept apart from MAX_TA.
		/// </summary>
		private const byte MAX_TA_FOR_193 = 1;

		// Values Editable by User
		private System.Windows.Forms.Panel panelBrake;
		/// <summary>
		/// Each adjustable setting is built from the same group of controls: a TrackBar holding the
		/// value, a Label naming it, a second Label with an LED suffix, and usually a down and up
		/// Button pair. A TrackBar throws ArgumentOutOfRangeException if Value is set outside
		/// Minimum..Maximum, so clamp any value read from the controller before assigning it.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarDragBrake;
		private System.Windows.Forms.Label labelDragBrake;
		private System.Windows.Forms.Label labelDragBrakeLED;
		private System.Windows.Forms.Panel panelThrottle;
		private System.Windows.Forms.TrackBar trackBarTimingAdvance;
		private System.Windows.Forms.Label labelTimingAdvance;
		private System.Windows.Forms.Label labelTimingAdvanceLED;
		private System.Windows.Forms.Label labelVoltageCutoff;
		

		private System.Windows.Forms.Panel panelSetup;
		private System.Windows.Forms.TrackBar trackBarVoltageCutoff;

		private System.Windows.Forms.Label labelVoltageCutoffLED;
        private System.Windows.Forms.Button buttonLoadProfile;
		private System.Windows.Forms.Button buttonDisplayDefaults;
		/// <summary>
		/// A single OpenFileDialog instance is reused for every open. Its Filter, InitialDirectory
		/// and FileName therefore carry over from one use to the next unless they are reset before
		/// ShowDialog.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// These context menus offer quick Max, Min and Default choices for a setting. A
        /// ToolStripSeparator and a ToolStripComboBox field, such as toolStripDragBrakeComboBox,
        /// are declared beside several of them so a value can also be picked from a list.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuDragBrake;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDragBrakeMax;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDragBrakeMin;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDragBrakeDefault;
        private System.Windows.Forms.ContextMenuStrip contextMenuCurrentLimit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCurrentLimitMax;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCurrentLimitMin;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCurrentLimitDefault;
		private System.Windows.Forms.Button buttonViewAllVersions;
		private System.Windows.Forms.Button buttonUpdateUserSettings;
		private System.Windows.Forms.Button buttonCurrentValues;
		private System.Windows.Forms.TextBox textBoxUploadData;
		private System.Windows.Forms.TrackBar trackBarMotorType;
		private System.Windows.Forms.Label labelMotorTypeLED;
		private System.Windows.Forms.Label labelMotorType;
		private System.Windows.Forms.Button buttonDoUpdate;
		private System.Windows.Forms.ComboBox comboBoxFirmwareVersions;
		private System.Windows.Forms.TextBox textBoxData1;
		private System.Windows.Forms.TextBox textBoxData2;
		private System.Windows.Forms.TextBox textBoxData3;
		/// <summary>
		/// Buttons and sliders named only by a number, such as downbuttonDragBrake, upbuttonBrakeStrength, button1 to
		/// button8 and trackBar1 to trackBar4, don't say which setting they serve. Identify each
		/// one by the event handlers attached to it before renaming or removing it.
		/// </summary>
		private System.Windows.Forms.Button downbuttonDragBrake;
		private System.Windows.Forms.Button downbuttonTimingAdvance;
		private System.Windows.Forms.Button downbuttonVoltageCutoff;
		private System.Windows.Forms.Button upbuttonDragBrake;
		private System.Windows.Forms.Button upbuttonTimingAdvance;
		private System.Windows.Forms.Button upbuttonVoltageCutoff;
		private System.Windows.Forms.Button downbuttonMT;
		private System.Windows.Forms.Button upbuttonMT;
		private System.Windows.Forms.TextBox textBoxDefaultKey;
        private System.Windows.Forms.NumericUpDown numericUpDownVoltageCutoff;
        /// <summary>
        /// Three progress bars of the SmoothProgressBar type, a control separate from the standard
        /// ProgressBar, so its members can differ from ProgressBar's.
        /// </summary>
        private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
        private SmoothProgressBar.SmoothProgressBar smoothProgressBar2;
        private SmoothProgressBar.SmoothProgressBar smoothProgressBar3;
		private System.Windows.Forms.Panel panelTiming;
		private System.Windows.Forms.TextBox textBoxCurrentVersion;
		private Label labelModel;
		private Label labelCurrentVersion;
		private Label label3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox toolStripDragBrakeComboBox;
		private ContextMenuStrip contextMenuBrakeStrength;
		private ToolStripMenuItem toolStripMenuItemBSMax;
		private ToolStripMenuItem toolStripMenuItemBSMin;
		private ToolStripMenuItem toolStripMenuItemBSDefault;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripComboBox toolStripBrakeStrengthComboBox;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripComboBox toolStripCurrentLimitComboBox;
		private ContextMenuStrip contextMenuMotorType;
		/// <summary>
		/// Six motor type items, declared in descending order from 6 to 1.
		/// </summary>
		private ToolStripMenuItem toolStripMenuItemMotorType6;
		private ToolStripMenuItem toolStripMenuItemMotorType5;
		private ToolStripMenuItem toolStripMenuItemMotorType4;
		private ToolStripMenuItem toolStripMenuItemMotorType3;
		private ToolStripMenuItem toolStripMenuItemMotorType2;
		private ToolStripMenuItem toolStripMenuItemMotorType1;
		private ToolStripSeparator toolStripSeparator4;
		private ContextMenuStrip contextMenuNeutralWidth;
		private ToolStripMenuItem toolStripMenuItemNeutralWidthMax;
		private ToolStripMenuItem toolStripMenuItemNeutralWidthMin;
		private ToolStripMenuItem toolStripMenuItemNeutralWidthDefault;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripComboBox toolStripNeutralWidthComboBox;
        private ContextMenuStrip contextMenuThrottleProfile;
		/// <summary>
		/// Seven throttle profile items, declared in descending order from TP7 to TP1.
		/// </summary>
		private ToolStripMenuItem toolStripMenuItemTP7;
		private ToolStripMenuItem toolStripMenuItemTP6;
		private ToolStripMenuItem toolStripMenuItemTP5;
		private ToolStripMenuItem toolStripMenuItemTP4;
		private ToolStripMenuItem toolStripMenuItemTP3;
		private ToolStripMenuItem toolStripMenuItemTP2;
		private ToolStripMenuItem toolStripMenuItemTP1;
        private ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// The plain cutoff menu holds 1S, 2S and 3S items plus a Custom item set off by a
		/// separator. The RX8 menu declared below, contextMenuVoltageCutoffRX8, holds seven items
		/// plus its own separator.
		/// </summary>
		private ContextMenuStrip contextMenuVoltageCutoff;
		private ToolStripMenuItem toolStripMenuItemVCCustom;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem toolStripMenuItemVC3S;
		private ToolStripMenuItem toolStripMenuItemVC2S;
		private ToolStripMenuItem toolStripMenuItemVC1S;
		private ContextMenuStrip contextMenuPushControl;
		private ToolStripMenuItem toolStripMenuItemPCMax;
		private ToolStripMenuItem toolStripMenuItemPCMin;
		private ToolStripMenuItem toolStripMenuItemPCDefault;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripComboBox toolStripPushControlComboBox;
		private ContextMenuStrip contextMenuTimingAdvance;
		private ToolStripMenuItem toolStripMenuItemTimingAdvanceMax;
		private ToolStripMenuItem toolStripMenuItemTimingAdvanceMin;
		private ToolStripMenuItem toolStripMenuItemTimingAdvanceDefault;
		/// <summary>
		/// Two ToolTip components. Each ToolTip keeps its own per-control text, so one control can
		/// show a tip from both.
		/// </summary>
		private ToolTip toolTip1;
		private ToolTip toolTip2;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripComboBox toolStripTimingAdvanceComboBox;
        private ListBox listBoxFirmwareVersions;
		private TextBox textBoxThrottleReduceVoltage;
		private TextBox textBoxTenVBoost;
		private TextBox textBoxPulseSkipVoltage;
		private TextBox textBoxPulseSkipCount;
		private TextBox textBoxEndRPM;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label labelEndRPM;
		private Label labelBrakeStrengthLED;
		private Label labelBrakeStrength;
		private TrackBar trackBarBrakeStrength;
		private Button downbuttonBrakeStrength;
		private Button upbuttonBrakeStrength;
		private ContextMenuStrip contextMenuReverseStrength;
		private ToolStripMenuItem toolStripMenuItemRSMax;
		private ToolStripMenuItem toolStripMenuItemRSMin;
		private ToolStripMenuItem toolStripMenuItemRSDef;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripComboBox toolStripReverseStrengthComboBox;
		private Label labelBoost;
		private Button downbuttonBoost;
		private Button upbuttonBoost;
		private TrackBar trackBarBoost;
		private Label labelBoostLED;
        /// <summary>
        /// The RX8 variant has its own cutoff slider, numeric box, up and down buttons and context
        /// menu, separate from trackBarVoltageCutoff. VC_MINIMUM_RX8 and VC_VOLT_MAX_RX8 below give
        /// it its own limits as well.
        /// </summary>
        private TrackBar trackBarVoltageCutoffRX8;
		private NumericUpDown numericUpDownVoltageCutoffRX8;
		private Button upbuttonVoltageCutoffRX8;
		private Button downbuttonVoltageCutoffRX8;
		private CheckBox checkBoxMotorReverse;
		private ContextMenuStrip contextMenuVoltageCutoffRX8;
		private ToolStripMenuItem toolStripMenuItemVCCustom_RX8;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem toolStripMenuItemVC6S_RX8;
		private ToolStripMenuItem toolStripMenuItemVC5S_RX8;
		private ToolStripMenuItem toolStripMenuItemVC4S_RX8;
		private ToolStripMenuItem toolStripMenuItemVC3S_RX8;
		private ToolStripMenuItem toolStripMenuItemVC2S_RX8;
		private ToolStripMenuItem toolStripMenuItemVC1S_RX8;
		private CheckBox checkBox1SLipo;
		private ListBox listBoxEndRPM;
		private ListBox listBoxStartRPM;
		private Label labelStartRPM;
		private ContextMenuStrip contextMenuEndRPMs;
		private ToolStripMenuItem toolStripMenuItem14;
		private ToolStripMenuItem toolStripMenuItem15;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem toolStripMenuItem17;
		private ToolStripMenuItem toolStripMenuItem18;
		private ToolStripMenuItem toolStripMenuItem19;
		private ToolStripMenuItem toolStripMenuItem20;
		/// <summary>
		/// The tab pages are tabPageSetup, tabPageBrake, tabPageThrott, tabPageTiming, tabPageDash
		/// and tabPageTP.
		/// </summary>
		private TabControl tabControlPublicFeatures;
    	private TabPage tabPageSetup;
		private TabPage tabPageBrake;
		private TabPage tabPageThrott;
		private TabPage tabPageTiming;
        /// <summary>
        /// Declared protected, unlike the other controls, so a class derived from FormR1 can reach
        /// this button.
        /// </summary>
        protected Button buttonCalcRPM;
        private Label labelPushControl;
        private Label labelPushControlLED;
        private Button upbuttonPushControl;
		private TrackBar trackBarPushControl;
        private Button downbuttonPushControl;
        private Label labelNeutralWidthLED;
		private TrackBar trackBarNeutralWidth;
		private Label labelNeutralWidth;
		private Button downbuttonNeutralWidth;
		private Button upbuttonNeutralWidth;
		private TabPage tabPageDash;
		private Panel panelMotion;
		private PictureBox pictureBoxMotion;
		private Button downbuttonCurrentLimit;
		private Label labelCurrentLimitLED;
		private Label labelCurrentLimit;
		private TrackBar trackBarCurrentLimit;
		private Button upbuttonCurrentLimit;
		private Button upbuttonReverseSpeed;
        private TrackBar trackBarReverseStrength;
		private Label labelReverseStrengthLED;
		private Label labelReverseStrength;
		private Button downbuttonReverseSpeed;
		private Button upbuttonTurbo;
		private Label labelTurboBoostLED;
		private TrackBar trackBarTurboBoost;
		private Label labelTurboBoost;
		private Button downbuttonTurbo;
        private Label labelTurboControls;
        private NumericUpDown numericUpDownTurboRamp;
        private Label labelTurboRamp;
		private NumericUpDown numericUpDownTurboDelay;
		private Label labelTurboDelay;
		private Label labelTurboDecay;
		private NumericUpDown numericUpDownTurboDecay;
		/// <summary>
		/// One summary Label per setting for the Dash tab. Each name matches a setting control
		/// elsewhere, for example labelDashDragBrake and trackBarDragBrake, so renaming a setting
		/// means renaming both.
		/// </summary>
		private Label labelDashBoost;
		private Label labelDashTurbo;
		private Label labelDashTurboRamp;
		private Label labelDashTurboDelay;
		private Label labelDashEndRPM;
		private Label labelDashStartRPM;
		private Label labelDashVoltageCutoff;
		private Label labelDashVoltageCutoffRX8;
		private Label labelDashSensoredOnly;
		private Label labelDashMotorDirection;
		private Label labelDashMotorType;
		private Label labelDashNeutralWidth;
		private Label labelDashThrottleProfile;
		private Label labelDashBrakeStrength;
		private Label labelDashDragBrake;
		private Label labelDashPushControl;
		private Label labelDashReverseStrength;
		private Label labelDashCurrentLimit;
		private Label labelDashTimingAdvance;
		private GroupBox groupBoxTurbo;
        private GroupBox groupBoxBoost;
		private Button button1;
		private TrackBar trackBar1;
		private Label label9;
		private Label label10;
		private Button button2;
		private Button button3;
		private Label label11;
		private Label label12;
		private TrackBar trackBar2;
		private Button button4;
		private Label label13;
		private TrackBar trackBar3;
		private Label label14;
		private Button button5;
		private Button button6;
		private Button button7;
		private Button button8;
		private Label label15;
		private Label label16;
		private TrackBar trackBar4;
		private Button downbuttonThrottleProfile;
		private Button upbuttonThrottleProfile;
		private Label labelThrottleProfile;
		private Label labelThrottleProfileLED;
		private TrackBar trackBarThrottleProfile;
		private Button downbuttonBrakeMinimum;
		private Button upbuttonBrakeMinimum;
		private Label labelBrakeMinimum;
		private Label labelBrakeMinimumLED;
		private TrackBar trackBarBrakeMinimum;
		private Button upbuttonThrottleMinimum;
		private Label labelThrottleMinimum;
		private Label labelThrottleMinimumLED;
		private TrackBar trackBarThrottleMinimum;
		private Button downbuttonThrottleMinimum;
		private CheckBox checkBoxStockBrakes;
		private Label labelDashThrottleMinimum;
		private Label labelDashBrakeMinimum;
		private Button buttonLoadSetup;
		private Button buttonSaveSetup;
		private TabPage tabPageTP;
		private ContextMenuStrip contextMenuDummyPaste;
		private Button upbuttonMaxPowerIncrement;
		private Label labelMaxPowerIncrementLED;
		private Label labelThrottleFrequency;
		private TrackBar trackBarMaxPowerIncrement;
		private Button downbuttonMaxPowerIncrement;
		private Button upbuttonTimingProfile;
		private Label labelTimingProfileLED;
		private TrackBar trackBarTimingProfile;
		private Label labelTimingProfile;
		private Button downbuttonTimingProfile;
		/// <summary>
		/// Free-text fields for a saved setup: driver, vehicle, track surface, battery, motor,
		/// endbell timing, rotor, gearing and version, each with a Label beside it.
		/// </summary>
		private GroupBox groupBoxCustomSetup;
		private Label labelSetupVersion;
		private Label labelSetupGearing;
		private Label labelSetupRotor;
		private Label labelSetupEndbellTiming;
		private Label labelSetupMotor;
		private Label labelSetupBattery;
		private Label labelSetupTrack;
		private Label labelSetupVehicle;
		private Label labelSetupDriver;
		private TextBox textBoxSetupRotor;
		private TextBox textBoxSetupEndbellTiming;
		private TextBox textBoxSetupMotor;
		private TextBox textBoxSetupBattery;
		private TextBox textBoxSetupTrackSurface;
		private TextBox textBoxSetupVehicle;
		private TextBox textBoxSetupDriver;
		private TextBox textBoxSetupVersion;
		private TextBox textBoxSetupGearing;
		private GroupBox groupBoxTiming;
		private Label labelTPdisabled;
		private Label labelActiveBrake;
		private Button downbuttonActiveBrake;
		private Button upbuttonActiveBrake;
		private Label labelActiveBrakeLED;
		private TrackBar trackBarActiveBrake;
        private Label labelBrakeDuration;
		private Button downbuttonBrakeFrequencySlope;
		private Button upbuttonBrakeFrequencySlope;
		private Label labelBrakeFrequencySlopeLED;
        private TrackBar trackBarBrakeFrequencySlope;
		private Label labelDashSpecMode;
		private CheckBox checkBoxDualDriveMode;
		private CheckBox checkBoxRX8sensored;
		private CheckBox checkBoxSpecMode;
		private CheckBox checkBoxSensoredOnly;
		private Button buttonOnlineSetups;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so DoWork must not touch these
        /// controls directly. ProgressChanged and RunWorkerCompleted are raised on the UI thread
        /// only when RunWorkerAsync was called from it.
        /// </summary>
        private BackgroundWorker backgroundWorkerPinger;
		private Button buttonExportSetup;
		private Label labelDashActiveBrake;
		/// <summary>
		/// Windows Forms makes radio buttons that share a parent mutually exclusive. The BEC pair
		/// and the fan pair (radioButtonFanTempAuto and radioButtonFanTempOn) each have a Panel
		/// field, panelBEC and panelFan. When each pair sits in its own panel, choosing one pair's
		/// option leaves the other pair unchanged.
		/// </summary>
		private RadioButton radioButtonBEC6V;
		private Panel panelBEC;
		private RadioButton radioButtonBEC8V;
		private ContextMenuStrip contextMenuThrottleMinimum;
		private ToolStripMenuItem toolStripMenuItemThrottleMinimumDefault;
		private ToolStripMenuItem toolStripMenuItemThrottleMinimumMin;
		private ToolStripMenuItem toolStripMenuItemThrottleMinimumMax;
		private ContextMenuStrip contextMenuBrakeMinimum;
		private ToolStripMenuItem toolStripMenuItemBrakeMinimumDefault;
		private ToolStripMenuItem toolStripMenuItemBrakeMinimumMin;
		private ToolStripMenuItem toolStripMenuItemBrakeMinimumMax;
		private ContextMenuStrip contextMenuActivebrake;
		private ToolStripMenuItem toolStripMenuItemActiveBrakeOn;
		private ToolStripMenuItem toolStripMenuItemActiveBrakeOff;
		private ContextMenuStrip contextMenuMotorDirection;
		private ToolStripMenuItem toolStripMotorDirectionNormal;
		private ToolStripMenuItem toolStripMotorDirectionRev;
		private Button buttonDataLog;
		private RadioButton radioButtonFanTempAuto;
		private RadioButton radioButtonFanTempOn;
		private Panel panelFan;
		private Label labelTimingPanelDisabled;
		private Label labelDashRsSpecLocked;
		private Label labelBrakeFrequency;
		private TextBox brakeFrequencyTextBox;
		private TextBox throttleFrequencyTextBox;
		private NumericUpDown numericUpDownReverseDelay;
		private Label labelReverseDelay;
		/// <summary>
		/// Cell count is entered on a slider with a step button pair, and voltage per cell in a
		/// NumericUpDown. A duplicate set with the RX8G2 suffix is declared alongside, matching the
		/// separate VPC_*_RX8G2 limits below.
		/// </summary>
		private TrackBar trackBarNumberOfCells;
		private NumericUpDown numericUpDownVoltagePerCell;
		private Button upButtonCellNumber;
		private Button downButtonCellNumber;
		private Button upButtonNumberOfCellsRX8G2;
		private TrackBar trackBarNumberOfCellsRX8G2;
		private Button downButtonNumberOfCellsRX8G2;
		private NumericUpDown numericUpDownVoltagePerCellRX8G2;
		private Label labelNumberOfCells;
		private Label labelNumberOfCellsRX8G2;
		private Label labelDashCellCountRX8G2;
		private Label labelDashCellCount;
		private TextBox textBoxMaxPowerIncrement;
		private Label labelMaxPowerIncrement;
		private Label labelDashTorqueLimit;
		private ComboBox comboBoxThrottleFrequency;
		private ComboBox comboBoxBrakeFrequency;
		private Label labelSerialNumber;
		private TextBox textBoxSerialNumber;
		private Label labelRunTime;
		private Label labelBornOn;
		private TextBox textBoxRunTime;
		private TextBox textBoxBornOn;
		private Label labelBrakeFrequencySlope;
		private Label labelBrakeFrequencyCurve;
		private ComboBox comboBoxBrakeFrequencyCurve;
		private CheckBox checkBoxVariableBrakeEnable;
		private CheckBox checkBoxActiveDrag;

		// Object Instance Vaiables
		/// <summary>
		/// _commDev, _stateMgr and frmGraph are public fields, so any code holding the form can
		/// read or replace them directly. Nothing in these declarations guards such changes.
		/// </summary>
		public StateManager _stateMgr;		// the state manager
		private FormHW frmhw;
		public FormGraphMain frmGraph;

		/// <summary>
		/// Despite the lbl prefix these are int fields, not Label controls. They share the setting
		/// abbreviations used by the Vals arrays and the DEFAULT fields, such as DB, NW, RS and BS.
		/// </summary>
		private int lblDB, lblNW, lblRS, lblBS, lblVC, lblTP, lblMT;
        private int lblPC, lblCL, lblDIR, lblTM, lblTPRO, lblONES, lblSO, lblBST, lblRPM_START, lblRPM_END, lblRPM_RANGE, lblTB;
        /// <summary>
        /// Declared decimal, the type of NumericUpDown.Value, so they can be moved to and from such
        /// a control without a cast.
        /// </summary>
        private decimal lblTD, lblTR;
        /// <summary>
        /// The fields ending in 2 (lblSO2, lblBST2, lblRPM_START2, lblRPM_END2, lblRPM_RANGE2,
        /// lblTB2, lblTD2, lblTR2 and lblTA2) parallel the unsuffixed fields one for one. That
        /// makes nine per set, the same count as each _custom_ group above.
        /// </summary>
        private int lblTA, lblSO2, lblBST2, lblRPM_START2, lblRPM_END2, lblRPM_RANGE2, lblTB2;
		private decimal lblTD2, lblTR2;
		private int lblTA2, lblTH_M, lblBR_M, lblSBR, lblBEC, lblAB, lblBF, lblTF, lblFAN, lblRD, lblCN, lblMPI, lblADB;

		// Variables for IDs for Firmware versions
		private string deviceChecker;
		private string _deviceVersion;
		private string strdeviceVersion;
		private string strdeviceType;
		private int defaultkey;

		private CustomUIControls.TaskbarNotifier taskbarNotifier;

        // Message Box for Popups
        private CustomMessageBox.MyMessageBox msgBox;

        // Skin to encase the GUI
		private DMSoft.SkinCrafter SkinOb;

		// Motion image
		private System.Drawing.Image MotionImage;
		// Firmware version database
		private System.Data.OleDb.OleDbConnection myConn;
		/// <summary>
		/// Standard ADO.NET trio: dAdapter.Fill loads tables into dset over myConn, opening and
		/// closing the connection itself if it was closed, and dviewmanager holds DataView settings
		/// for each table of a DataSet.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter dAdapter;
		private System.Data.DataSet dset;
		private System.Data.DataViewManager dviewmanager;

		/// <summary>
		/// Thread fields are null until a Thread is created. A Thread can be started only once;
		/// Start on a used one throws ThreadStateException, so a rerun needs a new Thread object.
		/// </summary>
		private System.Threading.Thread trdTBnotify;
		private System.Threading.Thread trdPing;
		/// <summary>
		/// Paths of the .hex files and bootloader version used by the update steps, null until
		/// assigned.
		/// </summary>
		private string _softwareToUpdateToBootLoaderLoader;				// bootloaderloader .hex location for the update procedure
		private string _softwareToUpdateToBootLoader;					// bootloader .hex location for the update procedure
		private string _softwareToUpdateToDragonSL;					// dragonSL-X .hex location for the update procedure
		private string _softwareToUpdateTobootloader_version;			// The version of the bootloader to update to


		/// <summary>
		/// Ten general Thread fields. Windows Forms controls may be touched only from the thread
		/// that created them, so work run on these threads must route UI changes through Invoke or
		/// BeginInvoke.
		/// </summary>
		private Thread savingNoticeThread;
		private Thread readingNoticeThread;
		private Thread updateStage1Thread;
		private Thread updateStage2Thread;
		private Thread updateStage3Thread;
		private Thread updateStage4Thread;
		private Thread updateFinalStageThread;
		private Thread trd6;
		private Thread trd7;
		private Thread trd8;

		/// <summary>
		/// Imports the Windows multimedia MCI string interface from winmm.dll, bound to the ANSI
		/// entry point mciSendStringA, so strings are marshalled as ANSI. It returns 0 on success
		/// and an MCI error code otherwise. lpstrReturnString receives up to uReturnLength
		/// characters of reply, so the StringBuilder needs that capacity. hwndCallback can be
		/// IntPtr.Zero when no notify window is wanted.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendStringA", CharSet = CharSet.Ansi)]
		protected static extern int mciSendString(string lpstrCommand, System.Text.StringBuilder lpstrReturnString, int uReturnLength, IntPtr hwndCallback);
	}
}
