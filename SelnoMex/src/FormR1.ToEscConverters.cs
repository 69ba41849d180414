/*
 * Turns the values shown in the form's controls back into the controller's raw settings table, one
 * group of settings per method. Every method takes the table, writes only the slots it owns
 * (indexes such as v_cutoff or punch_control) and returns the same array, so a caller can pass one
 * table through several of them in turn. Most methods branch on the firmware number parsed from
 * strdeviceVersion and on the four-letter strdeviceType code. They read shared form state: the
 * lbl* values, the checkboxes and numeric boxes, userUnformattedCurrentValues,
 * formattedForTrackbarCurrentUserValues and defaultvalues. Order matters, because the
 * sensored-only step reads timing_profile from the table, and the defaults and merge steps
 * overwrite overlapping slots, so whichever runs last wins.
 */
using System;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Management;



namespace SelnoMex
{
	public partial class FormR1 : Form
	{
		#region Backconvert values for ESC
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Voltage_Cutoff(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			// From here on tempValues refers to the caller's array, so every write in this method
			// changes vals in place, and the returned reference is that same array.
			tempValues = vals;

			// Anything thrown inside is caught below, logged and replaced by a plain Exception
			// with no inner exception, so callers lose the original type and message. Examples are
			// a non-numeric strdeviceVersion or a result too large for Int16.
			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// Only firmware 253 and lower is converted. For 254 and up the method returns the
				// table untouched, so both cutoff slots keep whatever vals already held.
				if ( deviceVersionNumber <= FW_2_53 )
				{
					// We need to convert back wha they select for the cutoff voltage.
					// First we need a convert of the motors they are running
					long cutOffVal = Convert.ToInt16(lblVC);
			
					// We need to set the hardcoded values from what they select
					byte cutOffPossibility = 1;

					// 80TM
					if (strdeviceType.Equals("80TM"))
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// For 80TM, cutOffVal 0 to 3 pick a fixed byte for v_cutoff and 4
							// selects the custom level. Any other value falls to the default of 1,
							// the same as 0. The custom_v_cutoff copies made in the preset cases
							// are overwritten right after the switch.
							case 0:
									cutOffPossibility = VC_NONE;
									tempValues[v_cutoff] = cutOffPossibility;
									tempValues[custom_v_cutoff] = userUnformattedCurrentValues[custom_v_cutoff];
									break;

							case 1:
									cutOffPossibility = VC_1SLIPO;
									tempValues[v_cutoff] = cutOffPossibility;
									tempValues[custom_v_cutoff] = userUnformattedCurrentValues[custom_v_cutoff];
									break;

							case 2:
									cutOffPossibility = VC_2SLIPO;
									tempValues[v_cutoff] = cutOffPossibility;
									tempValues[custom_v_cutoff] = userUnformattedCurrentValues[custom_v_cutoff];
									break;

							case 3:
									cutOffPossibility = VC_3SLIPO;
									tempValues[v_cutoff] = cutOffPossibility;
									tempValues[custom_v_cutoff] = userUnformattedCurrentValues[custom_v_cutoff];
									break;

							case 4:
									// VC_VOLT_MIN/0.07 is the step count of the lowest allowed
									// voltage. Subtracting it and adding VC_MINIMUM makes that
									// voltage land on VC_MINIMUM.
									int minCustomEscSetting = Convert.ToInt16((VC_VOLT_MIN / .070));
									decimal customSliderConversionVal = new decimal(7, 0, 0, false, (byte)2);

									// The numeric box is in volts and each step is 0.07 V, since
									// decimal(7,0,0,false,2) is 0.07. A value of 7.00 gives 100
									// steps. Convert.ToInt16 rounds half to even, so 3.535 V,
									// which is 50.5 steps, becomes 50.
									int userCustomDisplayValue = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoff.Value, customSliderConversionVal));

									long customVCSetting = userCustomDisplayValue - minCustomEscSetting + VC_MINIMUM;

									Debug.WriteLine(customVCSetting, "VC going to R1");

									cutOffPossibility = (byte)customVCSetting;
																		
									// 254 in v_cutoff marks that the custom level is selected, and
									// the level itself goes into custom_v_cutoff.
									tempValues[v_cutoff] = VC_CUSTOM;
									tempValues[custom_v_cutoff] = cutOffPossibility;
									break;

							default:
									cutOffPossibility = VC_NONE;
									tempValues[v_cutoff] = cutOffPossibility;
									tempValues[custom_v_cutoff] = userUnformattedCurrentValues[custom_v_cutoff];
									break;
						}

						// This repeats the case 4 formula for every cutOffVal, so for 80TM
						// custom_v_cutoff always ends up holding the box value. cutOffPossibility
						// now holds that custom byte rather than the preset, and that is what the
						// final checks below test.
						decimal fullCustomRange = new decimal(7, 0, 0, false, (byte)2);

						int userCustomRange = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoff.Value, fullCustomRange));

						int minValue = Convert.ToInt16((VC_VOLT_MIN / .070));

						long customRange = userCustomRange - minValue + VC_MINIMUM;

						Debug.WriteLine(customRange, "VC going to ESC");
						cutOffPossibility = (byte)customRange;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					// RS
					else if (strdeviceType.Equals("8STM"))
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// For 8STM, cutOffVal 0 to 4 map to fixed bytes, with 4 giving 254
							// (custom), and anything else gives 1. Only v_cutoff is touched inside
							// the switch.
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = VC_1SLIPO_RS;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = VC_2SLIPO_RS;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 3:
								cutOffPossibility = VC_3SLIPO_RS;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}
						
						// We just care about custom voltage cutoff
						decimal fullCustomRangeRS = new decimal(7, 0, 0, false, (byte)2);

						// Same 0.07 V step formula as the 80TM path, applied for every preset so
						// that custom_v_cutoff always tracks the box. For example, 3.50 V gives 50
						// steps before the VC_VOLT_MIN offset is removed and VC_MINIMUM added.
						int userCustomRangeRS = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoff.Value, fullCustomRangeRS));

						int minValueRS = Convert.ToInt16(VC_VOLT_MIN / .070);

						long customRangeRS = userCustomRangeRS - minValueRS + VC_MINIMUM;

						Debug.WriteLine(customRangeRS, "VC going to RS");
						cutOffPossibility = (byte)customRangeRS;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					// R2
					else if ( (strdeviceType.Equals("R2TM")) || (strdeviceType.Equals("B2TM")) || (strdeviceType.Equals("B1TM")) )
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// For R2TM, B2TM and B1TM, cutOffVal 0 and 1 both give 1, 2 and 3 give
							// fixed bytes, 4 gives the custom marker 254, and anything else gives
							// 1.
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = VC_2SLIPO_RSG2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 3:
								cutOffPossibility = VC_3SLIPO_RSG2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}
						
						// We just care about custom voltage cutoff
						decimal fullCustomRangeR2 = new decimal(61, 0, 0, false, (byte)3);

						// These models step in 0.061 V, since 61 with scale 3 is 0.061, so 6.10 V
						// gives 100 steps before the offset.
						int userCustomRangeR2 = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoff.Value, fullCustomRangeR2));

						int minValueR2 = Convert.ToInt16(VC_VOLT_MIN / .061);

						long customRangeR2 = userCustomRangeR2 - minValueR2 + VC_MINIMUM;

						Debug.WriteLine(customRangeR2, "VC going to RS Gen2");
						// Capping at 253 keeps the byte from ever being 254, the one value the
						// VC_MAXIMUM check at the end skips, so that check always applies on this
						// path.
						if (customRangeR2 >= 253)
							customRangeR2 = 253;
						cutOffPossibility = (byte)customRangeR2;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}
						
					// RX8
					else if (strdeviceType.Equals("MSTM"))
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// MSTM has eight presets: 0 and 1 give 1, 2 to 6 rise through fixed
							// bytes, 7 is custom (254), and anything else gives 1.
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = VC_2SLIPO_RX8;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 3:
								cutOffPossibility = VC_3SLIPO_RX8;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_4SLIPO_RX8;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 5:
								cutOffPossibility = VC_5SLIPO_RX8;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 6:
								cutOffPossibility = VC_6SLIPO_RX8;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 7:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}

						// We just care about custom voltage cutoff
						decimal fullCustomRangeRX8 = new decimal(115, 0, 0, false, (byte)3);

						// MSTM reads numericUpDownVoltageCutoffRX8 instead of numericUpDownVoltageCutoff and steps in 0.115 V
						// with its own VC_MINIMUM_RX8 base. For example, 11.50 V gives 100 steps
						// before the offset.
						int userCustomRangeRX8 = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoffRX8.Value, fullCustomRangeRX8));

						int minValueRX8 = Convert.ToInt16(VC_VOLT_MIN / .115);

						long customRangeRX8 = userCustomRangeRX8 - minValueRX8 + VC_MINIMUM_RX8;

						Debug.WriteLine(customRangeRX8, "VC going to RX8");
						cutOffPossibility = (byte)customRangeRX8;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}
						
					// RX8 G2
					else if ( (strdeviceType.Equals("M2TM")) || (strdeviceType.Equals("M3TM")) || (strdeviceType.Equals("M4TM")) || (strdeviceType.Equals("QSTM")) )
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// For M2TM, M3TM, M4TM and QSTM there are eight presets: 7 is custom
							// (254) and any unlisted value gives 1.
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = VC_1SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = VC_2SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 3:
								cutOffPossibility = VC_3SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_4SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 5:
								cutOffPossibility = VC_5SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 6:
								cutOffPossibility = VC_6SLIPO_RX8G2;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 7:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}

						// We just care about custom voltage cutoff
						decimal fullCustomRangeRX8 = new decimal(100, 0, 0, false, (byte)3);

						// These types use numericUpDownVoltageCutoffRX8 at 0.100 V per step together with their
						// own VC_VOLT_MIN_RX8G2 and VC_MINIMUM_RX8G2, so 10.0 V gives 100 steps
						// before the offset.
						int userCustomRangeRX8 = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoffRX8.Value, fullCustomRangeRX8));

						int minValueRX8 = Convert.ToInt16(VC_VOLT_MIN_RX8G2 / .100);

						long customRangeRX8 = userCustomRangeRX8 - minValueRX8 + VC_MINIMUM_RX8G2;

						Debug.WriteLine(customRangeRX8, "VC going to RX8");
						cutOffPossibility = (byte)customRangeRX8;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					// R2, RX
					else if ( (strdeviceType.Equals("RPTM")) || (strdeviceType.Equals("SPTM")) )
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// RPTM and SPTM have cases 0, 1, 2 and 4 only. A cutOffVal of 3 takes
							// the default of 1, and 4 gives custom (254).
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = 46;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = 99;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}

						// We just care about custom voltage cutoff
						decimal fullCustomRangeR2 = new decimal(61, 0, 0, false, (byte)3);

						// Same 0.061 V step, numericUpDownVoltageCutoff source and 253 cap as the R2TM group.
						int userCustomRangeR2 = Convert.ToInt16(decimal.Divide(this.numericUpDownVoltageCutoff.Value, fullCustomRangeR2));

						int minValueR2 = Convert.ToInt16(VC_VOLT_MIN / .061);

						long customRangeR2 = userCustomRangeR2 - minValueR2 + VC_MINIMUM;

						Debug.WriteLine(customRangeR2, "VC going to RS Gen2");
						if (customRangeR2 >= 253)
							customRangeR2 = 253;
						cutOffPossibility = (byte)customRangeR2;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					// All other models
					else
					{
						// Setup where the actual values are
						switch(cutOffVal)
						{												
							// For every other type, 0 to 3 give fixed bytes and 4 gives custom
							// (254). The default here is 29, the same as case 1, rather than 1.
							case 0:
								cutOffPossibility = VC_NONE;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 1:
								cutOffPossibility = VC_1SLIPO_RSX;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 2:
								cutOffPossibility = VC_2SLIPO_RSX;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 3:
								cutOffPossibility = VC_3SLIPO_RSX;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							case 4:
								cutOffPossibility = VC_CUSTOM;
								tempValues[v_cutoff] = cutOffPossibility;
								break;

							default:
								cutOffPossibility = VC_1SLIPO_RSX;
								tempValues[v_cutoff] = cutOffPossibility;
								break;
						}

						// No voltage offset is used on this path. The box value is multiplied by
						// 9.6666667 (96666667 with scale 7) and rounded, so 3.00 gives 29 and
						// 10.00 gives 96.67, which rounds to 97.
						decimal customValue = new decimal(96666667, 0, 0, false, (byte)7);

						decimal userDecimalValue = decimal.Multiply(this.numericUpDownVoltageCutoff.Value, customValue);

						int userIntValue = Convert.ToInt16(userDecimalValue);

						Debug.WriteLine(userIntValue, "VC going to RSX");

						cutOffPossibility = (byte)userIntValue;

						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					// cap it off to keep a user from completely killing power i.e. violating noob best practices priniciples  
					if ((cutOffPossibility > VC_MAXIMUM) && (cutOffPossibility != VC_CUSTOM))
					{
						// By now every branch has put the custom byte in cutOffPossibility, so
						// this compares that byte with VC_MAXIMUM. When it is above the maximum
						// and not 254, VC_MAXIMUM is written into custom_v_cutoff; v_cutoff keeps
						// the chosen preset or custom marker.
						cutOffPossibility = (byte)VC_MAXIMUM;
						tempValues[custom_v_cutoff] = cutOffPossibility;
					}

					if (cutOffPossibility < 1)
					{
						// A byte is below 1 only when it is 0, and in that case 1 is written into
						// custom_v_cutoff.
						cutOffPossibility = 1;
						tempValues[custom_v_cutoff] = cutOffPossibility;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Voltage Cutoff Value");
				// Because writes go straight into the caller's array, slots set before a failure
				// stay changed even though the method throws.
				throw new Exception();
			}

			return tempValues;
		}

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Motor_Type(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// each motor type can have multiple types of values for brakes
				// we need to set the brake type and motor type found below as something the ESC can accept
				// the hardcoded values that just work

				// we need to convert back wha they select for the motor type.
				// first we need a convert of the motors they are running
				long motorTypeVal = Convert.ToInt16(lblMT);

				// lblMT picks a brake_type and motor_type pair. Values 0 and 3 and any unlisted
				// value give brake 3 with motor 2. Values 1 and 2 give brakes 1 and 2 with motor
				// 2, and 4 gives brake 1 with motor 0. Values 5 and 6 give brakes 3 and 2 with
				// motor 1, so for example lblMT 6 writes brake_type 2 and motor_type 1.
				switch(motorTypeVal)
				{												
					case 0:
						tempValues[brake_type] = 3;
						tempValues[motor_type] = 2;
						break;

					case 1:
						tempValues[brake_type] = 1;
						tempValues[motor_type] = 2;
						break;

					case 2:
						tempValues[brake_type] = 2;
						tempValues[motor_type] = 2;
						break;

					case 3:
						tempValues[brake_type] = 3;
						tempValues[motor_type] = 2;
						break;

					case 4:
						tempValues[brake_type] = 1;
						tempValues[motor_type] = 0;
						break;

					case 5:
						tempValues[brake_type] = 3;
						tempValues[motor_type] = 1;
						break;

					case 6:
						tempValues[brake_type] = 2;
						tempValues[motor_type] = 1;
						break;

					default:
						tempValues[brake_type] = 3;
						tempValues[motor_type] = 2;
						break;
				}	
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Motor Type Value");
				throw new Exception();
			}

			return tempValues;
		}

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Current_Limit(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// ESC_DEFAULT_CL is also the final result for the R2 group when lblCL is exactly
				// 10.
				byte resultValues = ESC_DEFAULT_CL;

				// RS ESC only knows versions > 253
				if ( deviceVersionNumber >= FW_2_54 )
				{
					// Firmware 254 and up ignores lblCL and takes the byte from a lookup on
					// lblMPI, with M2TM, M3TM, M4TM and QSTM using their own table. The CLDEFAULT
					// start value is replaced by either lookup.
					int valDefaultPunch = CLDEFAULT;

					if (((strdeviceType == "M2TM") || (strdeviceType == "M3TM") || (strdeviceType == "M4TM") || (strdeviceType == "QSTM")))
					{
						valDefaultPunch = lookupEscValueForMaxPowerIncrementRX8Time_10slider( lblMPI);
					}
					else
					{
						valDefaultPunch = lookupEscValueForMaxPowerIncrementTime_10slider( lblMPI );
					}

					resultValues = (byte)valDefaultPunch;
				}
				else
				{
					// R2 and RX models are electrically different and use a different formula for calculating punch
					if (((strdeviceType == "R2TM") || (strdeviceType == "RPTM") || (strdeviceType == "SPTM") || (strdeviceType == "8XTM") || (strdeviceType == "8YTM") || (strdeviceType == "M2TM") || (strdeviceType == "M3TM") || (strdeviceType == "M4TM") || (strdeviceType == "QSTM")))
					{
						// Within this group a setting of exactly 10 sends ESC_DEFAULT_CL instead
						// of the formula result.
						if (lblCL == 10)
						{
							resultValues = ESC_DEFAULT_CL;
						}
						else
						{
							// The formula is lblCL×10/2.5+4, rounded half to even and held within
							// 6..64. For example, 5 gives 24 and 1 gives 8. A setting of 0 gives
							// 4, which is raised to 6, and 30 gives 124, which is cut to 64.
							long cl_val = Convert.ToInt16(((lblCL*10)/(2.5)+4));
							resultValues = (byte)cl_val;

							// cap it off to keep a user from setting it to high
							if (resultValues >= 64)
							{
								resultValues = 64;
							}

							// min it off to keep a user from setting it to low
							if (resultValues <= 6)
							{
								resultValues = 6;
							}
						}
				}
					else
					{
						// formula for calcualting punch is ((esc_val * 2.5) -4)/100
						// where esc_val == value the users sees / 10
						long cl_val = Convert.ToInt16(((lblCL*10)/(2.5)+4));
						// Same formula and 6..64 limits as the branch above, but without the
						// special case, so here lblCL 10 gives 44.
						resultValues = (byte)cl_val;

						// cap it off to keep a user from setting it to high
						if (resultValues >= 64)
						{
							resultValues = 64;
						}

						// min it off to keep a user from setting it to low
						if (resultValues <= 6)
						{
							resultValues = 6;
						}
					}
				}

				// Every path reaches this write, so punch_control is always rewritten whatever the
				// firmware or type.
				tempValues[punch_control] = resultValues;
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Current Limit Value");
				throw new Exception();
			}

			return tempValues;
		}
		
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Push_Control(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// lblPC is scaled by 2.2 and rounded. For example, 50 gives 110 and 100 gives 220. The
			// byte is capped at 220 before it goes to anti_drag_max.
			try
			{
				// decimal values cannot be stored in the esc, esc only understands bytes so we need to multiple the slider value of 1-10 by 22 and get a byte, when it get sets back on the controller we divide by 22 and cast to a decimal again
				long pcsliderVal = Convert.ToInt16(lblPC * 2.2);

				// convert the long value back to single byte value the esc can accept
				byte pcsliderByteVal = (byte)pcsliderVal;

				// max sure we don't exceed esc ability to accept 220
				if (pcsliderByteVal > 220)
				{
					pcsliderByteVal = 220;
				}

				tempValues[anti_drag_max] = pcsliderByteVal;
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Push Control Value");
				throw new Exception();
			}

			return tempValues;
		}
			
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Sensored_Only(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// Firmware above 207 uses per-profile sensored flags. Firmware 207 and below uses the
			// single sensored_only byte, set to 1 or 0 from checkBoxSensoredOnly.
			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// RS ESC only knows versions > 207
				if ( deviceVersionNumber > 207 )
				{
					// We're going to set the sensored only flag on the 
					// custom profiles up to Ultimate custom. For Ultimate and lower
					// we take the timing slider value and the advanced settings
					// value and set to sensored only custom profiles 1 and 2
			
					if (tempValues[timing_profile] == TPROMAX-1)
					{
						// timing_profile is read from the table itself, so it reflects the user's
						// choice only if ConvertValuesToGiveToESC_Custom_Profiles has already run
						// on this array. At profile TPROMAX-1 the first flag comes from lblSO, and
						// at TPROMAX the second comes from lblSO2. Every flag not taken from a
						// label comes from formattedForTrackbarCurrentUserValues.
						tempValues[sensor_run_only_custom_1] = (byte)lblSO;
						tempValues[sensor_run_only_custom_2] = (byte)formattedForTrackbarCurrentUserValues[sensor_run_only_custom_2];
					}
					else if (tempValues[timing_profile] == TPROMAX)
					{
						tempValues[sensor_run_only_custom_2] = (byte)lblSO2;
						tempValues[sensor_run_only_custom_1] = (byte)formattedForTrackbarCurrentUserValues[sensor_run_only_custom_1];
					}
					else
					{	
						tempValues[sensor_run_only_custom_1] = (byte)formattedForTrackbarCurrentUserValues[sensor_run_only_custom_1];
						tempValues[sensor_run_only_custom_2] = (byte)formattedForTrackbarCurrentUserValues[sensor_run_only_custom_2];
					}
				}
				else
				{
					// It's an old ESC so it does things the old fashioned way.
					// Check to see if they selected to use sensored only custom profile
					// and set based on what they chose.
					if (checkBoxSensoredOnly.Checked) 
					{
						tempValues[sensored_only] = 1;
					}
					else if (!checkBoxSensoredOnly.Checked)
					{
						tempValues[sensored_only] = 0;
					}
					else
					{
						tempValues[sensored_only] = userUnformattedCurrentValues[sensored_only];
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Sensored Only Value");
				throw new Exception();
			}

			return tempValues;
		}	
		
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Boost(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// decimal values cannot be stored in the esc, esc only understands bytes so we need to multiple the slider value of 1-the max the esc allows for the version and FW time by 2.4 and get a byte, when it get sets back on the controller we divide by 2.4 and cast to a decimal again  
			// 178 is the min boost value we can accept
			// 34 is the max boost value we can accept
			// for profiles 1 and 2
			try
			{
				// The slider is inverted: the byte is MIN_BOOST minus lblBST×2.4, so a higher
				// slider value gives a smaller byte. For example, lblBST 10 gives MIN_BOOST−24. A
				// result outside MAX_BOOST_TESTING..MIN_BOOST is replaced by MAX_BOOST rather than
				// moved to the nearer end.
				long bstval = Convert.ToInt16((MIN_BOOST - (lblBST*2.4)));
					
				// convert the long value back to single byte value the esc can accept
				byte bstbyteval = (byte)bstval;

				// testing as the max isn't known. The beta we were given
				if ((bstbyteval < MAX_BOOST_TESTING) || (bstbyteval > MIN_BOOST))
				{
					tempValues[sensor_boost_timing_custom_1] = (byte)MAX_BOOST;
				}
				else
				{
					// set the boost on whatever beta firmware they gave us
					tempValues[sensor_boost_timing_custom_1] = bstbyteval;
				}

				// Same conversion and fallback for the second custom profile, taken from lblBST2.
				bstval = Convert.ToInt16((MIN_BOOST - (lblBST2*2.4)));
				bstbyteval = (byte)bstval;

				// testing as the max isn't known. The beta we were given
				if ((bstbyteval < MAX_BOOST_TESTING) || (bstbyteval > MIN_BOOST))
				{
					tempValues[sensor_boost_timing_custom_2] = (byte)MAX_BOOST;
				}
				else
				{
					// set the boost on whatever beta firmware they gave us
					tempValues[sensor_boost_timing_custom_2] = bstbyteval;
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Boost Value");
				throw new Exception();
			}

			return tempValues;
		}	
		
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Motor_Direction(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// R2 versions >= 197 have this
				if ( deviceVersionNumber >= 197 )
				{
					// Firmware 197 and up has a direction byte: 1 when checkBoxMotorReverse is
					// ticked and 0 otherwise. Below 197, direction is left as it was and
					// unknown_11 is reset from defaultvalues.
					if (checkBoxMotorReverse.Checked)
					{
						tempValues[direction] = 1;
					}
					else
					{
						tempValues[direction] = 0;
					}
				}
				else
				{
					// this controller does not have this particular value.  we need to reset it back to where it was
					tempValues[unknown_11] = defaultvalues[unknown_11];
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Motor Direction Value");
				throw new Exception();
			}

			return tempValues;
		}		

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Turbo_Boost(byte[] vals)
		{
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// decimal values cannot be stored in the esc, esc only understands bytes so we need to multiple the slider value of 1-10 by 2.4 and get a byte, when it get sets back on the controller we divide by 2.4 and cast to a decimal again
			// for profies 1 and 2
			try
			{
				// The boost byte is lblTB×2.4 rounded, so 10 gives 24. Anything above
				// MAX_TURBO_BOOST is replaced by MIN_TURBO_BOOST rather than capped.
				long tbsliderVal = Convert.ToInt16(lblTB*2.4);

				// convert the long value back to single byte value the esc can accept
				byte tbsliderByteVal = (byte)tbsliderVal;

				if (tbsliderByteVal <= MAX_TURBO_BOOST)
				{
					tempValues[turbo_boost_custom_1] = tbsliderByteVal;
				}
				else
				{
					tempValues[turbo_boost_custom_1] = (byte)MIN_TURBO_BOOST;
				}

				// Same rule for the second profile, taken from lblTB2.
				tbsliderVal = Convert.ToInt16(lblTB2*2.4);

				// convert the long value back to single byte value the esc can accept
				tbsliderByteVal = (byte)tbsliderVal;

				if (tbsliderByteVal <= MAX_TURBO_BOOST)
				{
					tempValues[turbo_boost_custom_2] = tbsliderByteVal;
				}
				else
				{
					tempValues[turbo_boost_custom_2] = (byte)MIN_TURBO_BOOST;
				}

				// convert the values back before sending back to the ESC
				long tdsliderVal = Convert.ToInt16(lblTD*50);

				// convert the long value back to single byte value the esc can accept
				byte tdsliderByteVal = (byte)tdsliderVal;

				// The delay byte is lblTD×50, so 2 gives 100. It is raised to MIN_TURBO_DEL when
				// below it and capped at MAX_TURBO_DEL when above it.
				if (tdsliderByteVal <= MAX_TURBO_DEL)
				{
					// it is possible to have a negative value but turbo delay min value should be 50.  If the number is lowered it may go negative an put us in test territory.
					if (tdsliderByteVal < MIN_TURBO_DEL)
					{
						tempValues[turbo_delay_custom_1] = (byte)MIN_TURBO_DEL;
					}
					else
					{
						tempValues[turbo_delay_custom_1] = tdsliderByteVal;
					}
				}
				else
				{
					tempValues[turbo_delay_custom_1] = (byte)MAX_TURBO_DEL;
				}

				// Same delay rule for the second profile, taken from lblTD2.
				tdsliderVal = Convert.ToInt16(lblTD2*50);

				// convert the long value back to single byte value the esc can accept
				tdsliderByteVal = (byte)tdsliderVal;

				if (tdsliderByteVal <= MAX_TURBO_DEL)
				{
					// it is possible to ahve a negative value but turbo delay min value should be 50.  If the number is lowered it may go negative an put us in test territory.
					if (tdsliderByteVal < MIN_TURBO_DEL)
					{
						tempValues[turbo_delay_custom_2] = (byte)MIN_TURBO_DEL;
					}
					else
					{
						tempValues[turbo_delay_custom_2] = tdsliderByteVal;
					}
				}
				else
				{
					tempValues[turbo_delay_custom_2] = (byte)MAX_TURBO_DEL;
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Turbo Boost Value");
				throw new Exception();
			}

			return tempValues;
		}		
		
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Timing_Mix(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// if people are having problems seeing this values it could be 203
				if ((deviceVersionNumber == 203) && (strdeviceType == "8STM"))
				{
					// We need to convert it back before sending to the esc..
					long timingMixVal = Convert.ToInt16(178.5);

					// convert the long value back to single byte value the esc can accept
					byte timingMixByte = (byte)timingMixVal;

					// Only firmware 203 on an 8STM writes a computed byte, and it comes from the
					// constant rather than a form control. 178.5 rounds half to even to 178, which
					// is then held inside MIN_TIMING_MIX..MAX_TIMING_MIX.
					if (timingMixByte <= MIN_TIMING_MIX)
					{
						tempValues[timing_mix] = (byte)MIN_TIMING_MIX;
					}
					else
					{
						if (timingMixByte >= MAX_TIMING_MIX)
						{
							tempValues[timing_mix] = (byte)MAX_TIMING_MIX;
						}
						else
						{
							tempValues[timing_mix] = timingMixByte;
						}
					}
				}
				else
				{
					// Every other device gets back its byte from userUnformattedCurrentValues
					// unchanged.
					tempValues[timing_mix] = userUnformattedCurrentValues[timing_mix];
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Timing Mix Value");
				throw new Exception();
			}

			return tempValues;
		}				

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Custom_Profiles(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// RS ESC only knows versions > 207
				if ( deviceVersionNumber > 207 )
				{
					// if they're running spec mode then we need to set the profile to 0
					// clearing the value out.
					if (checkBoxSpecMode.Checked)
					{
						// Above firmware 207, spec mode forces profile 0 and otherwise lblTPRO is
						// sent as is. At 207 and below, timing_profile keeps whatever vals held.
						tempValues[timing_profile] = 0;
					}
					else
					{
						// We're going to set the Custom Profiles up to Ultimate Custom
						// When higher than that, we set it to the actual value
						tempValues[timing_profile] = (byte)lblTPRO;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Custom Profile Value");
				throw new Exception();
			}

			return tempValues;
		}	

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Load_Defaults(byte[] vals)
		{
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// Copies a fixed list of slots from defaultvalues and leaves the user-set slots alone:
			// cutoff, motor, punch, boost, turbo, direction and profile. It also resets timing_mix
			// and the 8STM one-cell slots. Running it after ConvertValuesToGiveToESC_Timing_Mix or
			// ConvertValuesToGiveToESC_One_Cell_Mode therefore replaces their results.
			try
			{
				// load the default values
				tempValues[flash_init_val] = defaultvalues[flash_init_val];
				tempValues[cutoff_type] = defaultvalues[cutoff_type];
				tempValues[soft_start] = defaultvalues[soft_start];
				tempValues[unknown_7] = defaultvalues[unknown_7];
				tempValues[unknown_9] = defaultvalues[unknown_9];
				tempValues[unknown_10] = defaultvalues[unknown_10];
				tempValues[unknown_12] = defaultvalues[unknown_12];
				tempValues[unknown_13] = defaultvalues[unknown_13];
				tempValues[rev_throttle_profile] = defaultvalues[rev_throttle_profile];
				tempValues[radio_19] = defaultvalues[radio_19];
				tempValues[radio_20] = defaultvalues[radio_20];
				tempValues[radio_21] = defaultvalues[radio_21];
				tempValues[radio_22] = defaultvalues[radio_22];

				tempValues[throttle_reduce_voltage] = defaultvalues[throttle_reduce_voltage];
				// ten_v_boost is forced to 0 rather than taken from defaultvalues.
				tempValues[ten_v_boost] = Convert.ToByte(0);
				tempValues[pulse_skip_voltage] = defaultvalues[pulse_skip_voltage];
				tempValues[pulse_skip_count] = defaultvalues[pulse_skip_count];

				tempValues[unknown_34] = defaultvalues[unknown_34];
				tempValues[unknown_35] = defaultvalues[unknown_35];
				tempValues[unknown_36] = defaultvalues[unknown_36];
				tempValues[unknown_37] = defaultvalues[unknown_37];
				tempValues[unknown_38] = defaultvalues[unknown_38];
				tempValues[unknown_39] = defaultvalues[unknown_39];

				tempValues[turbo_ramp] = defaultvalues[turbo_ramp];
				tempValues[turbo_decay] = defaultvalues[turbo_decay];
				
				tempValues[boost_engage_hi] = defaultvalues[boost_engage_hi];
				tempValues[boost_engage_lo] = defaultvalues[boost_engage_lo];
				tempValues[boost_range] = defaultvalues[boost_range];

				tempValues[timing_mix] = defaultvalues[timing_mix];

				tempValues[trash1] = defaultvalues[trash1];
				tempValues[trash2] = defaultvalues[trash2];

				tempValues[mid_count_hi] = defaultvalues[mid_count_hi];
				tempValues[mid_count_lo] = defaultvalues[mid_count_lo];
				tempValues[shift_freq] = defaultvalues[shift_freq];
				tempValues[min_count_lo] = defaultvalues[min_count_lo];
				tempValues[min_count_hi] = defaultvalues[min_count_hi];
				tempValues[max_count_lo] = defaultvalues[max_count_lo];
				tempValues[max_count_hi] = defaultvalues[max_count_hi];

				tempValues[unknown_50] = defaultvalues[unknown_50];
				tempValues[unknown_51] = defaultvalues[unknown_51];
				tempValues[unknown_52] = defaultvalues[unknown_52];
				tempValues[unknown_53] = defaultvalues[unknown_53];
				tempValues[unknown_54] = defaultvalues[unknown_54];
				tempValues[unknown_55] = defaultvalues[unknown_55];

				// R1 values
				tempValues[throttle_frequency] = defaultvalues[throttle_frequency];
				tempValues[brake_frequency] = defaultvalues[brake_frequency];
				tempValues[start_frequency] = defaultvalues[start_frequency];
				tempValues[reverse_delay] = defaultvalues[reverse_delay];
				tempValues[per_cell_voltage] = defaultvalues[per_cell_voltage];
				tempValues[cell_count] = defaultvalues[cell_count];
				tempValues[lanravan_reserve] = defaultvalues[lanravan_reserve];
				tempValues[max_power_increment_hi_byte] = defaultvalues[max_power_increment_hi_byte];
				tempValues[max_power_increment_lo_byte] = defaultvalues[max_power_increment_lo_byte];
				tempValues[unknown_58] = defaultvalues[unknown_58];
				tempValues[unknown_59] = defaultvalues[unknown_59];
				tempValues[unknown_60] = defaultvalues[unknown_60];
				tempValues[unknown_61] = defaultvalues[unknown_61];
				tempValues[unknown_62] = defaultvalues[unknown_62];
				tempValues[unknown_63] = defaultvalues[unknown_63];
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Default Values");
				throw new Exception();
			}

			return tempValues;
		}
		
		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_Merge_User_Values(byte[] vals)
		{
			byte[] tempValues = new byte[100];

			tempValues = vals;

			// Restores a fixed list of slots from userUnformattedCurrentValues. That list overlaps
			// most of the Load_Defaults list, so whichever of the two runs later decides those
			// slots. It also restores unknown_46 and unknown_47, which the defaults step does not
			// touch. timing_mix, the turbo ramp and boost-engage slots and the one-cell slots keep
			// whatever earlier steps wrote.
			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// if this is an earlier model we only need to send them back what they were.
				tempValues[flash_init_val] = userUnformattedCurrentValues[flash_init_val];
				tempValues[cutoff_type] = userUnformattedCurrentValues[cutoff_type];
				tempValues[soft_start] = userUnformattedCurrentValues[soft_start];
				tempValues[unknown_7] = userUnformattedCurrentValues[unknown_7];
				tempValues[unknown_9] = userUnformattedCurrentValues[unknown_9];
				tempValues[unknown_10] = userUnformattedCurrentValues[unknown_10];
				tempValues[unknown_12] = userUnformattedCurrentValues[unknown_12];
				tempValues[unknown_13] = userUnformattedCurrentValues[unknown_13];
				tempValues[rev_throttle_profile] = userUnformattedCurrentValues[rev_throttle_profile];
				tempValues[radio_19] = userUnformattedCurrentValues[radio_19];
				tempValues[radio_20] = userUnformattedCurrentValues[radio_20];
				tempValues[radio_21] = userUnformattedCurrentValues[radio_21];
				tempValues[radio_22] = userUnformattedCurrentValues[radio_22];

				// trash1 and 2 need to be left alone.
				tempValues[trash1] = userUnformattedCurrentValues[trash1];
				tempValues[trash2] = userUnformattedCurrentValues[trash2];

				tempValues[mid_count_hi] = userUnformattedCurrentValues[mid_count_hi];
				tempValues[mid_count_lo] = userUnformattedCurrentValues[mid_count_lo];
				tempValues[shift_freq] = userUnformattedCurrentValues[shift_freq];
				tempValues[min_count_lo] = userUnformattedCurrentValues[min_count_lo];
				tempValues[min_count_hi] = userUnformattedCurrentValues[min_count_hi];
				tempValues[max_count_lo] = userUnformattedCurrentValues[max_count_lo];
				tempValues[max_count_hi] =  userUnformattedCurrentValues[max_count_hi];
				
				tempValues[unknown_39] = userUnformattedCurrentValues[unknown_39];

				// r1
				tempValues[unknown_46] = userUnformattedCurrentValues[unknown_46];
				tempValues[unknown_47] = userUnformattedCurrentValues[unknown_47];
				tempValues[unknown_50] = userUnformattedCurrentValues[unknown_50];
				tempValues[unknown_51] = userUnformattedCurrentValues[unknown_51];
				tempValues[unknown_52] = userUnformattedCurrentValues[unknown_52];
				tempValues[unknown_53] = userUnformattedCurrentValues[unknown_53];
				tempValues[unknown_54] = userUnformattedCurrentValues[unknown_54];
				tempValues[unknown_55] = userUnformattedCurrentValues[unknown_55];
				tempValues[unknown_58] = userUnformattedCurrentValues[unknown_58];
				tempValues[unknown_59] = userUnformattedCurrentValues[unknown_59];
				tempValues[unknown_60] = userUnformattedCurrentValues[unknown_60];
				tempValues[unknown_61] = userUnformattedCurrentValues[unknown_61];
				tempValues[unknown_62] = userUnformattedCurrentValues[unknown_62];
				tempValues[unknown_63] = userUnformattedCurrentValues[unknown_63];
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert Merged User Value");
				throw new Exception();
			}

			return tempValues;
		}

		// This method is used to convert the currently set user values back to their original values ready to send to the ESC.  Some values are not converted back to zero because they are displayed in human friendly notation so that they are not misleading for the end user.  The ESC does not recognize 
		private byte[] ConvertValuesToGiveToESC_One_Cell_Mode(byte[] vals)
		{
			
			byte[] tempValues = new byte[100];

			tempValues = vals;

			try
			{
				// convert the device version number to an int
				int deviceVersionNumber = Convert.ToInt16( strdeviceVersion);

				// based on what they select or don't select in one cell mode we need to send
				// the values back to what it was or not.  it's hard to tell if this stuff
				// is working unless you have an older lanravan model battery around to test with..
				if ((deviceVersionNumber >= 191) && (deviceVersionNumber <= 207))
				{	
					// Firmware 191 to 207 on an 8STM takes the text boxes as raw numbers. textBoxThrottleReduceVoltage
					// goes to throttle_reduce_voltage, textBoxPulseSkipVoltage and textBoxPulseSkipCount go to the pulse-skip
					// slots, and ten_v_boost is forced to 0. Convert.ToByte throws on text outside
					// 0..255, which ends in the catch.
					if ((strdeviceType == "8STM"))
					{
						long onecellsliderval = Convert.ToInt16(textBoxThrottleReduceVoltage.Text);
						
						Debug.WriteLine(onecellsliderval, " is the value sent");
						tempValues[throttle_reduce_voltage] = Convert.ToByte(onecellsliderval);
						tempValues[ten_v_boost] = Convert.ToByte(0);

						tempValues[pulse_skip_voltage] = Convert.ToByte(textBoxPulseSkipVoltage.Text);
						tempValues[pulse_skip_count] = Convert.ToByte(textBoxPulseSkipCount.Text);
					}
				}
				else if (deviceVersionNumber >= 208)
				{
					// Firmware 208 and up on the listed types writes lblONES to one_cell_mode.
					// Other types, and firmware below 191, leave the table untouched.
					if ((strdeviceType == "8STM") || (strdeviceType == "RPTM") || (strdeviceType == "R2TM") || (strdeviceType == "8XTM") || (strdeviceType == "8YTM") || (strdeviceType == "SPTM") || (strdeviceType == "B2TM"))
					{
						tempValues[one_cell_mode] = (byte)lblONES;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Unable to Back Convert One Cell Mode Value");
				throw new Exception();
			}

			return tempValues;
		}
		#endregion
	}
}
