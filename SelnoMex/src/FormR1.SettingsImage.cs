/*
 * Moves the settings image between the controller, the form's fields and the sliders.
 * ConvertValuesTakenFromESC turns the bytes read from the controller (or the defaults, or a loaded
 * profile) into the lbl* fields and formattedForTrackbarCurrentUserValues: it runs the BEC and fan
 * converters first (they set radio buttons whose handlers refresh every slider), converts the older
 * groups itself (drag brake, timing advance, brake and reverse strength, voltage cutoff, motor
 * type, current limit, direction), each the reverse of its ConvertValuesToGiveToESC_* method, and
 * then runs the other ConvertValuesTakenFromESC_* converters. UpdateTrackbarsToShowNewValues puts
 * those values on the sliders (false) or takes the sliders as they stand (true), and lets each
 * slider's Scroll handler rewrite its lbl field, LED and dashboard text. SendFormattedSettingsToESC
 * writes the image back in 8-byte blocks, the mirror of GetCurrentSettings, and
 * WriteSafetyResetUserValue writes the block holding data_reset_by_brake last. Also here: the RPM
 * calculator's list and text box, the frequency and torque text boxes, the torque slider tables and
 * the firmware version constants.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using CustomMessageBox;

namespace SelnoMex
{
	public partial class FormR1 : Form
	{
		// Firmware versions as strdeviceVersion gives them: "214" is version 2.14.
		private const int FW_2_10 = 210;
		private const int FW_2_14 = 214;
		private const int FW_2_38 = 238;
		private const int FW_2_50 = 250;
		private const int FW_2_53 = 253;
		private const int FW_2_54 = 254;

		// The RPM controls work in periods: RPM = RPM_PERIOD_FACTOR / period (see buttonCalcRPM_Click).
		private const float RPM_PERIOD_FACTOR = 15312500f;
		// The start RPM list holds nine candidates, the end period plus 2 to the power 6 to 14.
		private const int START_RPM_COUNT = 9;
		private const int START_RPM_FIRST_POWER = 6;

		#region Values taken from the ESC
		/// <summary>
		/// Converts a settings image into the form's fields. BEC and fan go first, the older groups
		/// are converted here, each the reverse of its ConvertValuesToGiveToESC_* method, then the
		/// other ConvertValuesTakenFromESC_* groups run in file order, Cleanup last. A group that fails
		/// throws, and the caller's catch reports it.
		/// </summary>
		private void ConvertValuesTakenFromESC(byte[] vals)
		{
			byte[] b = vals;
			int ver = Convert.ToInt16(strdeviceVersion);

			// These two set radio buttons whose handlers take every slider as it stands into the
			// lbl fields, so they run before the groups that set those fields.
			ConvertValuesTakenFromESC_BEC_Voltage(b);
			ConvertValuesTakenFromESC_Fan_Turnon(b);

			// Drag brake was sent as lblDB * 2.55, brake and reverse strength as * 1.28.
			formattedForTrackbarCurrentUserValues[drag_brake] = ClampValue(Convert.ToInt32(b[drag_brake] / 2.55), DBMIN, DBMAX);
			formattedForTrackbarCurrentUserValues[brake_throttle_shift] = ClampValue(Convert.ToInt32(b[brake_throttle_shift] / 1.28), BSMIN, BSMAX);
			formattedForTrackbarCurrentUserValues[reverse_throttle_shift] = ClampValue(Convert.ToInt32(b[reverse_throttle_shift] / 1.28), RSMIN, RSMAX);

			// Timing advance was sent as MIN_TA - lblTA * 7.3333, one byte per custom profile.
			lblTA = ClampValue(Convert.ToInt32((MIN_TA - b[shift_advance_custom_1]) / 7.3333), TAMIN, TAMAX);
			lblTA2 = ClampValue(Convert.ToInt32((MIN_TA - b[shift_advance_custom_2]) / 7.3333), TAMIN, TAMAX);

			// The cutoff bytes exist up to 253; later firmware uses cell count and voltage per cell.
			if (ver <= FW_2_53)
			{
				ConvertVoltageCutoffTakenFromESC(b);

				// Current limit was sent as lblCL * 4 + 4, with ESC_DEFAULT_CL standing for CLMAX.
				if (b[punch_control] == ESC_DEFAULT_CL)
				{
					formattedForTrackbarCurrentUserValues[punch_control] = CLMAX;
				}
				else
				{
					formattedForTrackbarCurrentUserValues[punch_control] = ClampValue(Convert.ToInt32((b[punch_control] - 4) / 4.0), CLMIN, CLMAX);
				}
			}

			// Motor type positions 1 to 6 each write one brake_type / motor_type pair.
			int[] brakeTypes = { 1, 2, 3, 1, 3, 2 };
			int[] motorTypes = { 2, 2, 2, 0, 1, 1 };
			formattedForTrackbarCurrentUserValues[motor_type] = MTDEFAULT;
			for (int i = 0; i < brakeTypes.Length; i++)
			{
				if (b[brake_type] == brakeTypes[i] && b[motor_type] == motorTypes[i])
				{
					formattedForTrackbarCurrentUserValues[motor_type] = i + 1;
				}
			}

			if (ver >= 197)
			{
				checkBoxMotorReverse.Checked = (b[direction] == 1);
				checkBoxMotorReverse_CheckedChanged(this, EventArgs.Empty);
			}
			if (ver >= 208)
			{
				lblONES = (b[one_cell_mode] == 0) ? 0 : 1;
			}

			ConvertValuesTakenFromESC_Throttle_Profile(b);
			ConvertValuesTakenFromESC_Radio_Cal(b);
			ConvertValuesTakenFromESC_Neutral_Width(b);
			ConvertValuesTakenFromESC_Push_Control(b);
			ConvertValuesTakenFromESC_Sensored_Only(b);
			ConvertValuesTakenFromESC_Boost(b);
			ConvertValuesTakenFromESC_Low_Voltage(b);
			ConvertValuesTakenFromESC_Turbo_Boost(b);
			ConvertValuesTakenFromESC_Turbo_Ramp(b);
			ConvertValuesTakenFromESC_RPM(b);
			ConvertValuesTakenFromESC_Timing_Profile(b);
			ConvertValuesTakenFromESC_Throttle_Minimum(b);
			ConvertValuesTakenFromESC_Brake_Minimum(b);
			ConvertValuesTakenFromESC_Stock_Brakes_Enabled(b);
			ConvertValuesTakenFromESC_Active_Brake(b);
			ConvertValuesTakenFromESC_Brake_Duration(b);
			ConvertValuesTakenFromESC_Logging(b);
			ConvertValuesTakenFromESC_Throttle_Frequency(b);
			ConvertValuesTakenFromESC_Brake_Frequency(b);
			ConvertValuesTakenFromESC_Variable_Brake_Frequency(b);
			ConvertValuesTakenFromESC_Start_Frequency(b);
			ConvertValuesTakenFromESC_Reverse_Delay(b);
			ConvertValuesTakenFromESC_Per_Cell_Voltage(b);
			ConvertValuesTakenFromESC_Max_Power_Increment(b);
			ConvertValuesTakenFromESC_Active_Drag_Brake(b);
			ConvertValuesTakenFromESC_Cleanup(b);
		}

		/// <summary>
		/// Reverse of ConvertValuesToGiveToESC_Voltage_Cutoff: finds the slider position whose
		/// preset byte the device holds in v_cutoff (VCDEFAULT when none matches) and turns
		/// custom_v_cutoff back into volts for the custom box of that device type.
		/// </summary>
		private void ConvertVoltageCutoffTakenFromESC(byte[] vals)
		{
			// Index = slider position, value = byte the ESC stores; -1 marks an unused position.
			int[] presets;
			NumericUpDown customBox = numericUpDownVoltageCutoff;
			double customVolts;
			int custom = vals[custom_v_cutoff];

			if (strdeviceType == "80TM" || strdeviceType == "8STM")
			{
				presets = (strdeviceType == "80TM") ? new int[] { VC_NONE, VC_1SLIPO, VC_2SLIPO, VC_3SLIPO, VC_CUSTOM } : new int[] { VC_NONE, VC_1SLIPO_RS, VC_2SLIPO_RS, VC_3SLIPO_RS, VC_CUSTOM };
				customVolts = (custom - VC_MINIMUM + Convert.ToInt16(VC_VOLT_MIN / .070)) * .070;
			}
			else if (strdeviceType == "R2TM" || strdeviceType == "B2TM" || strdeviceType == "B1TM" || strdeviceType == "RPTM" || strdeviceType == "SPTM")
			{
				presets = (strdeviceType == "RPTM" || strdeviceType == "SPTM") ? new int[] { VC_NONE, 46, 99, -1, VC_CUSTOM } : new int[] { VC_NONE, VC_NONE, VC_2SLIPO_RSG2, VC_3SLIPO_RSG2, VC_CUSTOM };
				customVolts = (custom - VC_MINIMUM + Convert.ToInt16(VC_VOLT_MIN / .061)) * .061;
			}
			else if (strdeviceType == "MSTM")
			{
				presets = new int[] { VC_NONE, VC_NONE, VC_2SLIPO_RX8, VC_3SLIPO_RX8, VC_4SLIPO_RX8, VC_5SLIPO_RX8, VC_6SLIPO_RX8, VC_CUSTOM };
				customBox = numericUpDownVoltageCutoffRX8;
				customVolts = (custom - VC_MINIMUM_RX8 + Convert.ToInt16(VC_VOLT_MIN / .115)) * .115;
			}
			else if (strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM")
			{
				presets = new int[] { VC_NONE, VC_1SLIPO_RX8G2, VC_2SLIPO_RX8G2, VC_3SLIPO_RX8G2, VC_4SLIPO_RX8G2, VC_5SLIPO_RX8G2, VC_6SLIPO_RX8G2, VC_CUSTOM };
				customBox = numericUpDownVoltageCutoffRX8;
				customVolts = (custom - VC_MINIMUM_RX8G2 + Convert.ToInt16(VC_VOLT_MIN_RX8G2 / .100)) * .100;
			}
			else
			{
				presets = new int[] { VC_NONE, VC_1SLIPO_RSX, VC_2SLIPO_RSX, VC_3SLIPO_RSX, VC_CUSTOM };
				customVolts = custom / 9.6666667;
			}

			int position = Array.IndexOf(presets, (int)vals[v_cutoff]);
			formattedForTrackbarCurrentUserValues[v_cutoff] = (position < 0) ? VCDEFAULT : position;
			lblVC = formattedForTrackbarCurrentUserValues[v_cutoff];

			decimal volts = (decimal)customVolts;
			if (volts < customBox.Minimum)
			{
				volts = customBox.Minimum;
			}
			if (volts > customBox.Maximum)
			{
				volts = customBox.Maximum;
			}
			customBox.Value = volts;
		}

		/// <summary>
		/// Holds a converted value inside a slider's MIN..MAX constants.
		/// </summary>
		private int ClampValue(int val, int min, int max)
		{
			if (val < min)
			{
				return min;
			}
			if (val > max)
			{
				return max;
			}
			return val;
		}

		/// <summary>
		/// Puts a value on a slider, held inside the slider's own Minimum..Maximum, since the Value
		/// setter throws outside it.
		/// </summary>
		private void SetTrackBarToValue(TrackBar tb, int val)
		{
			tb.Value = ClampValue(val, tb.Minimum, tb.Maximum);
		}
		#endregion

		#region Sliders
		/// <summary>
		/// With false (after ConvertValuesTakenFromESC) the converted values are put on the
		/// sliders first. With true the sliders were just moved by a button, menu or radio button
		/// and are taken as they stand. Either way each slider's Scroll handler then stores its
		/// value in the lbl field and rewrites its LED and dashboard text. The timing profile view
		/// is refreshed last, except when skipUpdatingUserProfiles is raised around a true call, so
		/// a custom profile's stored values do not overwrite the slider just moved. The LED
		/// highlight colours are kept as they were.
		/// </summary>
		private void UpdateTrackbarsToShowNewValues(bool updateEntireRow)
		{
			int ver = Convert.ToInt16(strdeviceVersion);
			bool rx8Cutoff = (strdeviceType == "MSTM" || strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM");
			bool rsCells = UsesRsCellControls();

			Label[] leds = { labelMotorTypeLED, labelDragBrakeLED, labelTimingAdvanceLED, labelNeutralWidthLED, labelThrottleProfileLED,
							 labelBrakeStrengthLED, labelReverseStrengthLED, labelVoltageCutoffLED, labelPushControlLED,
							 labelCurrentLimitLED, labelBoostLED, labelTurboBoostLED, labelMaxPowerIncrementLED };
			Color[] ledColors = new Color[leds.Length];
			for (int i = 0; i < leds.Length; i++)
			{
				ledColors[i] = leds[i].BackColor;
			}

			if (!updateEntireRow)
			{
				SetTrackBarToValue(trackBarDragBrake, formattedForTrackbarCurrentUserValues[drag_brake]);
				SetTrackBarToValue(trackBarNeutralWidth, formattedForTrackbarCurrentUserValues[center_pad]);
				SetTrackBarToValue(trackBarReverseStrength, formattedForTrackbarCurrentUserValues[reverse_throttle_shift]);
				SetTrackBarToValue(trackBarBrakeStrength, formattedForTrackbarCurrentUserValues[brake_throttle_shift]);
				SetTrackBarToValue(trackBarMotorType, formattedForTrackbarCurrentUserValues[motor_type]);
				SetTrackBarToValue(trackBarPushControl, formattedForTrackbarCurrentUserValues[anti_drag_max]);
				SetTrackBarToValue(trackBarThrottleProfile, formattedForTrackbarCurrentUserValues[fore_throttle_profile]);
				SetTrackBarToValue(trackBarActiveBrake, activeBrakeSliderValGeneratedInFormatValuesTakenFromESC);
				SetTrackBarToValue(trackBarThrottleMinimum, lblTH_M);
				SetTrackBarToValue(trackBarBrakeMinimum, lblBR_M);
				if (ver <= FW_2_53)
				{
					SetTrackBarToValue(rx8Cutoff ? trackBarVoltageCutoffRX8 : trackBarVoltageCutoff, formattedForTrackbarCurrentUserValues[v_cutoff]);
					SetTrackBarToValue(trackBarCurrentLimit, formattedForTrackbarCurrentUserValues[punch_control]);
				}
				else
				{
					SetTrackBarToValue(trackBarMaxPowerIncrement, lblMPI);
					SetTrackBarToValue(rsCells ? trackBarNumberOfCells : trackBarNumberOfCellsRX8G2, lblCN);
				}
				// The timing sliders show the stored set of the custom profile in use.
				if (lblTPRO == TPROMAX)
				{
					SetTrackBarToValue(trackBarTimingAdvance, lblTA2);
					SetTrackBarToValue(trackBarBoost, lblBST2);
					SetTrackBarToValue(trackBarTurboBoost, lblTB2);
				}
				else
				{
					SetTrackBarToValue(trackBarTimingAdvance, lblTA);
					SetTrackBarToValue(trackBarBoost, lblBST);
					SetTrackBarToValue(trackBarTurboBoost, lblTB);
				}
				if (ver >= 208)
				{
					SetTrackBarToValue(trackBarTimingProfile, lblTPRO);
				}
			}

			trackBarDragBrake_Scroll(this, EventArgs.Empty);
			trackBarNeutralWidth_Scroll(this, EventArgs.Empty);
			trackBarReverseStrength_Scroll(this, EventArgs.Empty);
			trackBarBrakeStrength_Scroll(this, EventArgs.Empty);
			if (rx8Cutoff)
			{
				trackBarVoltageCutoffRX8_Scroll(this, EventArgs.Empty);
			}
			else
			{
				trackBarVoltageCutoff_Scroll(this, EventArgs.Empty);
			}
			trackBarMotorType_Scroll(this, EventArgs.Empty);
			trackBarPushControl_Scroll(this, EventArgs.Empty);
			trackBarCurrentLimit_Scroll(this, EventArgs.Empty);
			trackBarThrottleProfile_Scroll(this, EventArgs.Empty);
			trackBarActiveBrake_Scroll(this, EventArgs.Empty);
			trackBarThrottleMinimum_Scroll(this, EventArgs.Empty);
			trackBarBrakeMinimum_Scroll(this, EventArgs.Empty);
			trackBarMaxPowerIncrement_Scroll(this, EventArgs.Empty);
			if (rsCells)
			{
				trackBarNumberOfCells_Scroll(this, EventArgs.Empty);
			}
			else
			{
				trackBarNumberOfCellsRX8G2_Scroll(this, EventArgs.Empty);
			}
			trackBarTimingAdvance_Scroll(this, EventArgs.Empty);
			trackBarBoost_Scroll(this, EventArgs.Empty);
			trackBarTurboBoost_Scroll(this, EventArgs.Empty);
			// On a fresh read the variable brake converter has already set this slider's fields.
			if (updateEntireRow)
			{
				trackBarBrakeFrequencySlope_Scroll(this, EventArgs.Empty);
			}
			if (ver >= 208 && (!updateEntireRow || !skipUpdatingUserProfiles))
			{
				trackBarTimingProfile_Scroll(this, EventArgs.Empty);
			}
			// A read raises skipUpdatingUserProfiles for its converters; its refresh ends that.
			if (!updateEntireRow)
			{
				skipUpdatingUserProfiles = false;
			}
			// The fan byte follows the checked fan radio button, as ConvertValuesTakenFromESC_Fan_Turnon sets it.
			lblFAN = radioButtonFanTempAuto.Checked ? FAN_ON_TEMP : FAN_OFF;

			for (int i = 0; i < leds.Length; i++)
			{
				leds[i].BackColor = ledColors[i];
			}
		}

		/// <summary>
		/// The types whose cell count and volts per cell (254 and up) use the plain controls; the
		/// others use the RX8G2 set.
		/// </summary>
		private bool UsesRsCellControls()
		{
			return (strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "R2TM" || strdeviceType == "SPTM" || strdeviceType == "B2TM" || strdeviceType == "B1TM");
		}
		#endregion

		#region Writing to the ESC
		/// <summary>
		/// Number of 8-byte settings blocks the device holds: 6, 7 for the listed types from 232,
		/// 8 from 254; GetCurrentSettings reads and SendFormattedSettingsToESC writes that many.
		/// </summary>
		private int NumberOfSettingsBlocks()
		{
			int version = Convert.ToInt16(strdeviceVersion);
			bool loggingType = (strdeviceType == "R2TM" || strdeviceType == "RPTM" || strdeviceType == "M2TM" || strdeviceType == "8XTM" || strdeviceType == "8YTM"
				|| strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM" || strdeviceType == "SPTM");
			if (version >= FW_2_54 && (loggingType || strdeviceType == "B2TM" || strdeviceType == "B1TM"))
			{
				return 8;
			}
			if (version >= 232 && loggingType)
			{
				return 7;
			}
			return 6;
		}

		/// <summary>
		/// The block that holds data_reset_by_brake on firmware 254 and up (the settings that let
		/// the brake reset the logged data), or -1 when the device has no such byte.
		/// </summary>
		private int SafetyResetBlock()
		{
			int version = Convert.ToInt16(strdeviceVersion);
			int blocks = NumberOfSettingsBlocks();
			if (version >= FW_2_54 && blocks == 8)
			{
				return data_reset_by_brake / 8;
			}
			return -1;
		}

		/// <summary>
		/// Writes the settings image to program locations 0, 1, 2 and onward, 8 bytes each, the
		/// mirror of GetCurrentSettings. The block with data_reset_by_brake is left for
		/// WriteSafetyResetUserValue, which the save sequence runs after the throttle profile, so
		/// every block is written once after the erase. Link errors reach the caller, with the
		/// connection watcher on again.
		/// </summary>
		public void SendFormattedSettingsToESC(byte[] vals)
		{
			checkConnection = false;
			try
			{
				int blocks = NumberOfSettingsBlocks();
				int safetyBlock = SafetyResetBlock();
				int count = 0;
				byte[] tempvalue = new byte[8];
				for (int locationvalue = 0; locationvalue < blocks; locationvalue++)
				{
					for (int k = 0; k < tempvalue.Length; k++)
					{
						tempvalue[k] = vals[count];
						count++;
					}
					if (locationvalue != safetyBlock)
					{
						_commDev.SetProgramValues(locationvalue, tempvalue, 0);
					}
				}
			}
			catch (System.FormatException)
			{
				Debug.WriteLine("Unable to save settings! Verify ESC connected.");
			}
			finally
			{
				checkConnection = true;
			}
		}

		/// <summary>
		/// Last write of the save sequence: the block holding data_reset_by_brake. Devices without
		/// that byte (below 254) have nothing left to write.
		/// </summary>
		public void WriteSafetyResetUserValue(byte[] vals)
		{
			checkConnection = false;
			try
			{
				int safetyBlock = SafetyResetBlock();
				if (safetyBlock >= 0)
				{
					byte[] tempvalue = new byte[8];
					Array.Copy(vals, safetyBlock * 8, tempvalue, 0, tempvalue.Length);
					_commDev.SetProgramValues(safetyBlock, tempvalue, 0);
				}
			}
			catch (System.FormatException)
			{
				Debug.WriteLine("Unable to save settings! Verify ESC connected.");
			}
			finally
			{
				checkConnection = true;
			}
		}
		#endregion

		#region RPM calculator
		/// <summary>
		/// Shows a custom profile's stored engage values: the end RPM in the text box, the start
		/// RPM candidates for that end in the list with the stored one selected, and both on the
		/// dashboard. Profile TPROMAX uses the lblRPM_*2 fields, any other the lblRPM_* fields.
		/// </summary>
		private void PopulateRPMControlsWithUserValues(int profile)
		{
			int endPeriod = (profile == TPROMAX) ? lblRPM_END2 : lblRPM_END;
			int range = (profile == TPROMAX) ? lblRPM_RANGE2 : lblRPM_RANGE;
			if (endPeriod < 1)
			{
				endPeriod = ENDRPMDEFAULT_ENGAGE;
			}
			int endRPM = Convert.ToInt32(RPM_PERIOD_FACTOR / endPeriod);
			textBoxEndRPM.Text = endRPM.ToString();

			listBoxStartRPM.Items.Clear();
			for (int i = 0; i < START_RPM_COUNT; i++)
			{
				int startPeriod = Convert.ToInt32(Math.Pow(2, i + START_RPM_FIRST_POWER)) + endPeriod;
				listBoxStartRPM.Items.Add(Convert.ToInt32(RPM_PERIOD_FACTOR / startPeriod).ToString());
			}
			int index = range - START_RPM_FIRST_POWER;
			if (index >= 0 && index < START_RPM_COUNT)
			{
				listBoxStartRPM.SelectedIndex = index;
				labelDashStartRPM.Text = listBoxStartRPM.Items[index].ToString();
			}
			labelDashEndRPM.Text = endRPM.ToString();
		}

		/// <summary>
		/// Leaving the end RPM box with a number other than the one shown runs the calculator,
		/// which refuses an end RPM below 800 and lists the start RPMs for a valid one.
		/// </summary>
		private void DoAllTheStuffThatTheEndRPMTextBoxDoes()
		{
			int endPeriod = (trackBarTimingProfile.Value == TPROMAX) ? lblRPM_END2 : lblRPM_END;
			string shown = "";
			if (endPeriod >= 1)
			{
				shown = Convert.ToInt32(RPM_PERIOD_FACTOR / endPeriod).ToString();
			}
			if (!textBoxEndRPM.Text.Equals(shown))
			{
				buttonCalcRPM_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The chosen start RPM sets the engage range (the list position plus 6) and the engage
		/// start, the end period plus 2 to the power of the range, of the custom profile the timing
		/// slider shows (C2 uses the lblRPM_*2 fields).
		/// </summary>
		private void DoAllTheStuffThatTheStartRPMListBoxDoes()
		{
			int index = listBoxStartRPM.SelectedIndex;
			if (index < 0)
			{
				return;
			}
			int range = index + START_RPM_FIRST_POWER;
			int step = Convert.ToInt32(Math.Pow(2, range));
			if (Convert.ToInt16(strdeviceVersion) >= 208 && trackBarTimingProfile.Value == TPROMAX)
			{
				lblRPM_RANGE2 = range;
				lblRPM_START2 = lblRPM_END2 + step;
			}
			else
			{
				lblRPM_RANGE = range;
				lblRPM_START = lblRPM_END + step;
			}
			labelDashStartRPM.Text = listBoxStartRPM.SelectedItem.ToString();
			labelDashEndRPM.Text = textBoxEndRPM.Text;
		}
		#endregion

		#region Text box values
		/// <summary>
		/// Takes a brake frequency in hertz from BFMIN to BFMAX, selects its combo box entry and
		/// keeps the exact number in lblBF. Other text is refused and the box shows lblBF again. An
		/// empty box does nothing.
		/// </summary>
		private void BrakeFrequencyTextBoxTestValue()
		{
			if (brakeFrequencyTextBox.Text.Equals(""))
			{
				return;
			}
			try
			{
				int freq = Convert.ToInt32(brakeFrequencyTextBox.Text);
				if (freq < BFMIN || freq > BFMAX)
				{
					throw new Exception();
				}
				// The combo box handler sets lblBF to the entry's bucket, so the exact value is
				// stored after it.
				populateBrakeFrequencyComboBox(freq);
				lblBF = freq;
				formattedForTrackbarCurrentUserValues[brake_frequency] = freq;
			}
			catch
			{
				string Message = MyMessageBox.ShowBox("Invalid value for Brake Frequency. \nEnter a number from " + BFMIN + " to " + BFMAX, 255, 0, 0);
				brakeFrequencyTextBox.Text = lblBF.ToString();
				brakeFrequencyTextBox.Focus();
			}
		}

		/// <summary>
		/// Same as the brake frequency box, for the throttle frequency, TFMIN to TFMAX and lblTF.
		/// </summary>
		private void ThrottleFrequencyTextBoxTestValue()
		{
			if (throttleFrequencyTextBox.Text.Equals(""))
			{
				return;
			}
			try
			{
				int freq = Convert.ToInt32(throttleFrequencyTextBox.Text);
				if (freq < TFMIN || freq > TFMAX)
				{
					throw new Exception();
				}
				populateThrottleFrequencyComboBox(freq);
				lblTF = freq;
				formattedForTrackbarCurrentUserValues[throttle_frequency] = freq;
			}
			catch
			{
				string Message = MyMessageBox.ShowBox("Invalid value for Throttle Frequency. \nEnter a number from " + TFMIN + " to " + TFMAX, 255, 0, 0);
				throttleFrequencyTextBox.Text = lblTF.ToString();
				throttleFrequencyTextBox.Focus();
			}
		}

		/// <summary>
		/// Takes a torque level from MPIMIN to MPIMAX and moves the torque slider to it; its Scroll
		/// handler stores lblMPI and the labels. Other text is refused and the box shows lblMPI.
		/// </summary>
		private void MaxPowerIncrementTextBoxTestValue()
		{
			if (textBoxMaxPowerIncrement.Text.Equals(""))
			{
				return;
			}
			try
			{
				int level = Convert.ToInt32(textBoxMaxPowerIncrement.Text);
				if (level < MPIMIN || level > MPIMAX)
				{
					throw new Exception();
				}
				trackBarMaxPowerIncrement.Value = level;
				trackBarMaxPowerIncrement_Scroll(this, EventArgs.Empty);
			}
			catch
			{
				string Message = MyMessageBox.ShowBox("Invalid value for Torque Level. \nEnter a number from " + MPIMIN + " to " + MPIMAX, 255, 0, 0);
				textBoxMaxPowerIncrement.Text = lblMPI.ToString();
				textBoxMaxPowerIncrement.Focus();
			}
		}
		#endregion

		#region Torque slider tables
		/// <summary>
		/// Turns the 16-bit comm MPI the ESC holds into a torque slider position 1 to 10, the
		/// inverse of lookupEscValueForMaxPowerIncrement_10slider. Anything above the table's top
		/// value (an override such as 1023) shows as the top position.
		/// </summary>
		private int lookupGuiValueForMaxPowerIncrement_10slider(int val)
		{
			int guiVal = MPIMAX;
			if (val <= 6) guiVal = 1;
			else if (val <= 13) guiVal = 2;
			else if (val <= 19) guiVal = 3;
			else if (val <= 26) guiVal = 4;
			else if (val <= 32) guiVal = 5;
			else if (val <= 38) guiVal = 6;
			else if (val <= 45) guiVal = 7;
			else if (val <= 51) guiVal = 8;
			else if (val <= 58) guiVal = 9;
			else guiVal = 10;
			return guiVal;
		}

		/// <summary>
		/// Turns a torque slider position into the comm MPI sent in max_power_increment hi/lo.
		/// Position 10 (MPIDEFAULT) gives MPI_HI_DEFAULT * 256 + MPI_LO_DEFAULT = 64.
		/// </summary>
		private int lookupEscValueForMaxPowerIncrement_10slider(int val)
		{
			int escVal = 64;
			if (val <= 1) escVal = 6;
			else if (val <= 2) escVal = 13;
			else if (val <= 3) escVal = 19;
			else if (val <= 4) escVal = 26;
			else if (val <= 5) escVal = 32;
			else if (val <= 6) escVal = 38;
			else if (val <= 7) escVal = 45;
			else if (val <= 8) escVal = 51;
			else if (val <= 9) escVal = 58;
			else escVal = 64;
			return escVal;
		}

		/// <summary>
		/// M2TM, M3TM, M4TM and QSTM read the comm MPI through this lookup; they share the
		/// standard table and default.
		/// </summary>
		private int lookupGuiValueForMaxPowerIncrementRX8_10slider(int val)
		{
			return lookupGuiValueForMaxPowerIncrement_10slider(val);
		}

		/// <summary>
		/// Inverse of lookupGuiValueForMaxPowerIncrementRX8_10slider.
		/// </summary>
		private int lookupEscValueForMaxPowerIncrementRX8_10slider(int val)
		{
			return lookupEscValueForMaxPowerIncrement_10slider(val);
		}

		/// <summary>
		/// Turns a torque slider position into the time MPI byte sent in punch_control: the steps
		/// of the older current limit formula (position * 4 + 4), with the top position meaning no
		/// limit (ESC_DEFAULT_CL).
		/// </summary>
		private int lookupEscValueForMaxPowerIncrementTime_10slider(int val)
		{
			int escVal = ESC_DEFAULT_CL;
			if (val <= 1) escVal = 8;
			else if (val <= 2) escVal = 12;
			else if (val <= 3) escVal = 16;
			else if (val <= 4) escVal = 20;
			else if (val <= 5) escVal = 24;
			else if (val <= 6) escVal = 28;
			else if (val <= 7) escVal = 32;
			else if (val <= 8) escVal = 36;
			else if (val <= 9) escVal = 40;
			else escVal = ESC_DEFAULT_CL;
			return escVal;
		}

		/// <summary>
		/// The time MPI for M2TM, M3TM, M4TM and QSTM; the older current limit formula is the same
		/// for these types, so they share the standard table.
		/// </summary>
		private int lookupEscValueForMaxPowerIncrementRX8Time_10slider(int val)
		{
			return lookupEscValueForMaxPowerIncrementTime_10slider(val);
		}
		#endregion
	}
}
