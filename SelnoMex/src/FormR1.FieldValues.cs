/*
 * Holds the state behind the speed-controller settings window: byte offsets into the controller's
 * settings image, a default image, five 64-entry throttle curves plus one out-of-order curve,
 * slider bounds and defaults, release-note text and fixed-size slots for firmware records. Field
 * initializers run before the constructor body, so every table and array already exists when
 * InitializeComponent runs. The constructor builds the designer controls first and only then
 * stores the communication device. Several offset fields share a byte index, so a value written
 * under one name is the value read under the other.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form
	{

		#region VARIABLES

		//global constant for the default current limit value
		private const int ESC_DEFAULT_CL = 255; //default setting ESC initially came with is CL = 255

		/// <summary>
		/// Both minimum bounds are 208 and the maximum is 270; every firmware number cited in the
		/// release notes below, 254 through 269, lies inside that span.
		/// </summary>
		private int minVersionForThisHotWire = 208;
		private int minGen2VersionForThisHotWire = 208;
		private int maxVersionForThisHotWire = 270;
		private bool onlyMostRecentVersionIsInTheDB = false;

		private string DBfilename = "lanravan3.esc";

		private string WEB_SETUPS_URL = "http://www.escvendor.example/hotwire/escsetups/index.html";
		private string CURRENT_WEB_URL = "http://www.escvendor.example/hotwire.html";
		/// <summary>
		/// Each release-note block ends in two newlines, so blocks joined in any order stay
		/// separated by one blank line.
		/// </summary>
		private string hotwire_changes_10_23_x =
			"V10.23.3 254, " + "Allows Comm MPI adjustment range again from 1-100 " + "\n\n";
		private string hotwire_changes_10_24_x =
			"V10.24.3 254, " + "Allows Turbo Boost to 40, Ramp to 10, Comm MPI override to 1023, " +
            "Adjust time/comm MPI with Torque slider, using values from (COM MPI and Time MPI 1-10 slider  7 led steps 254Q.xlsx) "  + "\n\n";
		private string hotwire_changes_10_26_x =
			"V10.26.0 255, " + "ROAR Approved versions. " + "\nV10.26.3 fix RX4 ESC Temp conversion in logs " + "\n\n";
		private string hotwire_changes_10_28_x =
			"V10.28.0 257, " + "DB contains BL Version 257 " + "\nAdd LED code for Reversed Fan." + "\n Fix RX8 Brushed Mode sensor read error. " + "\n\n";
		private string hotwire_changes_10_31_x =
			"V10.31.0 258, " + "DB contains BL Version 258 for RX8 and RX4. " + "\nFix Data Export values not converted." + "\n Add HotWire 3.0 firmware V2008 to DB. " + "\n\n";
		private string hotwire_changes_10_33_x =
			"V10.33.0 259, " + "DB contains BL Version 259 for all BL ESCs. " + "\nDB contains firmware for RX8 Gen3, but GUI will not recognize ESC.\n\n";
		private string hotwire_changes_10_34_x =
			"V10.34.1 260, " + "DB contains BL Version 260 for all BL ESCs. " + "\nAdds Variable Frequency Braking. " + "\n\n";
		private string hotwire_changes_11_38_x =
			"V11.38.0 262, " + "DB contains BL Version 262 for all BL ESCs. " + "\nAdds fix for HotWire BLE not rebooting correctly on button presses. " + "\n\n";
		private string hotwire_changes_12_41_x =
			"V12.41.3 267, DB contains BL V267 for all BL ESCs. \n" +
			"Adds RS Pro BE & RS Pro 1S recognition. \n" +
			"Adds RPM Brake adjustment. \n" +
			"Adds Active Drag Braking. \n" +
			"Adds Data Reset Source Viewer in Datalogs. \n\n";
		private string hotwire_changes_12_43_x =
			"V12.43.6 269, DB contains BL V269 for all BL ESCs. \n" +
			"Auto updates HW2 to V2012 and HW3 to V3012 to add servo comms. \n"  +
			"Adds Servo GUI startup & download. \n" +
			"Defaults to Demo mode if no HW found, reconnects to HotWire while in demo mode. \n" + "On first connect to HotWire, sends packet to set HotWire to ESC comm mode. \n\n";

		private string firmware_changes_254_x =
		"Q- DB contains RS/RX8/RSX Version 254. \n\n" ;

		/// <summary>
		/// Every line of this detail text ends in a newline, so it can be appended after
		/// firmware_changes_254_x without extra separators.
		/// </summary>
		private string firmware_changes_254_x_detail =
			" L-Improved Time/Comm MPI power limiting \n" +
			"  L-Buttons for CL now change Comm MPI \n" +
            "  L-Radio wire BLE reboot (enable linking prior to arming) \n" +
            " L-Add Brake controlled data erase \n" +
		    " L-Throttle tables return 0xff to HW if corrupted \n" +
			" L-Expand allowable range of Brake frequencies \n" +
            "  L-Access to adjust SO in RX8G2 \n" +
            " M-Throttle Profile 1 in user settings is the only TP used \n" +
            " N-Adjust Time/Comm MPI tables \n" +
            " P-Adjust Time/Comm MPI tables separately \n" +
            " Q-Adjust Time/Comm MPI tables with Torque\n" +
            " Q-Set LEDs on CL to 7 steps, adjusts Comm MPI, not Time MPI \n";

		/// <summary>
		/// Each entry sits at the index named by the offset fields below, so
		/// defaultvalues[v_cutoff] is 99 and defaultvalues[punch_control] is ESC_DEFAULT_CL.
		/// Entries 19 to 22 hold 8, 91, 15 and 61, the same bytes as MIN_COUNT_HI_DEF through
		/// MAX_COUNT_LO_DEF. The array has 56 entries, so offsets from 56 upward, version_location
		/// among them, have no default here.
		/// </summary>
		private byte[] defaultvalues ={ 85, 0, 99, 128, 3, 0, 0, 9, 128, 11, 204, 0, 178, 4, 2, 1, ESC_DEFAULT_CL, 3, 3, 8, 91, 15, 61, 85, 0, 1, 0, 1, 1, 175, 10, 253, 11, 0, 25, 1, 44, 0, 175, 10, 253, 11, 0, 25, 1, 200, 25, 10, 60, 192, 237, 7, 252, 241, 230, 219};
		/// <summary>
		/// Each curve has 64 entries starting at 0 and never falls. Curve 1 starts flat and
		/// steepens, curve 5 climbs fast and then flattens.
		/// </summary>
		private byte[] RSprofile1 ={ 0, 1, 1, 1, 1, 1, 1, 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 13, 15, 17, 19, 21, 23, 26, 29, 31, 34, 37, 40, 44, 47, 51, 55, 58, 62, 67, 71, 75, 80, 85, 90, 95, 100, 105, 111, 117, 122, 128, 135, 141, 147, 154, 161, 168, 175, 182, 189, 197, 205, 213, 221, 229, 237, 246};
		private byte[] RSprofile2 ={ 0, 1, 1, 2, 3, 5, 6, 8, 10, 12, 14, 17, 19, 22, 25, 27, 30, 33, 36, 40, 43, 46, 50, 53, 57, 61, 64, 68, 72, 76, 80, 84, 88, 93, 97, 101, 106, 110, 115, 120, 124, 129, 134, 139, 144, 149, 154, 159, 164, 170, 175, 180, 186, 191, 197, 202, 208, 213, 219, 225, 231, 237, 243, 248};
		/// <summary>
		/// After entry 0, entry i is 4i minus 1, so entry 10 is 39 and entry 63 is 251.
		/// </summary>
		private byte[] RSprofile3 ={ 0, 3, 7, 11, 15, 19, 23, 27, 31, 35, 39, 43, 47, 51, 55, 59, 63, 67, 71, 75, 79, 83, 87, 91, 95, 99, 103, 107, 111, 115, 119, 123, 127, 131, 135, 139, 143, 147, 151, 155, 159, 163, 167, 171, 175, 179, 183, 187, 191, 195, 199, 203, 207, 211, 215, 219, 223, 227, 231, 235, 239, 243, 247, 251};
		private byte[] RSprofile4 ={ 0, 14, 24, 32, 40, 47, 53, 59, 64, 70, 75, 80, 84, 89, 93, 98, 102, 106, 110, 114, 118, 122, 126, 130, 134, 137, 141, 144, 148, 151, 155, 158, 162, 165, 168, 171, 175, 178, 181, 184, 187, 190, 193, 196, 199, 202, 205, 208, 211, 214, 216, 219, 222, 225, 228, 230, 233, 236, 239, 241, 244, 247, 249, 252};
		private byte[] RSprofile5 ={ 0, 30, 46, 57, 66, 74, 81, 87, 93, 99, 104, 109, 114, 118, 122, 127, 131, 134, 138, 142, 145, 149, 152, 156, 159, 162, 165, 168, 171, 174, 177, 180, 183, 185, 188, 191, 193, 196, 198, 201, 203, 206, 208, 210, 213, 215, 217, 220, 222, 224, 226, 228, 230, 233, 235, 237, 239, 241, 243, 245, 247, 249, 251, 253};
		/// <summary>
		/// Counts down from 40 to 0 over entries 0 to 40, puts ESC_DEFAULT_CL at entry 41, then
		/// runs from 254 down to 233, so unlike the five curves above it does not rise with the
		/// index.
		/// </summary>
		private byte[] RScorruptedprofile1 ={ 40, 39, 38, 37, 36, 35, 34, 33, 32, 31, 30, 29, 28, 27, 26, 25, 24, 23, 22, 21, 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, ESC_DEFAULT_CL, 254, 253, 252, 251, 250, 249, 248, 247, 246, 245, 244, 243, 242, 241, 240, 239, 238, 237, 236, 235, 234, 233};
		/// <summary>
		/// 448 bytes is room for seven 64-entry tables. The array starts all zero, since no values
		/// are given here.
		/// </summary>
		private byte[] defaultthrottlevalues = new byte[448];

		private int flash_init_val = 0;
		private int shift_advance = 1;
		private int v_cutoff = 2;
		private int brake_throttle_shift = 3;
		private int brake_type = 4;
		private int cutoff_type = 5;
		private int soft_start = 6;
		private int unknown_7 = 7;
		private int reverse_throttle_shift = 8;
		private int unknown_9 = 9;
		private int unknown_10 = 10;
		private int unknown_11 = 11;
		private int unknown_12 = 12;
		private int unknown_13 = 13;
		private int motor_type = 14;
		private int drag_brake = 15;
		private int punch_control = 16;
		private int fore_throttle_profile = 17;
		private int rev_throttle_profile = 18;
		private int radio_19 = 19;
		private int radio_20 = 20;
		private int radio_21 = 21;
		private int radio_22 = 22;
		private int center_pad = 23;
		private int anti_drag_max = 24;
		private int custom_v_cutoff = 25;
		private int throttle_reduce_voltage = 26;
		private int ten_v_boost = 27;
		private int pulse_skip_voltage = 28;
		private int pulse_skip_count = 29;
		private int sensored_only = 30;
		private int unknown_31 = 31;
		/// <summary>
		/// boost and unknown_31 both name index 31, and turboboost and turbodelay likewise share 32
		/// and 33 with unknown_32 and unknown_33.
		/// </summary>
		private int boost = 31;
		/// <summary>
		/// direction shares index 11 with unknown_11.
		/// </summary>
		private int direction = 11;
		private int turboboost = 32;
		private int turbodelay = 33;
		private int unknown_32 = 32;
		private int unknown_33 = 33;
		private int turbo_ramp = 34;
		private int turbo_decay = 35;
		private int boost_engage_hi = 36;
		private int boost_engage_lo = 37;
		private int boost_range = 38;
		private int unknown_34 = 34;
		private int unknown_35 = 35;
		private int unknown_36 = 36;
		private int unknown_37 = 37;
		private int unknown_38 = 38;
		private int unknown_39 = 39;
		/// <summary>
		/// timing_mix shares index 12 with unknown_12.
		/// </summary>
		private int timing_mix = 12;
		private int trash1 = 40;
		private int trash2 = 41;
		/// <summary>
		/// Each _hi and _lo pair forms one 16-bit count as hi times 256 plus lo, as the count
		/// defaults further down show.
		/// </summary>
		private int mid_count_hi = 42;
		private int mid_count_lo = 43;
		private int shift_freq = 44;
		private int min_count_hi = 45;
		private int min_count_lo = 46;
		private int max_count_hi = 47;
		private int max_count_lo = 48;
		private int one_cell_mode = 49;
		private int timing_profile = 50;
		private int sensor_run_only_custom_1 = 51;
		private int sensor_boost_timing_custom_1 = 52;
		private int sensor_boost_engage_hi_custom_1 = 53;
		private int sensor_boost_engage_lo_custom_1 = 54;
		private int sensor_boost_range_custom_1 = 55;
		private int turbo_boost_custom_1 = 56;
		private int turbo_delay_custom_1 = 57;
		private int turbo_boost_ramp_custom_1 = 58;
		private int shift_advance_custom_1 = 59;
		private int sensor_run_only_custom_2 = 60;
		private int sensor_boost_timing_custom_2 = 61;
		private int sensor_boost_engage_hi_custom_2 = 62;
		private int sensor_boost_engage_lo_custom_2 = 63;
		private int sensor_boost_range_custom_2 = 64;
		private int turbo_boost_custom_2 = 65;
		private int turbo_delay_custom_2 = 66;
		private int turbo_boost_ramp_custom_2 = 67;
		private int shift_advance_custom_2 = 68;
		private int unknown_46 = 69;
		private int unknown_47 = 70;
		/// <summary>
		/// throttle_minimum and brake_minimum reuse indices 69 and 70, the same bytes as unknown_46
		/// and unknown_47.
		/// </summary>
		private int throttle_minimum = 69;
		private int brake_minimum = 70;
		private int stock_brakes_enabled = 71;
		/// <summary>
		/// Index 99 is the last slot of the 100-entry user arrays, so any array read at this offset
		/// needs at least 100 entries.
		/// </summary>
		private int version_location = 99;
		private int bec_voltage = 72;
		private int active_brake = 73;
		private int stock_brake_pulse = 74;
		private int log_samp_freq = 75;
		private int log_samp_enable_hi = 76;
		private int log_samp_enable_lo = 77;
		private int unknown_48 = 78;
		private int unknown_49 = 79;
		private int unknown_50 = 80;
		private int unknown_51 = 81;
		private int unknown_52 = 82;
		private int unknown_53 = 83;
		private int unknown_54 = 84;
		private int unknown_55 = 85;
		private int fan_on_temp_flash = 86;
		private int throttle_frequency = 87;
		private int brake_frequency = 88;
		private int start_frequency = 89;
		private int reverse_delay = 90;
		private int per_cell_voltage = 91;
		private int cell_count = 92;
		private int lanravan_reserve = 93;
		private int max_power_increment_hi_byte = 94;
		private int max_power_increment_lo_byte = 95;
		/// <summary>
		/// data_reset_by_brake uses index 58, the same byte as turbo_boost_ramp_custom_1.
		/// </summary>
		private int data_reset_by_brake = 58;
		private int unknown_58 = 96;
		private int unknown_59 = 97;
		private int unknown_60 = 98;
		/// <summary>
		/// unknown_61 to unknown_63 reuse 78 to 80, the bytes of unknown_48 to unknown_50.
		/// </summary>
		private int unknown_61 = 78;
		private int unknown_62 = 79;
		private int unknown_63 = 80;
		/// <summary>
		/// variable_brake shares index 59 with shift_advance_custom_1, and active_drag below shares
		/// 81 with unknown_51.
		/// </summary>
		private int variable_brake = 59;
		private int active_drag = 81;

		/// <summary>
		/// Both 100-entry arrays are indexed by the offset fields above. The int copy can hold
		/// values outside 0 to 255, which the byte copy cannot.
		/// </summary>
		public int[] formattedForTrackbarCurrentUserValues = new int[100];
		//throttle profile copies
		private byte[] userUnformattedCurrentValues = new byte[100];
        /// <summary>
        /// Sized to match defaultthrottlevalues, 448 bytes.
        /// </summary>
        private byte[] userThrottleProfileValues = new byte[448];

		/// <summary>
		/// Raw byte bounds for the voltage-cutoff setting, with a separate lower bound for each
		/// controller family named in the suffix.
		/// </summary>
		private int VC_MINIMUM = 44;
		private int VC_MINIMUM_RX8 = 26; //RX8 etc
		private int VC_MINIMUM_RX8G2 = 29; //RX8 etc
		private int VC_MAXIMUM = 254; //FF
		private double VC_VOLT_MAX = 11.052; //S = 2, computations have to match reversetable
		private double VC_VOLT_MIN = 3.0;
		private double VC_VOLT_MIN_RX8G2 = 4.0;
		private double VC_VOLT_MAX_RX8 = 21.055; //S = 6, computations have to match reversetable
		private double VC_VOLT_MAX_RSSPEC = 8.04;
		private int BEC_VOLTAGE_MIN = 0;
		private int BEC_VOLTAGE_MAX = 1;
		private int BEC_VOLTAGE_MIN_RX8G2 = 96;
		private int BEC_VOLTAGE_MAX_RX8G2 = 128;
		private int FAN_ON_TEMP = 74;
		/// <summary>
		/// FAN_OFF, MAX_TIMING_MIX, the three VPC_MAX values, ACTIVEBRAKEDEFAULT, defaultvalues[16]
		/// and entry 41 of RScorruptedprofile1 all take their value from ESC_DEFAULT_CL, so
		/// changing that constant moves all of them together.
		/// </summary>
		private int FAN_OFF = ESC_DEFAULT_CL;
		private int MAX_BOOST_TESTING = 28;
		private int MAX_BOOST = 100;
		private int MIN_BOOST = 160;
		private int MIN_TURBO_BOOST = 0;
		private int MAX_TURBO_BOOST = 120;
		private int MIN_TURBO_DEL = 1;
		private int MAX_TURBO_DEL = 100;
		private int MAX_TURBO_RAMP = 10;
		private int MIN_TURBO_RAMP = 1;
		private int MAX_TURBO_DECAY = 10;
		private int MIN_TURBO_DECAY = 2;
		private int MIN_TIMING_MIX = 0;
		private int MAX_TIMING_MIX = ESC_DEFAULT_CL;
		private int TASENSORLESS = 12;
		private int BRMINDEFAULT = 30;
		private int THMINDEFAULT = 0;
		/// <summary>
		/// With 8 and 91 the minimum count is 8 × 256 + 91 = 2139. With 15 and 61 the maximum is 15
		/// × 256 + 61 = 3901.
		/// </summary>
		private int MIN_COUNT_HI_DEF = 8;
		private int MIN_COUNT_LO_DEF = 91;
		private int MAX_COUNT_HI_DEF = 15;
		private int MAX_COUNT_LO_DEF = 61; // uint max 3,901 counts
		private int RD_MIN = 0;
		private int RD_MAX = 100;
		private int RD_DEF = 50;

		/// <summary>
		/// Each family keeps its own default and bounds. The defaults, 199 here and 119 for RSG2,
		/// both lie inside 0 to ESC_DEFAULT_CL.
		/// </summary>
		private int VPC_DEFAULT_RSX = 199;
		private int VPC_MIN_RSX = 0;
		private int VPC_MAX_RSX = ESC_DEFAULT_CL;

		private int VPC_DEFAULT_RX8G2 = 199;
		private int VPC_MIN_RX8G2 = 0;
		private int VPC_MAX_RX8G2 = ESC_DEFAULT_CL;

		private int VPC_DEFAULT_RSG2 = 119;
		private int VPC_MIN_RSG2 = 0;
		private int VPC_MAX_RSG2 = ESC_DEFAULT_CL;

		/// <summary>
		/// Counter bounds are doubles from 0.0 to 4.0 for every family, and VPC_COUNTER_DEFAULT of
		/// 3.2 lies inside that span.
		/// </summary>
		private double VPC_COUNTER_MAX = 4.0;
		private double VPC_COUNTER_MIN = 0.0;
		//RX8G2
		private double VPC_COUNTER_MIN_RX8G2 = 0.0;
		private double VPC_COUNTER_MAX_RX8G2 = 4.0;

		private double VPC_COUNTER_MIN_RSX = 0.0;
		private double VPC_COUNTER_MAX_RSX = 4.0;
		private double VPC_COUNTER_DEFAULT = 3.2;

		private int CELL_COUNT_DEFAULT = 2;
		private int DBDEFAULT = 1;
		private int TADEFAULT = 12;
		private int NWDEFAULT = 56;
		private int RSDEFAULT = 30;
		private int BSDEFAULT = 30;
		private int VCDEFAULT = 1;
		private int TPDEFAULT = 3;
		private int MTDEFAULT = 3;
		private int PCDEFAULT = 0;
		private int CLDEFAULT = 8;
		private int BSTDEFAULT = 0;
		private int TBDEFAULT = 0;
		private int TDDEFAULT = 0;
		/// <summary>
		/// 128 sits near the middle of the range from MIN_TIMING_MIX (0) to MAX_TIMING_MIX (255).
		/// </summary>
		private int TMDEFAULT= 128;
		private int BFDEFAULT = 1;
		private int TFDEFAULT = 6;
		private int BECDEFAULT = 192;
		private int ACTIVEBRAKEDEFAULT = ESC_DEFAULT_CL;
		private int STOCKBRAKEDEFAULT = 0;
		private int ACTIVEBRAKEDURATION = 0;
		private int RDDEFAULT = 1;
		private int MPIDEFAULT_RX8 = 10;
		private int MPIDEFAULT = 10;
		private int MPI_HI_DEFAULT = 0;
		/// <summary>
		/// As a hi/lo pair these make 0 × 256 + 64 = 64.
		/// </summary>
		private int MPI_LO_DEFAULT = 64;
		private int STARTRPMDEFAULT = 5443;
		private int ENDRPMDEFAULT = 20016;
		private int STARTRPMDEFAULT1S = 2721;
		private int ENDRPMDEFAULT1S = 10000;
		private int STARTRPMDEFAULT_ENGAGE = 2813;
		private int ENDRPMDEFAULT_ENGAGE = 765;
		private int RANGERPMDEFAULT_ENGAGE = 11;

		private int STARTRPMDEFAULT1S_ENGAGE = 2813;
		private int ENDRPMDEFAULT1S_ENGAGE = 10000;
        private int THROTTLE_FREQ_DEF = 17;
        private int BRAKE_FREQ_DEF = 129;
        private int START_FREQ_DEF = 65;
        private int START_FREQ_DEF_RX8 = 33;
        private int VAR_BRAKE_FREQ_DEF = 1;
        /************************************************************************/
        #region These are temp arrays
		private int[] dbVals = {DBMIN, 8, 17, 25, 33, 42, 50, 58, 67, 75, 83, 92, DBMAX};
		/// <summary>
		/// Every array lists values by position, so dbVals[3] is 25 and taVals[3] is 24. Where an
		/// end entry names a static MIN or MAX field, that entry is copied from the field when each
		/// form is constructed. A static int starts at 0 until assigned, and a later change does
		/// not reach arrays that already exist. Lengths differ: clVals has 10 entries, nwVals 14,
		/// and pcVals 13 ending at 60 with no maximum field.
		/// </summary>
		private int[] bsVals = {BSMIN, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95, BSMAX};
		private int[] rsVals = { RSMIN, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95, RSMAX};
		private int[] clVals = {CLMIN, 2, 3, 4, 5, 6, 7, 8, 9, CLMAX};
		private int[] nwVals = {NWMIN, 8, 16, 24, 32, 40, 48, 54, 62, 70, 78, 86, 94, NWMAX};
		private int[] pcVals = {PCMIN, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60};
		private int[] taVals = {TAMIN, 8, 16, 24, 32, 40, 48, 56, 64, 72, 80, 88, TAMAX};

		/// <summary>
		/// All start at 0 except lblVBF_EN, which starts at 1.
		/// </summary>
		private int lblVBFS = 0;
		private int lblVBFC = 0;
		private int lblVBF_EN = 1;
		private int lblVBF_SIGN = 0;

		private int activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 0;

		/// <summary>
		/// Parallel 100-slot arrays, so the same index refers to one record across them. Indexing
		/// at 100 or above throws IndexOutOfRangeException.
		/// </summary>
		private int[] id = new int[100];
		private string[] firmwareVersions = new string[100];
		private string[] releaseVersions = new string[100];
		private int[] firmwareVersiondefaultkeys = new int[100]; //used for matching default keys
		private int[] newerVersions = new int[100];
		private bool newerVersionExists = false;
		/// <summary>
		/// Both counters start at 0 for each new form.
		/// </summary>
		private int recordnumber = 0; //only used for scanning DB
		private int newerrecordquantity = 0; //only used for scanning DB

		private int bam_val = 80;
		private int expandVal = 40;
		private int expandTurboVal = 40;
		#endregion //end array

		/// <summary>
		/// 3 matches TPDEFAULT and the value defaultvalues holds at both throttle-profile offsets,
		/// 17 and 18.
		/// </summary>
		private int selectedThrottleProfile=3;
		private int selectedBrakeProfile=3;

		/// <summary>
		/// Both state flags start false for each new form.
		/// </summary>
		private bool databound = false;
		private bool escDisconnected = false;

		//version display booleans - for enabling/disable controls
		private bool formIsExpanded = false;
		private bool formIsExpandedTurbo = false;

        private bool showSensoredDialog = false;

        /// <summary>
        /// All three suppress flags start false, so the matching event handlers are not held back
        /// until code sets a flag.
        /// </summary>
        private bool suppressCheckboxEvent = false;
        private bool suppressFanRadioEvent = false;
        private bool suppressLipoCheckboxEvent = false;

        #region Current Limit RSPro
        /// <summary>
        /// This section contains the fix for Current Limit Slider for RSPro Firmware
        /// </summary>
        private bool skipUpdatingUserProfiles = false;
        #endregion

        /// <summary>
        /// justconnected starts true and warnBeforeUpdating starts true for every new form.
        /// </summary>
        private bool justconnected = true;
        private bool warnBeforeUpdating = true;

        /// <summary>
        /// Public, so code outside the form can read or replace the device after construction.
        /// </summary>
        public CommDevice _commDev;

        /// <summary>
        /// Both references stay null until code assigns them, so reading through them earlier
        /// throws NullReferenceException.
        /// </summary>
        private System.Collections.ArrayList _currentComponents = null;
        private SettingComponent guiComp = null;
        /// <summary>
        /// The connection flag starts false and the ping counter starts at 0.
        /// </summary>
        private bool checkConnection = false;
        private int pingCounter = 0;

        #endregion //end VARIABLES

        #region Constructor

        /// <summary>
        /// Takes the device that the form talks to the controller through. Nothing here checks it
        /// for null.
        /// </summary>
        public FormR1(CommDevice cd)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Runs after InitializeComponent, so any handler fired while the controls are being
            // built still sees _commDev as null.
            _commDev = cd;
        }

        #endregion
    }
}
