/*
 * Holds the shared state of the FormR1 settings window. It declares the Windows Forms controls for
 * each settings tab, byte codes and limits for voltage cutoff and timing, one int per controller
 * configuration value, preset byte tables, firmware version records with an OleDb data set, worker
 * threads, and an import of the Windows MCI string command. Because the class is partial, every
 * FormR1 method reads and writes these same fields. Most limits, defaults, arrays and strings
 * start at zero or null here and hold no usable value until they are assigned.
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
		/// <summary>
		/// An int constant whose value lies in byte range converts to byte implicitly in C#, so
		/// ESC_DEFAULT_CL (255, the largest byte) can be assigned to a byte field without a cast or
		/// loss.
		/// </summary>
		private const int ESC_DEFAULT_CL = 255;

		/// <summary>
		/// Standard Windows Forms container for non-visual components. Components added to it are
		/// disposed when the container itself is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		/// Buttons and sliders named only by a number, such as downbutton0, upbutton7, button1 to
		/// button8 and trackBar1 to trackBar4, don't say which setting they serve. Identify each
		/// one by the event handlers attached to it before renaming or removing it.
		/// </summary>
		private System.Windows.Forms.Button downbutton0;
		private System.Windows.Forms.Button downbuttonTimingAdvance;
		private System.Windows.Forms.Button downbuttonVoltageCutoff;
		private System.Windows.Forms.Button upbutton0;
		private System.Windows.Forms.Button upbuttonTimingAdvance;
		private System.Windows.Forms.Button upbuttonVoltageCutoff;
		private System.Windows.Forms.Button downbuttonMT;
		private System.Windows.Forms.Button upbuttonMT;
		private System.Windows.Forms.TextBox textBoxDefaultKey;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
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
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		/// <summary>
		/// Two ToolTip components. Each ToolTip keeps its own per-control text, so one control can
		/// show a tip from both.
		/// </summary>
		private ToolTip toolTip1;
		private ToolTip toolTip2;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripComboBox toolStripTimingAdvanceComboBox;
        private ListBox listBox1;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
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
		private Button downbutton7;
		private Button upbutton7;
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
		private NumericUpDown numericUpDown2;
		private Button upbuttonVoltageCutoffRX8;
		private Button downbuttonVoltageCutoffRX8;
		private CheckBox checkBoxMotorReverse;
		private ContextMenuStrip contextMenuVoltageCutoffRX8;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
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
        private Button upbutton3b;
		private TrackBar trackBarPushControl;
        private Button downbutton3b;
        private Label labelNeutralWidthLED;
		private TrackBar trackBarNeutralWidth;
		private Label labelNeutralWidth;
		private Button downbutton2;
		private Button upbutton2;
		private TabPage tabPageDash;
		private Panel panelMotion;
		private PictureBox pictureBoxMotion;
		private Button downbutton6;
		private Label labelCurrentLimitLED;
		private Label labelCurrentLimit;
		private TrackBar trackBarCurrentLimit;
		private Button upbutton6;
		private Button upbutton3;
        private TrackBar trackBarReverseStrength;
		private Label labelReverseStrengthLED;
		private Label labelReverseStrength;
		private Button downbutton3;
		private Button upbuttonTurbo;
		private Label labelTurboBoostLED;
		private TrackBar trackBarTurboBoost;
		private Label labelTurboBoost;
		private Button downbuttonTurbo;
        private Label labelTurboControls;
        private NumericUpDown numericUpDownTurboRamp;
        private Label labelTurboRamp;
		private NumericUpDown numericUpDown3;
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
		private Button downbutton4;
		private Button upbutton4;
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

		// Instance Variables
		private int minVersionForThisHotWire = 0; // Oldest firmware version this version of HW supports.
		/// <summary>
		/// All three version bounds start at 0. Until they are assigned, every comparison against
		/// them sees a supported range of 0 to 0.
		/// </summary>
		private int minGen2VersionForThisHotWire = 0;
		private int maxVersionForThisHotWire = 0; // Newest firmware version this version of HW supports.
		private bool onlyMostRecentVersionIsInTheDB = false;
		/// <summary>
		/// These strings are null until assigned, so calling an instance method on one before then
		/// throws NullReferenceException.
		/// </summary>
		private string DBfilename;
		private string WEB_SETUPS_URL;
		private string CURRENT_WEB_URL;
        /// <summary>
        /// Release-note texts are held as string fields built by concatenation. Lines are joined
        /// with \r\n, the Windows line break, and entries are indented with a tab and marked with
        /// '!)'.
        /// </summary>
        private String hotwire_changes_10_23_x = "Updated to allow proper function of the new version 188 ESC.";
		private String hotwire_changes_10_24_x = "Nothing.  This update is only for compatibility with the new ESC.";
		private String hotwire_changes_10_26_x = "Updated to allow proper function of the new version 198 ESC.";
		private String hotwire_changes_10_28_x = "Updated to validate .HEX files before downloading.";
		private String hotwire_changes_10_31_x = "Updated to be compatible with all new ESC firmware versions." + "\r\n" +
            "	!) Neutral Width - NEW!  Allows the user to adjust the neutral point as small as 2 counts or as large as 127 counts." + "\r\n" +
            "	!) Brake Strength - NEW!  Allows the user to determine the force applied when the brakes are activated." + "\r\n" +
            "	!) Motor Direction - Removed from Throttle Tab.  Use the Brake Gun X.  If you installed this firmware in a gun, you should change the microcontroller stamp.  Once the stamp is set to non-rx8 it cannot be changed.";
        private String hotwire_changes_10_33_x = "Updated to be compatibled with all new ESC firmware versions." + "\r\n" +
            "	!) Throttle Profile - NEW!  Allows the user to determine if the ESC produces more or less power for a given throttle range.  Note the max power can be increased to normal by adjusting the TO throttle trim switch to maximum." + "\r\n" +
            "	!) Drag Brake - Now simply adjusts drag brake.  Note stop brake is added with the frequency at 10kHz.  Note - Stop brake can now be varied from 0-10 counts." + "\r\n" +
            "	!) Custom LVC now functions properly." + "\r\n" +
            "	!) Firmware Version 207 has a bug where it can lock the throttle up.  This has been worked around in the HW code when connected to an ESC running the 207 version.";
		private String hotwire_changes_10_34_x = "Updated User Interface Overall Appearance";
		private String hotwire_changes_11_38_x = "Updated to be compatibled with all new ESC firmware versions." + "\r\n" +
            "	!) Push Control - NEW!  Allows the user to vary the amount of throttle punch allowed (Summer Mode).";
		private String hotwire_changes_12_41_x = "Updated to be compatibled with all new ESC firmware versions." + "\r\n" +
            "	!) Motion Testing - NEW!  Allows the user to setup the ESC with the motor running;  similar to the RS EVO." + "\r\n" +
            "	!) Rewrote saving and restoring of settings.  Now a (very) small popup appears when saving." + "\r\n" +
            "	!) Corrected Clog Detection - It would always flag a dead battery (fixed).";
		private String hotwire_changes_12_43_x = "Updated to be compatibled with all new ESC firmware versions." + "\r\n" +
            "   !) Added Lithium Selector Box.  This selects the proper Neutral, Brake, and Throttle values for most lipo applications." + "\r\n" +
            "   !) Changed Neutral Width to 'DB Neutral Width'." + "\r\n" +
            "   !) Updated the Graphical Rendition of the Throttle Profile." + "\r\n" +
            "   !) Updated Throttle Settings Layout." + "\r\n" +
            "   !) Removed BEC button because it does not do anything in 6V RS" + "\r\n" +
            "   !) Removed the PULSE! button because it does nothing" + "\r\n" +
            "   !) Removed Boost Range button because it does nothing in 6V RS" + "\r\n" +
            "   !) Fixed some bugs related to Firmware Version 254" + "\r\n" +
            "   !) Added ESC Temp in Motion Testing";
        
		/// <summary>
		/// Short and detailed notes for firmware 254. Both are built only from literals joined with
		/// +, and \r\n\r\n leaves a blank line between entries of the detail text.
		/// </summary>
		private String firmware_changes_254_x = "For maximum GUI interaction speed up, connect this ESC to GUI at the last" +
			" possible moment in the software installation sequence. You can do this after the GUI" +
			" application has been launched.";
		private String firmware_changes_254_x_detail = "LANRAVAN Custom (254) is the standard 6 Volt firmware that allows for the advanced user to " +
			"create as many settings as they want and validate them before downloading to the ESC. " +
			"As with all ESCs there must be a connection to one’s computer for validation and updating." + "\r\n" + "\r\n" +
			"CHANGE LOG: (New to old)  " + "\r\n" + "\r\n" +
			"JANUARY 2010 - Nitro Buggy Digital ESC Version 2.01" + "\r\n" + "\r\n" +
			"Fixed issue in this ESC which caused it to perform not equal to the other digital nitro ESCs and has been completely resolved." + "\r\n" + "\r\n" + 
			"(Firmware Version 1.26.2)" + "\r\n" + "\r\n" +
			"OCTOBER 2009 - Third Run Custom Digital ESC (v1.19), Formula 1 Digital ESC (v 1.19), and Nitro Digital ESC (v 1.25)" + "\r\n" + "\r\n" +
			"Updated pulse control.  Updated settings.  Initialized new variables for future upgrades.  Updated rest of program to be able modify " +
            "and share custom settings without editing the hex.  Fixed throttle profiles.  Dragbrake and Reverse Lanravan High Current Wiring & Hardware." + "\r\n" + "\r\n" +
			"(Firmware Version 1.19.2)" + "\r\n" + "\r\n" +
			"MAY 2009 - Nitro Buggy Digital ESC Version 2.0" + "\r\n" + "\r\n" +
			"Fixed issue in this ESC which caused it to perform not equal to the other digital nitro ESCs and has been completely resolved." + "\r\n" + "\r\n" +
			"The above version will be tagged as Version 2.0" + "\r\n" + "\r\n" +
			"(Firmware Version 1.16.3)" + "\r\n" + "\r\n" +
			"MARCH 2008 - Initial Release" + "\r\n" + "\r\n" +
			"Everything but the non standard buggy controller versions are tagged version 100, with the release date representing the release version by date";

		private int[] id;
		/// <summary>
		/// Byte table of default configuration values; it ends in a run of 0xFF bytes. It is much
		/// shorter than the RSprofile tables below, so any copy between it and them must be limited
		/// to the shorter array's Length, or the out-of-range index throws.
		/// </summary>
		private byte[] defaultvalues = {0xE7, 2, 20, 9, 10, 1, 20, 1, 44, 48, 48, 20, 34, 5, 199, 30, 0, 11, 10, 10, 12, 80, 30, 70,
							20, 25, 0, 0, 0, 100, 0xFF, 0, 0, 0, 0, 0, 0, 0, 0, 6, 100, 0, 0, 0, 0, 69,
							70, 50, 70, 82, 97, 100, 100, 0, 0, 0, 0, 1, 115, 0, 0,
							30, 0, 13, 100, 152, 75, 3, 0, 0, 3,
							185, 79, 170, 0, 0, 0, 0, 0, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255};
		/// <summary>
		/// Preset byte tables. In their opening bytes the five presets differ only at index 8,
		/// which is 0x47, 0x2F, 0x28, 0x2E and 0x27 for profiles 1 to 5. Arrays are reference
		/// types, so assigning a preset to another field shares it. Use Clone or Array.Copy when
		/// the preset itself must stay unchanged after edits.
		/// </summary>
		private byte[] RSprofile1 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x01, 0x19, 0x01, 0x47, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};     // WeR/RS - Top Hat
		private byte[] RSprofile2 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x01, 0x19, 0x01, 0x2F, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};      // WeR/RS - Inverted Top Hat
		private byte[] RSprofile3 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x01, 0x19, 0x01, 0x28, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};     // Rock Racer - Top Hat
		private byte[] RSprofile4 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x01, 0x19, 0x01, 0x2E, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};      // Rock Racer - Inverted Top Hat
		private byte[] RSprofile5 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x01, 0x19, 0x01, 0x27, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};       // Rock Racer - Flat
		/// <summary>
		/// Matches RSprofile5 in its opening bytes except at index 5. That byte is 0x20 here and
		/// 0x01 in every RSprofile table.
		/// </summary>
		private byte[] RScorruptedprofile1 = {0xE3, 0x02, 0x14, 0x09, 0x09, 0x20, 0x19, 0x01, 0x27, 0x3C, 0x30, 0x14, 0x64, 0x07, 0xBF, 0x28, 0x00, 0x0B, 0x0A, 0x0A, 0x0C, 0x50, 0x3B, 0x70, 0x1C, 0x2B, 0x00, 0x00, 0x00, 0x64, 0x87, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x46, 0x0A, 0x29, 0x64, 0x00, 0x00, 0x00, 0x00, 0x46, 0x46, 0x32, 0x48, 0x52, 0x61, 0x64, 0x63, 0x00, 0x00, 0x00, 0x00, 0x01, 0x77, 0x00, 0x00, 0x28, 0x00, 0x0D, 0x64, 0x98, 0x4B, 0x03, 0x00, 0x00, 0x03, 0xB9, 0x4F, 0xAA, 0x00, 0x01, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x58, 0x00, 0x00, 0x03, 0xE8, 0x03, 0xE8, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};       // Alternative Firmware
		/// <summary>
		/// Sixteen throttle points. From index 1 to 14 each entry is 16 × (index + 1): index 1
		/// gives 32 and index 14 gives 240. The last entry is 255 because 256 doesn't fit in a
		/// byte, and index 0 repeats 32.
		/// </summary>
		private byte[] defaultthrottlevalues = {32, 32, 48, 64, 80, 96, 112, 128, 144, 160, 176, 192, 208, 224, 240, 255};

		// Object Instance Vaiables
		public CommDevice _commDev;
		/// <summary>
		/// _commDev, _stateMgr and frmGraph are public fields, so any code holding the form can
		/// read or replace them directly. Nothing in these declarations guards such changes.
		/// </summary>
		public StateManager _stateMgr;		// the state manager
		private FormHW frmhw;
		public FormGraphMain frmGraph;

		/// <summary>
		/// One int per configuration value, all starting at 0 except lanravan_reserve, which starts
		/// at 0xFF. Before values are read or loaded, each field reads 0, not its entry in
		/// defaultvalues. Names such as unknown_7 and trash1 are kept as they stand.
		/// </summary>
		private int flash_init_val = 0;
		private int shift_advance = 0;
		private int v_cutoff = 0;
		private int brake_throttle_shift = 0;
		private int brake_type = 0;
		private int cutoff_type = 0;
		private int soft_start = 0;
		private int unknown_7 = 0;
		private int reverse_throttle_shift = 0;
		private int unknown_9 = 0;
		private int unknown_10 = 0;
		private int unknown_11 = 0;
		private int unknown_12 = 0;
		private int unknown_13 = 0;
		private int motor_type = 0;
		private int drag_brake = 0;
		private int punch_control = 0;
		private int fore_throttle_profile = 0;
		private int rev_throttle_profile = 0;
		private int radio_19 = 0;
		private int radio_20 = 0;
		private int radio_21 = 0;
		private int radio_22 = 0;
		private int center_pad = 0;
		private int anti_drag_max = 0;
		private int custom_v_cutoff = 0;
		private int throttle_reduce_voltage = 0;
		private int ten_v_boost = 0;
		private int pulse_skip_voltage = 0;
		private int pulse_skip_count = 0;
		private int sensored_only = 0;
		private int unknown_31 = 0;
		private int boost = 0;
		private int direction = 0;
		private int turboboost = 0;
		private int turbodelay = 0;
		private int unknown_32 = 0;
		private int unknown_33 = 0;
		private int unknown_34 = 0;
		private int unknown_35 = 0;
		private int unknown_36 = 0;
		private int turbo_ramp = 0;
		private int turbo_decay = 0;
		private int boost_engage_hi = 0;
		private int boost_engage_lo = 0;
		private int boost_range = 0;
		private int unknown_37 = 0;
		private int unknown_38 = 0;
		private int unknown_39 = 0;
		private int timing_mix = 0;
		private int trash1 = 0;
		private int trash2 = 0;

		/// <summary>
		/// Several values are split into separate _hi and _lo int fields: mid_count, min_count,
		/// max_count, boost_engage, max_power_increment and log_samp_enable. Each half is stored as
		/// its own int, so keep both halves in step when changing one value.
		/// </summary>
		private int mid_count_hi = 0;
		private int mid_count_lo = 0;
		private int shift_freq = 0;
		private int min_count_hi = 0;
		private int min_count_lo = 0;
		private int max_count_hi = 0;
		private int max_count_lo = 0;
		private int one_cell_mode = 0;
		private int timing_profile = 0;
		/// <summary>
		/// Two parallel sets of sensor, boost and turbo values with the suffixes _custom_1 and
		/// _custom_2, nine members each. Writing one set leaves the other untouched.
		/// </summary>
		private int sensor_run_only_custom_1 = 0;
		private int sensor_boost_timing_custom_1 = 0;
		private int sensor_boost_engage_hi_custom_1 = 0;
		private int sensor_boost_engage_lo_custom_1 = 0;
		private int sensor_boost_range_custom_1 = 0;
		private int turbo_boost_custom_1 = 0;
		private int turbo_delay_custom_1 = 0;
		private int turbo_boost_ramp_custom_1 = 0;
		private int shift_advance_custom_1 = 0;
		private int sensor_run_only_custom_2 = 0;
		private int sensor_boost_timing_custom_2 = 0;
		private int sensor_boost_engage_hi_custom_2 = 0;
		private int sensor_boost_engage_lo_custom_2 = 0;
		private int sensor_boost_range_custom_2 = 0;
		private int turbo_boost_custom_2 = 0;
		private int turbo_delay_custom_2 = 0;
		private int turbo_boost_ramp_custom_2 = 0;
		private int shift_advance_custom_2 = 0;
		private int unknown_46 = 0;
		private int unknown_47 = 0;
		private int throttle_minimum = 0;
		private int brake_minimum = 0;
		private int stock_brakes_enabled = 0;
		private int version_location = 0;
		private int bec_voltage = 0;
		private int active_brake = 0;
		private int stock_brake_pulse = 0;

		/// <summary>
		/// Besides lanravan_reserve, these logging fields are the only value fields here with
		/// nonzero starting values: log_samp_freq is 100 and log_samp_enable_hi is 0xD4.
		/// </summary>
		private int log_samp_freq = 100;
		private int log_samp_enable_hi = 0xD4;
		private int log_samp_enable_lo = 0x00;

		private int unknown_48 = 0;
		private int unknown_49 = 0;
		private int unknown_50 = 0;
		private int unknown_51 = 0;
		private int unknown_52 = 0;
		private int unknown_53 = 0;
		private int unknown_54 = 0;
		private int unknown_55 = 0;
		private int fan_on_temp_flash = 0;
		private int throttle_frequency = 0;
		private int brake_frequency = 0;
		private int start_frequency = 0;
		private int reverse_delay = 0;
		private int per_cell_voltage = 0;
		private int cell_count = 0;
		private int lanravan_reserve = 0xFF;
		private int max_power_increment_hi_byte = 0;
		private int max_power_increment_lo_byte = 0;

		private int data_reset_by_brake = 0;
		private int unknown_58 = 0;
		private int unknown_59 = 0;
		private int unknown_60 = 0;
		private int unknown_61 = 0;
		private int unknown_62 = 0;
		private int unknown_63 = 0;

		private int variable_brake = 0;
		private int active_drag = 0;

		/// <summary>
		/// Public int array, null until assigned, so indexing it before then throws
		/// NullReferenceException. Its int elements can hold values outside 0..255, unlike the byte
		/// arrays beside it.
		/// </summary>
		public int[] formattedForTrackbarCurrentUserValues;

		// Internal temporary version of the bytes collected that reflects the user's selections.  This is built as the user switches selections and is in the same order
		// as the other bytes.
		private byte[] userUnformattedCurrentValues;

		// Internal temporary version of the bytes collected that reflects the user's selected throttle profile.
		private byte[] userThrottleProfileValues;
		// Voltage cutoff limits
		private int VC_MINIMUM;
		/// <summary>
		/// Cutoff limits come as int slider bounds (VC_MINIMUM and related fields) and as double
		/// volt bounds (VC_VOLT_ fields), with separate RX8, RX8G2 and RS-spec entries. None is set
		/// here, so each reads 0 or 0.0 until assigned. A TrackBar whose Minimum and Maximum are
		/// both 0 allows only the value 0.
		/// </summary>
		private int VC_MINIMUM_RX8;
		private int VC_MINIMUM_RX8G2;
		private int VC_MAXIMUM;
		private double VC_VOLT_MAX;
		private double VC_VOLT_MIN;
		private double VC_VOLT_MIN_RX8G2;
		private double VC_VOLT_MAX_RX8;
		private double VC_VOLT_MAX_RSSPEC;
		// ESC Fan On temperature
		private int FAN_ON_TEMP;
		/// <summary>
		/// The fan temperature fields start at 0 until assigned.
		/// </summary>
		private int FAN_OFF;
		// Arrays to store available settings from Firmware: Drag Brake, Brake Strength, Reverse Strength, Current Limit, Neutral Width, Push Control, Timing Advance
		private int[] dbVals, bsVals, rsVals, clVals, nwVals, pcVals, taVals;
		/// <summary>
		/// Despite the lbl prefix these are int fields, not Label controls. They share the setting
		/// abbreviations used by the Vals arrays and the DEFAULT fields, such as DB, NW, RS and BS.
		/// </summary>
		private int lblDB, lblNW, lblRS, lblBS, lblVC, lblTP, lblMT;
		/// <summary>
		/// Bounds and defaults for BEC voltage, boost and the brake and throttle minimums, all ints
		/// starting at 0.
		/// </summary>
		private int BEC_VOLTAGE_MIN, BEC_VOLTAGE_MAX, BEC_VOLTAGE_MIN_RX8G2, BEC_VOLTAGE_MAX_RX8G2, MAX_BOOST_TESTING, MAX_BOOST, MIN_BOOST, TASENSORLESS, BRMINDEFAULT, THMINDEFAULT;
		private int PCDEFAULT;                      // PC (Push Control)
        private int lblPC, lblCL, lblDIR, lblTM, lblTPRO, lblONES, CLDEFAULT, lblSO, lblBST, lblRPM_START, lblRPM_END, lblRPM_RANGE, TBDEFAULT, lblTB;
        private int TDDEFAULT, TMDEFAULT, BFDEFAULT, TFDEFAULT;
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
        private int BECDEFAULT, lblTA, ACTIVEBRAKEDEFAULT, STOCKBRAKEDEFAULT, ACTIVEBRAKEDURATION, lblSO2, lblBST2, lblRPM_START2, lblRPM_END2, lblRPM_RANGE2, lblTB2;
		private decimal lblTD2, lblTR2;
		private int lblTA2, lblTH_M, lblBR_M, lblSBR, lblBEC, lblAB, lblBF, lblTF, lblFAN, lblRD, lblCN, lblMPI, lblVBFS, lblVBFC, lblVBF_EN, lblVBF_SIGN, lblADB;
		/// <summary>
		/// Only MIN_TIMING_MIX is given an explicit 0. The turbo bounds and MAX_TIMING_MIX start at
		/// their default of 0, so each range collapses to 0..0 until assigned.
		/// </summary>
		private int MIN_TIMING_MIX = 0;	// For 'Timing Mix'
		private int MAX_TIMING_MIX;		// For 'Timing Mix'
		private int MIN_TURBO_BOOST;					// For 'Turbo Boost'
		private int MAX_TURBO_BOOST;					// For 'Turbo Boost'
		private int MIN_TURBO_DEL;						// For 'Turbo Delay'
		private int MAX_TURBO_DEL;						// For 'Turbo Delay'
		private int MAX_TURBO_RAMP;
		private int MIN_TURBO_RAMP;						// For 'Turbo Ramp'
		private int MAX_TURBO_DECAY;
		private int MIN_TURBO_DECAY;					// For 'Turbo Decay'
		/// <summary>
		/// Default high and low halves for the minimum and maximum counts, kept as four separate
		/// ints.
		/// </summary>
		private int MIN_COUNT_HI_DEF, MIN_COUNT_LO_DEF, MAX_COUNT_HI_DEF, MAX_COUNT_LO_DEF;
        private int activeBrakeSliderValGeneratedInFormatValuesTakenFromESC;
		private int RD_MIN;
		private int RD_MAX;
		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException if Value is set outside
		/// Minimum..Maximum. Clamp a value against bounds like RD_MIN and RD_MAX before assigning
		/// it to such a control, or the assignment fails at run time.
		/// </summary>
		private int RD_DEF; // Reverse Delay
		// Voltage per cell limits
		private int VPC_DEFAULT_RSX;
		/// <summary>
		/// Voltage-per-cell limits are kept per variant: RSX, RX8G2 and RSG2 each have a default,
		/// minimum and maximum, plus double counter bounds. All read 0 until assigned.
		/// </summary>
		private int VPC_MIN_RSX;
		private int VPC_MAX_RSX;
		private int VPC_DEFAULT_RX8G2;
		private int VPC_MIN_RX8G2;
		private int VPC_MAX_RX8G2;
		private int VPC_DEFAULT_RSG2;
		private int VPC_MIN_RSG2;
		private int VPC_MAX_RSG2;
		private double VPC_COUNTER_MAX;
		private double VPC_COUNTER_MIN;
		private double VPC_COUNTER_MIN_RX8G2;
		private double VPC_COUNTER_MAX_RX8G2;
		private double VPC_COUNTER_MIN_RSX;
		private double VPC_COUNTER_MAX_RSX;
		private double VPC_COUNTER_DEFAULT;
		private int CELL_COUNT_DEFAULT;
		// Default values
		private int DBDEFAULT;
		/// <summary>
		/// Default slider values per setting, all 0 until assigned. Each default must fall inside
		/// its slider's Minimum..Maximum, or setting TrackBar.Value to it throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private int TADEFAULT;
		private int NWDEFAULT;
		private int RSDEFAULT;
		private int BSDEFAULT;
		private int VCDEFAULT;
		private int TPDEFAULT;
		private int MTDEFAULT;
		private int BSTDEFAULT;
		private int RDDEFAULT;
		/// <summary>
		/// Max power increment defaults come as a plain value, an RX8 value and separate high and
		/// low halves.
		/// </summary>
		private int MPIDEFAULT_RX8, MPIDEFAULT;
		private int MPI_HI_DEFAULT;
		private int MPI_LO_DEFAULT;
		/// <summary>
		/// Start and end RPM defaults are declared for the normal case, for 1S, and for the engage
		/// case, which also has a range default.
		/// </summary>
		private int STARTRPMDEFAULT, ENDRPMDEFAULT, STARTRPMDEFAULT1S, ENDRPMDEFAULT1S, STARTRPMDEFAULT_ENGAGE, ENDRPMDEFAULT_ENGAGE, RANGERPMDEFAULT_ENGAGE, STARTRPMDEFAULT1S_ENGAGE, ENDRPMDEFAULT1S_ENGAGE;
		private int THROTTLE_FREQ_DEF;
		private int BRAKE_FREQ_DEF;
		private int START_FREQ_DEF;
		private int START_FREQ_DEF_RX8;
		/// <summary>
		/// Throttle, brake, start and variable brake frequency defaults, with a separate start
		/// default for RX8.
		/// </summary>
		private int VAR_BRAKE_FREQ_DEF;

		// Variables for IDs for Firmware versions
		private int[] firmwareVersiondefaultkeys;
		/// <summary>
		/// Firmware version bookkeeping. The arrays and strings are null until assigned, and
		/// newerrecordquantity alone is given an explicit 0.
		/// </summary>
		private int[] newerVersions;
		private bool newerVersionExists;
		private string deviceChecker;
		private string _deviceVersion;
		private string strdeviceVersion;
		private string strdeviceType;
		private int defaultkey;
		private int recordnumber;
		private int newerrecordquantity = 0;    // Default value
		private string[] firmwareVersions;
		private string[] releaseVersions;
		private int bam_val;
		// Variables for excess pane on Setup Tab
		private int expandVal;
		// Variables for excess pane on Timing Tab
		private int expandTurboVal;
		/// <summary>
		/// Profile selections start at 0.
		/// </summary>
		private int selectedThrottleProfile = 0;      // Variables for Throttle Profiles and active throttle profile
		private int selectedBrakeProfile = 0;         // Variables for Brake Profiles and active brake profile
		/// <summary>
		/// State flags. justconnected, warnBeforeUpdating and showSensoredDialog start true; every
		/// other flag here starts false.
		/// </summary>
		private bool databound = false;
		private bool escDisconnected = false;
		private bool formIsExpanded = false;
		private bool formIsExpandedTurbo = false;
		private bool showSensoredDialog = true;
		/// <summary>
		/// The suppress flags are plain bools with no locking or volatile marking, so they only
		/// give a reliable result when set and read on the same thread.
		/// </summary>
		private bool suppressCheckboxEvent = false; // used to avoid endless loop
		private bool suppressFanRadioEvent = false; // used to avoid endless loop

		private bool suppressLipoCheckboxEvent = false; // used to avoid endless loop
		private bool skipUpdatingUserProfiles = false;
		private bool justconnected = true;
		private bool warnBeforeUpdating = true;
		private CustomUIControls.TaskbarNotifier taskbarNotifier;

		/// <summary>
		/// A non-generic ArrayList stores items as object. Each read needs a cast, and an item of
		/// the wrong type fails only at that cast, with InvalidCastException.
		/// </summary>
		private System.Collections.ArrayList _currentComponents;

		private SettingComponent guiComp;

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
		private Thread trd;
		private Thread trd0;
		private Thread trd1;
		private Thread trd2;
		private Thread trd3;
		private Thread trd4;
		private Thread trd5;
		private Thread trd6;
		private Thread trd7;
		private Thread trd8;
		// Variables
		private bool checkConnection = false;
		/// <summary>
		/// checkConnection starts false and pingCounter starts at 0. pingCounter is an int, so in
		/// an unchecked context it wraps to a negative value after Int32.MaxValue increments.
		/// </summary>
		private int pingCounter = 0;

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
