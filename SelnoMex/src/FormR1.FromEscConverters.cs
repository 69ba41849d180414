/*
 * Turns the raw settings block read from the controller into the values the form shows, with one
 * group of settings per method. Each method reads bytes of the shared array at named indexes, then
 * offsets, scales or clamps them. It stores the result at the same index of
 * formattedForTrackbarCurrentUserValues, often in an lbl field too, and sometimes straight into a
 * label, check box, radio button, track bar or up-down control. Several groups branch on
 * strdeviceVersion parsed as a number and on the strdeviceType code. The turbo, ramp, RPM and
 * drive-mode groups fill their on-screen controls only when the timing_profile byte equals TPROMAX
 * - 1 or TPROMAX. Every method logs a failure and rethrows it as a plain Exception, so a bad
 * control value, a non-numeric version string or an index past the array end stops that group.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;

namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the forward and reverse throttle profile bytes without scaling.
		/// selectedThrottleProfile and selectedBrakeProfile keep the raw values from before any
		/// clamping, while the trackbar array gets the clamped ones.
		/// </summary>
		private void ConvertValuesTakenFromESC_Throttle_Profile(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				int tempVal1 = Convert.ToInt16(b[fore_throttle_profile]);  //Forward Throttle Profile
				int tempVal2 = Convert.ToInt16(b[rev_throttle_profile]);	//Reverse Throttle Profile : Reverse Brake Profile
				selectedThrottleProfile = tempVal1;
				selectedBrakeProfile = tempVal2;
				// Clamping treats the pair together: if either byte is above THMAX both become
				// THMAX, then if either is below THMIN both become THMIN, so one out-of-range byte
				// also replaces the other value.
				if(tempVal1 > THMAX || tempVal2 > THMAX)
				{
					tempVal1 = THMAX;     //Clamp To Max
					tempVal2 = THMAX;
				}
				if(tempVal1 < THMIN || tempVal2 < THMIN)
				{
					tempVal1 = THMIN;     //Clamp To Min
					tempVal2 = THMIN;     
				}
				formattedForTrackbarCurrentUserValues[fore_throttle_profile] = tempVal1;  //newly read value to our format user data array to send to the trackbar
				formattedForTrackbarCurrentUserValues[rev_throttle_profile] = tempVal2;

				// Only the forward profile is shown on the dashboard label.
				labelDashThrottleProfile.Text = "Throttle Profile: " + formattedForTrackbarCurrentUserValues[fore_throttle_profile].ToString();
			}
			catch
			{
				Debug.WriteLine("Unable to convert Throttle Profile Value");
				// Callers get a plain Exception with no message and no inner exception, so they
				// only learn that this group failed.
				throw new Exception();
			}
		}

		/// <summary>
		/// Copies the four radio calibration bytes without scaling. Each byte is kept if it is no
		/// greater than ESC_DEFAULT_CL, and a larger byte is replaced by its own default, so each
		/// slot is checked and defaulted on its own. Nothing on screen changes here.
		/// </summary>
		private void ConvertValuesTakenFromESC_Radio_Cal(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				if(b[radio_19] >= 0 && b[radio_19] <= ESC_DEFAULT_CL)
				{
					formattedForTrackbarCurrentUserValues[radio_19] = b[radio_19]; 
				}
				else
				{
					formattedForTrackbarCurrentUserValues[radio_19] = MIN_COUNT_HI_DEF; 
				}

				if(b[radio_20] >= 0 && b[radio_20] <= ESC_DEFAULT_CL)
					formattedForTrackbarCurrentUserValues[radio_20] = b[radio_20]; //newly read value to our format user data array to send to the trackbar
				else
				{
					formattedForTrackbarCurrentUserValues[radio_20] = MIN_COUNT_LO_DEF; 
				}

				if(b[radio_21] >= 0 && b[radio_21] <= ESC_DEFAULT_CL)
					formattedForTrackbarCurrentUserValues[radio_21] = b[radio_21]; //newly read value to our format user data array to send to the trackbar
				else
				{
					formattedForTrackbarCurrentUserValues[radio_21] = MAX_COUNT_HI_DEF; 
				}

				if(b[radio_22] >= 0 && b[radio_22] <= ESC_DEFAULT_CL)
					formattedForTrackbarCurrentUserValues[radio_22] = b[radio_22]; //newly read value to our format user data array to send to the trackbar
				else
				{
					formattedForTrackbarCurrentUserValues[radio_22] = MAX_COUNT_LO_DEF; 
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Radio Cal Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Neutral_Width(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// The stored byte carries an offset of 60, so a raw 65 becomes 5. The subtraction
				// is done as int, so a byte below 60 gives a negative value rather than wrapping.
				int tempVal1 = Convert.ToInt16(b[center_pad] - 60); //center_pad
        
				// Any result outside NWMIN to NWMAX, too low as well as too high, is replaced by
				// NWMAX rather than by the nearer bound.
				if(tempVal1 > NWMAX || tempVal1 < NWMIN)
				{
					tempVal1 = NWMAX;
				}
				formattedForTrackbarCurrentUserValues[center_pad] = tempVal1;

				labelDashNeutralWidth.Text = "Neutral Width: " + formattedForTrackbarCurrentUserValues[center_pad].ToString();					
			}
			catch
			{
				Debug.WriteLine("Unable to convert Neutral Width Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Push_Control(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// The division by 2.2 is done in double, and Convert.ToInt16 rounds to the nearest
				// whole number with ties to even; for example, raw 100 gives 45.45, which is
				// stored as 45.
				int tempVal1 = Convert.ToInt16(b[anti_drag_max]/2.2);

				// A result of exactly 58 is shown as 60; raw bytes 127 and 128 (57.7 and 58.2)
				// both land here.
				if (tempVal1 == 58)
					tempVal1 = 60;

				// An out-of-range result falls back to PCMIN, whichever side it misses on.
				if(tempVal1 > PCMAX || tempVal1 < PCMIN)
				{
					tempVal1 = PCMIN;
				}
				formattedForTrackbarCurrentUserValues[anti_drag_max] = tempVal1;

				labelDashPushControl.Text = "Push Control: " + formattedForTrackbarCurrentUserValues[anti_drag_max].ToString();
			}
			catch
			{
				Debug.WriteLine("Unable to convert Push Control Value");
				throw new Exception();
			}
		}

		/// <summary>
		/// Sets the drive mode from two sensored-only bytes, one per custom profile. Both raw bytes
		/// are first copied to the trackbar array and to lblSO and lblSO2. The check boxes and the
		/// dashboard label change only when timing_profile selects a custom profile.
		/// </summary>
		private void ConvertValuesTakenFromESC_Sensored_Only(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				formattedForTrackbarCurrentUserValues[sensor_run_only_custom_1] = b[sensor_run_only_custom_1]; //newly read value to our format user data array to send to the trackbar
				formattedForTrackbarCurrentUserValues[sensor_run_only_custom_2] = b[sensor_run_only_custom_2];
				lblSO = formattedForTrackbarCurrentUserValues[sensor_run_only_custom_1];
				lblSO2 = formattedForTrackbarCurrentUserValues[sensor_run_only_custom_2];

				// Profile TPROMAX - 1 reads custom_1 here, and profile TPROMAX reads custom_2 in
				// the next branch. The same three cases apply to each: 1 means sensored only, 0
				// means dual drive, and any other byte is shown as dual drive and zeroes that
				// profile's lbl value, and the other profile's too if its byte is neither 0 nor 1.
				if (b[timing_profile] == TPROMAX - 1)
				{
					showSensoredDialog = false;
					if (b[sensor_run_only_custom_1] == 1)
					{
						// The flag is raised before the Checked changes because CheckedChanged
						// fires as soon as each value changes. This method never lowers it again.
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = true;
						checkBoxRX8sensored.Checked = true;
						checkBoxDualDriveMode.Checked = false;
						labelDashSensoredOnly.Text = "Drive Mode: Sensored Only";
					}
					else if (b[sensor_run_only_custom_1] == 0)
					{
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = false;
						checkBoxRX8sensored.Checked = false;
						checkBoxDualDriveMode.Checked = true;
						labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
					}
					else
					{
						lblSO = 0;
						if (b[sensor_run_only_custom_2] > 1)
						{
							lblSO2 = 0;
						}
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = false;
						checkBoxRX8sensored.Checked = false;
						checkBoxDualDriveMode.Checked = true;
						labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
					}
				}
				else if (b[timing_profile] == TPROMAX)
				{
					showSensoredDialog = false;
					if (b[sensor_run_only_custom_2] == 1)
					{
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = true;
						checkBoxRX8sensored.Checked = true;
						checkBoxDualDriveMode.Checked = false;
						labelDashSensoredOnly.Text = "Drive Mode: Sensored Only";
					}
					else if (b[sensor_run_only_custom_2] == 0)
					{
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = false;
						checkBoxRX8sensored.Checked = false;
						checkBoxDualDriveMode.Checked = true;
						labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
					}
					else
					{
						if (b[sensor_run_only_custom_1] > 1)
						{
							lblSO = 0;
						}
						lblSO2 = 0;
						suppressCheckboxEvent = true;
						checkBoxSensoredOnly.Checked = false;
						checkBoxRX8sensored.Checked = false;
						checkBoxDualDriveMode.Checked = true;
						labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
					}
				}
				else
				{
					// With any other profile no control changes. Only an lbl value whose byte is
					// not 0 or 1 is reset to 0, so each custom set is cleaned separately.
					if(b[sensor_run_only_custom_1] < 0 || b[sensor_run_only_custom_1] > 1)
					{
						lblSO = 0;
					}

					if(b[sensor_run_only_custom_2] < 0 || b[sensor_run_only_custom_2] > 1)
					{
						lblSO2 = 0;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Sensored Only Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Boost(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// A non-numeric version string makes this conversion throw, and the catch turns
				// that into the plain Exception. Devices below version 193 skip boost entirely,
				// leaving earlier values in place.
				int deviceVersion = Convert.ToInt16(strdeviceVersion);
				if (!(deviceVersion < 193))
				{
					// A byte of 160 or more is shown as boost 0. Unlike the scaled case, it does
					// not clear showSensoredDialog.
					if (b[sensor_boost_timing_custom_1] >= 160)
					{
						int tempVal1 = 0;
						formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_1] = tempVal1;
						lblBST = formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_1];
					}
					else
					{
						// The clamp writes into b, which refers to the caller's vals array, so the
						// caller's data also holds 28 afterwards.
						if (b[sensor_boost_timing_custom_1] < 28)
						{
							// somehow the boost timing got out of bounds. Set it back in bounds.
							b[sensor_boost_timing_custom_1] = 28;
						}
						// The shown value falls as the byte rises: it is 55 at MAX_BOOST_TESTING,
						// and each 12 counts above that lower it by 5. Convert.ToInt16 rounds the
						// fractional part to the nearest whole number, with ties to even.
						int tempVal1 = Convert.ToInt16(55 - (b[sensor_boost_timing_custom_1] - MAX_BOOST_TESTING) * (5.0 / 12));  //Boost
						formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_1] = tempVal1;
						lblBST = formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_1];
						showSensoredDialog = false;
					}

					// The second custom set follows the same rules as the first.
					if (b[sensor_boost_timing_custom_2] >= 160)
					{
						int tempVal2 = 0;
						formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_2] = tempVal2;
						lblBST2 = formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_2];
					}
					else
					{

						if (b[sensor_boost_timing_custom_2] < 28)
						{
							// somehow the boost timing got out of bounds. Set it back in bounds.
							b[sensor_boost_timing_custom_2] = 28;
						}

						int tempVal2 = Convert.ToInt16(55 - (b[sensor_boost_timing_custom_2] - MAX_BOOST_TESTING) * (5.0 / 12));  //Boost
						formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_2] = tempVal2;
						lblBST2 = formattedForTrackbarCurrentUserValues[sensor_boost_timing_custom_2];
						showSensoredDialog = false;
					}

				}

			}
			catch
			{
				Debug.WriteLine("Unable to convert Boost Value");
				throw new Exception();
			}

		}

		private void ConvertValuesTakenFromESC_Low_Voltage(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				int tempVal; 
				// Version 208 is the split: older devices keep four separate low-voltage bytes,
				// and newer ones use a single one_cell_mode byte.
				tempVal = Convert.ToInt16(strdeviceVersion);
				if (tempVal < 208)
				{
					System.Diagnostics.Debug.WriteLine("In 180 thru 207");

					// All four bytes are copied unchanged to the trackbar array and shown as
					// decimal text in the four text boxes.
					formattedForTrackbarCurrentUserValues[throttle_reduce_voltage] = b[throttle_reduce_voltage];
					textBoxThrottleReduceVoltage.Text = Convert.ToString(b[throttle_reduce_voltage]);

					formattedForTrackbarCurrentUserValues[ten_v_boost] = b[ten_v_boost];
            		textBoxTenVBoost.Text = Convert.ToString(b[ten_v_boost]);

					formattedForTrackbarCurrentUserValues[pulse_skip_voltage] = b[pulse_skip_voltage];
					textBoxPulseSkipVoltage.Text = Convert.ToString(b[pulse_skip_voltage]);

					formattedForTrackbarCurrentUserValues[pulse_skip_count] = b[pulse_skip_count];
					textBoxPulseSkipCount.Text = Convert.ToString(b[pulse_skip_count]);


					// The 1S check box is ticked only when throttle_reduce_voltage reads exactly
					// 10, compared through its text form. Here the suppress flag is raised only
					// around the Checked change and lowered afterwards.
					if (textBoxThrottleReduceVoltage.Text == Convert.ToString(10))
					{
						suppressLipoCheckboxEvent = true;
						checkBox1SLipo.Checked = true;
						suppressLipoCheckboxEvent = false;
					}
					else
					{
						suppressLipoCheckboxEvent = true;
						checkBox1SLipo.Checked = false;
						suppressLipoCheckboxEvent = false;
					}
					checkBox1SLipo.Visible = true;
				}
				else
				{
					System.Diagnostics.Debug.WriteLine("In 208 & Up");
					// In this branch the suppress flag is raised and stays raised when the method
					// returns.
					suppressLipoCheckboxEvent = true;
					if (strdeviceType == "8STM" || strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "R2TM" || strdeviceType == "RPTM" || strdeviceType == "SPTM" || strdeviceType == "B2TM")
					{
					// The check box is made visible for the listed device types; for other types
					// its Visible value is not changed here.
					checkBox1SLipo.Visible = true;
					}

					// Any nonzero one_cell_mode byte is stored as 1, so the array slot holds only
					// 0 or 1.
					if (b[one_cell_mode] == 0)
					{
						formattedForTrackbarCurrentUserValues[one_cell_mode] = b[one_cell_mode];
						suppressLipoCheckboxEvent = true;
						checkBox1SLipo.Checked = false;
					}
					else
					{
						formattedForTrackbarCurrentUserValues[one_cell_mode] = 1;
						suppressLipoCheckboxEvent = true;
						checkBox1SLipo.Checked = true;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Low Voltage Value");
				throw new Exception();
			}


		}

		private void ConvertValuesTakenFromESC_Turbo_Boost(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// Turbo delay keeps its trackbar slot at 1 in every case, and the shown value
				// lives in lblTD and lblTD2. A byte from MIN_TURBO_DEL to MAX_TURBO_DEL is divided
				// by 50, so raw 100 gives 2; outside that range the delay becomes 1.
				if (b[turbo_delay_custom_1] < MIN_TURBO_DEL)
				{
					formattedForTrackbarCurrentUserValues[turbo_delay_custom_1] = 1;
					lblTD = (decimal)formattedForTrackbarCurrentUserValues[turbo_delay_custom_1];
				}
				else
				{
					if (b[turbo_delay_custom_1] > MAX_TURBO_DEL)
					{
						formattedForTrackbarCurrentUserValues[turbo_delay_custom_1] = 1;
						lblTD = (decimal)formattedForTrackbarCurrentUserValues[turbo_delay_custom_1];
					}
					else
					{
						formattedForTrackbarCurrentUserValues[turbo_delay_custom_1] = 1;
						double x = (double)b[turbo_delay_custom_1];
						lblTD = (decimal)(x / 50);
					}
				}

				if (b[turbo_delay_custom_2] < MIN_TURBO_DEL)
				{
					formattedForTrackbarCurrentUserValues[turbo_delay_custom_2] = 1;
					lblTD2 = (decimal)formattedForTrackbarCurrentUserValues[turbo_delay_custom_2];
				}
				else
				{
					if (b[turbo_delay_custom_2] > MAX_TURBO_DEL)
					{
						formattedForTrackbarCurrentUserValues[turbo_delay_custom_2] = 1;
						lblTD2 = (decimal)formattedForTrackbarCurrentUserValues[turbo_delay_custom_2];
					}
					else
					{
						formattedForTrackbarCurrentUserValues[turbo_delay_custom_2] = 1;
						double xx = (double)b[turbo_delay_custom_2];
						lblTD2 = (decimal)(xx / 50);
					}
				}

				// Turbo boost bytes are divided by 2.4 and rounded, so raw 48 gives 20. A result
				// outside TBMIN to TBMAX falls back to TBMIN in both the array and the lbl field.
				formattedForTrackbarCurrentUserValues[turbo_boost_custom_2] = Convert.ToInt16(b[turbo_boost_custom_2] / 2.4);

				if (formattedForTrackbarCurrentUserValues[turbo_boost_custom_2] < TBMIN || formattedForTrackbarCurrentUserValues[turbo_boost_custom_2] > TBMAX)
				{
					formattedForTrackbarCurrentUserValues[turbo_boost_custom_2] = TBMIN;
					lblTB2 = TBMIN;
				}
				else
				{
					lblTB2 = formattedForTrackbarCurrentUserValues[turbo_boost_custom_2];
				}


				formattedForTrackbarCurrentUserValues[turbo_boost_custom_1] = Convert.ToInt16(b[turbo_boost_custom_1] / 2.4);


				if (formattedForTrackbarCurrentUserValues[turbo_boost_custom_1] < TBMIN || formattedForTrackbarCurrentUserValues[turbo_boost_custom_1] > TBMAX)
				{
					formattedForTrackbarCurrentUserValues[turbo_boost_custom_1] = TBMIN;
					lblTB = TBMIN;
				}
				else
				{
					lblTB = formattedForTrackbarCurrentUserValues[turbo_boost_custom_1];
				}

				// current profile = next profile -1
				if (b[timing_profile] == TPROMAX - 1)
				{
					// Custom profile TPROMAX - 1 shows the first turbo set, TPROMAX shows the
					// second, and other profiles leave the turbo controls alone. Setting a track
					// bar or NumericUpDown Value outside its Minimum to Maximum throws
					// ArgumentOutOfRangeException, which ends in the catch below.
					labelDashTurbo.Text = formattedForTrackbarCurrentUserValues[turbo_boost_custom_1].ToString();
					trackBarTurboBoost.Value = formattedForTrackbarCurrentUserValues[turbo_boost_custom_1];
					numericUpDownTurboDelay.Value = lblTD;
					labelDashTurboDelay.Text = lblTD.ToString();
				}
				else if (b[timing_profile] == TPROMAX)
				{
					labelDashTurbo.Text = formattedForTrackbarCurrentUserValues[turbo_boost_custom_2].ToString();
					trackBarTurboBoost.Value = formattedForTrackbarCurrentUserValues[turbo_boost_custom_2];
					numericUpDownTurboDelay.Value = lblTD2;
					labelDashTurboDelay.Text = lblTD2.ToString();
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Turbo Boost Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Turbo_Ramp(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// Timing mix is scaled from 0–255 down to a percentage, rounded, and kept within 1
				// to 100. Raw 128 gives 50.2, stored as 50, and raw 0 gives 0, which is raised to
				// 1.
				int tempVal1 = Convert.ToInt16(b[timing_mix] * (100.0 / 255));

				if (tempVal1 > 100)
				{
					tempVal1 = 100;
				}

				if (tempVal1 < 1)
				{
					tempVal1 = 1;
				}
				lblTM = tempVal1;
				formattedForTrackbarCurrentUserValues[timing_mix] = lblTM;

				// current profile = next profile -1
				if (b[timing_profile] == TPROMAX - 1)
				{
					// For an active custom profile, only that profile's ramp byte is checked
					// against MIN_TURBO_RAMP to MAX_TURBO_RAMP, but the result decides both lblTR
					// and lblTR2. If it is in range, both take their raw bytes unchecked;
					// otherwise both become MIN_TURBO_RAMP.
					if (b[turbo_boost_ramp_custom_1] <= MAX_TURBO_RAMP && b[turbo_boost_ramp_custom_1] >= MIN_TURBO_RAMP)
					{
						numericUpDownTurboRamp.Value = (decimal)b[turbo_boost_ramp_custom_1];
						labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString();
						lblTR = (decimal)b[turbo_boost_ramp_custom_1];
						lblTR2 = (decimal)b[turbo_boost_ramp_custom_2];
					}
					else
					{
						numericUpDownTurboRamp.Value = (decimal)MIN_TURBO_RAMP;
            labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString();
						lblTR = (decimal)MIN_TURBO_RAMP;
						lblTR2 = (decimal)MIN_TURBO_RAMP;
					}
				}
				else if (b[timing_profile] == TPROMAX)
				{
					if (b[turbo_boost_ramp_custom_2] <= MAX_TURBO_RAMP && b[turbo_boost_ramp_custom_2] >= MIN_TURBO_RAMP)
					{
						numericUpDownTurboRamp.Value = (decimal)b[turbo_boost_ramp_custom_2];
						labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString();
						lblTR = (decimal)b[turbo_boost_ramp_custom_1];
						lblTR2 = (decimal)b[turbo_boost_ramp_custom_2];
					}
					else
					{
						numericUpDownTurboRamp.Value = (decimal)MIN_TURBO_RAMP;
            labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString();
						lblTR = (decimal)MIN_TURBO_RAMP;
						lblTR2 = (decimal)MIN_TURBO_RAMP;
					}
				}
				else
				{
					// With no custom profile active, the controls stay untouched and the first
					// ramp byte alone decides both lbl values.
					if (b[turbo_boost_ramp_custom_1] <= MAX_TURBO_RAMP && b[turbo_boost_ramp_custom_1] >= MIN_TURBO_RAMP)
					{
						lblTR = (decimal)b[turbo_boost_ramp_custom_1];
						lblTR2 = (decimal)b[turbo_boost_ramp_custom_2];
					}
					else
					{
						lblTR = (decimal)MIN_TURBO_RAMP;
						lblTR2 = (decimal)MIN_TURBO_RAMP;
					}
				}
				
			}
			catch
			{
				Debug.WriteLine("Unable to convert Turbo Ramp Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_RPM(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// The engagement start is a 16-bit value built from a high and a low byte; hi 3
				// and lo 232 give 3 * 256 + 232 = 1000.
				int hi1 = b[sensor_boost_engage_hi_custom_1];
				int lo1 = b[sensor_boost_engage_lo_custom_1];
				int engageStart = (hi1 * 256) + lo1; //Combining two bytes to get a 4 digit value represeting engagement start point
				lblRPM_START = engageStart;

				if (engageStart < 0)
				{
					lblRPM_START = STARTRPMDEFAULT_ENGAGE;
				}

				int range = b[sensor_boost_range_custom_1]; //8 bit value reprsenting the range. Will be used calculate the endpoint of the engagement
				lblRPM_RANGE = range;

				float ranged = (float)range;
				// The end point is the start minus 2 to the power of the range byte; with start
				// 1000 and range 8 it is 1000 - 256 = 744. A range of 31 or more, past Int32, is
				// held at Int32.MaxValue, which gives a negative end too.
				Int32 rangeSpan = System.Convert.ToInt32(System.Math.Min(System.Math.Pow(2, ranged), Int32.MaxValue));
				Int32 engageEnd = engageStart - rangeSpan;

				// A negative end, such as start 100 with range 8, is replaced by
				// ENDRPMDEFAULT_ENGAGE.
				if (engageEnd < 0)
				{
					engageEnd = ENDRPMDEFAULT_ENGAGE;
				}

				lblRPM_END = engageEnd;

				//TURBO 2

				int hi2 = b[sensor_boost_engage_hi_custom_2];
				// The second custom set uses the same byte layout and rules as the first.
				int lo2 = b[sensor_boost_engage_lo_custom_2];
				int engageStart2 = (hi2 * 256) + lo2;
				lblRPM_START2 = engageStart2;

				if (engageStart2 < 0)
				{
					lblRPM_START2 = STARTRPMDEFAULT_ENGAGE;
				}

				int range2 = b[sensor_boost_range_custom_2];
				lblRPM_RANGE2 = range2;

				float ranged2f = (float)range2;
				Int32 rangeSpan2 = System.Convert.ToInt32(System.Math.Min(System.Math.Pow(2, ranged2f), Int32.MaxValue));
				Int32 engageEnd2 = engageStart2 - rangeSpan2;

				if (engageEnd2 < 0)
				{
					engageEnd2 = ENDRPMDEFAULT_ENGAGE;
				}

				lblRPM_END2 = engageEnd2;

				// current profile = next profile -1
				if (b[timing_profile] == TPROMAX - 1)
				{
					// Only the two custom profiles push the computed values to the RPM controls,
					// passing the profile number itself.
					PopulateRPMControlsWithUserValues(b[timing_profile]);
				}
				else if (b[timing_profile] == TPROMAX)
				{
					PopulateRPMControlsWithUserValues(b[timing_profile]);
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert RPM Values");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Timing_Profile(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// Only version 208 and above processes the timing profile; on older devices every
				// field and control stays unchanged.
				int deviceVersion = Convert.ToInt16(strdeviceVersion);

				if (!(deviceVersion < 208))
				{
					System.Diagnostics.Debug.WriteLine("In Custom Profiles");
					// Profile 0, or anything above TPROMAX, is treated as no custom profile: the
					// stored profile becomes 1 and the profile controls are disabled.
					if (b[timing_profile] == 0 || (b[timing_profile] > TPROMAX))
					{
						// The listed device types never show the spec mode box. Other types show
						// it from version 221, and in this branch it is also ticked and the spec
						// mode routine is run.
						if (strdeviceType == "MSTM" || strdeviceType == "80TM" || strdeviceType == "M2TM" || strdeviceType == "RPTM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM" || strdeviceType == "SPTM")
						{
							checkBoxSpecMode.Visible = false;
						}
						else
						{
							int deviceVersionNumber = Convert.ToInt16(strdeviceVersion);
							if (!(deviceVersionNumber < 221))
							{
								checkBoxSpecMode.Checked = true;
								DoAllTheStuffThatTheSpecModeCheckBoxDoes();
								checkBoxSpecMode.Visible = true;
							}
							else
							{
								checkBoxSpecMode.Visible = false;
							}
						}
						int tempVal1 = 1;
						formattedForTrackbarCurrentUserValues[timing_profile] = tempVal1;
						lblTPRO = formattedForTrackbarCurrentUserValues[timing_profile];
						DisableTimingProfileControls();
					}
					else
					{
						if (strdeviceType == "MSTM" || strdeviceType == "80TM" || strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM" || strdeviceType == "RPTM" || strdeviceType == "SPTM")
						{
							checkBoxSpecMode.Visible = false;
						}
						else
						{
							int deviceVersionNumber = Convert.ToInt16(strdeviceVersion);
							if (!(deviceVersionNumber < 221))
							{
								checkBoxSpecMode.Visible = true;
							}
							else
							{
								checkBoxSpecMode.Visible = false;
							}
						}
						// A valid profile enables the controls and stores the raw profile number.
						EnableTimingProfileControls();
						formattedForTrackbarCurrentUserValues[timing_profile] = b[timing_profile];
						lblTPRO = b[timing_profile];

						// if it's a user profile (1-7/8), don't continuously update the values because it messes the user up
						if (lblTPRO < TPROMAX - 1)
						{
							// skipUpdatingUserProfiles is only ever set to true in this method; the
							// read's refresh (UpdateTrackbarsToShowNewValues(false)) clears it.
							skipUpdatingUserProfiles = true;
						}
						// Any byte outside 1 to 7 resets the array slot and lblTPRO to 1,
						// overwriting the raw number stored just above.
						if (b[timing_profile] < 1 || b[timing_profile] > 7)
						{
							int tempVal1 = 1;
							formattedForTrackbarCurrentUserValues[timing_profile] = tempVal1;
							lblTPRO = formattedForTrackbarCurrentUserValues[timing_profile];
						}

						if (b[timing_profile] > 1 || b[timing_profile] <= TPROMAX)
						{
							labelDashThrottleMinimum.Text = "Spec Stock Mode: Off";
						}
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Timing Profile Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Throttle_Minimum(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				int deviceVersion = Convert.ToInt16(strdeviceVersion);

				// From version 223 the divisor depends on device type: both listed groups divide
				// the byte by 3, and other types take it unscaled. Older versions always divide by
				// 3.
				if (!(deviceVersion < 223))
				{
					if (strdeviceType == "8STM" || strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "R2TM" || strdeviceType == "RPTM" || strdeviceType == "B2TM" || strdeviceType == "B1TM" || strdeviceType == "SPTM")
					{
						// The division is on integers, so raw 31 gives 10. A result above TMINMAX
						// is replaced by THMINDEFAULT rather than by the maximum, and one below
						// TMMIN is raised to TMMIN.
						int throttleMinimum = Convert.ToInt16(b[throttle_minimum] / 3);
						if (throttleMinimum > TMINMAX)
						{
							throttleMinimum = THMINDEFAULT;
						}
						if (throttleMinimum < TMMIN)
						{
							throttleMinimum = TMMIN;
						}
						formattedForTrackbarCurrentUserValues[throttle_minimum] = throttleMinimum;
						lblTH_M = throttleMinimum;
					}
					// RX8G2 THROTTLE MINIMUM + PLUTO THROTTLE MINIMUM
					else if (strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM")
					{
						// For these types the track bar maximum is raised to 20, and the upper
						// check uses TMINMAX_RX8G2 instead of TMINMAX.
						trackBarThrottleMinimum.Maximum = 20;

						// RX8G2 THROTTLE MINIMUM RANGE
						//set a second max range for ONLY RX8G2, as it CAN display 20, but only for this device type
						int throttleMinimum = Convert.ToInt16(b[throttle_minimum] / 3);

						if (throttleMinimum > TMINMAX_RX8G2)
						{
							throttleMinimum = THMINDEFAULT;
						}
						if (throttleMinimum < TMMIN)
						{
							throttleMinimum = TMMIN;
						}

						formattedForTrackbarCurrentUserValues[throttle_minimum] = throttleMinimum;
						lblTH_M = throttleMinimum;
					}
					else
					{
						int throttleMinimum = Convert.ToInt16(b[throttle_minimum]);

						if (throttleMinimum > TMINMAX)
						{
							throttleMinimum = THMINDEFAULT;
						}
						if (throttleMinimum < TMMIN)
						{
							throttleMinimum = TMMIN;
						}

						formattedForTrackbarCurrentUserValues[throttle_minimum] = throttleMinimum;
						lblTH_M = throttleMinimum;
					}

				}
				else
				{

					int throttleMinimum = Convert.ToInt16(b[throttle_minimum] / 3);

					if (throttleMinimum > TMINMAX)
					{
						throttleMinimum = THMINDEFAULT;
					}
					if (throttleMinimum < TMMIN)
					{
						throttleMinimum = TMMIN;
					}
					formattedForTrackbarCurrentUserValues[throttle_minimum] = throttleMinimum;
					lblTH_M = throttleMinimum;
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Throttle Minimum Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Brake_Minimum(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// This is integer division by 3, so raw 20 gives 6. A result above BMINMAX falls
				// back to BRMINDEFAULT, and one below BMINMIN is raised to BMINMIN.
				int tempVal1 = Convert.ToInt16(b[brake_minimum] / 3);
				if (tempVal1 > BMINMAX)
				{
					tempVal1 = BRMINDEFAULT;
				}
				if (tempVal1 < BMINMIN)
				{
					tempVal1 = BMINMIN;
				}
				formattedForTrackbarCurrentUserValues[brake_minimum] = tempVal1;
				lblBR_M = tempVal1;
			}
			catch
			{
				Debug.WriteLine("Unable to convert Brake Minimum Value");
				throw new Exception();
			}
		}

		private void ConvertValuesTakenFromESC_Stock_Brakes_Enabled(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;


			try
			{
				int deviceVersion = Convert.ToInt16(strdeviceVersion);

				// Both tests must hold, so only version 217 and above reads the stock brakes byte.
				// The box is ticked only when that byte is exactly 1, while the array keeps the
				// raw byte.
				if (deviceVersion >= 211 && deviceVersion >= 217)
				{
					formattedForTrackbarCurrentUserValues[stock_brakes_enabled] = b[stock_brakes_enabled];
					if (formattedForTrackbarCurrentUserValues[stock_brakes_enabled] == 1)
					{
						checkBoxStockBrakes.Checked = true;
					}
					else
					{
						checkBoxStockBrakes.Checked = false;
					}
				}
				else
				{
					// Older versions copy unknown_7 through unchanged and force stock brakes to 0
					// without touching the check box.
					formattedForTrackbarCurrentUserValues[unknown_7] = b[unknown_7];
					formattedForTrackbarCurrentUserValues[stock_brakes_enabled] = 0;
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert Stock Brakes Enabled Value");
				throw new Exception();
			}
		}

		/// <summary>
		/// Maps the BEC voltage byte onto the 6V and 8V radio buttons, using one of three encodings
		/// chosen by strdeviceType; any other device type keeps only the raw byte.
		/// </summary>
		private void ConvertValuesTakenFromESC_BEC_Voltage(byte[] vals)
		{
			byte[] b = new byte[100];
			b = vals;

			try
			{
				// only sensored button controller with a user config BEC voltage option
				if (strdeviceType.Equals("R2TM") || strdeviceType.Equals("RPTM") || strdeviceType.Equals("B2TM") || strdeviceType.Equals("SPTM"))
				{
					// In the first device list, a byte of 1 selects the 8V option and any other
					// in-range byte selects 6V. An out-of-range byte falls back to 0 with 6V.
					if (b[bec_voltage] < BEC_VOLTAGE_MIN || b[bec_voltage] > BEC_VOLTAGE_MAX)
					{
						// invalid BEC setting, fall back to 6V
						formattedForTrackbarCurrentUserValues[bec_voltage] = 0;
						radioButtonBEC6V.Checked = true;
						lblBEC = 0;
					}
					else
					{
						if (b[bec_voltage] == 1)
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = 1;
							radioButtonBEC8V.Checked = true;
							lblBEC = 1;
						}
						else
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = 0;
							radioButtonBEC6V.Checked = true;
							lblBEC = 0;
						}
					}
				}
				// RX8G2 Specification
				else if (strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM")
				{
					// These types use their own range constants, with 128 selecting 8V. An
					// out-of-range byte stores BEC_VOLTAGE_MIN_RX8G2 in the array but 96 in
					// lblBEC.
					if (b[bec_voltage] < BEC_VOLTAGE_MIN_RX8G2 || b[bec_voltage] > BEC_VOLTAGE_MAX_RX8G2)
					{
						// invalid BEC setting, fall back to 6V
						formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MIN_RX8G2;
						radioButtonBEC6V.Checked = true;
						lblBEC = 96;
					}
					else
					{
						if (b[bec_voltage] == 128)
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MAX_RX8G2;
							radioButtonBEC8V.Checked = true;
							lblBEC = BEC_VOLTAGE_MAX_RX8G2;
						}
						else
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MIN_RX8G2;
							radioButtonBEC6V.Checked = true;
							lblBEC = BEC_VOLTAGE_MIN_RX8G2;
						}
					}
				}
				else if (strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType == "QSTM" || strdeviceType.Equals("B1TM"))
				{
					// In this list the mapping runs the other way: a byte of 1 selects the 6V
					// button and stores BEC_VOLTAGE_MAX, any other in-range byte selects 8V with
					// BEC_VOLTAGE_MIN, and an out-of-range byte is handled like 1.
					if (b[bec_voltage] < BEC_VOLTAGE_MIN || b[bec_voltage] > BEC_VOLTAGE_MAX)
					{
						// invalid BEC setting, fall back to 6V
						formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MAX;
						radioButtonBEC6V.Checked = true;
						lblBEC = 1;
					}
					else
					{
						if (b[bec_voltage] == 1)
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MAX;
							radioButtonBEC6V.Checked = true;
							lblBEC = BEC_VOLTAGE_MAX;
						}
						else
						{
							formattedForTrackbarCurrentUserValues[bec_voltage] = BEC_VOLTAGE_MIN;
							radioButtonBEC8V.Checked = true;
							lblBEC = BEC_VOLTAGE_MIN;
						}
					}
				}
				else
				{
					// Other device types only copy the raw byte into lblBEC, leaving the array
					// slot and the radio buttons as they were.
					lblBEC = b[bec_voltage];
				}
			}
			catch
			{
				Debug.WriteLine("Unable to convert BEC Voltage Value");
				throw new Exception();
			}
		}
	}
}
