/*
 * Each method takes the outgoing settings buffer, overwrites a few of its slots with the user's
 * current choices converted to the controller's raw encoding, and returns that same array, so the
 * methods can be applied one after another to one buffer. The firmware version string is parsed to
 * a number and, together with the model code in strdeviceType, chooses the encoding, the accepted
 * range and the fallback byte. Input outside the range is replaced by a fixed default rather than
 * sent. For firmware that lacks a setting, the slot is refilled from defaultvalues or from the
 * bytes last read (userUnformattedCurrentValues), so it goes back unchanged. Most methods turn any
 * failure into a plain Exception; the frequency, brake-duration and variable-brake methods write a
 * default byte instead. A few methods also reset a form field to a corrected value.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

namespace SelnoMex
{
    public partial class FormR1 : System.Windows.Forms.Form
    {
        // ------------------------------------
        // ------------------------------------
        // these values below are specifically for back-converting the values prior to sending them to the ESC...
        // ---------------------------------------------------------------




        private byte[] ConvertValuesToGiveToESC_Turbo_Ramp_And_RPM(byte[] vals)
        {
            byte[] newVal = new byte[100];
            // newVal now refers to the caller's array, so every write below lands in vals itself
            // and the reference returned is that same array; the same holds in every method here.
            newVal = vals;
            try
            {
                // The version string must parse as a whole number within Int16 range, or Convert
                // throws and the catch below runs. Versions compare as integers, so 254 counts as
                // newer than 253.
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Firmware below 201 has no editable boost settings here, so these five slots are
                // refilled from the bytes last read from the device and go out unchanged.
                if (devV < 201)
                {
                    newVal[unknown_34] = userUnformattedCurrentValues[unknown_34];
                    newVal[unknown_35] = userUnformattedCurrentValues[unknown_35];
                    newVal[unknown_36] = userUnformattedCurrentValues[unknown_36];
                    newVal[unknown_37] = userUnformattedCurrentValues[unknown_37];
                    newVal[unknown_38] = userUnformattedCurrentValues[unknown_38];
                }
                else if (devV >= 201 && devV <= 207 && (strdeviceType == "8STM" || strdeviceType == "R2TM" || strdeviceType == "RPTM"  || strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "SPTM") )
                {
                    // Firmware 201 to 207 on these models takes the ramp from the numeric control
                    // and sets the decay to twice the ramp, e.g. a ramp of 12 gives a decay of 24.
                    Int64 tr = System.Convert.ToInt16(this.numericUpDownTurboRamp.Value);
                    Byte trb = (byte)tr;
                    if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                    {
                        newVal[turbo_ramp] = trb;
                        trb = (byte)(trb * 2);
                        newVal[turbo_decay] = trb;
                    }
                    else
                    {
                        // An out-of-range ramp sends the minimum, and the decay keeps its rule by
                        // sending twice the minimum.
                        newVal[turbo_ramp] = (byte)MIN_TURBO_RAMP;
                        newVal[turbo_decay] = (byte)(MIN_TURBO_RAMP * 2);
                    }
                    // The start RPM is split big-endian across two slots: hi counts whole 256s and
                    // lo holds the remainder, so hi * 256 + lo rebuilds it; e.g. 4608 gives hi 18
                    // and lo 0. The range goes out as a single byte.
                    if (lblRPM_START >= 1)
                    {
                        Int32 hi = System.Convert.ToInt32(lblRPM_START / 256);
                        newVal[boost_engage_hi] = (byte)hi;
                        Int32 lo = System.Convert.ToInt32(lblRPM_START - (hi * 256));
                        newVal[boost_engage_lo] = (byte)lo;
                        newVal[boost_range] = (byte)lblRPM_RANGE;
                    }
                    else
                    {
                        // A start below 1 sends fixed bytes in all three boost slots instead of
                        // any user value.
                        newVal[boost_engage_hi] = (byte)0x11;
                        newVal[boost_engage_lo] = (byte)0x17;
                        newVal[boost_range] = (byte)0x0A;
                    }
                }
                else
                {
                    // Firmware outside 201 to 207, and other models in that window, use the two
                    // custom ramp slots. Every timing-profile branch fills slot 1 from lblTR and
                    // slot 2 from lblTR2 and puts MIN_TURBO_RAMP in a slot whose value is out of
                    // range. The branches differ only in order and in how the field becomes a
                    // byte.
                    if (trackBarTimingProfile.Value == (TPROMAX - 1))
                    {
                        // Convert.ToInt16 throws for a value outside Int16 range, and the catch
                        // then rethrows. A plain byte cast keeps only the low 8 bits.
                        Int64 trValue = System.Convert.ToInt16(this.lblTR);
                        Byte trb = (byte)trValue;
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_1] = trb;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_1] = (byte)MIN_TURBO_RAMP;
                        }
                        trb = (byte)this.lblTR2;
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_2] = trb;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_2] = (byte)MIN_TURBO_RAMP;
                        }
                    }
                    else if (trackBarTimingProfile.Value == TPROMAX)
                    {
                        // At the top profile the same pair is written with slot 2 first. Here
                        // lblTR2 goes through Convert.ToInt16 and lblTR is only cast.
                        Int64 trValue = System.Convert.ToInt16(lblTR2);
                        Byte trb = (byte)trValue;
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_2] = trb;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_2] = (byte)MIN_TURBO_RAMP;
                        }
                        trb = (byte)this.lblTR;
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_1] = trb;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_1] = (byte)MIN_TURBO_RAMP;
                        }
                    }
                    else
                    {
                        // normal
                        Byte trb = (byte)this.lblTR;
                        // The range is checked on the truncated byte. The slot is filled by
                        // casting the field again, which gives the same byte.
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_1] = (byte)this.lblTR;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_1] = (byte)MIN_TURBO_RAMP;
                        }
                        trb = (byte)this.lblTR2;
                        if (trb >= MIN_TURBO_RAMP && trb <= MAX_TURBO_RAMP)
                        {
                            newVal[turbo_boost_ramp_custom_2] = (byte)this.lblTR2;
                        }
                        else
                        {
                            newVal[turbo_boost_ramp_custom_2] = (byte)MIN_TURBO_RAMP;
                        }
                    }


                    // Sensor boost point 1 uses the same hi/lo split as above. A start below 1
                    // sends back the three bytes last read, so the device keeps its current point.
                    if (lblRPM_START >= 1)
                    {
                        Int32 hi = System.Convert.ToInt32(lblRPM_START / 256);
                        newVal[sensor_boost_engage_hi_custom_1] = (byte)hi;
                        Int32 lo = System.Convert.ToInt32(lblRPM_START - (hi * 256));
                        newVal[sensor_boost_engage_lo_custom_1] = (byte)lo;
                        newVal[sensor_boost_range_custom_1] = (byte)lblRPM_RANGE;
                    }
                    else
                    {
                        newVal[sensor_boost_engage_hi_custom_1] = userUnformattedCurrentValues[sensor_boost_engage_hi_custom_1];
                        newVal[sensor_boost_engage_lo_custom_1] = userUnformattedCurrentValues[sensor_boost_engage_lo_custom_1];
                        newVal[sensor_boost_range_custom_1] = userUnformattedCurrentValues[sensor_boost_range_custom_1];
                    }

                    // second behavior for intermediate RPM values...
                    if (lblRPM_START2 >= 1)
                    {
                        // Point 2 follows the same rule with lblRPM_START2 and lblRPM_RANGE2 and
                        // does not depend on whether point 1 was set.
                        Int32 hi = System.Convert.ToInt32(lblRPM_START2 / 256);
                        newVal[sensor_boost_engage_hi_custom_2] = (byte)hi;
                        Int32 lo = System.Convert.ToInt32(lblRPM_START2 - (hi * 256));
                        newVal[sensor_boost_engage_lo_custom_2] = (byte)lo;
                        newVal[sensor_boost_range_custom_2] = (byte)lblRPM_RANGE2;
                    }
                    else
                    {
                        newVal[sensor_boost_engage_hi_custom_2] = userUnformattedCurrentValues[sensor_boost_engage_hi_custom_2];
                        newVal[sensor_boost_engage_lo_custom_2] = userUnformattedCurrentValues[sensor_boost_engage_lo_custom_2];
                        newVal[sensor_boost_range_custom_2] = userUnformattedCurrentValues[sensor_boost_range_custom_2];
                    }
                }
            }
            catch
            {
                // A failure from any step, such as a non-numeric version, is logged and reaches
                // the caller as a new plain Exception.
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Turbo ramp and RPM Values");
                throw new Exception();
            }
            return newVal;
        }
        /// <summary>
        /// Encodes the throttle minimum. Its raw scale, cap and fallback depend on both the
        /// firmware version and the model.
        /// </summary>
        private byte[] ConvertValuesToGiveToESC_Throttle_Minimum(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Only firmware above 210 has this setting. Older firmware gets its soft_start
                // slot restored from defaultvalues instead.
                if (devV > FW_2_10)
                {
                    if (devV >= 223)
                    {
                        // iCE devices and all future models will likely use values between 0 and 90
                        // because the scale for this value is 0 = 0%  to 30? = 100% since 30% is 30 raw... 
                        // and we want to tie their step sizes to 1% per 3 raw values... so we apply the 3X rule here...
                        if (strdeviceType == "8STM" || strdeviceType == "8XTM" || strdeviceType == "8YTM" ||  strdeviceType == "R2TM" || strdeviceType == "RPTM" || strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM" || strdeviceType == "B2TM" || strdeviceType == "B1TM" || strdeviceType == "SPTM") // those ESCs use the different value...
                        {
                            // Listed models store three raw steps per unit, e.g. 10 becomes 30. A
                            // result above 90 is replaced by 10.
                            Int64 th_m = System.Convert.ToInt16(lblTH_M * 3);
                            Byte tm = (byte)th_m;
                            newVal[throttle_minimum] = tm;
                            if (tm > 90 || tm < 0)
                            {
                                tm = 10;  // armed still value
                                newVal[throttle_minimum] = tm;
                            }
                        }
                        else
                        {
                            // Other models on firmware 223 or later send the value unscaled, with
                            // 20 as the cap and 0 as the fallback.
                            Int64 th_m = System.Convert.ToInt16(lblTH_M);
                            Byte tm = (byte)th_m;
                            newVal[throttle_minimum] = tm;
                            if (tm > 20 || tm < 0)
                            {
                                tm = 0;  // armed still value
                                newVal[throttle_minimum] = tm;
                            }
                        }
                    }
                    else
                    {
                        // Firmware 211 to 222 applies the threefold scale to every model, but
                        // falls back to 30 rather than 10.
                        Int64 th_m = System.Convert.ToInt16(lblTH_M * 3);
                        Byte tm = (byte)th_m;
                        newVal[throttle_minimum] = tm;
                        if (tm > 90 || tm < 0)
                        {
                            tm = 30;  // armed still value
                            newVal[throttle_minimum] = tm;
                        }
                    }
                }
                else
                {
                    newVal[soft_start] = defaultvalues[soft_start];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Throttle Minimum Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Brake_Minimum(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV > FW_2_10)
                {
                    // The brake minimum uses the same threefold scale as the throttle minimum: 5
                    // becomes 15, and anything above 90 becomes 30.
                    Int64 br_m = System.Convert.ToInt16(this.lblBR_M * 3);
                    Byte bm = (byte)br_m;
                    newVal[brake_minimum] = bm;
                    if (bm > 90 || bm < 0)
                    {
                        bm = 30;  // armed still value
                        newVal[brake_minimum] = bm;
                    }
                }
                else
                {
                    // Firmware 210 and below has no brake minimum. The trash2 slot is restored
                    // from defaultvalues so that byte keeps its default.
                    newVal[trash2] = defaultvalues[trash2];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Brake Minimum Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Stock_Brakes_Enabled(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV > FW_2_10)
                {
                    // The checkbox is stored as exactly 1 or 0.
                    if (checkBoxStockBrakes.Checked)
                    {
                        newVal[stock_brakes_enabled] = 0x01;
                    }
                    else
                    {
                        newVal[stock_brakes_enabled] = 0x00;
                    }
                }
                else
                {
                    // We don't have this value, so put back in the defaults...
                    newVal[unknown_7] = defaultvalues[unknown_7];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Stock Brakes Enabled Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Active_Drag_Brake(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Active drag needs firmware 267 or later. Earlier firmware gets a different slot,
                // unknown_60, restored from defaults, and active_drag is left as the buffer had
                // it.
                if (devV >= 267)
                {
                    if (checkBoxActiveDrag.Checked)
                    {
                        newVal[active_drag] = 0x01;
                    }
                    else
                    {
                        newVal[active_drag] = 0x00;
                    }
                }
                else
                {
                    // We don't have this value, so put back in the defaults...
                    newVal[unknown_60] = defaultvalues[unknown_60];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Active Drag Brake Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_BEC_Voltage(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // From firmware 227 the BEC value is range-checked per model group. An
                // out-of-range value resets the lblBEC field itself to the group minimum, so the
                // form holds the corrected value after sending.
                if (devV >= 227)
                {
                    if (strdeviceType.Equals("R2TM") || strdeviceType.Equals("RPTM") || strdeviceType.Equals("SPTM") || strdeviceType.Equals("B2TM"))
                    {
                        if (lblBEC < BEC_VOLTAGE_MIN || lblBEC > BEC_VOLTAGE_MAX)
                        {
                            lblBEC = BEC_VOLTAGE_MIN;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else if (this.strdeviceType == "M2TM")
                    {
                        // M2TM, M3TM and M4TM share the RX8G2 limits. QSTM and the other listed
                        // groups use the general BEC limits.
                        if (lblBEC < BEC_VOLTAGE_MIN_RX8G2 || lblBEC > BEC_VOLTAGE_MAX_RX8G2)
                        {
                            lblBEC = BEC_VOLTAGE_MIN_RX8G2;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else if (this.strdeviceType == "M3TM")
                    {
                        if (lblBEC < BEC_VOLTAGE_MIN_RX8G2 || lblBEC > BEC_VOLTAGE_MAX_RX8G2)
                        {
                            lblBEC = BEC_VOLTAGE_MIN_RX8G2;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else if (this.strdeviceType == "M4TM")
                    {
                        if (lblBEC < BEC_VOLTAGE_MIN_RX8G2 || lblBEC > BEC_VOLTAGE_MAX_RX8G2)
                        {
                            lblBEC = BEC_VOLTAGE_MIN_RX8G2;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else if (this.strdeviceType == "QSTM")
                    {
                        if (lblBEC < BEC_VOLTAGE_MIN || lblBEC > BEC_VOLTAGE_MAX)
                        {
                            lblBEC = BEC_VOLTAGE_MIN;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else if (strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType.Equals("B1TM"))
                    {
                        if (lblBEC < BEC_VOLTAGE_MIN || lblBEC > BEC_VOLTAGE_MAX)
                        {
                            lblBEC = BEC_VOLTAGE_MIN;
                        }
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                    else
                    {
                        // Unlisted models, and any firmware before 227, send lblBEC as a byte with
                        // no range check.
                        newVal[bec_voltage] = (byte)lblBEC;
                    }
                }
                else
                {
                    newVal[bec_voltage]= (byte)lblBEC;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert BEC Voltage Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Active_Brake(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                // lblAB selects one brake mode that is shared with
                // ConvertValuesToGiveToESC_Brake_Duration, so both methods must agree on its
                // meaning. Modes 0 to 3 send 0 here while the pulse slot carries their strength.
                // Modes 4 and 5 send fixed bytes, mode 6 sends ESC_DEFAULT_CL, and unknown modes
                // send 0.
                switch (this.lblAB)
                {
                    case 0:
                        newVal[active_brake] = (byte)0x00;
                        break;
                    case 1:
                        newVal[active_brake] = (byte)0x00;
                        break;
                    case 2:
                        newVal[active_brake] = (byte)0x00;
                        break;
                    case 3:
                        newVal[active_brake] = (byte)0x00;
                        break;
                    case 4:
                        newVal[active_brake] = (byte)0x7F;
                        break;
                    case 5:
                        newVal[active_brake] = (byte)0xBF;
                        break;
                    case 6: // Current Limit Brake
                        newVal[active_brake] = ESC_DEFAULT_CL;
                        break;
                    default:
                        newVal[active_brake] = (byte)0x00;
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Active Brake Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Brake_Duration(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                // This reads the same lblAB as the active brake. Light, medium and strong set
                // decreasing pulse bytes, modes 4 to 6 set 0, and unknown modes get the strong
                // value. Unlike most methods here, a failure writes 0 instead of throwing.
                switch (this.lblAB)
                {
                    case 0:
                        newVal[stock_brake_pulse] = (byte)0;
                        break;
                    case 1:  // Light
                        newVal[stock_brake_pulse] = (byte)0x32;
                        break;
                    case 2: // Medium
                        newVal[stock_brake_pulse] = (byte)0x23;
                        break;
                    case 3: // Strong
                        newVal[stock_brake_pulse] = (byte)0x19;
                        break;
                    case 4: // Variable
                        newVal[stock_brake_pulse] = 0x00;
                        break;
                    case 5: // Fixed
                        newVal[stock_brake_pulse] = 0x00;
                        break;
                    case 6: // Current Limit Brake
                        newVal[stock_brake_pulse] = 0x00;
                        break;
                    default:
                        newVal[stock_brake_pulse] = (byte)0x19;
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Brake Duration Value");
                newVal[stock_brake_pulse] = 0x00;
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Brake_Frequency(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Firmware before 253 leaves this slot as the buffer had it.
                if (devV >= FW_2_53)
                {
                    // the ESC stores this as the period for the frequency, so convert to that form
                    if (lblBF != 0)
                    {
                        // Worked example: lblBF 8000 gives 24500 / 8 = 3062.5. Adding 80 gives
                        // 3142.5, and times 1/256 gives about 12.28, stored as 12.
                        Double slideDbl = (Double)lblBF / 1000;
                        Double convert = 24500 / slideDbl;  // create a period
                        Double convertfinal = convert + 80;
                        Double s = 0.00390625;
                        Double val = convertfinal * s;
                        // Convert.ToInt16 rounds to nearest and throws above Int16 range; the
                        // catch then writes BRAKE_FREQ_DEF. A very large lblBF makes the value
                        // round to 0, which the check below also replaces with the default.
                        Int64 ns = System.Convert.ToInt16(val);
                        Byte nsb = (byte)ns;
                        newVal[brake_frequency] = nsb;
                        if (nsb > 0xFF)
                        {
                            nsb = (byte)BRAKE_FREQ_DEF;
                            newVal[brake_frequency] = nsb;
                        }
                        if (nsb < 1)
                        {
                            nsb = (byte)BRAKE_FREQ_DEF;
                            newVal[brake_frequency] = nsb;
                        }
                    }
                    else
                    {
                        // Zero is never divided; it sends the default period byte.
                        newVal[brake_frequency] = (byte)BRAKE_FREQ_DEF;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Brake Frequency Value");
                newVal[brake_frequency] = (byte)BRAKE_FREQ_DEF;
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Throttle_Frequency(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= FW_2_53)
                {
                    // This uses the same period encoding as the brake frequency. For example,
                    // 16000 gives 24500 / 16 = 1531.25, plus 80 = 1611.25, times 1/256 = 6.29,
                    // stored as 6. Zero, a result that rounds to 0, or a conversion that overflows
                    // all give THROTTLE_FREQ_DEF.
                    if (lblTF != 0)
                    {
                        Double dl = 24500 / ((Double)lblTF / 1000);
                        Double dl1 = dl + 80;
                        Double s = 0.00390625;
                        Double val = dl1 * s;
                        Int64 ns = System.Convert.ToInt16(val);
                        Byte nsb = (byte)ns;
                        newVal[throttle_frequency] = nsb;
                        if (nsb > 0xFF)
                        {
                            nsb = (byte)THROTTLE_FREQ_DEF;
                            newVal[throttle_frequency] = nsb;
                        }
                        if (nsb < 1)
                        {
                            nsb = (byte)THROTTLE_FREQ_DEF;
                            newVal[throttle_frequency] = nsb;
                        }
                    }
                    else
                    {
                        newVal[throttle_frequency] = (byte)THROTTLE_FREQ_DEF;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Throttle Frequency Value");
                newVal[throttle_frequency] = (byte)THROTTLE_FREQ_DEF;
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Variable_Brake_Frequency(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= 267)
                {
                    // From firmware 267 four settings are packed into one byte: enable in bit 0,
                    // lblVBFS shifted left by 1, the curve lookup shifted left by 3, and the sign
                    // in bit 7. For example, enable 1, step 2, lookup 3 and sign 1 give 1 | 4 | 24
                    // | 128 = 157. Each input must fit its span, because a wider value overlaps
                    // the next field once the parts are ORed.
                    Byte enableBit = (byte)lblVBF_EN;
                    Byte slopeBits = (byte)lblVBFS;
                    Byte signBit = (byte)lblVBF_SIGN;
                    Byte curveBits = (byte)lblVBFC;
                    Byte q = (Byte)lblVBFC;
                    // The curve field sent is the table value that
                    // lookupVariableBrakeFrequencyCurve returns for lblVBFC, not lblVBFC itself.
                    Int32 value = lookupVariableBrakeFrequencyCurve(q);
                    curveBits = (Byte)value;
                    slopeBits = (byte)(slopeBits << 1);
                    curveBits = (byte)(curveBits << 3);
                    signBit = (byte)(signBit << 7);
                    Byte packed = (byte)(enableBit | slopeBits | curveBits | signBit);
                    newVal[variable_brake] = packed;
                    Debug.WriteLine("Saving Variable Brake Frequency Value of: " + packed); 
                    if (packed > 0xFF || packed < 0)
                    {
                        packed = (byte)VAR_BRAKE_FREQ_DEF;
                        newVal[variable_brake] = packed;
                    }
                }
                else
                {
                    // If we don't have this value, just put in the previous value we got...
                    newVal[unknown_59] = userUnformattedCurrentValues[unknown_59];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Variable Brake Frequency Value");
                // Any failure while packing sends VAR_BRAKE_FREQ_DEF instead of throwing.
                newVal[variable_brake] = (byte)VAR_BRAKE_FREQ_DEF;
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Start_Frequency(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Start frequency ignores user input. From firmware 253 it always sends the
                // default for the model's group, and models in neither group keep whatever byte
                // the buffer held.
                if (devV >= FW_2_53)
                {
                    if (strdeviceType.Equals("R2TM") || strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType.Equals("SPTM") || strdeviceType.Equals("B2TM") || strdeviceType.Equals("B1TM"))
                    {
                        newVal[start_frequency] = (byte)START_FREQ_DEF;
                    }
                    else if (strdeviceType.Equals("M2TM") || strdeviceType.Equals("M3TM") || strdeviceType.Equals("M4TM") || strdeviceType.Equals("QSTM"))
                    {
                        newVal[start_frequency] = (byte)START_FREQ_DEF_RX8;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Start Frequency Value");
                newVal[start_frequency] = (byte)START_FREQ_DEF;
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Reverse_Delay(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= FW_2_54)
                {
                    // The delay control is counted in steps of 0.02, and Convert.ToInt16 rounds
                    // the quotient, e.g. 0.5 gives 25. A count outside RD_MIN to RD_MAX sends
                    // RD_DEF. Before firmware 254 the slot is left untouched.
                    decimal ml = new decimal(0.02);
                    Int32 conv = System.Convert.ToInt16(decimal.Divide(this.numericUpDownReverseDelay.Value, ml));
                    Int64 rdn = conv;
                    if (rdn < RD_MIN || rdn > RD_MAX)
                    {
                        newVal[reverse_delay] = (byte)RD_DEF;
                    }
                    else
                    {
                        newVal[reverse_delay] = (byte)rdn;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Reverse Delay Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Per_Cell_Voltage(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= FW_2_54)
                {
                    // The raw byte is the control value times a factor for the model group, plus
                    // 1.5, rounded by Convert.ToInt16. For example, 3.2 times 36.7025089605 gives
                    // 117.45, plus 1.5 gives 118.95, sent as 119.
                    if (strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM"))
                    {
                        decimal ml = 36.7025089605m;
                        Double conv = System.Convert.ToDouble(decimal.Multiply(this.numericUpDownVoltagePerCell.Value, ml));
                        Int32 iconv = System.Convert.ToInt16(conv + 1.5);
                        Int64 ns = iconv;
                        Debug.WriteLine(ns, "PerCellVoltage going to ESC");
                        if (ns < VPC_MIN_RSX || ns > VPC_MAX_RSX)
                        {
                            newVal[this.per_cell_voltage] = (byte)VPC_DEFAULT_RSX;
                        }
                        else
                        {
                            newVal[per_cell_voltage] = (byte)ns;
                        }
                        // The cell count is sent with the voltage. An out-of-range count resets
                        // lblCN on the form to CELL_COUNT_DEFAULT before it is written.
                        if (this.lblCN < CELLMIN || this.lblCN > CELLMAXRSX)
                        {
                            this.lblCN = CELL_COUNT_DEFAULT;
                        }
                        newVal[cell_count] = (byte)this.lblCN;
                    }
                    else if (this.strdeviceType.Equals("R2TM") || this.strdeviceType.Equals("SPTM") || this.strdeviceType.Equals("B2TM") || this.strdeviceType.Equals("B1TM"))
                    {
                        // This group uses a larger factor and its own limits, e.g. 3.2 gives
                        // 197.52 + 1.5 = 199.02, sent as 199.
                        decimal ml = 61.7239300785m;
                        Double conv = System.Convert.ToDouble(decimal.Multiply(this.numericUpDownVoltagePerCell.Value, ml));
                        Int32 iconv = System.Convert.ToInt16(conv + 1.5);
                        Int64 ns = iconv;
                        Debug.WriteLine(ns, "PerCellVoltage going to ESC");
                        if (ns < VPC_MIN_RSG2 || ns > VPC_MAX_RSG2)
                        {
                            newVal[this.per_cell_voltage] = (byte)VPC_DEFAULT_RSG2;
                        }
                        else
                        {
                            newVal[per_cell_voltage] = (byte)ns;
                        }
                        if (this.lblCN < CELLMIN || this.lblCN > CELLMAXRSG2)
                        {
                            this.lblCN = CELL_COUNT_DEFAULT;
                        }
                        newVal[cell_count] = (byte)this.lblCN;
                    }
                    else
                    {
                        // All other models read the separate RX8G2 control instead, with the first
                        // factor and the RX8G2 voltage and cell limits.
                        decimal ml = 36.7025089605m;
                        Double conv = System.Convert.ToDouble(decimal.Multiply(this.numericUpDownVoltagePerCellRX8G2.Value, ml));
                        Int32 iconv = System.Convert.ToInt16(conv + 1.5);
                        Int64 ns = iconv;
                        Debug.WriteLine(ns, "PerCellVoltage going to ESC");
                        if (ns < VPC_MIN_RX8G2 || ns > VPC_MAX_RX8G2)
                        {
                            newVal[per_cell_voltage] = (byte)VPC_DEFAULT_RX8G2;
                        }
                        else
                        {
                            newVal[per_cell_voltage] = (byte)ns;
                        }
                        if (this.lblCN < CELLMIN || this.lblCN > CELLMAXRX8G2)
                        {
                            this.lblCN = CELL_COUNT_DEFAULT;
                        }
                        newVal[cell_count] = (byte)this.lblCN;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Reverse Delay Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Max_Power_Increment(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= FW_2_54)
                {
                    // Starts from MPIDEFAULT and replaces it with the slider position lblMPI
                    // mapped through the lookup for the model's group.
                    Int32 mpi = MPIDEFAULT;
                    if (strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM")
                    {
                        mpi = lookupEscValueForMaxPowerIncrementRX8_10slider(this.lblMPI);
                    }
                    else
                    {
                        mpi = lookupEscValueForMaxPowerIncrement_10slider(this.lblMPI);
                    }
                    // When the setup version box reads exactly "torque" and the driver box is not
                    // empty, the integer in the driver box replaces the slider result.
                    if (textBoxSetupVersion.Text == "torque")
                    {
                        if (textBoxSetupDriver.Text != "") // if it's default, it should be fine...
                        {
                            try
                            {
                                // if we set it higher or lower, use that value instead...
                                System.Diagnostics.Debug.WriteLine("Overriding Comm MPI");
                                mpi = System.Convert.ToInt32(textBoxSetupDriver.Text);
                            }
                            catch
                            {
                                // Text that fails to parse is only logged, and the slider value is
                                // kept.
                                System.Diagnostics.Debug.WriteLine("Invalid Comm MPI override value, using Slider value");
                            }
                        }
                    }
                    // hiByte holds the upper byte and loByte the lower one, and each goes to the
                    // matching hi or lo slot. For example, 1000 gives hi 3 and lo 232. The modulo
                    // drops any bits above 16.
                    Byte hiByte = (byte)((mpi / 256) % 256);
                    Byte loByte = (byte)(mpi % 256);
                    if (hiByte < 0 || hiByte > 0xFF || loByte < 0 || loByte > 0xFF)
                    {
                        newVal[max_power_increment_hi_byte] = (byte)this.MPI_HI_DEFAULT;
                        newVal[max_power_increment_lo_byte] = (byte)this.MPI_LO_DEFAULT;
                    }
                    else
                    {
                        newVal[max_power_increment_hi_byte] = hiByte;
                        newVal[max_power_increment_lo_byte] = loByte;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert Reverse Delay Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_Logging(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                // Logging slots are written only from firmware 232 on the listed models, taken
                // from the trackbar-formatted values and cast to bytes.
                if (devV >= 232)
                {
                    if (strdeviceType.Equals("R2TM") || strdeviceType.Equals("RPTM") || strdeviceType.Equals("M2TM") || strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType.Equals("M3TM") || strdeviceType.Equals("M4TM") || strdeviceType.Equals("QSTM") || strdeviceType.Equals("B2TM") || strdeviceType.Equals("B1TM") || strdeviceType.Equals("SPTM"))
                    {
                        newVal[log_samp_freq] = (byte)formattedForTrackbarCurrentUserValues[log_samp_freq];
                        newVal[log_samp_enable_hi] = (byte)formattedForTrackbarCurrentUserValues[log_samp_enable_hi];
                        newVal[log_samp_enable_lo] = (byte)formattedForTrackbarCurrentUserValues[log_samp_enable_lo];
                        // The brake-triggered data reset exists only from firmware 254, so older
                        // listed firmware leaves that slot as the buffer had it.
                        if (devV >= FW_2_54)
                        {
                            newVal[data_reset_by_brake] = (byte)formattedForTrackbarCurrentUserValues[data_reset_by_brake];
                        }
                    }
                    else
                    {
                        // Unlisted models and firmware before 232 send back the three logging
                        // bytes last read, so their logging setup stays unchanged.
                        newVal[log_samp_freq] = userUnformattedCurrentValues[log_samp_freq];
                        newVal[log_samp_enable_hi] = userUnformattedCurrentValues[log_samp_enable_hi];
                        newVal[log_samp_enable_lo] = userUnformattedCurrentValues[log_samp_enable_lo];
                    }
                }
                else
                {
                    newVal[log_samp_freq] = userUnformattedCurrentValues[log_samp_freq];
                    newVal[log_samp_enable_hi] = userUnformattedCurrentValues[log_samp_enable_hi];
                    newVal[log_samp_enable_lo] = userUnformattedCurrentValues[log_samp_enable_lo];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert BEC Voltage Value");
                throw new Exception();
            }
            return newVal;
        }
        private byte[] ConvertValuesToGiveToESC_FanTemp(byte[] vals)
        {
            byte[] newVal = new byte[100];
            newVal = vals;
            try
            {
                Int32 devV = System.Convert.ToInt16(strdeviceVersion);
                if (devV >= 235)
                {
                    if (strdeviceType.Equals("8XTM") || strdeviceType.Equals("8YTM") || strdeviceType.Equals("M3TM") || strdeviceType.Equals("M4TM") || strdeviceType.Equals("QSTM") || strdeviceType.Equals("M2TM"))
                    {
                        // From firmware 235 on the listed models only the two values FAN_ON_TEMP
                        // and FAN_OFF are accepted, and any other lblFAN sends FAN_ON_TEMP.
                        if (lblFAN == FAN_ON_TEMP || lblFAN == FAN_OFF)
                        {
                            newVal[fan_on_temp_flash] = (byte)lblFAN;
                        }
                        else
                        {
                            newVal[fan_on_temp_flash] = (byte)FAN_ON_TEMP;
                        }
                    }
                    else
                    {
                        // Other models, and firmware before 235, send back the fan byte last read.
                        newVal[fan_on_temp_flash]= userUnformattedCurrentValues[fan_on_temp_flash];
                    }
                }
                else
                {
                    newVal[fan_on_temp_flash] = userUnformattedCurrentValues[fan_on_temp_flash];
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Unable to Back Convert xx Value");
                throw new Exception();
            }
            return newVal;
        }
    }
}
