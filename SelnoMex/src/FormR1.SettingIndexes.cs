/*
 * Sets, for a given controller firmware version, the slot each setting occupies in the settings
 * array, and stores each slot number in an index field of the form.
 * SetArrayIndexesForCurrentSoftwareVersion parses the version text once. It walks an if-else chain
 * of version ranges, and the first range that contains the number writes one index per setting it
 * names. A final branch takes every version that no range matches. The index fields are shared
 * state, so code that reads or writes settings through them depends on this method having run for
 * the connected device. Each branch writes only the fields it lists, and every other field keeps
 * the value it had before the call.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form
	{
		#region Setting Array Indexes
		/// <summary>
		/// The version arrives as decimal text, such as "205", and the method's only effect is to
		/// assign index fields; it reads no other state and returns nothing. Branches are tested
		/// from the top down, and the first one whose range holds the version wins. Because of that
		/// order, a number that two tests would both accept gets the earlier layout.
		/// </summary>
		private void SetArrayIndexesForCurrentSoftwareVersion(string deviceVersion)
		{
			// Convert.ToInt16 allows surrounding whitespace and a leading sign, so " 205" gives
			// 205. Text that is not a number throws FormatException, a value above 32767 throws
			// OverflowException, and a null string gives 0. If it throws, no index field has been
			// touched yet, because every assignment comes after this line. The short result is
			// widened to int for the range tests.
			int version = Convert.ToInt16(deviceVersion);

			// Any number below 180, including 0 and negative values, takes this oldest layout.
			if (version < 180)
			{
				// Oldest layout: 33 slots numbered 0 to 32, one setting each, with boost last at
				// 32. In every layout in this method, flash_init_val stays at 0,
				// brake_throttle_shift at 3, brake_type at 4 and reverse_throttle_shift at 8.
				// Likewise motor_type through rev_throttle_profile stay at 14 to 18, and
				// center_pad through custom_v_cutoff stay at 23 to 25. Placeholder names here
				// match their slot, as with unknown_7 at 7. Later layouts move many of these, so
				// the name stops matching the slot.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				// v_cutoff stays at slot 2 up to version 252. From 253 on it sits at 92, and slot
				// 2 is given to cell_count.
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.soft_start					=  6;
				this.unknown_7					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.unknown_11					= 11;
				this.unknown_12					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				// radio_19 to radio_22 hold slots 19 to 22 up to version 207. From 208 those four
				// slots carry the min and max count pairs, and the radio fields move further down.
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				// throttle_reduce_voltage through sensored_only fill 26 to 30 here. From version
				// 208 they keep this order but sit 35 slots later, at 61 to 65.
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.unknown_31					= 31;
				this.boost						= 32;
			}

			else if (version > 190 && version < 197)
			{
				// Versions 191 to 196. This layout matches the oldest one except that boost and
				// unknown_31 trade places: boost moves from 32 to 31, and unknown_31 moves from 31
				// to 32. Reading boost at its old slot here would return the neighbouring setting
				// instead.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.soft_start					=  6;
				this.unknown_7					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.unknown_11					= 11;
				this.unknown_12					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.boost						= 31;
				this.unknown_31					= 32;
			}
			else if (version > 197 && version < 199)
			{
				// Only version 198 matches, because both bounds are strict. Slot 11 now holds
				// direction, which stays at 11 in every later layout. unknown_11, which sat there
				// before, moves to a new slot 33 at the end, for 34 slots in all.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.soft_start					=  6;
				this.unknown_7					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.direction					= 11;
				this.unknown_12					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.boost						= 31;
				this.unknown_31					= 32;
				this.unknown_11					= 33;
			}
			else if (version > 199 && version < 201)
			{
				// Only version 200 matches. Slots 32 and 33 become turboboost and turbodelay, and
				// slots 34 to 39 get placeholders named after their slot. The two settings that
				// were at the end move up behind them: unknown_31 to 40 and unknown_11 to 41, for
				// 42 slots.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.soft_start					=  6;
				this.unknown_7					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.direction					= 11;
				this.unknown_12					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.boost						= 31;
				this.turboboost					= 32;
				this.turbodelay					= 33;
				this.unknown_34					= 34;
				this.unknown_35					= 35;
				this.unknown_36					= 36;
				this.unknown_37					= 37;
				this.unknown_38					= 38;
				this.unknown_39					= 39;
				this.unknown_31					= 40;
				this.unknown_11					= 41;
			}
			else if (version > 201 && version < 203)
			{
				// Only version 202 matches. It keeps the version-200 slots up to 33 and names five
				// more at 34 to 38: turbo_ramp, turbo_decay, the boost_engage_hi and
				// boost_engage_lo pair, and boost_range.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.soft_start					=  6;
				this.unknown_7					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.direction					= 11;
				this.unknown_12					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.boost						= 31;
				this.turboboost					= 32;
				this.turbodelay					= 33;
				this.turbo_ramp					= 34;
				this.turbo_decay				= 35;
				this.boost_engage_hi			= 36;
				this.boost_engage_lo			= 37;
				this.boost_range				= 38;
				this.unknown_39					= 39;
				this.unknown_31					= 40;
				this.unknown_11					= 41;
				this.unknown_32					= 42;
				this.unknown_33					= 43;
				this.unknown_34					= 40;
				this.unknown_35					= 41;
				this.unknown_36					= 42;
				this.unknown_37					= 43;
				this.unknown_38					= 44;
			}

			else if (version > 202 && version < 208)
			{
				// Versions 203 to 207. Version 202 would also pass this test, but the branch above
				// has already taken it. Slots 5 to 7 are reordered, so unknown_7 is at 5,
				// cutoff_type at 6 and soft_start at 7. Example: "205" fails every earlier test,
				// lands here, and sets cutoff_type to 6.
				this.flash_init_val				=  0;
				this.shift_advance				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.unknown_7					=  5;
				this.cutoff_type				=  6;
				this.soft_start					=  7;
				this.reverse_throttle_shift		=  8;
				this.unknown_9					=  9;
				this.unknown_10					= 10;
				this.direction					= 11;
				// timing_mix appears here at slot 12 and keeps that slot in every later layout.
				// unknown_12, which held slot 12 before, moves to the end at 45.
				this.timing_mix					= 12;
				this.unknown_13					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.radio_19					= 19;
				this.radio_20					= 20;
				this.radio_21					= 21;
				this.radio_22					= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.throttle_reduce_voltage	= 26;
				this.ten_v_boost				= 27;
				this.pulse_skip_voltage			= 28;
				this.pulse_skip_count			= 29;
				this.sensored_only				= 30;
				this.boost						= 31;
				this.turboboost					= 32;
				this.turbodelay					= 33;
				this.turbo_ramp					= 34;
				this.turbo_decay				= 35;
				this.boost_engage_hi			= 36;
				this.boost_engage_lo			= 37;
				this.boost_range				= 38;
				this.unknown_39					= 39;
				this.unknown_31					= 40;
				this.unknown_11					= 41;
				this.unknown_32					= 42;
				this.unknown_33					= 43;
				this.unknown_34					= 40;
				this.unknown_35					= 41;
				this.unknown_36					= 42;
				this.unknown_37					= 43;
				this.unknown_38					= 44;
				this.unknown_12					= 45;
			}

			else if (version > 207 && version < 211)
			{
				// Versions 208 to 210 start a reorganised layout. Slots 0 to 45 now hold the radio
				// calibration counts, one_cell_mode, timing_profile and two blocks of custom
				// timing settings. Most settings from the older layouts move down into slots 48 to
				// 81.
				this.flash_init_val				=  0;
				this.trash1						=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.cutoff_type				=  5;
				this.trash2						=  6;
				this.soft_start					=  7;
				this.reverse_throttle_shift		=  8;
				// mid_count, min_count and max_count each span two adjacent slots, with the hi
				// part first and the lo part right after it. For example, mid_count_hi is at 9 and
				// mid_count_lo at 10, and min_count uses 19 and 20.
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				// shift_freq holds slot 13 up to version 252. From 253 that slot is
				// throttle_frequency, and shift_freq moves to 87.
				this.shift_freq					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				// Two custom blocks of nine settings each, in the same order: block 1 fills 28 to
				// 36 and block 2 fills 37 to 45. Each setting in block 2 sits exactly nine slots
				// after its block-1 twin. For example, turbo_boost_custom_1 is at 33 and
				// turbo_boost_custom_2 at 33 + 9 = 42. This spacing holds in every later layout.
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.unknown_46					= 46;
				this.unknown_47					= 47;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_37					= 48;
				this.unknown_38					= 49;
				this.unknown_12					= 50;
				// shift_advance leaves slot 1, which trash1 holds in this layout, and moves to 51.
				// No field in this branch is given slot 52.
				this.shift_advance 				= 51;
				this.unknown_7					= 53;
				this.unknown_9					= 54;
				this.unknown_10					= 55;
				this.unknown_13					= 56;
				// The four radio fields now occupy 57 to 60, in their old order.
				this.radio_19					= 57;
				this.radio_20					= 58;
				this.radio_21					= 59;
				this.radio_22					= 60;
				this.throttle_reduce_voltage	= 61;
				this.ten_v_boost				= 62;
				this.pulse_skip_voltage			= 63;
				this.pulse_skip_count			= 64;
				this.sensored_only				= 65;
				// boost through unknown_34 keep the order they had in version 202 but sit at 66 to
				// 79.
				this.boost						= 66;
				this.turboboost					= 67;
				this.turbodelay					= 68;
				this.turbo_ramp					= 69;
				this.turbo_decay				= 70;
				this.boost_engage_hi			= 71;
				this.boost_engage_lo			= 72;
				this.boost_range				= 73;
				this.unknown_39					= 74;
				this.unknown_31					= 75;
				this.unknown_11					= 76;
				this.unknown_32					= 77;
				this.unknown_33					= 78;
				this.unknown_34					= 79;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
			}
			else if (version > 210 && version < 214)
			{
				// Versions 211 to 213. This layout matches 208 to 210 except for slots 5 to 7,
				// which become stock_brakes_enabled, brake_minimum and throttle_minimum. trash2,
				// pushed out of slot 6, moves to 82.
				this.flash_init_val				=  0;
				this.trash1						=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.stock_brakes_enabled		=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.shift_freq					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.unknown_46					= 46;
				this.unknown_47					= 47;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_37					= 48;
				this.unknown_38					= 49;
				this.unknown_12					= 50;
				this.shift_advance 				= 51;
				this.unknown_7					= 53;
				this.unknown_9					= 54;
				this.unknown_10					= 55;
				this.unknown_13					= 56;
				this.radio_19					= 57;
				this.radio_20					= 58;
				this.radio_21					= 59;
				this.radio_22					= 60;
				this.throttle_reduce_voltage	= 61;
				this.ten_v_boost				= 62;
				this.pulse_skip_voltage			= 63;
				this.pulse_skip_count			= 64;
				this.sensored_only				= 65;
				this.boost						= 66;
				this.turboboost					= 67;
				this.turbodelay					= 68;
				this.turbo_ramp					= 69;
				this.turbo_decay				= 70;
				this.boost_engage_hi			= 71;
				this.boost_engage_lo			= 72;
				this.boost_range				= 73;
				this.unknown_39					= 74;
				this.unknown_31					= 75;
				this.unknown_11					= 76;
				this.unknown_32					= 77;
				this.unknown_33					= 78;
				this.unknown_34					= 79;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
			}
			else if (version > 213 && version < 217)
			{
				// Versions 214 to 216. Slot 1 becomes bec_voltage, and trash1 gets no assignment
				// in this branch, so it keeps whatever value it held before the call. Slot 46
				// becomes active_brake, and unknown_46 moves to 83.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.stock_brakes_enabled		=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.shift_freq					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.active_brake				= 46;
				this.unknown_47					= 47;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_37					= 48;
				this.unknown_38					= 49;
				this.unknown_12					= 50;
				this.shift_advance 				= 51;
				this.unknown_7					= 53;
				this.unknown_9					= 54;
				this.unknown_10					= 55;
				this.unknown_13					= 56;
				this.radio_19					= 57;
				this.radio_20					= 58;
				this.radio_21					= 59;
				this.radio_22					= 60;
				this.throttle_reduce_voltage	= 61;
				this.ten_v_boost				= 62;
				this.pulse_skip_voltage			= 63;
				this.pulse_skip_count			= 64;
				this.sensored_only				= 65;
				this.boost						= 66;
				this.turboboost					= 67;
				this.turbodelay					= 68;
				this.turbo_ramp					= 69;
				this.turbo_decay				= 70;
				this.boost_engage_hi			= 71;
				this.boost_engage_lo			= 72;
				this.boost_range				= 73;
				this.unknown_39					= 74;
				this.unknown_31					= 75;
				this.unknown_11					= 76;
				this.unknown_32					= 77;
				this.unknown_33					= 78;
				this.unknown_34					= 79;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
			}

			else if (version >= 217 && version < 232)
			{
				// Versions 217 to 231. The >= test takes 217, and 216 stays with the branch above.
				// active_brake moves from 46 to 5, and slot 46 becomes stock_brake_pulse.
				// stock_brakes_enabled moves from 5 to 84, and trash1 gets slot 85. unknown_37 is
				// not assigned in this branch and keeps its earlier value.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.active_brake				=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.shift_freq					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.stock_brake_pulse			= 46;
				this.unknown_47					= 47;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_38					= 49;
				this.unknown_12					= 50;
				this.shift_advance 				= 51;
				this.unknown_7					= 53;
				this.unknown_9					= 54;
				this.unknown_10					= 55;
				this.unknown_13					= 56;
				this.radio_19					= 57;
				this.radio_20					= 58;
				this.radio_21					= 59;
				this.radio_22					= 60;
				this.throttle_reduce_voltage	= 61;
				this.ten_v_boost				= 62;
				this.pulse_skip_voltage			= 63;
				this.pulse_skip_count			= 64;
				this.sensored_only				= 65;
				this.boost						= 66;
				this.turboboost					= 67;
				this.turbodelay					= 68;
				this.turbo_ramp					= 69;
				this.turbo_decay				= 70;
				this.boost_engage_hi			= 71;
				this.boost_engage_lo			= 72;
				this.boost_range				= 73;
				this.unknown_39					= 74;
				this.unknown_31					= 75;
				this.unknown_11					= 76;
				this.unknown_32					= 77;
				this.unknown_33					= 78;
				this.unknown_34					= 79;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
				this.stock_brakes_enabled		= 84;
				this.trash1						= 85;
			}

			else if (version >= 232 && version < 253)
			{
				// Versions 232 to 252. Slots 47 to 50 hold the logging settings and
				// fan_on_temp_flash, and slots 51 to 55 get placeholders named after their slot.
				// The run of older settings from unknown_47 through radio_21 now sits at 86 to 96,
				// while radio_22 and everything after it keep their previous slots.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.v_cutoff					=  2;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.active_brake				=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.shift_freq					= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.stock_brake_pulse			= 46;
				this.log_samp_freq				= 47;
				// log_samp_enable is a two-slot value, hi at 48 and lo at 49, the same hi-then-lo
				// order as the count pairs.
				this.log_samp_enable_hi			= 48;
				this.log_samp_enable_lo			= 49;
				this.fan_on_temp_flash			= 50;
				this.unknown_51					= 51;
				this.unknown_52					= 52;
				this.unknown_53					= 53;
				this.unknown_54					= 54;
				this.unknown_55					= 55;
				this.unknown_47					= 87;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_38					= 86;
				this.unknown_12					= 88;
				this.shift_advance 				= 89;
				this.unknown_7					= 90;
				this.unknown_9					= 91;
				this.unknown_10					= 92;
				this.unknown_13					= 93;
				this.radio_19					= 94;
				this.radio_20					= 95;
				this.radio_21					= 96;
				this.radio_22					= 60;
				this.throttle_reduce_voltage	= 61;
				this.ten_v_boost				= 62;
				this.pulse_skip_voltage			= 63;
				this.pulse_skip_count			= 64;
				this.sensored_only				= 65;
				this.boost						= 66;
				this.turboboost					= 67;
				this.turbodelay					= 68;
				this.turbo_ramp					= 69;
				this.turbo_decay				= 70;
				this.boost_engage_hi			= 71;
				this.boost_engage_lo			= 72;
				this.boost_range				= 73;
				this.unknown_39					= 74;
				this.unknown_31					= 75;
				this.unknown_11					= 76;
				this.unknown_32					= 77;
				this.unknown_33					= 78;
				this.unknown_34					= 79;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
				this.stock_brakes_enabled		= 84;
				this.trash1						= 85;
				this.unknown_50					= 86;
			}
			else if (version >= 253 && version < 260)
			{
				// Versions 253 to 259. v_cutoff is not set until the end of this branch, where it
				// gets 92, and slot 2 goes to cell_count. Slot 13 is now named throttle_frequency.
				// Slots 51 to 58 hold the brake and start frequencies, reverse_delay,
				// per_cell_voltage, lanravan_reserve, the two-slot max power increment and
				// data_reset_by_brake.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.active_brake				=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.throttle_frequency			= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.stock_brake_pulse			= 46;
				this.log_samp_freq				= 47;
				this.log_samp_enable_hi			= 48;
				this.log_samp_enable_lo			= 49;
				this.fan_on_temp_flash			= 50;
				this.brake_frequency			= 51;
				this.start_frequency			= 52;
				this.reverse_delay				= 53;
				// cell_count is listed among the new settings but takes slot 2, the slot v_cutoff
				// used before. It keeps slot 2 in every layout that sets it.
				this.cell_count					= 2;
				this.per_cell_voltage			= 54;
				this.lanravan_reserve				= 55;
				// max_power_increment is split across 56 for the hi byte and 57 for the lo byte,
				// the same order as the count pairs.
				this.max_power_increment_hi_byte= 56;
				this.max_power_increment_lo_byte= 57;
				this.data_reset_by_brake		= 58;
				this.unknown_59					= 59;
				this.unknown_60					= 60;
				this.unknown_61					= 61;
				this.unknown_62					= 62;
				this.unknown_63					= 63;
				this.unknown_47					= 87;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_38					= 86;
				this.unknown_12					= 88;
				this.shift_advance 				= 89;
				this.unknown_7					= 90;
				this.unknown_9					= 91;
				this.unknown_10					= 92;
				this.unknown_13					= 93;
				this.radio_19					= 94;
				this.radio_20					= 95;
				this.radio_21					= 96;
				// radio_22 joins the other radio fields at 97, and throttle_reduce_voltage moves
				// to 98. Slot 98 is the highest slot any layout in this method uses.
				this.radio_22					= 97;
				this.throttle_reduce_voltage	= 98;
				this.ten_v_boost				= 87;
				this.pulse_skip_voltage			= 80;
				this.pulse_skip_count			= 81;
				this.sensored_only				= 86;
				this.boost						= 87;
				this.turboboost					= 88;
				this.turbodelay					= 89;
				this.turbo_ramp					= 90;
				this.turbo_decay				= 91;
				this.boost_engage_hi			= 92;
				this.boost_engage_lo			= 93;
				this.boost_range				= 94;
				this.unknown_39					= 95;
				this.unknown_31					= 96;
				this.unknown_11					= 97;
				this.unknown_32					= 98;
				this.unknown_33					= 86;
				this.unknown_34					= 87;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
				this.stock_brakes_enabled		= 84;
				this.trash1						= 85;
				this.unknown_50					= 86;
				this.shift_freq					= 87;
				this.unknown_51					= 88;
				this.unknown_52					= 89;
				this.unknown_53					= 90;
				this.unknown_54					= 91;
				this.unknown_55					= 93;
				this.unknown_58					= 94;
				this.v_cutoff					= 92;
			}
			else if (version >= 260 && version < 266)
			{
				// Versions 260 to 265. This layout matches 253 to 259 except that slot 59 is now
				// variable_brake and unknown_59 moves to 95.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.active_brake				=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.throttle_frequency			= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.stock_brake_pulse			= 46;
				this.log_samp_freq				= 47;
				this.log_samp_enable_hi			= 48;
				this.log_samp_enable_lo			= 49;
				this.fan_on_temp_flash			= 50;
				this.brake_frequency			= 51;
				this.start_frequency			= 52;
				this.reverse_delay				= 53;
				this.cell_count					= 2;
				this.per_cell_voltage			= 54;
				this.lanravan_reserve				= 55;
				this.max_power_increment_hi_byte= 56;
				this.max_power_increment_lo_byte= 57;
				this.data_reset_by_brake		= 58;
				// variable_brake takes slot 59 here and keeps it in the final layout.
				this.variable_brake				= 59;
				this.unknown_60					= 60;
				this.unknown_61					= 61;
				this.unknown_62					= 62;
				this.unknown_63					= 63;
				this.unknown_47					= 87;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_38					= 86;
				this.unknown_12					= 88;
				this.shift_advance 				= 89;
				this.unknown_7					= 90;
				this.unknown_9					= 91;
				this.unknown_10					= 92;
				this.unknown_13					= 93;
				this.radio_19					= 94;
				this.radio_20					= 95;
				this.radio_21					= 96;
				this.radio_22					= 97;
				this.throttle_reduce_voltage	= 98;
				this.ten_v_boost				= 87;
				this.pulse_skip_voltage			= 80;
				this.pulse_skip_count			= 81;
				this.sensored_only				= 86;
				this.boost						= 87;
				this.turboboost					= 88;
				this.turbodelay					= 89;
				this.turbo_ramp					= 90;
				this.turbo_decay				= 91;
				this.boost_engage_hi			= 92;
				this.boost_engage_lo			= 93;
				this.boost_range				= 94;
				this.unknown_39					= 95;
				this.unknown_31					= 96;
				this.unknown_11					= 97;
				this.unknown_32					= 98;
				this.unknown_33					= 86;
				this.unknown_34					= 87;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
				this.stock_brakes_enabled		= 84;
				this.trash1						= 85;
				this.unknown_50					= 86;
				this.shift_freq					= 87;
				this.unknown_51					= 88;
				this.unknown_52					= 89;
				this.unknown_53					= 90;
				this.unknown_54					= 91;
				this.unknown_55					= 93;
				this.unknown_58					= 94;
				this.unknown_59					= 95;
				this.v_cutoff					= 92;
			}
			else			// Default settings
			{
				// Final branch: versions from 266 upward, plus any number that no range above
				// matches. It extends the 260 to 265 layout by naming slot 60 active_drag and
				// moving unknown_60 to 96. As a result, firmware newer than every listed range is
				// read with this layout.
				this.flash_init_val				=  0;
				this.bec_voltage				=  1;
				this.brake_throttle_shift		=  3;
				this.brake_type					=  4;
				this.active_brake				=  5;
				this.brake_minimum				=  6;
				this.throttle_minimum			=  7;
				this.reverse_throttle_shift		=  8;
				this.mid_count_hi				=  9;
				this.mid_count_lo				= 10;
				this.direction					= 11;
				this.timing_mix					= 12;
				this.throttle_frequency			= 13;
				this.motor_type					= 14;
				this.drag_brake					= 15;
				this.punch_control				= 16;
				this.fore_throttle_profile		= 17;
				this.rev_throttle_profile		= 18;
				this.min_count_hi				= 19;
				this.min_count_lo				= 20;
				this.max_count_hi				= 21;
				this.max_count_lo				= 22;
				this.center_pad					= 23;
				this.anti_drag_max				= 24;
				this.custom_v_cutoff			= 25;
				this.one_cell_mode				= 26;
				this.timing_profile				= 27;
				this.sensor_run_only_custom_1	= 28;
				this.sensor_boost_timing_custom_1	= 29;
				this.sensor_boost_engage_hi_custom_1= 30;
				this.sensor_boost_engage_lo_custom_1= 31;
				this.sensor_boost_range_custom_1	= 32;
				this.turbo_boost_custom_1		= 33;
				this.turbo_delay_custom_1		= 34;
				this.turbo_boost_ramp_custom_1	= 35;
				this.shift_advance_custom_1		= 36;
				this.sensor_run_only_custom_2	= 37;
				this.sensor_boost_timing_custom_2	= 38;
				this.sensor_boost_engage_hi_custom_2= 39;
				this.sensor_boost_engage_lo_custom_2= 40;
				this.sensor_boost_range_custom_2	= 41;
				this.turbo_boost_custom_2		= 42;
				this.turbo_delay_custom_2		= 43;
				this.turbo_boost_ramp_custom_2	= 44;
				this.shift_advance_custom_2		= 45;
				this.stock_brake_pulse			= 46;
				this.log_samp_freq				= 47;
				this.log_samp_enable_hi			= 48;
				this.log_samp_enable_lo			= 49;
				this.fan_on_temp_flash			= 50;
				this.brake_frequency			= 51;
				this.start_frequency			= 52;
				this.reverse_delay				= 53;
				this.cell_count					= 2;
				this.per_cell_voltage			= 54;
				this.lanravan_reserve				= 55;
				this.max_power_increment_hi_byte= 56;
				this.max_power_increment_lo_byte= 57;
				this.data_reset_by_brake		= 58;
				this.variable_brake				= 59;
				// active_drag appears only in this final layout, at slot 60, which was a
				// placeholder in the two layouts before.
				this.active_drag				= 60;
				this.unknown_61					= 61;
				this.unknown_62					= 62;
				this.unknown_63					= 63;
				this.unknown_47					= 87;
				this.unknown_35					= 80;
				this.unknown_36					= 81;
				this.unknown_38					= 86;
				this.unknown_12					= 88;
				this.shift_advance 				= 89;
				this.unknown_7					= 90;
				this.unknown_9					= 91;
				this.unknown_10					= 92;
				this.unknown_13					= 93;
				this.radio_19					= 94;
				this.radio_20					= 95;
				this.radio_21					= 96;
				this.radio_22					= 97;
				this.throttle_reduce_voltage	= 98;
				this.ten_v_boost				= 87;
				this.pulse_skip_voltage			= 80;
				this.pulse_skip_count			= 81;
				this.sensored_only				= 86;
				this.boost						= 87;
				this.turboboost					= 88;
				this.turbodelay					= 89;
				this.turbo_ramp					= 90;
				this.turbo_decay				= 91;
				this.boost_engage_hi			= 92;
				this.boost_engage_lo			= 93;
				this.boost_range				= 94;
				this.unknown_39					= 95;
				this.unknown_31					= 96;
				this.unknown_11					= 97;
				this.unknown_32					= 98;
				this.unknown_33					= 86;
				this.unknown_34					= 87;
				this.cutoff_type				= 80;
				this.soft_start					= 81;
				this.trash2						= 82;
				this.unknown_46					= 83;
				this.stock_brakes_enabled		= 84;
				this.trash1						= 85;
				this.unknown_50					= 86;
				this.shift_freq					= 87;
				this.unknown_51					= 88;
				this.unknown_52					= 89;
				this.unknown_53					= 90;
				this.unknown_54					= 91;
				this.unknown_55					= 93;
				this.unknown_58					= 94;
				this.unknown_59					= 95;
				this.unknown_60					= 96;
				// v_cutoff stays at 92, as in every layout from version 253 on. Code that reads it
				// must use this field rather than assume slot 2.
				this.v_cutoff					= 92;
			}
		}
		#endregion
	}
}
