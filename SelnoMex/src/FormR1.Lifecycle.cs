/*
 * Builds and runs the main settings window for a connected speed controller. The constructor fills
 * version limits, default setting bytes, flash offsets, slider limits and lookup tables, then
 * builds the designer controls. On load, the form queries the controller through the state
 * manager's communication device for its type prefix and version number. It then picks a skin and
 * dashboard, and either forces an update, offers one, or drops to adjust-only when the database
 * check returns no record. Closing hands control back to the form returned by the state manager,
 * either to search for a controller again or to shut down.
 */
namespace SelnoMex {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
 





	public partial class FormR1 : System.Windows.Forms.Form {
		
		/// <summary>
		/// Fills every field before InitializeComponent runs, then takes the communication device
		/// from the state manager. Anything that reads _stateMgr or _commDev during
		/// InitializeComponent would still see unset fields.
		/// </summary>
		public FormR1(StateManager sm) {
			//
			// Required for Windows Form Designer support
			//
			components = null;

			// Accepted firmware window is 208 to 270 inclusive. FormR1_Load swaps in
			// minGen2VersionForThisHotWire for second-generation type prefixes, which is the same
			// value here.
			minVersionForThisHotWire = 208;
			minGen2VersionForThisHotWire = 208;
			maxVersionForThisHotWire = 270;
			// Stays false in the shown code, so every "== false" test on it in FormR1_Load
			// disables buttonViewAllVersions.
			onlyMostRecentVersionIsInTheDB = false;
			DBfilename = "lanravan3.esc";
			
			WEB_SETUPS_URL = "http://www.esc-maker.example/hotwire/escsetups/index.html";
			CURRENT_WEB_URL = "http://www.esc-maker.example/hotwire.html";
			

			// Release-note text held as plain strings, with "\n" as the line separator.
			hotwire_changes_10_23_x = "V10.23.3 254, Allows Comm MPI adjustment range again from 1-100 \n\n";  // V1023
			hotwire_changes_10_24_x = "V10.24.3 254, Allows Turbo Boost to 40, Ramp to 10, Comm MPI override to 1023, Adjust time/comm MPI with Torque slider, using values from (COM MPI and Time MPI 1-10 slider  7 led steps 254Q.xlsx) \n\n";  // V1024
			hotwire_changes_10_26_x = "V10.26.0 255, ROAR Approved versions. \nV10.26.3 fix RX4 ESC Temp conversion in logs \n\n";  // V1026 V1027
			hotwire_changes_10_28_x = "V10.28.0 257, DB contains BL Version 257 \nAdd LED code for Reversed Fan.\n Fix RX8 Brushed Mode sensor read error. \n\n";
			hotwire_changes_10_31_x = "V10.31.0 258, DB contains BL Version 258 for RX8 and RX4. \nFix Data Export values not converted.\n Add HotWire 3.0 firmware V2008 to DB. \n\n";  // V1031
			hotwire_changes_10_33_x = "V10.33.0 259, DB contains BL Version 259 for all BL ESCs. \nDB contains firmware for RX8 Gen3, but GUI will not recognize ESC.\n\n";  // V1033
			hotwire_changes_10_34_x = "V10.34.1 260, DB contains BL Version 260 for all BL ESCs. \nAdds Variable Frequency Braking. \n\n"; // V1034, V1035
			hotwire_changes_11_38_x = "V11.38.0 262, DB contains BL Version 262 for all BL ESCs. \nAdds fix for HotWire BLE not rebooting correctly on button presses. \n\n";
			hotwire_changes_12_41_x = "V12.41.3 267, DB contains BL V267 for all BL ESCs. \nAdds RS Pro BE & RS Pro 1S recognition. \nAdds RPM Brake adjustment. \nAdds Active Drag Braking. \nAdds Data Reset Source Viewer in Datalogs. \n\n"; //V1241, V1242
			hotwire_changes_12_43_x = "V12.43.6 269, DB contains BL V269 for all BL ESCs. \nAuto updates HW2 to V2012 and HW3 to V3012 to add servo comms. \nAdds Servo GUI startup & download. \nDefaults to Demo mode if no HW found, reconnects to HotWire while in demo mode. \nOn first connect to HotWire, sends packet to set HotWire to ESC comm mode. \n\n"; //V1243 - V1248

			firmware_changes_254_x = "Q- DB contains RS/RX8/RSX Version 254. \n\n";	// all 254.x
			firmware_changes_254_x_detail = " L-Improved Time/Comm MPI power limiting \n  L-Buttons for CL now change Comm MPI \n  L-Radio wire BLE reboot (enable linking prior to arming) \n L-Add Brake controlled data erase \n L-Throttle tables return 0xff to HW if corrupted \n L-Expand allowable range of Brake frequencies \n  L-Access to adjust SO in RX8G2 \n M-Throttle Profile 1 in user settings is the only TP used \n N-Adjust Time/Comm MPI tables \n P-Adjust Time/Comm MPI tables separately \n Q-Adjust Time/Comm MPI tables with Torque\n Q-Set LEDs on CL to 7 steps, adjusts Comm MPI, not Time MPI \n";	// all 254.x
			
	

			// Default settings image of 56 bytes, index 0 through 55. Per its own comment, index 0
			// is a flash marker that must stay in place, so every setting starts at index 1.
			defaultvalues = new byte[]
			{
				0x55,           //  index 0      flash_init_val ********DON'T DELETE********
												// index 1-48 = 48 settings = 48 bytes
				0x00,			//  index 1      shift_advance
				0x63,	 		//  index 2      v_cutoff
				0x80,			//  index 3      brake_throttle_shift
				0x03,			//  index 4      brake_type
				0x00,			//  index 5      cutoff_type
				0x00,			//  index 6      soft_start
				0x09,			//  index 7      unknown_7
				0x80,			//  index 8      reverse_throttle_shift
				0x0B,			//  index 9      unknown_9
				0xCC,			//  index 10     unknown_10
				0x00,			//  index 11     direction
				0xB2,			//  index 12     timing_mix
				0x04,			//  index 13     unknown_12
				0x02,			//  index 14     unknown_13
				0x01,			//  index 15     motor_type
				0xDE,			//  index 16     drag_brake
				0x03,			//  index 17     punch_control
				0x03,			//  index 18     fore_throttle_profile
				0x08,			//  index 19     rev_throttle_profile
				0x5B, 			//  index 20     radio12
				0x0F, 			//  index 21     radio13
				0x3D, 			//  index 22     radio14
				0x55,			//  index 23     center_pad
				0x00,			//  index 24     anti_drag_max
				0x01,			//  index 25     custom_v_cutoff
				0x00,			//  index 26     throttle_reduce_voltage
				0x01,			//  index 27     ten_v_boost
				0x01,			//  index 28     pulse_skip_voltag
				0xAF,			//  index 29     pulse_skip_count
				0x0A,			//  index 30     sensored_only
				0xFD,			//  index 31     boost
				0x0B,			//  index 32     turboboost
				0x00,			//  index 33     turbodelay
				0x19,			//  index 34     unknown_32
				0x01,			//  index 35     unknown_33
				0x2C,			//  index 36     turbo_ramp
				0x00,			//  index 37     turbo_decay
				0xAF,			//  index 38     boost_engage_hi
				0x0A,			//  index 39     boost_engage_lo
				0xFD,			//  index 40     boost_range
				0x0B, 			//  index 41     unknown_34
				0x00, 			//  index 42     unknown_35
				0x19, 			//  index 43     unknown_36
				0x01,			//  index 44     unknown_37
				0xC8,			//  index 45     unknown_38
				0x19,			//  index 46     unknown_39
				0x0A,			//  index 47     trash1
				0x3C,			//  index 48     trash2

		////
		////   specific to profile 2

				0xC0,			//  index 49                 mid_count_hi
				0xED,			//  index 50                 mid_count_lo

				0x07,			//  index 51     shift_freq

				0xFC,			//  index 52                 min_count_hi
				0xF1,			//  index 53                 min_count_lo
				0xE6,			//  index 54                 max_count_hi
				0xDB,			//  index 55                 max_count_lo
			};

			// Five built-in throttle profile tables of 64 bytes each. They are kept as literal
			// data and are not computed.
			RSprofile1 = new byte[]{
		        0x0,	0x1,	0x1,	0x1,	0x1,	0x1,	0x1,	0x1,
                0x2,	0x3,	0x4,	0x5,	0x6,	0x7,	0x8,	0xa,
                0xb,	0xd,	0xf,	0x11,	0x13,	0x15,	0x17,	0x1a,
                0x1d,	0x1f,	0x22,	0x25,	0x28,	0x2c,	0x2f,	0x33,
                0x37,	0x3a,	0x3e,	0x43,	0x47,	0x4b,	0x50,	0x55,
                0x5a,	0x5f,	0x64,	0x69,	0x6f,	0x75,	0x7a,	0x80,
                0x87,	0x8d,	0x93,	0x9a,	0xa1,	0xa8,	0xaf,	0xb6,
                0xbd,	0xc5,	0xcd,	0xd5,	0xdd,	0xe5,	0xed,	0xf6
			};

			RSprofile2 = new byte[]{
               0x0,	0x1,	0x1,	0x2,	0x3,	0x5,	0x6,	0x8,
                0xa,	0xc,	0xe,	0x11,	0x13,	0x16,	0x19,	0x1b,
                0x1e,	0x21,	0x24,	0x28,	0x2b,	0x2e,	0x32,	0x35,
                0x39,	0x3d,	0x40,	0x44,	0x48,	0x4c,	0x50,	0x54,
                0x58,	0x5d,	0x61,	0x65,	0x6a,	0x6e,	0x73,	0x78,
                0x7c,	0x81,	0x86,	0x8b,	0x90,	0x95,	0x9a,	0x9f,
                0xa4,	0xaa,	0xaf,	0xb4,	0xba,	0xbf,	0xc5,	0xca,
                0xd0,	0xd5,	0xdb,	0xe1,	0xe7,	0xed,	0xf3,	0xf8

			};
			
			RSprofile3 = new byte[]{
              0x0,	0x3,	0x7,	0xb,	0xf,	0x13,	0x17,	0x1b,
				0x1f,	0x23,	0x27,	0x2b,	0x2f,	0x33,	0x37,	0x3b,
				0x3f,	0x43,	0x47,	0x4b,	0x4f,	0x53,	0x57,	0x5b,
				0x5f,	0x63,	0x67,	0x6b,	0x6f,	0x73,	0x77,	0x7b,
				0x7f,	0x83,	0x87,	0x8b,	0x8f,	0x93,	0x97,	0x9b,
				0x9f,	0xa3,	0xa7,	0xab,	0xaf,	0xb3,	0xb7,	0xbb,
				0xbf,	0xc3,	0xc7,	0xcb,	0xcf,	0xd3,	0xd7,	0xdb,
				0xdf,	0xe3,	0xe7,	0xeb,	0xef,	0xf3,	0xf7,	0xfb
			};
			
			RSprofile4 = new byte[]{
                0x0,	0xe,	0x18,	0x20,	0x28,	0x2f,	0x35,	0x3b,
				0x40,	0x46,	0x4b,	0x50,	0x54,	0x59,	0x5d,	0x62,
				0x66,	0x6a,	0x6e,	0x72,	0x76,	0x7a,	0x7e,	0x82,
				0x86,	0x89,	0x8d,	0x90,	0x94,	0x97,	0x9b,	0x9e,
				0xa2,	0xa5,	0xa8,	0xab,	0xaf,	0xb2,	0xb5,	0xb8,
				0xbb,	0xbe,	0xc1,	0xc4,	0xc7,	0xca,	0xcd,	0xd0,
				0xd3,	0xd6,	0xd8,	0xdb,	0xde,	0xe1,	0xe4,	0xe6,
				0xe9,	0xec,	0xef,	0xf1,	0xf4,	0xf7,	0xf9,	0xfc
			};
			
			RSprofile5 = new byte[]{
                0x0,	0x1e,	0x2e,	0x39,	0x42,	0x4a,	0x51,	0x57,
				0x5d,	0x63,	0x68,	0x6d,	0x72,	0x76,	0x7a,	0x7f,
				0x83,	0x86,	0x8a,	0x8e,	0x91,	0x95,	0x98,	0x9c,
				0x9f,	0xa2,	0xa5,	0xa8,	0xab,	0xae,	0xb1,	0xb4,
				0xb7,	0xb9,	0xbc,	0xbf,	0xc1,	0xc4,	0xc6,	0xc9,
				0xcb,	0xce,	0xd0,	0xd2,	0xd5,	0xd7,	0xd9,	0xdc,
				0xde,	0xe0,	0xe2,	0xe4,	0xe6,	0xe9,	0xeb,	0xed,
				0xef,	0xf1,	0xf3,	0xf5,	0xf7,	0xf9,	0xfb,	0xfd
				};

			// A 64-byte table kept alongside the five profiles; it is not generated from them.
			RScorruptedprofile1 = new byte[]
			{
				0x28,	0x27,	0x26,	0x25,	0x24,	0x23,	0x22,	0x21,
				0x20,	0x1f,	0x1e,	0x1d,	0x1c,	0x1b,	0x1a,	0x19,
				0x18,	0x17,	0x16,	0x15,	0x14,	0x13,	0x12,	0x11,
				0x10,	0x0f,	0x0e,	0x0d,	0x0c,	0x0b,	0x0a,	0x09,
				0x08,	0x07,	0x06,	0x05,	0x04,	0x03,	0x02,	0x01,
				0x00,	0x2c,	0xfe,	0xfd,	0xfc,	0xfb,	0xfa,	0xf9,
				0xf8,	0xf7,	0xf6,	0xf5,	0xf4,	0xf3,	0xf2,	0xf1,
				0xf0,	0xef,	0xee,	0xed,	0xec,	0xeb,	0xea,	0xe9
				};

			// Allocated zero-filled, and the same length as userThrottleProfileValues further
			// down.
			defaultthrottlevalues = new byte[448];


			// From here on, each setting name gets a byte offset used to index settings buffers;
			// these offsets are separate from the contents of defaultvalues.
			this.flash_init_val = 0x00;
						
			this.shift_advance = 0x01;
			
			this.v_cutoff = 0x02;	
	
			this.brake_throttle_shift = 0x03;		
	
			this.brake_type = 0x04;		


			this.cutoff_type = 0x05;	
	
			this.soft_start = 0x06;

			this.unknown_7 = 0x07;		
	
			this.reverse_throttle_shift = 0x08;		


			this.unknown_9 = 0x09;

			this.unknown_10 = 0x0A;		
	
			this.unknown_11 = 0x0B;		


			this.unknown_12 = 0x0C;	
	
			this.unknown_13 = 0x0D;

			this.motor_type = 0x0E;		


			this.drag_brake = 0x0F;		
	
			this.punch_control= 0x10;

			this.fore_throttle_profile = 0x11;		


			this.rev_throttle_profile = 0x12;

			this.radio_19 = 0x13;		
	
			this.radio_20 = 0x14;		

			this.radio_21 = 0x15;

			this.radio_22 = 0x16;		
	
			this.center_pad = 0x17;		

			this.anti_drag_max = 0x18;

			this.custom_v_cutoff = 0x19;		
	
			this.throttle_reduce_voltage = 0x1A;		

			this.ten_v_boost = 0x1B;

			this.pulse_skip_voltage = 0x1C;		
	
			this.pulse_skip_count = 0x1D;		

			this.sensored_only = 0x1E;
	

			// Several names share one offset: unknown_31 and boost are both 0x1F, turboboost and
			// unknown_32 both 0x20, and turbodelay and unknown_33 both 0x21. Reads or writes
			// through either name hit the same byte, and changing one constant does not move its
			// partner.
			this.unknown_31 = 0x1F;
			this.boost = 0x1F;
			this.direction = 0x0B;

			
			this.turboboost = 0x20;							
			this.turbodelay = 0x21;															
			this.unknown_32 = 0x20;							
			this.turbo_ramp = 0x22;		
			this.unknown_33 = 0x21;							
			this.turbo_decay = 0x23;														
			this.boost_engage_hi = 0x24;		
			this.boost_engage_lo = 0x25;					
			this.boost_range = 0x26;						
			
			this.timing_mix = 0x0C;
			
			
			this.unknown_34 = 0x22;							
			this.unknown_35 = 0x23;							
			this.unknown_36 = 0x24;
			this.unknown_37 = 0x25;
	

			this.unknown_38 = 0x26;							
			this.unknown_39 = 0x27;							
			this.trash1 = 0x28;								
			this.trash2 = 0x29;								

			
			this.mid_count_hi = 0x2A;

			this.mid_count_lo = 0x2B;



			this.shift_freq = 0x2C;	

			this.min_count_hi = 0x2D;						
			this.min_count_lo = 0x2E;					
			this.max_count_hi = 0x2F;						
			this.max_count_lo = 0x30;

			// Offsets 0x31 and 0x32 continue the block straight after max_count_lo at 0x30.
			this.one_cell_mode = 0x31;

			this.timing_profile = 0x32;
				

			//RSX
			this.sensor_run_only_custom_1 = 0x33;							
			// The two RSX custom blocks are nine bytes each: 0x33 to 0x3B for custom 1 and 0x3C to
			// 0x44 for custom 2.
			this.sensor_boost_timing_custom_1 = 0x34;				
			this.sensor_boost_engage_hi_custom_1 = 0x35;		
			this.sensor_boost_engage_lo_custom_1 = 0x36;		
			this.sensor_boost_range_custom_1 = 0x37;				
			this.turbo_boost_custom_1 = 0x38;				
			this.turbo_delay_custom_1 = 0x39;				
			this.turbo_boost_ramp_custom_1 = 0x3A;			
			this.shift_advance_custom_1 = 0x3B;					
			
			
			this.sensor_run_only_custom_2 = 0x3C;							
			this.sensor_boost_timing_custom_2 = 0x3D;				
			this.sensor_boost_engage_hi_custom_2 = 0x3E;		
			this.sensor_boost_engage_lo_custom_2 = 0x3F;		
			this.sensor_boost_range_custom_2 = 0x40;				
			this.turbo_boost_custom_2 = 0x41;				
			this.turbo_delay_custom_2 = 0x42;				
			this.turbo_boost_ramp_custom_2 = 0x43;			
			this.shift_advance_custom_2 = 0x44;

			this.unknown_46 = 0x45;
			this.unknown_47 = 0x46;

			//HWBLE
			this.throttle_minimum = 0x45;			//RC modes - Volts
			// throttle_minimum at 0x45 and brake_minimum at 0x46 reuse the offsets given to
			// unknown_46 and unknown_47 just above.
			this.brake_minimum = 0x46;
			this.stock_brakes_enabled = 0x47;
			// 0x63 (99) is the highest offset assigned anywhere in the constructor, which is why
			// the per-setting arrays below hold 100 entries.
			this.version_location = 0x63;
			this.bec_voltage = 0x48;
			this.active_brake = 0x49;
			this.stock_brake_pulse = 0x4A;
			this.log_samp_freq = 0x4B;
			this.log_samp_enable_hi = 0x4C;
			this.log_samp_enable_lo = 0x4D;
			this.unknown_48 = 0x4E;
			this.unknown_49 = 0x4F;
			this.unknown_50 = 0x50;
			this.unknown_51 = 0x51;
			this.unknown_52 = 0x52;
			this.unknown_53 = 0x53;
			this.unknown_54 = 0x54;
			this.unknown_55 = 0x55;
			this.fan_on_temp_flash = 0x56;
			this.throttle_frequency = 0x57;
			this.brake_frequency = 0x58;	
			this.start_frequency = 0x59;
			this.reverse_delay = 0x5A;
			this.per_cell_voltage = 0x5B;
			this.cell_count = 0x5C;
			this.lanravan_reserve = 0x5D;
			this.max_power_increment_hi_byte = 0x5E;
			this.max_power_increment_lo_byte = 0x5F;
			// 0x3A is also turbo_boost_ramp_custom_1, so this name and that RSX field address the
			// same byte.
			this.data_reset_by_brake = 0x3A;
			this.unknown_58 = 0x60;
			this.unknown_59 = 0x61;
			this.unknown_60 = 0x62;

			//RSX2
			this.unknown_61 = 0x4E;
			this.unknown_62 = 0x4F;
			this.unknown_63 = 0x50;
			// variable_brake at 0x3B coincides with shift_advance_custom_1, and the three names
			// before it reuse 0x4E to 0x50 from unknown_48 to unknown_50.
			this.variable_brake = 0x3B;
			this.active_drag = 0x51;

			// Sized 100 so that every offset from 0x00 to 0x63 has a slot in both the raw byte
			// copy and the int copy.
			formattedForTrackbarCurrentUserValues = new int[100];
			userUnformattedCurrentValues = new byte[100];


			// Same 448-byte length as defaultthrottlevalues.
			userThrottleProfileValues = new byte[448];


			// Voltage cutoff limits come in pairs: counts (VC_MINIMUM to VC_MAXIMUM) and the
			// matching volts, each with per-model variants.
			VC_MINIMUM = 0x2C;					//min for R1 & RS "volts" adjustment - counts 
			VC_MINIMUM_RX8 = 0x1A;				//min for RX8 "volts" adjustment - counts
			VC_MINIMUM_RX8G2= 0x1D;				//min for RX8g2 "volts" adjustment - counts
			VC_MAXIMUM = 0xFE;					//max for "volts" adjustment - counts

			VC_VOLT_MAX = 11.052;				//max for R1 & RS "volts" adjustment - volts
			VC_VOLT_MIN = 3.0;					//min for R1 & RS "volts" adjustment - volts
			VC_VOLT_MIN_RX8G2 = 4.0;			//min for RX8g2 "volts" adjustment - volts
			VC_VOLT_MAX_RX8 = 21.055;			//max for RX8 "volts" adjustment - volts
			VC_VOLT_MAX_RSSPEC = 8.04;			//max for RS Spec "volts" adjustment - volts

			// Only the RX8 Gen 2 pair has a real range, 0x60 to 0x80; the first pair is marked
			// unused by its own comments.
			BEC_VOLTAGE_MIN = 0;				//NOT USED - min for R1 & RS bec voltage
			BEC_VOLTAGE_MAX = 1;				//NOT USED - max for R1 & RS bec voltage
			BEC_VOLTAGE_MIN_RX8G2 = 0x60;		//min for RX8g2 bec voltage
			BEC_VOLTAGE_MAX_RX8G2 = 0x80;		//max for RX8g2 bec voltage

			// Fan on and off thresholds in raw counts; FAN_OFF shares 0xFE with VC_MAXIMUM and
			// MAX_TIMING_MIX.
			FAN_ON_TEMP = 0x4A;					//fan on temp
			FAN_OFF = 0xFE;						//fan off temp

			MAX_BOOST_TESTING = 0x1C;
			MAX_BOOST = 0x64;
			MIN_BOOST = 0xA0;
			MIN_TURBO_BOOST = 0x00;
			MAX_TURBO_BOOST = 0x78;
			MIN_TURBO_DEL = 0x01;
			MAX_TURBO_DEL = 0x64;
			MAX_TURBO_RAMP = 0x0A;
			MIN_TURBO_RAMP = 0x01;
			MAX_TURBO_DECAY = 0x0A;
			MIN_TURBO_DECAY = 0x02;

			MIN_TIMING_MIX = 0x00;
			MAX_TIMING_MIX = 0xFE;

			TASENSORLESS = 12;

			BRMINDEFAULT = 30;
			THMINDEFAULT = 0;

			MIN_COUNT_HI_DEF = 0x08;
			MIN_COUNT_LO_DEF = 0x5B;
			MAX_COUNT_HI_DEF = 0x0F;
			MAX_COUNT_LO_DEF = 0x3D;


			RD_MIN = 0;
			RD_MAX = 100;
			RD_DEF = 50;


			VPC_DEFAULT_RSX = 199;
			VPC_MIN_RSX = 0;
			VPC_MAX_RSX = 254;

			VPC_DEFAULT_RX8G2 = 199;
			VPC_MIN_RX8G2 = 0;
			VPC_MAX_RX8G2 = 254;

			// The RS Gen 2 default is 119, against 199 for RSX and RX8 Gen 2; all three share the
			// range 0 to 254.
			VPC_DEFAULT_RSG2 = 119;
			VPC_MIN_RSG2 = 0;
			VPC_MAX_RSG2 = 254;


			VPC_COUNTER_MAX = 4.0;
			VPC_COUNTER_MIN = 0.0;

			VPC_COUNTER_MIN_RX8G2 = 0.0;
			VPC_COUNTER_MAX_RX8G2 = 4.0;

			VPC_COUNTER_MIN_RSX = 0.0;
			VPC_COUNTER_MAX_RSX = 4.0;

			// VPC_COUNTER_DEFAULT 3.2 sits inside every 0.0 to 4.0 counter range above.
			VPC_COUNTER_DEFAULT = 3.2;


			CELL_COUNT_DEFAULT = 2;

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
			ACTIVEBRAKEDEFAULT = 0xFE;
			STOCKBRAKEDEFAULT = 0;
			ACTIVEBRAKEDURATION = 0;

			RDDEFAULT = 1;


			// Written in decimal and in hex, both MPI defaults equal 10.
			MPIDEFAULT_RX8 = 10;
			MPIDEFAULT = 0x0A;
			MPI_HI_DEFAULT = 0x00;
			MPI_LO_DEFAULT = 0x40;


			//RS turbo
			STARTRPMDEFAULT = 5443;
			// The engage pair is not ascending: the start value 2813 is larger than the end value
			// 765.
			ENDRPMDEFAULT = 20016;

			STARTRPMDEFAULT1S = 2721;
			ENDRPMDEFAULT1S = 10000;

			STARTRPMDEFAULT_ENGAGE = 2813;
			ENDRPMDEFAULT_ENGAGE = 765;


			RANGERPMDEFAULT_ENGAGE = 11;


			STARTRPMDEFAULT1S_ENGAGE = 2813;
			ENDRPMDEFAULT1S_ENGAGE = 10000;

			// Start frequency has a separate RX8 default of 33, against 65 for the others.
			THROTTLE_FREQ_DEF = 17;
			BRAKE_FREQ_DEF = 129;
			START_FREQ_DEF = 65;
			START_FREQ_DEF_RX8 = 33;
			VAR_BRAKE_FREQ_DEF = 1;




			// Each slider table is built from literal steps, with its first and last slots
			// overwritten by the matching MIN and MAX fields. For example, dbVals ends as {DBMIN,
			// 8, 17, ..., 92, DBMAX}: 13 entries, whatever DBMIN and DBMAX hold when the
			// constructor reaches here.
			int[] tempDB =		{0, 8, 17, 25, 33, 42, 50, 58, 67, 75, 83, 92, 0};
			tempDB[0] = DBMIN;
			tempDB[12] = DBMAX;
			dbVals = tempDB;

			int[] tempBS = {0, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95,0};
			tempBS[0] = BSMIN;
			tempBS[12] = BSMAX;
			bsVals = tempBS;
			
			int[] tempRS =  {0, 9, 17, 26, 34, 43, 52, 60, 69, 77, 86, 95,0};
			tempRS[0] = RSMIN;
			tempRS[12] = RSMAX;
			rsVals = tempRS;
			
			// clVals has 10 entries, so its maximum goes into index 9 rather than 12.
			int[] tempCL =  {0, 2, 3, 4, 5, 6, 7, 8, 9, 0};
			
			tempCL[0] = CLMIN;
			tempCL[9] = CLMAX;
			clVals = tempCL;

			// nwVals has 14 entries, so its maximum goes into index 13.
			int[] tempNW =  {0, 8, 16, 24, 32, 40, 48, 54, 62, 70, 78, 86, 94, 0};
			
			tempNW[0] = NWMIN;
			tempNW[13] = NWMAX;
			nwVals = tempNW;
			
			// Only the first slot is replaced here, so pcVals keeps 60 as its last entry and has
			// no PCMAX slot.
			int[] tempPC = {0, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60};
			tempPC[0] = PCMIN;
			
			pcVals = tempPC;
			
			int[] tempTA =	{0, 8, 16, 24, 32, 40, 48, 56, 64, 72, 80, 88, 0};
			tempTA[0] = TAMIN;
			tempTA[12] = TAMAX;
			taVals = tempTA;

			// The VBF label values start at zero, with only lblVBF_EN set to 1.
			lblVBFS = 0;
			lblVBFC = 0;
			lblVBF_EN = 1;
			lblVBF_SIGN = 0;


			// Starts at zero until values read from the controller replace it.
			activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 0x00;

			// Parallel arrays for firmware records, fixed at 100 slots, so one index refers to the
			// same record in each.
			id = new int[100];
			firmwareVersions = new string[100];
			releaseVersions = new string[100];

			firmwareVersiondefaultkeys = new int[100];

			newerVersions = new int[100];
			newerVersionExists = false;

			// Both record counters start at zero, and newerVersionExists stays false until newer
			// records are counted.
			recordnumber = 0;
			newerrecordquantity = 0;

			// expandVal and expandTurboVal both start at 40, paired with the two formIsExpanded
			// flags below.
			bam_val = 0x50;
			expandVal = 40;
			expandTurboVal = 40;

			// Throttle and brake profile selections both start at 3, the same value as TPDEFAULT.
			selectedThrottleProfile = 3;
			selectedBrakeProfile = 3;

			databound = false;
			escDisconnected = false;

			formIsExpanded = false;
			formIsExpandedTurbo = false;

			showSensoredDialog = false;

			// Guard flags that start false, so the first checkbox and radio events are handled
			// normally.
			suppressCheckboxEvent = false;
			suppressFanRadioEvent = false;
			suppressLipoCheckboxEvent = false;

			skipUpdatingUserProfiles = false;

			// justconnected starts true and warnBeforeUpdating starts true; the RPTM path in
			// FormR1_Load clears warnBeforeUpdating before forcing an update.
			justconnected = true;
			warnBeforeUpdating = true;
			_currentComponents = null;
			guiComp = null;

			// ExtractESCType clears checkConnection while it queries the device and sets it again
			// afterwards.
			checkConnection = false;
			pingCounter = 0;

			

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
				
			// The state manager and comm device are only available after InitializeComponent has
			// run.
			_stateMgr = sm;

			_commDev = _stateMgr.GetCommDev();

			// Enable the UserPaint style set.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

		}

		private void InitializeBackgroundWorkerPinger() 
		{
		}

		/// <summary>
		/// Any exception anywhere in this method, including a non-numeric version string, a short
		/// type string or a failed device call, lands in the catch and shows the adjust-only
		/// message.
		/// </summary>
		private void FormR1_Load(object sender, System.EventArgs e) {

			try
			{
				//Start the asynchronous operation.
			    this.DragEnter += new DragEventHandler(Form_DragEnter);
				this.DragDrop += new DragEventHandler(Form_DragDrop);
				// Passes the current escDisconnected value, false at this point, as the worker
				// argument.
				backgroundWorkerPinger.RunWorkerAsync(escDisconnected);
			
				// Registers this form with the state manager before any version checks run.
				_stateMgr.AddFormReference(this);
				
				Closing += new System.ComponentModel.CancelEventHandler(this.FormR1_Closing);
				
				// A result above zero selects the database path; zero or less selects the
				// adjust-only and compatibility checks further down.
				int recordReturned = CheckDBForHotWireVersion();
				
				//Determine the ESC brand
				strdeviceType = ExtractESCType();

				//Load the GUI skin file
				LoadGUISkins();

				//Get the ESC's version as a string
				strdeviceVersion = ExtractCurrentVersion();
				// Convert.ToInt16 throws on text that isn't a number or that falls outside the
				// 16-bit range, and the outer catch handles that case.
				int romversion = System.Convert.ToInt16(strdeviceVersion);
				//if the ESC's firmware version is too old- ask user- do they want to load the setup they are running in their ESC

				if (recordReturned > 0)
					//USER DB OPERATIONS
				{


					//if the ESC is one of the generation 2 ESCs, the HotWire supports ESC onboard firmware updates, so it is not neccesary to display warning dialogs
					if (strdeviceType.Equals("RPTM") || strdeviceType.Equals("SPTM") || strdeviceType.Equals("R2TM") || strdeviceType.Equals("M2TM") || strdeviceType.Equals("M3TM") || strdeviceType.Equals("M4TM") || strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType.Equals("B2TM") || strdeviceType.Equals("B1TM") || strdeviceType.Equals("QSTM")  )  
					{
						// Second-generation prefixes use their own minimum, and only these show
						// the serial number fields.
						minVersionForThisHotWire = minGen2VersionForThisHotWire;

						//load the serial number, if this is a gen2 GUI
						labelSerialNumber.Visible = true;
						textBoxSerialNumber.Visible = true;

						// The serial number is read from the comm device and shown as returned.
						string serialNumber = _commDev.GetSerialNumber();
						textBoxSerialNumber.Text = serialNumber;

					}

					//if the ESC's firmware is SO old it's unsupported:
						if (romversion < minVersionForThisHotWire)
						{

							// ShowBox returns a string; "1" means OK and "2" means skip, and any
							// other result leaves the form open without updating.
							string choice = CustomMessageBox.MyMessageBox.ShowBox("Your Speed Control contains older software and needs to be updated!  Select 'OK' to save your current setup and proceed with the update.", "*Lanravan HotWire", 0, 0);
							if (choice.Equals("1"))
							{							
								System.Diagnostics.Debug.WriteLine("Performing mandatory update");
								int whichtip = 10;
								string temp_s2 = CustomMessageBox.MyMessageBox.ShowBox(whichtip, "TIP: After updating, restore the current setup (that you are about to save) by navigating to the 'Setup' tab, then select 'Load Setup' then 'Apply'.", "*Lanravan HotWire", 0, 0);
								// Saves the current setup without a success message before the
								// update replaces the firmware, so it can be restored afterwards.
								bool showSuccessMessage = false;
								//save current setup
								DoAllTheStuffThatTheSaveProfileButtonDoes(showSuccessMessage);
								// Firmware versions are loaded and databound is set before the
								// update routine runs.
								GetAllFirmWareVersionsFromDB();
								databound = true;
								DoAllTheStuffThatTheUpdateButtonNormallyDoes();
								// The constructor sets onlyMostRecentVersionIsInTheDB to false, so
								// this branch disables the button.
								if (onlyMostRecentVersionIsInTheDB == false)
								{
									buttonViewAllVersions.Enabled = false;
								}
							}
							// On skip, escDisconnected is forced false so FormR1_Closing takes its
							// shut-down branch and closes the state manager's form too.
							if (choice.Equals("2"))
							{
								int whichmessage = 3;
								string temp_s3 = CustomMessageBox.MyMessageBox.ShowBox(whichmessage, "Update skipped,\nshutting down the HotWire.", "*Lanravan HotWire", 0, 0);
								System.Diagnostics.Debug.WriteLine("Mandatory update skipped, closing");
								escDisconnected = false;
								this.Close();
							}
						}
						else
						{
							// A version above 270 only triggers ESChasNewerSoftwareThanHotWire;
							// the RPTM check below still runs afterwards.
							if (romversion > maxVersionForThisHotWire)
							{
								ESChasNewerSoftwareThanHotWire();
							}

							// An RPTM prefix is relabelled as SPTM and updated without the OK/skip
							// choice. LoadGUISkins has already run, and it treats both prefixes
							// the same way.
							if (strdeviceType.Equals("RPTM"))
							{
								strdeviceType = "SPTM";
								warnBeforeUpdating = false;
								string temp_s = CustomMessageBox.MyMessageBox.ShowBox("Your Speed Control contains older software that is not compatible with this HotWire!  Select 'OK' to update it to the newest version.", "*Lanravan HotWire", 0, 0);
								System.Diagnostics.Debug.WriteLine("Performing compulsory update");
								GetAllFirmWareVersionsFromDB();
								databound = true;
								DoAllTheStuffThatTheUpdateButtonNormallyDoes();
								if (onlyMostRecentVersionIsInTheDB == false)
								{
									buttonViewAllVersions.Enabled = false;
								}
							}
						}




					// Reached on every database path once the version branches above have
					// finished.
					GetInfoFromDB();
					
					PopulateControlsWithESCvalues();
				}

					//if it can't connect to the DB
				else
				{
					// Without the database, firmware at or above the minimum can still be
					// adjusted; anything older closes the form, since no update is possible.
					if (romversion >= minVersionForThisHotWire)
					{
						if (romversion > maxVersionForThisHotWire)
						{

							// Newer-than-supported firmware with no database disables both the
							// defaults and versions buttons.
							ESChasNewerSoftwareThanHotWire();
							System.Diagnostics.Debug.WriteLine("Connect to DB failed and ESC has incompatible software");
							//Disable display defaults and update buttons if they can't connect to the DB
							buttonDisplayDefaults.Enabled= false;
							
							buttonViewAllVersions.Enabled = false;
						
						}
						else
						{
							// Compatible firmware with no database: adjustments stay enabled and
							// the database-backed buttons are disabled.
							int whichmessage = 6;
							string temp_s = CustomMessageBox.MyMessageBox.ShowBox(whichmessage, "ENABLED: Adjustments \n DISABLED: Updates", "*Lanravan HotWire", 0, 0);
							System.Diagnostics.Debug.WriteLine("Connect to DB failed but ESC has compatible software");

							//Disable display defaults and update buttons if they can't connect to the DB
							buttonDisplayDefaults.Enabled = false;
							
							buttonViewAllVersions.Enabled = false;
						}
					}
					else
					{
						{
							// Too-old firmware with no database cannot be updated, so the user is
							// told and the form shuts down.
							int whichmessage = 12;
							string temp_s = CustomMessageBox.MyMessageBox.ShowBox(whichmessage, "This computer cannot perform ESC updates and your ESC contains older software. Use a fully functional computer to update the ESC, then you will be able to use this computer.", "*Lanravan HotWire", 0, 0);
						}
						System.Diagnostics.Debug.WriteLine("Mandatory update skipped, closing");
						// Cleared so that FormR1_Closing closes the state manager's form rather
						// than restarting the search.
						escDisconnected = false;
						this.Close();
					}
					
									}
			}
			catch
			{
				// Same adjust-only message as the compatible no-database path, and the same
				// database buttons disabled.
				int whichmessage = 6;
				string temp_s = CustomMessageBox.MyMessageBox.ShowBox(whichmessage, "ENABLED: Adjustments \n DISABLED: Updates", "*Lanravan HotWire", 0, 0);
				buttonDisplayDefaults.Enabled = false;
				buttonViewAllVersions.Enabled = false;

			}
		}

		/// <summary>
		/// Cancels the event it is given, so the action is refused every time.
		/// </summary>
		private void FormR1_Maximize(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Hides the window first and then closes the graph window. The branch on escDisconnected
		/// then decides whether the state manager's form resumes searching or is closed as well.
		/// </summary>
		private void FormR1_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
		{
			this.Visible = false;
			//close graph window regardless of connection state
			if (frmGraph != null)
			{
				frmGraph.Close();
			}
		
			// Fetched before the branch; the disconnected branch fetches it again.
			frmhw = _stateMgr.GetFormReference();

			// Disconnected: the other form restarts its controller search and only this window
			// closes.
			if(escDisconnected)
			{
				frmhw = _stateMgr.GetFormReference();
				frmhw.TurnOnTimerToLookForESC();
				e.Cancel = false;
			}
			else
			{
				// Connected shutdown: stops the pinger, drops the comm device reference and closes
				// the other form too.
				backgroundWorkerPinger.CancelAsync();
				_commDev = null;
				e.Cancel = false;
				frmhw.Close();
			}

			// Each component in _currentComponents is disposed whichever branch ran above.
			if(_currentComponents != null)
				foreach (SettingComponent comp in _currentComponents)
					comp.Dispose();
		}

		/// <summary>
		/// Chooses the skin file, window title and settings layout from strdeviceType. Every branch
		/// assigns path, so the skin calls below always have a file name.
		/// </summary>
		public void LoadGUISkins()
		{
			string startpath = Application.StartupPath;
            string path;
			// Stays 0 for every branch except the RS branch, which sets 1, and the final fallback,
			// which sets 2.
			int mode = 0;
             try
			    {
				// Type prefixes are matched exactly and case-sensitively, and any unlisted prefix
				// falls through to the R1 layout.
				if(strdeviceType.Equals("8STM")) 
				{
					//load up the RS (R1) GUI
					ShowRSSettingsHideR1AndRX8Settings();
					mode = 1;
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rs.skf";
					this.Text = "RS/RS Pro";
				}
				else if (strdeviceType .Equals("MSTM"))
				{
					ShowRX8SettingsHideR1AndRSSettings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rx8.skf";
					this.Text = "RX8";
				}
				else if (strdeviceType .Equals("M2TM")) 
				{
					ShowRX8SettingsHideR1AndRSSettings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rx8g2.skf";
					this.Text = "RX8 Gen 2";

				}
				else if (strdeviceType .Equals("QSTM")) {

					ShowRX8SettingsHideR1AndRSSettings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rx8g2.skf";
					this.Text = "RX4";
					}
				else if (strdeviceType.Equals("M3TM"))
				{
					ShowRX8SettingsHideR1AndRSSettings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rx8g2.skf";
					this.Text = "RX8 GEN 2";

				}
				else if (strdeviceType .Equals("M4TM")) 
				{
					ShowRX8SettingsHideR1AndRSSettings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rx8g2.skf";
					this.Text = "RX8 GEN 3";

				}
				else 
				{
					// The RS Gen 2 family, RS Spec and the two RS Pro types share rsg2.skf and are
					// the only branches that show the logging button.
					if (strdeviceType.Equals("R2TM"))
					{
						ShowRSXSettingsHideR1AndRX8Settings();
						ShowLoggingButton();
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\rsg2.skf";
						this.Text = "RS Gen 2";
					}
					else if (strdeviceType.Equals("B2TM"))
					{
						ShowRSXSettingsHideR1AndRX8Settings();
						ShowLoggingButton();
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\rsg2.skf";
						this.Text = "RS Pro BE";
					}
					else if (strdeviceType.Equals("RPTM") || strdeviceType.Equals("SPTM"))
					{
						ShowRSSpecSettingsHideR1AndRX8Settings();
						ShowLoggingButton();
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\rsg2.skf";
						this.Text = "RS Spec Stock";
					}
					else if (strdeviceType.Equals("B1TM"))
					{
						ShowRSXSettingsHideR1AndRX8Settings();
						ShowLoggingButton();
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\rsg2.skf";
						this.Text = "RS Pro 1S";
					}
					else if (strdeviceType.Equals("8XTM"))
					{
						ShowRSXSettingsHideR1AndRX8Settings();
					DecorateDash(startpath, mode);
					path = startpath + "\\skf\\rsx.skf";
					this.Text = "RSX";
					}
					else if (strdeviceType.Equals("8YTM"))
					{
						ShowRSXSettingsHideR1AndRX8Settings();
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\rsx.skf";
						this.Text = "RSX-";
					}

					else
					{
						ShowR1SettingsHideRSandRX8Settings();
						mode = 2;
						DecorateDash(startpath, mode);
						path = startpath + "\\skf\\r1.skf";
						this.Text = "R1/R1 Pro";
					}
				}
				// Same library setup sequence as LoadExpressGUISkin; each call creates a new
				// SkinOb.
				DMSoft.SkinCrafter.Init();
				SkinOb = new DMSoft.SkinCrafter();

				SkinOb.InitLicenKeys("Registered User","" , "user@licensee.example", "SKINCRAFTER_LICENSE_KEY");
				SkinOb.InitDecoration(false);
				SkinOb.LoadSkinFromFile(path);
				// Excludes the dashboard picture box from skinning, so the bitmap set by
				// DecorateDash is shown as loaded.
				SkinOb.DoNotDecorate(pictureBoxMotion.Handle.ToInt32());
				SkinOb.ApplySkin();


			}
			catch (System.ArgumentException) { System.Diagnostics.Debug.WriteLine("Couldn't find image");}
		}
		

		/// <summary>
		/// Applies the dl.skf skin with no model checks and no exception handling, so a failure
		/// passes to the caller.
		/// </summary>
		private void LoadExpressGUISkin()
		{
			string startpath = Application.StartupPath;
			string path = startpath + "\\skf\\dl.skf";
			DMSoft.SkinCrafter.Init();
			SkinOb = new DMSoft.SkinCrafter();

			SkinOb.InitLicenKeys("Registered User","" , "user@licensee.example", "SKINCRAFTER_LICENSE_KEY");
			SkinOb.InitDecoration(false);
			SkinOb.LoadSkinFromFile(path);
			SkinOb.ApplySkin();
		}
	
		
		/// <summary>
		/// Sets the dashboard bitmap and which labels are shown. Mode 0 and mode 1 each load their
		/// own bitmap, and any other value loads the R1 view.
		/// </summary>
		private void DecorateDash(string path, int mode)
		{
			string startpath = path;

			try
			{

				if (mode == 0)
				{
					// RX8
					// load dashboard bitmap to PictureBox1
					MotionImage = new System.Drawing.Bitmap(System.IO.Path.Combine(startpath, "skf/RX8Motion.bmp"),true);
					// The bitmap loads from the skf folder under the given start path; if it's
					// missing the constructor throws and the catch below reports it.
					pictureBoxMotion.Image = MotionImage;

					labelDashTimingAdvance.Visible = true;
					labelDashStartRPM.Location = new System.Drawing.Point(22, 42);
					labelDashEndRPM.Location = new System.Drawing.Point(207, 42);
					labelDashBoost.Visible = false;
					labelDashTurbo.Visible = false;
					labelDashTurboDelay.Visible = false;
					labelDashTurboRamp.Visible = false;
					labelDashSensoredOnly.Text = "Drive Mode: Dual Drive"; //starting text label ("Dual Drive");
				}
				else if (mode == 1)
				{
					//RS  - 8stm mode = 1
					MotionImage = new System.Drawing.Bitmap(System.IO.Path.Combine(startpath, "skf/RSMotion.bmp"),true);
					pictureBoxMotion.Image = MotionImage;

					// Only this mode places the RPM labels near the bottom, at y = 138, and shows
					// the boost and turbo labels.
					labelDashStartRPM.Location = new System.Drawing.Point(12, 138);
					labelDashEndRPM.Location = new System.Drawing.Point(58, 138);
					labelDashBoost.Visible = true;
					labelDashTurbo.Visible = true;
					labelDashTurboDelay.Visible = true;
					labelDashTurboRamp.Visible = true;
					labelDashTimingAdvance.Visible = false;
					labelDashSensoredOnly.Text = "Drive Mode: Sensored Only"; //starting text label
				}
					//R1 is default - mode = 2
				else 
				{
					//load default hotwire visual
					MotionImage = new System.Drawing.Bitmap(System.IO.Path.Combine(startpath, "skf/R1Motion.bmp"),true);
					pictureBoxMotion.Image = MotionImage;

					labelDashTimingAdvance.Visible = true;

					// The R1 view hides both RPM labels outright instead of moving them.
					labelDashStartRPM.Visible = false;
					labelDashEndRPM.Visible = false;
					labelDashBoost.Visible = false;
					labelDashTurbo.Visible = false;
					labelDashTurboDelay.Visible = false;
					labelDashTurboRamp.Visible = false;
					labelDashSensoredOnly.Text = "Drive Mode: Sensorless"; //starting text label

				}

			}
			catch
			{
				// Any failure in this method, not only a missing file, produces this message, and
				// loading carries on.
				MessageBox.Show("Error Decorating Dashboard. \nCheck the path to the application.");
			}
		}

		
		/// <summary>
		/// Returns the four-character type prefix taken from the bootloader version string.
		/// </summary>
		string ExtractESCType()
		{
			// If GetBootloaderVersion or Remove throws, checkConnection is left false, because the
			// reset at the end is skipped.
			checkConnection = false;
			this._deviceVersion = this._commDev.GetBootloaderVersion();
			string strDeviceInfo = this._deviceVersion.ToString();
			// Remove(4,3) drops the three characters at indexes 4 to 6. A seven-character string
			// keeps only its first four, so "ABCDxyz" gives "ABCD". Strings shorter than seven
			// characters throw ArgumentOutOfRangeException.
			string escFirmwarePrefix = strDeviceInfo.Remove(4,3);
			Debug.WriteLine("Device Type");
			Debug.WriteLine(escFirmwarePrefix);
			// Set back only after a successful read.
			checkConnection = true;
					return escFirmwarePrefix;
		}

	}
}
