/*
 * Turns the raw setting bytes read from the speed controller into the values the form shows and
 * keeps. Each ConvertValuesTakenFromESC_* method takes the whole byte array, indexes it with named
 * offset fields, and checks the strdeviceVersion and strdeviceType fields. It then writes the
 * result into formattedForTrackbarCurrentUserValues, the lbl* fields and the matching controls.
 * Throttle and brake frequency bytes go through a reciprocal formula, a clamp and a bucketing step
 * that picks a combo box entry. The variable brake byte is split into bit fields, and small lookup
 * tables map its curve between slider positions and curve numbers in both directions. Every
 * converter logs a failure to the debug output and throws a new Exception, so the caller learns of
 * a failure even after some fields were already written.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Maps the pair of active brake and stock brake pulse bytes onto a seven-position slider
        /// value from 0 to 6. The result goes into
        /// activeBrakeSliderValGeneratedInFormatValuesTakenFromESC, and the pair it stands for is
        /// copied into formattedForTrackbarCurrentUserValues. Only exact byte pairs are recognised.
        /// Anything else falls through to the final else.
        /// </summary>
        private void ConvertValuesTakenFromESC_Active_Brake(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;

            try
            {
                // Both bytes are read from the same array, so a short or null array fails here and
                // lands in the catch. Converting a byte to Int16 cannot overflow.
                int activebrakeval = Convert.ToInt16(tempvals[active_brake]);
                int stockbrakepulsevalue = Convert.ToInt16(tempvals[stock_brake_pulse]);
                // Positions 0 to 3 keep active brake at 0 and select stock brake pulse 0, 50, 35
                // or 25. Positions 4 to 6 keep the pulse at 0 and select active brake 127, 191 or
                // ESC_DEFAULT_CL.
                if (activebrakeval == 0 && stockbrakepulsevalue == 0)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 0;
                    formattedForTrackbarCurrentUserValues[active_brake] = 0;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 0;
                }
                else if (activebrakeval == 0 && stockbrakepulsevalue == 50)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 1;
                    formattedForTrackbarCurrentUserValues[active_brake] = 0;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 50;
                }
                else if (activebrakeval == 0 && stockbrakepulsevalue == 35)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 2;
                    formattedForTrackbarCurrentUserValues[active_brake] = 0;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 35;
                }
                else if (activebrakeval == 0 && stockbrakepulsevalue == 25)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 3;
                    formattedForTrackbarCurrentUserValues[active_brake] = 0;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 25;
                }
                else if (activebrakeval == 127 && stockbrakepulsevalue == 0)
                {
                    // From here on the stock pulse must be 0, so a byte pair such as 127 with
                    // pulse 25 matches no branch and reaches the else.
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 4;
                    formattedForTrackbarCurrentUserValues[active_brake] = 127;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 0;
                }
                else if (activebrakeval == 191 && stockbrakepulsevalue == 0)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 5;
                    formattedForTrackbarCurrentUserValues[active_brake] = 191;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 0;
                }
                else if (activebrakeval == ESC_DEFAULT_CL && stockbrakepulsevalue == 0)
                {
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 6;
                    formattedForTrackbarCurrentUserValues[active_brake] = ESC_DEFAULT_CL;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 0;
                }
                else
                {
                    // Unrecognised pairs put the slider at 3 and store its pair, active brake 0
                    // and stock pulse 25, the pair that unknown modes send.
                    activeBrakeSliderValGeneratedInFormatValuesTakenFromESC = 3;
                    formattedForTrackbarCurrentUserValues[active_brake] = 0;
                    formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 25; //set array val to default(25)
                }
            }
            catch
            {
                // The defaults are written into the array before the throw, so a caller catching
                // the exception still finds stock pulse 25 and active brake 0 stored.
                formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 25;
                formattedForTrackbarCurrentUserValues[active_brake] = 0;
                System.Diagnostics.Debug.WriteLine("Unable to convert Active Brake Value");
                throw new Exception();
            }
        }

        private void ConvertValuesTakenFromESC_Brake_Duration(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;

            try
            {
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Brake Duration Value");
                formattedForTrackbarCurrentUserValues[stock_brake_pulse] = 0;
            }
        }

        /// <summary>
        /// Sets the cooling fan radio buttons and lblFAN from the fan byte. This is done only for
        /// firmware version 235 or later on the six listed device types. On other devices or older
        /// versions nothing is changed.
        /// </summary>
        private void ConvertValuesTakenFromESC_Fan_Turnon(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;

            //check device versions greater than certain version and check for either check
            //condition if off turn cooling off

            try
            {
                // The version string is parsed as a decimal Int16, so text that is not a number,
                // or a number above 32767, throws and reaches the catch.
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                // Device type strings are compared exactly and case-sensitively, so a type string
                // with extra spaces or different case skips the whole block.
                if (deviceVersion >= 235 && (strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM"))
                {
                    // Only the exact FAN_ON_TEMP byte selects automatic temperature control. Every
                    // other byte value is treated as the other setting.
                    if (tempvals[fan_on_temp_flash] == FAN_ON_TEMP)
                    {
                        lblFAN = FAN_ON_TEMP;

                        //radioevent suppression added
                        this.suppressFanRadioEvent = true;
                        // The suppressFanRadioEvent flag is true only while Checked is being set,
                        // so anything the assignment triggers during that call sees it raised.
                        radioButtonFanTempAuto.Checked = true;
                        this.suppressFanRadioEvent = false;

                        formattedForTrackbarCurrentUserValues[fan_on_temp_flash] = tempvals[fan_on_temp_flash];
                    }
                    else
                    {
                        // Any byte other than FAN_ON_TEMP, including ones that are not valid,
                        // shows the manual On radio button and sets lblFAN to FAN_OFF.
                        lblFAN = FAN_OFF;

                        //radioevent suppression added

                        this.suppressFanRadioEvent = true;
                        radioButtonFanTempOn.Checked = true;
                        this.suppressFanRadioEvent = false;
                        
                    }
                        // This copy runs after either branch, so the raw fan byte is always stored
                        // unchanged, even when it is not FAN_ON_TEMP.
                        formattedForTrackbarCurrentUserValues[fan_on_temp_flash] = tempvals[fan_on_temp_flash];                    
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Fan Turnon Values");
                throw new Exception();
            }
        }

        /// <summary>
        /// Copies the logging sample frequency and the two enable bytes unchanged into the
        /// user-values array for every device. For the listed types on firmware 254 or later, it
        /// also copies data_reset_by_brake.
        /// </summary>
        private void ConvertValuesTakenFromESC_Logging(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                // Types outside this list take the else branch, which never parses the version
                // string, so a bad version string cannot throw for them.
                if (strdeviceType == "R2TM" || strdeviceType == "RPTM" || strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "QSTM" || strdeviceType == "B2TM" || strdeviceType == "B1TM" || strdeviceType == "SPTM")
                {
                    formattedForTrackbarCurrentUserValues[log_samp_freq] = tempvals[log_samp_freq];
                    formattedForTrackbarCurrentUserValues[log_samp_enable_hi] = tempvals[log_samp_enable_hi];
                    formattedForTrackbarCurrentUserValues[log_samp_enable_lo] = tempvals[log_samp_enable_lo];

                    // The version is parsed only after the three logging bytes are stored, so a
                    // parse failure here still leaves those three copied before the catch
                    // rethrows.
                    int deviceVersion = Convert.ToInt16(strdeviceVersion);
                    if (deviceVersion >= FW_2_54)
                    {
                        formattedForTrackbarCurrentUserValues[data_reset_by_brake] = tempvals[data_reset_by_brake];
                    }
                }
                else
                {
                    formattedForTrackbarCurrentUserValues[log_samp_freq] = tempvals[log_samp_freq];
                    formattedForTrackbarCurrentUserValues[log_samp_enable_hi] = tempvals[log_samp_enable_hi];
                    formattedForTrackbarCurrentUserValues[log_samp_enable_lo] = tempvals[log_samp_enable_lo];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert logging Enable Values");
                throw new Exception();
            }
        }

        /// <summary>
        /// On firmware 253 or later this turns the throttle frequency byte into a frequency, clamps
        /// it to TFMIN..TFMAX and stores it in both the array and lblTF. It then rebuilds the combo
        /// box around it. Older firmware copies the shift_freq byte unchanged instead.
        /// </summary>
        private void ConvertValuesTakenFromESC_Throttle_Frequency(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                if (deviceVersion >= FW_2_53)
                {
                    // The frequency is 2.45E+7 / (256 × byte − 80). For example, byte 12 gives
                    // 3072 − 80 = 2992 and 2.45E+7 / 2992 ≈ 8188.50. The product stays inside int,
                    // since 255 × 256 = 65280.
                    double scaledByte = 256 * tempvals[throttle_frequency];
                    // A zero byte makes the divisor −80, which gives a quotient of −306250 before
                    // the clamp. No byte value makes the divisor zero.
                    double divisor = scaledByte - 80;
                    double drivefreqconv = 2.45E+7 / divisor;
                    // Convert.ToInt32 rounds to the nearest integer, with exact halves going to
                    // the even neighbour, so 8188.50267 becomes 8189.
                    int drivefreq = Convert.ToInt32(drivefreqconv);

                    // The clamp runs before the value is stored or shown, so the array, lblTF and
                    // the combo box all receive the same bounded number.
                    if (drivefreq > TFMAX)
                    {
                        drivefreq = TFMAX;
                    }
                    if (drivefreq < TFMIN)
                    {
                        drivefreq = TFMIN;
                    }

                    formattedForTrackbarCurrentUserValues[throttle_frequency] = drivefreq;
                    lblTF = drivefreq;

                    // The stored frequency stays exact, for example 8189. The combo box only shows
                    // the nearest bucket label.
                    populateThrottleFrequencyComboBox(drivefreq);
                }
                else
                {
                    // Before version 253 the throttle frequency slot is not converted, and the
                    // shift_freq byte is carried through as it is.
                    formattedForTrackbarCurrentUserValues[shift_freq] = tempvals[shift_freq];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Throttle Frequency Value");
                throw new Exception();
            }
        }

        /// <summary>
        /// Rebuilds the ten throttle frequency entries and selects the one whose range holds the
        /// given frequency in hertz.
        /// </summary>
        private void populateThrottleFrequencyComboBox(int throttlefreqtemp)
        {
            // The list is cleared first so repeated reads do not stack duplicate entries. Any
            // earlier selection is lost and then set again below.
            comboBoxThrottleFrequency.Items.Clear();

            comboBoxThrottleFrequency.Items.Add("2 kHz (Aggressive)");
            comboBoxThrottleFrequency.Items.Add("4 kHz");
            comboBoxThrottleFrequency.Items.Add("5 kHz");
            comboBoxThrottleFrequency.Items.Add("6 kHz");
            comboBoxThrottleFrequency.Items.Add("7 kHz");
            comboBoxThrottleFrequency.Items.Add("8 kHz");
            comboBoxThrottleFrequency.Items.Add("9 kHz");
            comboBoxThrottleFrequency.Items.Add("10 kHz");
            comboBoxThrottleFrequency.Items.Add("11 kHz");
            comboBoxThrottleFrequency.Items.Add("12 kHz (Mild)");

                // The upper bounds are tested in rising order, so the first bound that holds wins.
                // For example, 8189 fails every bound up to 7550 and passes 8500, which selects "8
                // kHz". The value 9001 skips "9 kHz" and gets "10 kHz", and anything above 11020
                // gets "12 kHz (Mild)".
                if (throttlefreqtemp <= 3000)
                {
                    // SelectedItem is matched against the items just added, so each string here
                    // must equal an Add string character for character.
                    comboBoxThrottleFrequency.SelectedItem = "2 kHz (Aggressive)";
                }
                else if (throttlefreqtemp <= 4500)
                {
                    comboBoxThrottleFrequency.SelectedItem = "4 kHz";
                }
                else if (throttlefreqtemp <= 5500)
                {
                    comboBoxThrottleFrequency.SelectedItem = "5 kHz";
                }
                else if (throttlefreqtemp <= 6520)
                {
                    comboBoxThrottleFrequency.SelectedItem = "6 kHz";
                }
                else if (throttlefreqtemp <= 7550)
                {
                    comboBoxThrottleFrequency.SelectedItem = "7 kHz";
                }
                else if (throttlefreqtemp <= 8500)
                {
                    comboBoxThrottleFrequency.SelectedItem = "8 kHz";
                }
                else if (throttlefreqtemp <= 9000)
                {
                    comboBoxThrottleFrequency.SelectedItem = "9 kHz";
                }
                else if (throttlefreqtemp <= 10000)
                {
                    comboBoxThrottleFrequency.SelectedItem = "10 kHz";
                }
                else if (throttlefreqtemp <= 11020)
                {
                    comboBoxThrottleFrequency.SelectedItem = "11 kHz";
                }
                else
                {
                    comboBoxThrottleFrequency.SelectedItem = "12 kHz (Mild)";
                }
        }

        /// <summary>
        /// Same conversion as the throttle frequency, applied to the brake_frequency byte with the
        /// BFMIN..BFMAX clamp and lblBF. On firmware below 253 it copies the unknown_51 byte
        /// instead.
        /// </summary>
        private void ConvertValuesTakenFromESC_Brake_Frequency(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                if (deviceVersion >= FW_2_53)
                {
                    // Uses the same formula: byte 12 gives about 8188.50, which rounds to 8189
                    // before the clamp.
                    double scaledByte = 256 * tempvals[brake_frequency];
                    double divisor = scaledByte - 80;
                    double brakefreqconv = 2.45E+7 / divisor;
                    int brakefreq = Convert.ToInt32(brakefreqconv);

                    if (brakefreq > BFMAX)
                    {
                        brakefreq = BFMAX;
                    }
                    if (brakefreq < BFMIN)
                    {
                        brakefreq = BFMIN;
                    }

                    formattedForTrackbarCurrentUserValues[brake_frequency] = brakefreq;
                    lblBF = brakefreq;

                    // The combo box is rebuilt from the clamped value, so a frequency forced up to
                    // BFMIN lands in the first entry.
                    populateBrakeFrequencyComboBox(brakefreq);
                }
                else
                {
                    // Before version 253 no frequency is computed, and the unknown_51 byte is
                    // carried through unchanged.
                    formattedForTrackbarCurrentUserValues[unknown_51] = tempvals[unknown_51];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Brake Frequency Value");
                throw new Exception();
            }
        }

        /// <summary>
        /// Rebuilds the twelve brake frequency entries and selects the one whose range holds the
        /// given frequency in hertz.
        /// </summary>
        private void populateBrakeFrequencyComboBox(int brakefreqtemp)
        {
            comboBoxBrakeFrequency.Items.Clear();

            comboBoxBrakeFrequency.Items.Add("750 Hz (Stronger)");
            comboBoxBrakeFrequency.Items.Add("2 kHz");
            comboBoxBrakeFrequency.Items.Add("3 kHz");
            comboBoxBrakeFrequency.Items.Add("4 kHz");
            comboBoxBrakeFrequency.Items.Add("5 kHz");
            comboBoxBrakeFrequency.Items.Add("6 kHz");
            comboBoxBrakeFrequency.Items.Add("7 kHz");
            comboBoxBrakeFrequency.Items.Add("8 kHz");
            comboBoxBrakeFrequency.Items.Add("9 kHz");
            comboBoxBrakeFrequency.Items.Add("10 kHz");
            comboBoxBrakeFrequency.Items.Add("11 kHz");
            comboBoxBrakeFrequency.Items.Add("12 kHz (Weaker)");

            // The first bucket uses BFMIN as its upper bound, so any value the clamp held at the
            // minimum selects "750 Hz (Stronger)". The remaining bounds match the throttle list,
            // with 2500 as an extra first step.
            if(brakefreqtemp <= BFMIN)
            {
                comboBoxBrakeFrequency.SelectedItem = "750 Hz (Stronger)";
            }
            else if (brakefreqtemp <= 2500)
            {
                comboBoxBrakeFrequency.SelectedItem = "2 kHz";
            }
            else if (brakefreqtemp <= 3500)
            {
                comboBoxBrakeFrequency.SelectedItem = "3 kHz";
            }
            else if (brakefreqtemp <= 4500)
            {
                comboBoxBrakeFrequency.SelectedItem = "4 kHz";
            }
            else if (brakefreqtemp <= 5500)
            {
                comboBoxBrakeFrequency.SelectedItem = "5 kHz";
            }
            else if (brakefreqtemp <= 6520)
            {
                comboBoxBrakeFrequency.SelectedItem = "6 kHz";
            }
            else if (brakefreqtemp <= 7550)
            {
                comboBoxBrakeFrequency.SelectedItem = "7 kHz";
            }
            else if (brakefreqtemp <= 8500)
            {
                comboBoxBrakeFrequency.SelectedItem = "8 kHz";
            }
            else if (brakefreqtemp <= 9000)
            {
                comboBoxBrakeFrequency.SelectedItem = "9 kHz";
            }
            else if (brakefreqtemp <= 10000)
            {
                comboBoxBrakeFrequency.SelectedItem = "10 kHz";
            }
            else if (brakefreqtemp <= 11020)
            {
                comboBoxBrakeFrequency.SelectedItem = "11 kHz";
            }
            else
            {
                comboBoxBrakeFrequency.SelectedItem = "12 kHz (Weaker)";
            }

        }

        /// <summary>
        /// On firmware 267 or later this splits the variable_brake byte into four bit fields. It
        /// stores the raw byte, moves the slope slider to the position chosen by the curve field
        /// and sets the lblVBF* fields. If the enable bit is set, it then forces the slider to
        /// VBFSMIN with the label "Off". Older firmware copies the unknown_59 byte unchanged.
        /// </summary>
        private void ConvertValuesTakenFromESC_Variable_Brake_Frequency(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                if (deviceVersion >= 267)
                {
                    // The whole byte is kept as an int so it can be stored unchanged in the
                    // user-values array. The fields are decoded from copies of it.
                    int value = tempvals[variable_brake];

                    System.Diagnostics.Debug.WriteLine("Reading Variable Brake Frequency Value of: " + value);

                    // Bit layout: bit 0 is enable, bits 1 and 2 are sign, bits 3 to 6 are curve,
                    // and bit 7 is curveSign. For example, 0x9A (1001 1010) gives enable 0, sign
                    // 1, curve 3 and curveSign 1.
                    byte enable = (byte)(value & 0x01);
                    byte sign = (byte)(value & 0x6);
                    byte curve = (byte)(value & 0x78);
                    byte curveSign = (byte)(value & 0x80);

                    //decode/AND variableBrakeFrequency values
                    sign = (byte)(sign >> 1);
                    // After the shifts each field starts at bit 0. The masks limit sign to 0–3,
                    // curve to 0–15 and curveSign to 0–1.
                    curve = (byte)(curve >> 3);
                    curveSign = (byte)(curveSign >> 7);


                    // Only when the fields fall inside these ranges is the raw byte stored and the
                    // slider moved. Otherwise the array entry is reset from defaultvalues.
                    if ((enable == 1 || enable == 0) && (sign >= 0 && sign <= 3) && (curve >= 0 && curve <= 15) && (curveSign >= 0 && curveSign <= 1))
                    {
                        formattedForTrackbarCurrentUserValues[variable_brake] = value;

                        // The lookup sets the lblVBF* fields as a side effect and returns the
                        // slider position. For curve 3 that is position 10, and the label text
                        // becomes "10". A position outside the trackbar's Minimum..Maximum makes
                        // the Value setter throw, and the catch turns that into an Exception.
                        trackBarBrakeFrequencySlope.Value = lookupGuiValuesForVariableBrakeFrequency(enable, sign, curve, curveSign);
                        labelBrakeFrequencySlopeLED.Text = trackBarBrakeFrequencySlope.Value.ToString();

                        // This check runs after the lookup, so a set enable bit replaces both the
                        // slider position and the four lblVBF* values the lookup just wrote. For
                        // example, 0x2B has enable 1, so the slider shows "Off" even though its
                        // curve is 5.
                        if (enable == 1)
                        {
                            trackBarBrakeFrequencySlope.Value = VBFSMIN;
                            labelBrakeFrequencySlopeLED.Text = "Off";

                            lblVBF_EN = 1;                            
                            lblVBFC = 1;
                            lblVBFS = 0;
                            lblVBF_SIGN = 0;
                        }
                    }
                    else
                    {

                        //just show defaultvalues for that item
                        formattedForTrackbarCurrentUserValues[variable_brake] = (int)defaultvalues[variable_brake];
                    }
                }
                else
                {
                    // Before version 267 the variable brake slot is not decoded, and the
                    // unknown_59 byte is copied through unchanged.
                    formattedForTrackbarCurrentUserValues[unknown_59] = tempvals[unknown_59];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Variable Brake Frequency Value");
                throw new Exception();
            }
        }

        /// <summary>
        /// Maps a value from 0 to 7 onto slider positions 3 to 10, one above the other in order, so
        /// 0 gives 3 and 7 gives 10. Any byte above 7 gives 1. Because a byte cannot be negative,
        /// the first test only matches 0.
        /// </summary>
        private byte lookupGuiValueForVariableBrakeFrequency(byte val)
        {
            byte guiVal = 1;    //Disabled setting

            if (val <= 0)           //eq 0
                guiVal = 3;         //0
            else if (val <= 1)      //eq 1
                guiVal = 4;         //1
            else if (val <= 2)      //eq 2
                guiVal = 5;         //2
            else if (val <= 3)      //eq 3
                guiVal = 6;         //3
            else if (val <= 4)      //eq 4
                guiVal = 7;        //4
            else if (val <= 5)      //eq 5
                guiVal = 8;        //5
            else if (val <= 6)      //eq 6
                guiVal = 9;        //6
            else if (val <= 7)      //eq 7
                guiVal = 10;        //7
            else
                guiVal = 1;

            return guiVal;
        }
        /// <summary>
        /// Maps the 4-bit curve field to a slider position and writes the matching lblVBF_EN,
        /// lblVBFC, lblVBFS and lblVBF_SIGN values. Only curveVal decides the branch. In every
        /// branch lblVBFC equals the returned position.
        /// </summary>
        private byte lookupGuiValuesForVariableBrakeFrequency(byte variableEnable, byte brakeSlope, byte curveVal, byte brakeCurveSign)
        {
            byte guiVal = 1;    //Disabled setting

            // The mapping is not in order: curve 0→4, 1→3, 2→5, 3→10, 4→6, 5→7, 6→8, 7→9. Setting
            // the slider to the returned position therefore does not mean the curve number is the
            // slider value minus one.
            if (curveVal <= 0)                                                             //eq 0
            {
                guiVal = 4;

                lblVBF_EN = 0;
                lblVBFC = 4;
                lblVBFS = 1;
                lblVBF_SIGN=0;
            }
            else if (curveVal <= 1)                                                       //eq 1
            {
                guiVal = 3;

                lblVBF_EN = 0;
                lblVBFC = 3;
                lblVBFS = 1;
                lblVBF_SIGN = 1;
            }
            else if (curveVal <= 2)                                                     //eq 2
            {
                guiVal = 5;

                lblVBF_EN = 0;
                lblVBFC = 5;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (curveVal <= 3)                                                     //eq 3
            {
                guiVal = 10;

                lblVBF_EN = 0;
                lblVBFC = 10;
                lblVBFS = 0;
                lblVBF_SIGN = 0;
            }
            else if (curveVal <= 4)                                                    //eq 4
            {
                guiVal = 6;       

                lblVBF_EN = 0;
                lblVBFC = 6;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (curveVal <= 5)                                                   //eq 5
            {
                guiVal = 7;

                lblVBF_EN = 0;
                lblVBFC = 7;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (curveVal <= 6)                                                   //eq 6
            {
                guiVal = 8;

                lblVBF_EN = 0;
                lblVBFC = 8;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (curveVal <= 7)                                                   //eq 7
            {
                guiVal = 9;

                lblVBF_EN = 0;
                lblVBFC = 9;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else  if(curveVal <= 15)                                                 //val between 8 and 15
            {
                // All curves from 8 to 15 share position 2, so reading 12 and mapping back through
                // lookupVariableBrakeFrequencyCurve gives 15, not 12.
                guiVal = 2;
                
                lblVBF_EN = 0;
                lblVBFC = 2;
                lblVBFS = 3;
                lblVBF_SIGN = 1;
            }
            else
            {
                // A curve above 15 cannot come from the four masked bits. When it does occur it is
                // treated as the disabled position 1, with enable set.
                guiVal = 1;                                //Disabled setting

                lblVBF_EN = 1;
                lblVBFC = 1;
                lblVBFS = 0;
                lblVBF_SIGN = 0;
            }
            return guiVal;
        }

        /// <summary>
        /// Sets the lblVBF* fields from a chosen slider position, giving the same four values
        /// lookupGuiValuesForVariableBrakeFrequency writes for that position. Positions of 1 or
        /// less, and any above 10, count as disabled.
        /// </summary>
        private void setVariableBrakeFrequencyValuesForSelectedGuiValue(int guiVal)
        {
            if (guiVal <= 1)
            {
                lblVBF_EN = 1;
                lblVBFC = 1;
                lblVBFS = 0;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 2)
            {
                lblVBF_EN = 0;
                lblVBFC = 2;
                lblVBFS = 3;
                lblVBF_SIGN = 1;
            }
            else if (guiVal <= 3)
            {
                lblVBF_EN = 0;
                lblVBFC = 3;
                lblVBFS = 1;
                lblVBF_SIGN = 1;
            }
            else if (guiVal <= 4)
            {
                lblVBF_EN = 0;
                lblVBFC = 4;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 5)
            {
                lblVBF_EN = 0;
                lblVBFC = 5;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 6)
            {
                lblVBF_EN = 0;
                lblVBFC = 6;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 7)
            {
                lblVBF_EN = 0;
                lblVBFC = 7;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 8)
            {
                lblVBF_EN = 0;
                lblVBFC = 8;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 9)
            {
                lblVBF_EN = 0;
                lblVBFC = 9;
                lblVBFS = 1;
                lblVBF_SIGN = 0;
            }
            else if (guiVal <= 10)
            {
                // Position 10 is the only enabled position with lblVBFS 0. It matches curve 3 in
                // the forward lookup.
                lblVBF_EN = 0;
                lblVBFC = 10;
                lblVBFS = 0;
                lblVBF_SIGN = 0;
            }
            else
            {
                lblVBF_EN = 1;
                lblVBFC = 1;
                lblVBFS = 0;
                lblVBF_SIGN = 0;
            }
        
        }
        /// <summary>
        /// Maps a slider position back to a curve number, undoing
        /// lookupGuiValuesForVariableBrakeFrequency. For example, position 10 gives curve 3 and
        /// position 3 gives curve 1. Positions of 1 or less and above 10 give 0, the same curve as
        /// position 4.
        /// </summary>
        private int lookupVariableBrakeFrequencyCurve(byte curveVal)
        {
            int retval = 0;

            if (curveVal <= 1)
            {
                retval = 0;
            }
            else if (curveVal <= 2)
            {
                // Position 2 stands for the whole 8–15 group and always maps back to 15.
                retval = 15;
            }
            else if (curveVal <= 3)
            {
                retval = 1;
            }
            else if (curveVal <= 4)
            {
                retval = 0;
            }
            else if (curveVal <= 5)
            {
                retval = 2;
            }
            else if (curveVal <= 6)
            {
                retval = 4;
            }
            else if (curveVal <= 7)
            {
                retval = 5;
            }
            else if (curveVal <= 8)
            {
                retval = 6;
            }
            else if (curveVal <= 9)
            {
                retval = 7;
            }
            else if (curveVal <= 10)
            {
                retval = 3;
            }
            else
            {
                retval = 0;
            }
            return retval;
        }

        /// <summary>
        /// Fills the curve combo box with 0 to 15 followed by -0 to -15 and selects the entry for
        /// the given curve and sign. A brakecurvesign of 0 picks the plain entry, and any other
        /// value picks the entry with a minus sign. So curve 5 with sign 1 selects "-5".
        /// </summary>
        private void populateVariableBrakeFrequencyCurveComboBox(byte brakecurve, byte brakecurvesign)
        {
            comboBoxBrakeFrequencyCurve.Items.Clear();
            comboBoxBrakeFrequencyCurve.Items.Add("0");
            comboBoxBrakeFrequencyCurve.Items.Add("1");
            comboBoxBrakeFrequencyCurve.Items.Add("2");
            comboBoxBrakeFrequencyCurve.Items.Add("3");
            comboBoxBrakeFrequencyCurve.Items.Add("4");
            comboBoxBrakeFrequencyCurve.Items.Add("5");
            comboBoxBrakeFrequencyCurve.Items.Add("6");
            comboBoxBrakeFrequencyCurve.Items.Add("7");
            comboBoxBrakeFrequencyCurve.Items.Add("8");
            comboBoxBrakeFrequencyCurve.Items.Add("9");
            comboBoxBrakeFrequencyCurve.Items.Add("10");
            comboBoxBrakeFrequencyCurve.Items.Add("11");
            comboBoxBrakeFrequencyCurve.Items.Add("12");
            comboBoxBrakeFrequencyCurve.Items.Add("13");
            comboBoxBrakeFrequencyCurve.Items.Add("14");
            comboBoxBrakeFrequencyCurve.Items.Add("15");
            comboBoxBrakeFrequencyCurve.Items.Add("-0");
            comboBoxBrakeFrequencyCurve.Items.Add("-1");
            comboBoxBrakeFrequencyCurve.Items.Add("-2");
            comboBoxBrakeFrequencyCurve.Items.Add("-3");
            comboBoxBrakeFrequencyCurve.Items.Add("-4");
            comboBoxBrakeFrequencyCurve.Items.Add("-5");
            comboBoxBrakeFrequencyCurve.Items.Add("-6");
            comboBoxBrakeFrequencyCurve.Items.Add("-7");
            comboBoxBrakeFrequencyCurve.Items.Add("-8");
            comboBoxBrakeFrequencyCurve.Items.Add("-9");
            comboBoxBrakeFrequencyCurve.Items.Add("-10");
            comboBoxBrakeFrequencyCurve.Items.Add("-11");
            comboBoxBrakeFrequencyCurve.Items.Add("-12");
            comboBoxBrakeFrequencyCurve.Items.Add("-13");
            comboBoxBrakeFrequencyCurve.Items.Add("-14");
            comboBoxBrakeFrequencyCurve.Items.Add("-15");


            // Because brakecurve is a byte, the first test matches only 0, and each later test
            // matches exactly one value from 1 to 15.
            if (brakecurvesign == 0)
            {
                if (brakecurve <= 0)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "0";
                else if (brakecurve <= 1)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "1";
                else if (brakecurve <= 2)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "2";
                else if (brakecurve <= 3)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "3";
                else if (brakecurve <= 4)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "4";
                else if (brakecurve <= 5)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "5";
                else if (brakecurve <= 6)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "6";
                else if (brakecurve <= 7)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "7";
                else if (brakecurve <= 8)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "8";
                else if (brakecurve <= 9)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "9";
                else if (brakecurve <= 10)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "10";
                else if (brakecurve <= 11)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "11";
                else if (brakecurve <= 12)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "12";
                else if (brakecurve <= 13)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "13";
                else if (brakecurve <= 14)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "14";
                else if (brakecurve <= 15)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "15";
                else
                    comboBoxBrakeFrequencyCurve.SelectedItem = "0";
            }
            else
            {
                // A curve above 15 falls back to the positive "0" entry, not "-0", even on this
                // negative-sign path.
                if (brakecurve <= 0)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-0";
                else if (brakecurve <= 1)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-1";
                else if (brakecurve <= 2)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-2";
                else if (brakecurve <= 3)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-3";
                else if (brakecurve <= 4)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-4";
                else if (brakecurve <= 5)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-5";
                else if (brakecurve <= 6)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-6";
                else if (brakecurve <= 7)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-7";
                else if (brakecurve <= 8)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-8";
                else if (brakecurve <= 9)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-9";
                else if (brakecurve <= 10)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-10";
                else if (brakecurve <= 11)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-11";
                else if (brakecurve <= 12)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-12";
                else if (brakecurve <= 13)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-13";
                else if (brakecurve <= 14)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-14";
                else if (brakecurve <= 15)
                    comboBoxBrakeFrequencyCurve.SelectedItem = "-15";
                else
                    comboBoxBrakeFrequencyCurve.SelectedItem = "0";
            }
        }

        /// <summary>
        /// On firmware 253 or later this copies the start_frequency byte unchanged into the
        /// user-values array for every device type. Below 253 it copies the unknown_52 byte
        /// instead. Nothing on screen is changed here.
        /// </summary>
        private void ConvertValuesTakenFromESC_Start_Frequency(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                if (deviceVersion >= FW_2_53)
                {
                    if (strdeviceType.Equals("M2TM") || strdeviceType.Equals("M3TM") || strdeviceType.Equals("M4TM") || strdeviceType.Equals("QSTM"))
                    {
                        formattedForTrackbarCurrentUserValues[start_frequency] = tempvals[start_frequency];
                    }
                    else
                    {
                       
                        formattedForTrackbarCurrentUserValues[start_frequency] = tempvals[start_frequency];
                    }
                }
                else
                {
                    formattedForTrackbarCurrentUserValues[unknown_52] = tempvals[unknown_52];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Start Frequency Value");
                throw new Exception();
            }
        }

        /// <summary>
        /// On firmware 254 or later this sets the reverse delay spin box from the reverse_delay
        /// byte at 0.02 per step. Out-of-range bytes or scaled values show RDDEFAULT instead. Older
        /// firmware leaves the control as it is. The user-values array is never written here.
        /// </summary>
        private void ConvertValuesTakenFromESC_Reverse_Delay(byte[] vals)
        {
            byte[] tempvals = new byte[100];
            tempvals = vals;
            try
            {
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                if (deviceVersion >= FW_2_54)
                {
                    // The raw byte is first checked against RD_MIN..RD_MAX. Only bytes inside that
                    // range are scaled at all.
                    if (tempvals[reverse_delay] < RD_MIN || tempvals[reverse_delay] > RD_MAX)
                    {
                        numericUpDownReverseDelay.Value = (decimal)(byte)RDDEFAULT;
                    }
                    else
                    {
                        // Each step is 0.02, so byte 50 gives 1.0 and byte 25 gives 0.5. The
                        // double result is then checked a second time against RDMIN..RDMAX.
                        double revdelaytmp = (tempvals[reverse_delay] * .02);
                        if (revdelaytmp < RDMIN || revdelaytmp > RDMAX)
                        {
                            numericUpDownReverseDelay.Value = RDDEFAULT;
                        }
                        else
                        {
                            // The Value setter of a NumericUpDown throws if the number is outside
                            // the control's Minimum..Maximum, and the catch then rethrows as a
                            // plain Exception.
                            numericUpDownReverseDelay.Value = (decimal)revdelaytmp;
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to convert Reverse Delay Value");
                throw new Exception();
            }
        }

	}
}
