/*
 * Sets every default the main window relies on and then builds its controls. It covers the
 * firmware version window, the database file name and setup links, and the release-note text. It
 * also sets the factory settings image, five throttle-curve tables, the index of each setting,
 * value limits and defaults, slider step tables, and the starting connection and event flags.
 * Every step before the last is a plain assignment. The fields must all be set before
 * InitializeComponent runs, so that control setup sees these values rather than zeros and nulls.
 */
using System.Windows.Forms;

namespace SelnoMex
{
    public partial class FormR1 : Form
    {
        public FormR1()
        {
            components = null;
            // The firmware version window is 208 to 270. The general and Gen2 lower bounds are
            // separate fields but hold the same value here.
            minVersionForThisHotWire = 208;
            minGen2VersionForThisHotWire = 208;
            maxVersionForThisHotWire = 270;
            onlyMostRecentVersionIsInTheDB = false;
            DBfilename = "lanravan3.esc";
            WEB_SETUPS_URL = "http://www.escmaker.example/hotwire/escsetups/index.html";
            CURRENT_WEB_URL = "http://www.escmaker.example/hotwire.html";

            // Each release-note string ends with two newlines, so the notes stay separate
            // paragraphs when placed one after another. The firmware detail text below uses single
            // newlines between its items instead.
            hotwire_changes_10_23_x = "V10.23.3 254, Allows Comm MPI adjustment range again from 1-100 \n\n";
            hotwire_changes_10_24_x = "V10.24.3 254, Allows Turbo Boost to 40, Ramp to 10, Comm MPI override to 1023, Adjust time/comm MPI with Torque slider, using values from (COM MPI and Time MPI 1-10 slider  7 led steps 254Q.xlsx) \n\n";
            hotwire_changes_10_26_x = "V10.26.0 255, ROAR Approved versions. \nV10.26.3 fix RX4 ESC Temp conversion in logs \n\n";
            hotwire_changes_10_28_x = "V10.28.0 257, DB contains BL Version 257 \nAdd LED code for Reversed Fan.\n Fix RX8 Brushed Mode sensor read error. \n\n";
            hotwire_changes_10_31_x = "V10.31.0 258, DB contains BL Version 258 for RX8 and RX4. \nFix Data Export values not converted.\n Add HotWire 3.0 firmware V2008 to DB. \n\n";
            hotwire_changes_10_33_x = "V10.33.0 259, DB contains BL Version 259 for all BL ESCs. \nDB contains firmware for RX8 Gen3, but GUI will not recognize ESC.\n\n";
            hotwire_changes_10_34_x = "V10.34.1 260, DB contains BL Version 260 for all BL ESCs. \nAdds Variable Frequency Braking. \n\n";
            hotwire_changes_11_38_x = "V11.38.0 262, DB contains BL Version 262 for all BL ESCs. \nAdds fix for HotWire BLE not rebooting correctly on button presses. \n\n";
            hotwire_changes_12_41_x = "V12.41.3 267, DB contains BL V267 for all BL ESCs. \nAdds RS Pro BE & RS Pro 1S recognition. \nAdds RPM Brake adjustment. \nAdds Active Drag Braking. \nAdds Data Reset Source Viewer in Datalogs. \n\n";
            hotwire_changes_12_43_x = "V12.43.6 269, DB contains BL V269 for all BL ESCs. \nAuto updates HW2 to V2012 and HW3 to V3012 to add servo comms. \nAdds Servo GUI startup & download. \nDefaults to Demo mode if no HW found, reconnects to HotWire while in demo mode. \nOn first connect to HotWire, sends packet to set HotWire to ESC comm mode. \n\n";
            firmware_changes_254_x = "Q- DB contains RS/RX8/RSX Version 254. \n\n";
            firmware_changes_254_x_detail = " L-Improved Time/Comm MPI power limiting \n  L-Buttons for CL now change Comm MPI \n  L-Radio wire BLE reboot (enable linking prior to arming) \n L-Add Brake controlled data erase \n L-Throttle tables return 0xff to HW if corrupted \n L-Expand allowable range of Brake frequencies \n  L-Access to adjust SO in RX8G2 \n M-Throttle Profile 1 in user settings is the only TP used \n N-Adjust Time/Comm MPI tables \n P-Adjust Time/Comm MPI tables separately \n Q-Adjust Time/Comm MPI tables with Torque\n Q-Set LEDs on CL to 7 steps, adjusts Comm MPI, not Time MPI \n";

            // Factory settings image of 56 bytes. It covers only the offsets 0 through 55; offsets
            // from 56 up to 99 fall outside it.
            defaultvalues = new byte[] { 85, 0, 99, 128, 3, 0, 0, 9, 128, 11, 204, 0, 178, 4, 2, 1, 255, 3, 3, 8, 91, 15, 61, 85, 0, 1, 0, 1, 1, 175, 10, 253, 11, 0, 25, 1, 44, 0, 175, 10, 253, 11, 0, 25, 1, 200, 25, 10, 60, 192, 237, 7, 252, 241, 230, 219 };
            // Throttle-curve tables of 64 entries each. Each one starts at 0 and never decreases,
            // ending between 246 and 253. RSprofile3 rises by exactly 4 per step after its first
            // step of 3.
            RSprofile1 = new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 13, 15, 17, 19, 21, 23, 26, 29, 31, 34, 37, 40, 44, 47, 51, 55, 58, 62, 67, 71, 75, 80, 85, 90, 95, 100, 105, 111, 117, 122, 128, 135, 141, 147, 154, 161, 168, 175, 182, 189, 197, 205, 213, 221, 229, 237, 246 };
            RSprofile2 = new byte[] { 0, 1, 1, 2, 3, 5, 6, 8, 10, 12, 14, 17, 19, 22, 25, 27, 30, 33, 36, 40, 43, 46, 50, 53, 57, 61, 64, 68, 72, 76, 80, 84, 88, 93, 97, 101, 106, 110, 115, 120, 124, 129, 134, 139, 144, 149, 154, 159, 164, 170, 175, 180, 186, 191, 197, 202, 208, 213, 219, 225, 231, 237, 243, 248 };
            RSprofile3 = new byte[] { 0, 3, 7, 11, 15, 19, 23, 27, 31, 35, 39, 43, 47, 51, 55, 59, 63, 67, 71, 75, 79, 83, 87, 91, 95, 99, 103, 107, 111, 115, 119, 123, 127, 131, 135, 139, 143, 147, 151, 155, 159, 163, 167, 171, 175, 179, 183, 187, 191, 195, 199, 203, 207, 211, 215, 219, 223, 227, 231, 235, 239, 243, 247, 251 };
            RSprofile4 = new byte[] { 0, 14, 24, 32, 40, 47, 53, 59, 64, 70, 75, 80, 84, 89, 93, 98, 102, 106, 110, 114, 118, 122, 126, 130, 134, 137, 141, 144, 148, 151, 155, 158, 162, 165, 168, 171, 175, 178, 181, 184, 187, 190, 193, 196, 199, 202, 205, 208, 211, 214, 216, 219, 222, 225, 228, 230, 233, 236, 239, 241, 244, 247, 249, 252 };
            RSprofile5 = new byte[] { 0, 30, 46, 57, 66, 74, 81, 87, 93, 99, 104, 109, 114, 118, 122, 127, 131, 134, 138, 142, 145, 149, 152, 156, 159, 162, 165, 168, 171, 174, 177, 180, 183, 185, 188, 191, 193, 196, 198, 201, 203, 206, 208, 210, 213, 215, 217, 220, 222, 224, 226, 228, 230, 233, 235, 237, 239, 241, 243, 245, 247, 249, 251, 253 };
            // Unlike the curves above, this 64-entry table falls from 40 to 0, then continues from
            // 255 down to 233.
            RScorruptedprofile1 = new byte[] { 40, 39, 38, 37, 36, 35, 34, 33, 32, 31, 30, 29, 28, 27, 26, 25, 24, 23, 22, 21, 20, 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 255, 254, 253, 252, 251, 250, 249, 248, 247, 246, 245, 244, 243, 242, 241, 240, 239, 238, 237, 236, 235, 234, 233 };
            // 448 bytes is the size of seven 64-entry tables; the array is left zero-filled here.
            defaultthrottlevalues = new byte[448];

            // Indices of each setting, running from 0 up to 99. They fit the 100-slot user value
            // arrays created further down.
            flash_init_val = 0;
            shift_advance = 1;
            v_cutoff = 2;
            brake_throttle_shift = 3;
            brake_type = 4;
            cutoff_type = 5;
            soft_start = 6;
            unknown_7 = 7;
            reverse_throttle_shift = 8;
            unknown_9 = 9;
            unknown_10 = 10;
            unknown_11 = 11;
            unknown_12 = 12;
            unknown_13 = 13;
            motor_type = 14;
            drag_brake = 15;
            punch_control = 16;
            fore_throttle_profile = 17;
            rev_throttle_profile = 18;
            radio_19 = 19;
            radio_20 = 20;
            radio_21 = 21;
            radio_22 = 22;
            center_pad = 23;
            anti_drag_max = 24;
            custom_v_cutoff = 25;
            throttle_reduce_voltage = 26;
            ten_v_boost = 27;
            pulse_skip_voltage = 28;
            pulse_skip_count = 29;
            sensored_only = 30;
            unknown_31 = 31;
            // boost holds 31, the same index as unknown_31, so both names reach one slot.
            // direction and timing_mix do the same with 11 and 12, shared with unknown_11 and
            // unknown_12.
            boost = 31;
            direction = 11;
            turboboost = 32;
            turbodelay = 33;
            // unknown_32 through unknown_39 repeat indices 32 to 39, which are already named by
            // the turbo and boost fields.
            unknown_32 = 32;
            unknown_33 = 33;
            turbo_ramp = 34;
            turbo_decay = 35;
            boost_engage_hi = 36;
            boost_engage_lo = 37;
            boost_range = 38;
            unknown_34 = 34;
            unknown_35 = 35;
            unknown_36 = 36;
            unknown_37 = 37;
            unknown_38 = 38;
            unknown_39 = 39;
            timing_mix = 12;
            trash1 = 40;
            trash2 = 41;
            mid_count_hi = 42;
            mid_count_lo = 43;
            shift_freq = 44;
            min_count_hi = 45;
            min_count_lo = 46;
            max_count_hi = 47;
            max_count_lo = 48;
            one_cell_mode = 49;
            timing_profile = 50;
            sensor_run_only_custom_1 = 51;
            sensor_boost_timing_custom_1 = 52;
            sensor_boost_engage_hi_custom_1 = 53;
            sensor_boost_engage_lo_custom_1 = 54;
            sensor_boost_range_custom_1 = 55;
            turbo_boost_custom_1 = 56;
            turbo_delay_custom_1 = 57;
            turbo_boost_ramp_custom_1 = 58;
            shift_advance_custom_1 = 59;
            sensor_run_only_custom_2 = 60;
            sensor_boost_timing_custom_2 = 61;
            sensor_boost_engage_hi_custom_2 = 62;
            sensor_boost_engage_lo_custom_2 = 63;
            sensor_boost_range_custom_2 = 64;
            turbo_boost_custom_2 = 65;
            turbo_delay_custom_2 = 66;
            turbo_boost_ramp_custom_2 = 67;
            shift_advance_custom_2 = 68;
            unknown_46 = 69;
            unknown_47 = 70;
            // throttle_minimum and brake_minimum reuse 69 and 70, the same indices as unknown_46
            // and unknown_47 just above.
            throttle_minimum = 69;
            brake_minimum = 70;
            stock_brakes_enabled = 71;
            // version_location breaks the sequence at 99, the last slot of the 100-slot arrays.
            // The fields after it continue from 72.
            version_location = 99;
            bec_voltage = 72;
            active_brake = 73;
            stock_brake_pulse = 74;
            log_samp_freq = 75;
            log_samp_enable_hi = 76;
            log_samp_enable_lo = 77;
            unknown_48 = 78;
            unknown_49 = 79;
            unknown_50 = 80;
            unknown_51 = 81;
            unknown_52 = 82;
            unknown_53 = 83;
            unknown_54 = 84;
            unknown_55 = 85;
            fan_on_temp_flash = 86;
            throttle_frequency = 87;
            brake_frequency = 88;
            start_frequency = 89;
            reverse_delay = 90;
            per_cell_voltage = 91;
            cell_count = 92;
            lanravan_reserve = 93;
            max_power_increment_hi_byte = 94;
            max_power_increment_lo_byte = 95;
            // data_reset_by_brake (58) and variable_brake (59) share indices with
            // turbo_boost_ramp_custom_1 and shift_advance_custom_1. unknown_61 through unknown_63
            // and active_drag reuse 78 to 81 from unknown_48 through unknown_51. Changing one of
            // these numbers splits the pair.
            data_reset_by_brake = 58;
            unknown_58 = 96;
            unknown_59 = 97;
            unknown_60 = 98;
            unknown_61 = 78;
            unknown_62 = 79;
            unknown_63 = 80;
            variable_brake = 59;
            active_drag = 81;

            // Both arrays have 100 slots, one per possible index. One holds ints and the other
            // bytes, and the field names mark them as formatted and unformatted copies.
            formattedForTrackbarCurrentUserValues = new int[100];
            userUnformattedCurrentValues = new byte[100];
            // Same 448-byte size as defaultthrottlevalues, so the two can be copied slot for slot.
            userThrottleProfileValues = new byte[448];

            // Cutoff limits are kept as two separate sets, raw values and volts. The raw minimum
            // differs per model family name (44, 26, 29), while all of them share a raw maximum of
            // 254.
            VC_MINIMUM = 44;
            VC_MINIMUM_RX8 = 26;
            VC_MINIMUM_RX8G2 = 29;
            VC_MAXIMUM = 254;
            VC_VOLT_MAX = 11.052;
            VC_VOLT_MIN = 3.0;
            VC_VOLT_MIN_RX8G2 = 4.0;
            VC_VOLT_MAX_RX8 = 21.055;
            VC_VOLT_MAX_RSSPEC = 8.04;
            // The general BEC limits are 0 and 1. RX8G2 has its own pair, 96 and 128.
            BEC_VOLTAGE_MIN = 0;
            BEC_VOLTAGE_MAX = 1;
            BEC_VOLTAGE_MIN_RX8G2 = 96;
            BEC_VOLTAGE_MAX_RX8G2 = 128;
            FAN_ON_TEMP = 74;
            FAN_OFF = 255;
            MAX_BOOST_TESTING = 28;
            MAX_BOOST = 100;
            // MIN_BOOST is 160 while MAX_BOOST is 100. Code that compares against these has to
            // follow their values, not their names.
            MIN_BOOST = 160;
            MIN_TURBO_BOOST = 0;
            MAX_TURBO_BOOST = 120;
            MIN_TURBO_DEL = 1;
            MAX_TURBO_DEL = 100;
            MAX_TURBO_RAMP = 10;
            MIN_TURBO_RAMP = 1;
            MAX_TURBO_DECAY = 10;
            // Turbo ramp and decay both top out at 10, but decay has a floor of 2 while ramp has a
            // floor of 1.
            MIN_TURBO_DECAY = 2;
            MIN_TIMING_MIX = 0;
            MAX_TIMING_MIX = 255;
            TASENSORLESS = 12;
            BRMINDEFAULT = 30;
            THMINDEFAULT = 0;
            MIN_COUNT_HI_DEF = 8;
            MIN_COUNT_LO_DEF = 91;
            MAX_COUNT_HI_DEF = 15;
            MAX_COUNT_LO_DEF = 61;
            RD_MIN = 0;
            RD_MAX = 100;
            RD_DEF = 50;
            // Three per-cell pairs all span 0 to 255. The default is 199 for RSX and RX8G2, and
            // 119 for RSG2.
            VPC_DEFAULT_RSX = 199;
            VPC_MIN_RSX = 0;
            VPC_MAX_RSX = 255;
            VPC_DEFAULT_RX8G2 = 199;
            VPC_MIN_RX8G2 = 0;
            VPC_MAX_RX8G2 = 255;
            VPC_DEFAULT_RSG2 = 119;
            VPC_MIN_RSG2 = 0;
            VPC_MAX_RSG2 = 255;
            // The counter limits are doubles from 0.0 to 4.0 for every family. The shared default
            // is 3.2.
            VPC_COUNTER_MAX = 4.0;
            VPC_COUNTER_MIN = 0.0;
            VPC_COUNTER_MIN_RX8G2 = 0.0;
            VPC_COUNTER_MAX_RX8G2 = 4.0;
            VPC_COUNTER_MIN_RSX = 0.0;
            VPC_COUNTER_MAX_RSX = 4.0;
            VPC_COUNTER_DEFAULT = 3.2;
            CELL_COUNT_DEFAULT = 2;

            // Factory default for each setting. The DB, NW, RS, BS, TA, PC and CL prefixes match
            // the slider step tables below.
            DBDEFAULT = 1;
            TADEFAULT = 12;
            NWDEFAULT = 56;
            RSDEFAULT = 30;
            BSDEFAULT = 30;
            VCDEFAULT = 1;
            TPDEFAULT = 3;
            MTDEFAULT = 3;
            PCDEFAULT = 0;
            CLDEFAULT = 8;
            BSTDEFAULT = 0;
            TBDEFAULT = 0;
            TDDEFAULT = 0;
            TMDEFAULT = 128;
            BFDEFAULT = 1;
            TFDEFAULT = 6;
            BECDEFAULT = 192;
            ACTIVEBRAKEDEFAULT = 255;
            STOCKBRAKEDEFAULT = 0;
            ACTIVEBRAKEDURATION = 0;
            RDDEFAULT = 1;
            MPIDEFAULT_RX8 = 10;
            MPIDEFAULT = 10;
            MPI_HI_DEFAULT = 0;
            MPI_LO_DEFAULT = 64;
            // Paired start and end defaults, with separate 1S variants. In the _ENGAGE set the end
            // value (765) is below the start value (2813).
            STARTRPMDEFAULT = 5443;
            ENDRPMDEFAULT = 20016;
            STARTRPMDEFAULT1S = 2721;
            ENDRPMDEFAULT1S = 10000;
            STARTRPMDEFAULT_ENGAGE = 2813;
            ENDRPMDEFAULT_ENGAGE = 765;
            RANGERPMDEFAULT_ENGAGE = 11;
            STARTRPMDEFAULT1S_ENGAGE = 2813;
            ENDRPMDEFAULT1S_ENGAGE = 10000;
            THROTTLE_FREQ_DEF = 17;
            BRAKE_FREQ_DEF = 129;
            START_FREQ_DEF = 65;
            // START_FREQ_DEF_RX8 is a separate default from START_FREQ_DEF: 33 against 65.
            START_FREQ_DEF_RX8 = 33;
            VAR_BRAKE_FREQ_DEF = 1;

            // Slider step tables. Each one begins with its MIN constant. All except pcVals end
            // with a MAX constant; pcVals ends at the literal 60. dbVals, bsVals, rsVals, pcVals
            // and taVals have 13 entries, nwVals has 14 and clVals has 10.
            dbVals = new int[] { DBMIN, 8, 17, 25, 33, 42, 50, 58, 67, 75, 83, 92, DBMAX };
            bsVals = new int[] { BSMIN, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95, BSMAX };
            rsVals = new int[] { RSMIN, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95, RSMAX };
            clVals = new int[] { CLMIN, 2, 3, 4, 5, 6, 7, 8, 9, CLMAX };
            nwVals = new int[] { NWMIN, 8, 16, 24, 32, 40, 48, 54, 62, 70, 78, 86, 94, NWMAX };
            pcVals = new int[] { PCMIN, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60 };
            taVals = new int[] { TAMIN, 8, 16, 24, 32, 40, 48, 56, 64, 72, 80, 88, TAMAX };

            // lblVBF_EN starts at 1, while the other variable-brake fields start at 0.
            lblVBFS = 0;
            lblVBFC = 0;
            lblVBF_EN = 1;
            lblVBF_SIGN = 0;
            activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 0;

            // Version record arrays with 100 slots each, filled in side by side. recordnumber and
            // newerrecordquantity start at 0, so no slot counts as filled yet.
            id = new int[100];
            firmwareVersions = new string[100];
            releaseVersions = new string[100];
            firmwareVersiondefaultkeys = new int[100];
            newerVersions = new int[100];
            newerVersionExists = false;
            recordnumber = 0;
            newerrecordquantity = 0;
            bam_val = 80;
            expandVal = 40;
            expandTurboVal = 40;
            // Both selected profiles start at 3, the same value as TPDEFAULT.
            selectedThrottleProfile = 3;
            selectedBrakeProfile = 3;
            // Every state flag starts false except justconnected and warnBeforeUpdating, which
            // start true.
            databound = false;
            escDisconnected = false;
            formIsExpanded = false;
            formIsExpandedTurbo = false;
            showSensoredDialog = false;
            suppressCheckboxEvent = false;
            suppressFanRadioEvent = false;
            suppressLipoCheckboxEvent = false;
            skipUpdatingUserProfiles = false;
            justconnected = true;
            warnBeforeUpdating = true;
            // The component references start null and pingCounter starts at 0, so nothing is
            // attached when InitializeComponent runs.
            _currentComponents = null;
            guiComp = null;
            checkConnection = false;
            pingCounter = 0;

            // Runs last, after every offset, limit, table and flag above is set, so the controls
            // it builds see finished values.
            InitializeComponent();
        }
    }
}
