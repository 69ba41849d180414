/*
 * Handles the settings screen's events for an electronic speed controller: sliders, the profile
 * buttons, the RPM calculator and the connection watcher. Each slider handler clears the LED
 * highlights, stores the slider value in one of the form's lbl* fields and rewrites the matching
 * LED and dashboard labels. Saved profiles pair a '~'-joined setup text with a settings byte array
 * whose version_location byte holds the firmware version. Loading a profile from older firmware
 * upgrades it by copying defaults into the fields that later firmware added. The defaults and
 * current-values buttons run a helper thread while they load values, rebuild the throttle profile
 * component on firmware FW_2_14 and later, and then refresh the sliders. A background worker polls
 * the controller and closes the form once it stops answering.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CustomMessageBox;
using System.Management;
using System.Reflection;
namespace SelnoMex
{
    public partial class FormR1 : System.Windows.Forms.Form
    {
        #region windowshandlers

        /// <summary>
        /// The top two positions are custom slots, C2 at TPROMAX and C1 one below it, which open
        /// the timing sliders and load the user's stored values for that slot. Every lower position
        /// is a fixed profile: the timing sliders are locked, the dashboard shows that profile's
        /// values and the LED shows its number.
        /// </summary>
        private void trackBarTimingProfile_Scroll(object sender, EventArgs e)
        {
            // Every slider handler first paints the LED labels black, which clears any highlight
            // left from earlier, and only then shows its own value.
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            int value = trackBarTimingProfile.Value;
            // The raw slider value is kept in lblTPRO; buttonCalcRPM_Click compares it against
            // TPROMAX and TPROMAX - 1 to pick which custom slot gets its RPM values.
            this.lblTPRO = value;
            if (value == TPROMAX)
            {
                this.labelTimingProfileLED.Text = "C2";
                // With "sensored only" checked, both the sensored and sensorless timing controls
                // are enabled; otherwise only the sensorless ones are.
                if (this.checkBoxSensoredOnly.Checked)
                {
                    this.EnableSensoredTimingControls();
                    this.EnableSensorlessTimingControls();                   
                }
                else
                {
                    this.EnableSensorlessTimingControls();
                }
                // Called after the controls are enabled, so the slot's stored values land on
                // sliders the user can already move.
                UpdateTrackbarsToShowUserProfileValues(value);
            }
            else if (value == TPROMAX - 1)
            {
                this.labelTimingProfileLED.Text = "C1";
                if (this.checkBoxSensoredOnly.Checked)
                {
                    this.EnableSensoredTimingControls();
                    this.EnableSensorlessTimingControls();
                }
                else
                {
                    this.EnableSensorlessTimingControls();
                }

                UpdateTrackbarsToShowUserProfileValues(value);
            }
            else
            {
                // The timing controls are disabled before the preset values are written, and the
                // sensored-only controls are hidden, so a preset cannot be edited through them.
                this.DisableTimingControls();
                UpdateDashControlsToShowTimingProfileValues(value);
                string text = value.ToString();
                this.labelTimingProfileLED.Text = text;
                this.HideSensoredOnlyControls(); 
            }
        }
        /// <summary>
        /// Throttle minimum only takes effect on firmware FW_2_10 or later; on older firmware the
        /// slider still moves and the LEDs still clear, but lblTH_M and both labels keep their
        /// previous values.
        /// </summary>
        private void trackBarThrottleMinimum_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            // The device version string is parsed on every scroll, so it has to hold a plain
            // integer for the comparison below to work.
            int ver = Convert.ToInt16(strdeviceVersion);

            if (ver >= FW_2_10)
            {
                int value = trackBarThrottleMinimum.Value;
                this.lblTH_M = value;
                // At TMINMAX the LED reads "MAX", but the dashboard label still shows the number.
                if (value == TMINMAX)
                {
                    this.labelThrottleMinimumLED.Text = "MAX";
                    this.labelDashThrottleMinimum.Text = "Throttle Minimum: " + value.ToString();
                }
                else
                {
                    string text = value.ToString();
                    this.labelThrottleMinimumLED.Text = text;
                    this.labelDashThrottleMinimum.Text = "Throttle Minimum: " + text;
                }
            }
        }
        /// <summary>
        /// Works the same way as the throttle minimum handler: it acts only from FW_2_10 on, stores
        /// the value in lblBR_M and shows "MAX" on the LED at BMINMAX.
        /// </summary>
        private void trackBarBrakeMinimum_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            int ver = Convert.ToInt16(strdeviceVersion);

            if (ver >= FW_2_10)
            {
                int value = this.trackBarBrakeMinimum.Value;
                this.lblBR_M = value;
                if (value == BMINMAX)
                {
                    this.labelBrakeMinimumLED.Text = "MAX";
                    this.labelDashBrakeMinimum.Text = "Brake Minimum: " + value.ToString();
                }
                else
                {
                    string text = value.ToString();
                    this.labelBrakeMinimumLED.Text = text;
                    this.labelDashBrakeMinimum.Text = "Brake Minimum: " + text;
                }
            }

        }
        /// <summary>
        /// The top two throttle profile positions are custom curves, C2 at TPMAX and C1 one below
        /// it. The dashboard calls both "Custom", and every lower position shows its number.
        /// </summary>
        private void trackBarThrottleProfile_Scroll(object sender, EventArgs e)
        {
            // This handler leaves labelThrottleProfileLED out of the black reset, unlike the other
            // handlers.
            this.labelMotorTypeLED.BackColor = System.Drawing.Color.Black;
            this.labelDragBrakeLED.BackColor = System.Drawing.Color.Black;
            this.labelTimingAdvanceLED.BackColor = System.Drawing.Color.Black;
            this.labelNeutralWidthLED.BackColor = System.Drawing.Color.Black;
            this.labelBrakeStrengthLED.BackColor = System.Drawing.Color.Black;
            this.labelReverseStrengthLED.BackColor = System.Drawing.Color.Black;
            this.labelVoltageCutoffLED.BackColor = System.Drawing.Color.Black;
            this.labelPushControlLED.BackColor = System.Drawing.Color.Black;
            this.labelCurrentLimitLED.BackColor = System.Drawing.Color.Black;
            this.labelBoostLED.BackColor = System.Drawing.Color.Black;
            this.labelTurboBoostLED.BackColor = System.Drawing.Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = System.Drawing.Color.Black;
            int TPValue = this.trackBarThrottleProfile.Value;
            this.lblTP = TPValue;

            if (TPValue == TPMAX)
            {
                this.labelThrottleProfileLED.Text = "C2";
                this.labelDashThrottleProfile.Text = "Throttle Profile: Custom";
            }
            else if (TPValue == TPMAX - 1)
            {
                this.labelThrottleProfileLED.Text = "C1";
                this.labelDashThrottleProfile.Text = "Throttle Profile: Custom";
            }
            else
            {
                string TPText = TPValue.ToString();
                this.labelThrottleProfileLED.Text = TPText;
                this.labelDashThrottleProfile.Text = "Throttle Profile: " + TPText;
            }
           
        }
        /// <summary>
        /// The lowest position, ABMIN, is shown as "Off", but lblAB still receives the numeric
        /// ABMIN value, so the stored setting stays a number.
        /// </summary>
        private void trackBarActiveBrake_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            int activebr = this.trackBarActiveBrake.Value;
            this.lblAB = activebr;


            if (activebr == ABMIN)
            {
                this.labelActiveBrakeLED.Text = "Off";
                this.labelDashActiveBrake.Text = "Active Brake: Off";
                
            }
            else
            {
                string abText = activebr.ToString();
                this.labelActiveBrakeLED.Text = abText;
                this.labelDashActiveBrake.Text = "Active Brakes: " + abText;
                
            }
        }
        /// <summary>
        /// A slider value outside MPIMIN..MPIMAX is shown as "Max", and lblMPI is overwritten with
        /// MPIMAX. This replaces the raw value stored just above it.
        /// </summary>
        private void trackBarMaxPowerIncrement_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            int value = trackBarMaxPowerIncrement.Value;
            this.lblMPI = value;
            // Example: if the slider's range reaches one step past MPIMAX, that last step is
            // stored as MPIMAX and the labels read "Torque Level: Max".
            if (value < MPIMIN || value > MPIMAX)
            {

                this.labelMaxPowerIncrementLED.Text = "Max";
                this.lblMPI = MPIMAX;
                this.labelDashTorqueLimit.Text = "Torque Level: Max";
            }
            else
            {
                string text = value.ToString();
                this.labelMaxPowerIncrementLED.Text = text;
                this.labelDashTorqueLimit.Text = "Torque Level: " + text;
            }
        }
        /// <summary>
        /// Both cell-count sliders write the same lblCN field, so whichever one was moved last sets
        /// the stored cell count. Each slider updates only its own pair of labels.
        /// </summary>
        private void trackBarNumberOfCells_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            int value = this.trackBarNumberOfCells.Value;
            this.lblCN = value;
            string text = value.ToString();
            this.labelNumberOfCells.Text = text + " Cell";
            this.labelDashCellCount.Text = "Cell Count: " + text; 
        }
        private void trackBarNumberOfCellsRX8G2_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            int value = this.trackBarNumberOfCellsRX8G2.Value;
            this.lblCN = value;
            string text = value.ToString();
            this.labelNumberOfCellsRX8G2.Text = text + " Cell";
            this.labelDashCellCountRX8G2.Text = "Cell Count: " + text; 
        }
        /// <summary>
        /// Positions at or below VBFSMIN, and above VBFSMAX, mean variable brake frequency is off.
        /// In that case the four lblVBF* fields are set directly, with lblVBF_EN set to 1 and the
        /// others to 0.
        /// </summary>
        private void trackBarBrakeFrequencySlope_Scroll(object sender, EventArgs e)
        {
            this.labelMotorTypeLED.BackColor = Color.Black;
            this.labelDragBrakeLED.BackColor = Color.Black;
            this.labelTimingAdvanceLED.BackColor = Color.Black;
            this.labelNeutralWidthLED.BackColor = Color.Black;
            this.labelThrottleProfileLED.BackColor = Color.Black;
            this.labelBrakeStrengthLED.BackColor = Color.Black;
            this.labelReverseStrengthLED.BackColor = Color.Black;
            this.labelVoltageCutoffLED.BackColor = Color.Black;
            this.labelPushControlLED.BackColor = Color.Black;
            this.labelCurrentLimitLED.BackColor = Color.Black;
            this.labelBoostLED.BackColor = Color.Black;
            this.labelTurboBoostLED.BackColor = Color.Black;
            this.labelMaxPowerIncrementLED.BackColor = Color.Black;
            int value = this.trackBarBrakeFrequencySlope.Value;

            if (value <= VBFSMIN || value > VBFSMAX)
            {
                this.labelBrakeFrequencySlopeLED.Text = "Off";
                this.lblVBFC = 0;
                this.lblVBFS = 0;
                this.lblVBF_SIGN = 0;
                this.lblVBF_EN = 1;
            }
            else
            {
                // For positions in range, setVariableBrakeFrequencyValuesForSelectedGuiValue works
                // out the brake frequency field values from the slider position.
                this.setVariableBrakeFrequencyValuesForSelectedGuiValue(value);

                string text = value.ToString();
                this.labelBrakeFrequencySlopeLED.Text = text;
            }
        }
        /// <summary>
        /// Loads the default values for the connected firmware and shows them. ShowReadingSettingsNotice runs on
        /// readingNoticeThread throughout, and the Join at the end waits for it before the handler returns.
        /// </summary>
        private void buttonDisplayDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // IsBackground means this thread cannot keep the process alive if the form closes
                // while it runs.
                this.readingNoticeThread = new System.Threading.Thread(new ThreadStart(ShowReadingSettingsNotice));
                this.readingNoticeThread.IsBackground = true;
                this.readingNoticeThread.Name = "Stage1";
                this.readingNoticeThread.Start();
                // Defaults are looked up by defaultkey. The result is also kept in defaultvalues,
                // which UpdateCustomSetupToCurrentVersion later copies from.
                defaultvalues = GetDefaultValuesForFirmwareVersion(defaultkey);
                int ver = Convert.ToInt16(strdeviceVersion);
                if (ver >= FW_2_14)
                {
                    // The old throttle profile component is disposed before
                    // CreateThrottleProfilePage builds a new one, so only one is ever added to the
                    // tab.
                    this.guiComp.Dispose();
                    this.defaultthrottlevalues = this.ConstructCorrectThrottleDefaultArray();
                    // Both fields now refer to the same array object. It has to be assigned before
                    // CreateThrottleProfilePage, because that method reads
                    // userThrottleProfileValues.
                    this.userThrottleProfileValues = this.defaultthrottlevalues;

                    this.CreateThrottleProfilePage(DEF_TP); //Creates Throttle Profile Components
                }
                // The raw default bytes are converted into the form's fields first; only then are
                // the sliders refreshed to show them. Passing false to
                // UpdateTrackbarsToShowNewValues puts the converted values on the sliders.
                ConvertValuesTakenFromESC(defaultvalues);
                bool updateEntireRow = false;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                this.readingNoticeThread.Join();
            }
            catch
            {
                // If any step throws, the catch shows this message; Join is skipped, so the method
                // returns without waiting for readingNoticeThread.
                string showmessage = MyMessageBox.ShowBox("Unable to load user profile values, try performing a factory reset!", 192, 192, 192);

            }
        }
        private void buttonLoadUserProfile_Click(object sender, EventArgs e)
        {
            DoAllTheStuffThatTheLoadSetupButtonNormallyDoes();
        }
        /// <summary>
        /// Loads a saved profile. If the firmware version stored in it differs from the device's,
        /// the user chooses either to convert it or to fall back to the values currently on the
        /// device. Any failure, including a setup written for a different device type, ends in the
        /// catch: it reports the error and repopulates the controls from the ESC.
        /// </summary>
        private void DoAllTheStuffThatTheLoadSetupButtonNormallyDoes()
        {
            try
            {
                string CustomSetup = this.formatSetupText();
                // The current setup text, the userUnformattedCurrentValues array and the device
                // type go into UserProfile. The version check below then reads its version byte
                // from userUnformattedCurrentValues.
                UserProfile myProfile = new UserProfile(CustomSetup, userUnformattedCurrentValues, strdeviceType);
                // The form stays hidden, under the express skin, while the profile dialog is open,
                // and is shown again with the normal skins after it closes.
                this.Visible = false;
                LoadExpressGUISkin();
                
                myProfile.GetUserProfileData();
                LoadGUISkins();
                this.Visible = true;
                int profileVersion = this.userUnformattedCurrentValues[version_location];
                int deviceVersion = Convert.ToInt16(strdeviceVersion);
                // Saving stores the version as a single byte (see
                // DoAllTheStuffThatTheSaveProfileButtonDoes), which wraps at 256. Example: on a
                // device at 258 the saved byte is 2; if 2 is below minVersionForThisHotWire, it
                // becomes 258 here and matches.
                if (profileVersion < minVersionForThisHotWire)
                {
                    profileVersion += 256;
                }
                if (profileVersion != deviceVersion)
                {
                    string Message = MyMessageBox.ShowBox("Warning! \n This profile was created using version \n" + userUnformattedCurrentValues[version_location] + ", attempt to convert profile?", 255, 255, 0);
                    if (Message.Equals("1")) //accept
                    {
                        // ParseSetupText fills the setup text boxes and deviceChecker.
                        // deviceChecker must equal the connected device type, or the throw sends
                        // control to the catch.
                        ParseSetupText(myProfile.GetSetup);
                        if (!(this.deviceChecker.Equals(this.strdeviceType)))
                        {
                            throw new Exception();
                        }

                        // Upgrades the profile's bytes in place before they are converted for
                        // display. UpdateCustomSetupToCurrentVersion throws if the profile's
                        // version is not lower than the device's.
                        UpdateCustomSetupToCurrentVersion();
                        ConvertValuesTakenFromESC(userUnformattedCurrentValues);

                        bool updateEntireRow = false;
                        UpdateTrackbarsToShowNewValues(updateEntireRow);
                    }
                    // On cancel, the profile values are dropped and the sliders show the values
                    // read back from the device.
                    if (Message.Equals("2"))//cancel
                    {
                        byte[] currentvalues = GetCurrentSettings();
                        ConvertValuesTakenFromESC(currentvalues);

                        bool updateEntireRow = false;
                        UpdateTrackbarsToShowNewValues(updateEntireRow);
                    }

                }
                else
                {
                    ParseSetupText(myProfile.GetSetup);
                    if (!(this.deviceChecker.Equals(this.strdeviceType)))
                    {
                        throw new Exception();
                    }

                    ConvertValuesTakenFromESC(userUnformattedCurrentValues);

                    bool updateEntireRow = false;
                    UpdateTrackbarsToShowNewValues(updateEntireRow);
                }
            }
            catch
            {
                string Message = MyMessageBox.ShowBox("Unable to load custom setup values", 192, 192, 192);
                PopulateControlsWithESCvalues();
            }
        }
        /// <summary>
        /// Splits a setup string made by formatSetupText into its ten '~'-separated fields, in the
        /// same order. A string with fewer than ten fields throws on indexing; the catch then
        /// reports corruption and reloads the device values. Text boxes filled before the missing
        /// index keep their new text.
        /// </summary>
        public void ParseSetupText(string setuptxt)
        {


            string[] words = new string[10];

            try
            {
                // Split returns a new array, so the ten-element array created above is replaced. A
                // '~' typed into any setup text box moves every later field along by one.
                words = setuptxt.Split('~');

                textBoxSetupVersion.Text = words[0];
                textBoxSetupDriver.Text = words[1];
                textBoxSetupVehicle.Text = words[2];
                textBoxSetupTrackSurface.Text = words[3];
                textBoxSetupBattery.Text = words[4];
                textBoxSetupMotor.Text = words[5];
                textBoxSetupEndbellTiming.Text = words[6];
                textBoxSetupRotor.Text = words[7];
                textBoxSetupGearing.Text = words[8];
                // The tenth field is the device type recorded when the setup was saved; callers
                // compare it with strdeviceType.
                this.deviceChecker = words[9];
            }
            catch
            {
                // No device type was read, so the callers' type check fails rather than
                // matching the type left by an earlier load.
                this.deviceChecker = "";
                string Message = MyMessageBox.ShowBox("Setup Values Corrupted", 192, 192, 192);
                PopulateControlsWithESCvalues();
              
            }
        }
        /// <summary>
        /// Brings an older profile's bytes up to the connected firmware. Each block covers one
        /// version span and resets the fields added in that span to the defaults for the current
        /// firmware. Finally the profile is stamped with the device version. A profile whose
        /// version is not lower than the device's throws instead.
        /// </summary>
        private void UpdateCustomSetupToCurrentVersion()
        {
            // Saving keeps only the version's low byte, so a byte that is at least 256 below the
            // device's version stands for a version above 255 (2 on a device at 260 is 258).
            int profileVersion = this.userUnformattedCurrentValues[version_location];
            if (profileVersion + 256 <= Convert.ToInt16(strdeviceVersion))
            {
                profileVersion += 256;
            }
            if (profileVersion < Convert.ToInt16(strdeviceVersion))
            {
                this.userUnformattedCurrentValues[bec_voltage] = this.defaultvalues[bec_voltage];
                this.userUnformattedCurrentValues[stock_brake_pulse] = this.defaultvalues[stock_brake_pulse];
                this.userUnformattedCurrentValues[active_brake] = this.defaultvalues[active_brake];
                
                // Profiles from FW_2_38 or earlier also take the default log-sampling bytes, and
                // for the listed device types the fan temperature byte as well.
                if (profileVersion <= FW_2_38)
                {
                    this.userUnformattedCurrentValues[log_samp_freq] = this.defaultvalues[log_samp_freq];
                    this.userUnformattedCurrentValues[log_samp_enable_hi] = this.defaultvalues[log_samp_enable_hi];
                    this.userUnformattedCurrentValues[log_samp_enable_lo] = this.defaultvalues[log_samp_enable_lo];
                    this.userUnformattedCurrentValues[log_samp_enable_lo] = this.defaultvalues[log_samp_enable_lo];
                    // After the copy, the three log-sampling index fields themselves are set to
                    // positions 47, 48 and 49, so later code that indexes through them uses these
                    // positions.
                    this.log_samp_freq = 47;
                    this.log_samp_enable_hi = 48;
                    this.log_samp_enable_lo = 49;
                    if (strdeviceType == "M2TM" || strdeviceType == "8XTM" || strdeviceType == "8YTM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM")
                    {
                        this.userUnformattedCurrentValues[fan_on_temp_flash] = this.defaultvalues[fan_on_temp_flash];
                    }                    
                }
                // Each of the following blocks needs the device to be at or past one firmware
                // version and the profile to be at or before another, so a profile can pick up
                // several blocks in one pass.
                if (Convert.ToInt16(strdeviceVersion) >= FW_2_53 && profileVersion <= FW_2_50)
                {
                    this.userUnformattedCurrentValues[start_frequency] = this.defaultvalues[start_frequency];
                    this.userUnformattedCurrentValues[brake_frequency] = this.defaultvalues[brake_frequency];
                    this.userUnformattedCurrentValues[throttle_frequency] = this.defaultvalues[throttle_frequency];
                }
                if (Convert.ToInt16(strdeviceVersion) >= FW_2_54 && profileVersion <= FW_2_53)
                {
                    this.userUnformattedCurrentValues[reverse_delay] = this.defaultvalues[reverse_delay];
                    this.userUnformattedCurrentValues[cell_count] = this.defaultvalues[cell_count];
                    this.userUnformattedCurrentValues[per_cell_voltage] = this.defaultvalues[per_cell_voltage];
                    this.userUnformattedCurrentValues[lanravan_reserve] = this.defaultvalues[lanravan_reserve];
                }
                if (Convert.ToInt16(strdeviceVersion) >= FW_2_54 && profileVersion <= FW_2_53)
                {
                    this.userUnformattedCurrentValues[max_power_increment_hi_byte] = this.defaultvalues[max_power_increment_hi_byte];
                    this.userUnformattedCurrentValues[max_power_increment_lo_byte] = this.defaultvalues[max_power_increment_lo_byte];
                    
                    this.userUnformattedCurrentValues[data_reset_by_brake] = this.defaultvalues[data_reset_by_brake];
                    this.userUnformattedCurrentValues[unknown_59] = this.defaultvalues[unknown_59];
                    this.userUnformattedCurrentValues[unknown_60] = this.defaultvalues[unknown_60];
                    this.userUnformattedCurrentValues[unknown_61] = this.defaultvalues[unknown_61];
                    this.userUnformattedCurrentValues[unknown_62] = this.defaultvalues[unknown_62];
                    this.userUnformattedCurrentValues[unknown_63] = this.defaultvalues[unknown_63];

                }
                // This block runs only when the device is exactly FW_2_50 and the profile's
                // version is FW_2_54 or later, and it resets that group of fields to the
                // FW_2_50 defaults.
                if (Convert.ToInt16(strdeviceVersion) == FW_2_50 && profileVersion >= FW_2_54)
                {
                    this.userUnformattedCurrentValues[shift_freq] = this.defaultvalues[shift_freq];
                    this.userUnformattedCurrentValues[v_cutoff] = this.defaultvalues[v_cutoff];
                    this.userUnformattedCurrentValues[stock_brake_pulse] = this.defaultvalues[stock_brake_pulse];
                    this.userUnformattedCurrentValues[fan_on_temp_flash] = this.defaultvalues[fan_on_temp_flash];
                    this.userUnformattedCurrentValues[unknown_51] = this.defaultvalues[unknown_51];
                    this.userUnformattedCurrentValues[unknown_52] = this.defaultvalues[unknown_52];
                    this.userUnformattedCurrentValues[unknown_53] = this.defaultvalues[unknown_53];
                    this.userUnformattedCurrentValues[unknown_54] = this.defaultvalues[unknown_54];
                }
                // The (byte) cast keeps only the low eight bits, the same wrap that the load
                // method undoes by adding 256.
                this.userUnformattedCurrentValues[version_location] = (byte)Convert.ToInt16(strdeviceVersion);
               
            }
            else
            {
                 throw new Exception();
            }
        }
        /// <summary>
        /// The button always passes false, so a plain save never takes the export path of
        /// SaveUserProfileData.
        /// </summary>
        private void buttonSaveProfile_Click(object sender, System.EventArgs e)
        {
            bool export = false;
            DoAllTheStuffThatTheSaveProfileButtonDoes(export);
        }
        /// <summary>
        /// Packs the current setup text and the slider-derived settings into a UserProfile and lets
        /// its save dialog write them. The export flag is passed on to SaveUserProfileData
        /// unchanged.
        /// </summary>
        public void DoAllTheStuffThatTheSaveProfileButtonDoes(bool export)
        {
            string CustomSetup = this.formatSetupText();
            bool mergeWithUserVals = true;
            byte[] currentvalues = new byte[100];
            // ConvertValuesToGiveToESC returns its own array, which replaces the 100-byte one
            // allocated above; it is called with true whatever the caller passed as export.
            currentvalues = ConvertValuesToGiveToESC(mergeWithUserVals);
            int ver = Convert.ToInt16(strdeviceVersion);
            // The firmware version is stamped into the saved bytes, so a later load can detect
            // profiles from other versions. Versions above 255 wrap on the byte cast.
            currentvalues[version_location] = (byte)ver;
            UserProfile myProfile = new UserProfile(CustomSetup, currentvalues, strdeviceType);
            // The form is hidden under the express skin while the save dialog is open, the same
            // way as during a load.
            this.Visible = false;
            LoadExpressGUISkin();
            myProfile.SaveUserProfileData(export);
            LoadGUISkins();
            this.Visible = true;
        }
        /// <summary>
        /// Joins the nine setup text boxes and the device type with '~'. The field order must match
        /// the indexes ParseSetupText reads, and the device type must stay last so that loading can
        /// reject setups saved for other device types.
        /// </summary>
        private string formatSetupText()
        {
            string CustomSetup;
            CustomSetup = textBoxSetupVersion.Text.ToString() + "~" + textBoxSetupDriver.Text.ToString() + "~" + textBoxSetupVehicle.Text.ToString()
                 + "~" + textBoxSetupTrackSurface.Text.ToString() + "~" + textBoxSetupBattery.Text.ToString() + "~" + textBoxSetupMotor.Text.ToString()
                 + "~" + textBoxSetupEndbellTiming.Text.ToString() + "~" + textBoxSetupRotor.Text.ToString() + "~" + textBoxSetupGearing.Text.ToString() + "~" + strdeviceType;
            return CustomSetup;
        }
        /// <summary>
        /// Process.Start with a URL opens it with the system's default handler, usually the web
        /// browser.
        /// </summary>
        private void buttonUserProfiles_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(WEB_SETUPS_URL);
        }
        private void buttonOnlineHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(CURRENT_WEB_URL);
        }

        #endregion

        /// <summary>
        /// Runs m on the form's UI thread: a call from another thread is marshalled through Invoke,
        /// which blocks until the delegate finishes, and a call already on the UI thread runs at
        /// once.
        /// </summary>
        private void InvokeIfRequired(MethodInvoker m)
        {


            if (this.InvokeRequired)
                this.Invoke((Delegate)m);
            else
                m.Invoke();


        }
        /// <summary>
        /// Builds the throttle profile editor for the given profile number. Numbers outside 1..7
        /// fall back to 3; for example both 0 and 8 open profile 3.
        /// </summary>
        public void CreateThrottleProfilePage(int currentThrottleProfile)
        {
            if (currentThrottleProfile <= 0 || currentThrottleProfile >= 8)
            {
                currentThrottleProfile = 3;
            }
            // A fresh list replaces any earlier one, so only the component created here is tracked
            // in _currentComponents.
            this._currentComponents = new System.Collections.ArrayList();
            // The StateManager wraps the comm device and holds a reference back to this form; the
            // component is built from it and from userThrottleProfileValues, which must be set
            // before this call.
            StateManager stateManager = new StateManager(this._commDev);
            stateManager.AddFormReference(this);
            this.guiComp = SettingComponent.GetComponent(stateManager, this.userThrottleProfileValues, currentThrottleProfile);
            this._currentComponents.Add(guiComp);
            // Adding the component to tabPageTP makes it visible; callers dispose the previous
            // guiComp first so old and new never sit on the tab together.
            this.tabPageTP.Controls.Add(guiComp);
        }
       
        private void UpdateThrottleProfileWindow(int tp)
        {
            if (tp == 1)
            {
            }
        }
        /// <summary>
        /// Takes a timing-boost end RPM and offers a list of start RPMs. An empty box does nothing.
        /// Non-numeric text, values that overflow int, and values below 800 all end in the catch,
        /// which shows the valid range and puts focus back in the box.
        /// </summary>
        private void buttonCalcRPM_Click(object sender, EventArgs e)
        {

            if (!(this.textBoxEndRPM.Text.Equals("")))
            {

                try
                {
                    // When a custom timing slot is selected, its RPM range and start are set to 11
                    // and 2813; C1 uses the lblRPM_* fields and C2 the lblRPM_*2 fields.
                    if (this.lblTPRO.Equals(TPROMAX - 1))
                    {
                        lblRPM_RANGE = 11;
                        lblRPM_START = 2813;
                        
                    }
                    else if (this.lblTPRO.Equals(TPROMAX))
                    {
                        lblRPM_RANGE2 = 11;
                        lblRPM_START2 = 2813;
                    }
                    int endRpm = Convert.ToInt32(textBoxEndRPM.Text);
                    // The parsed number is written back, so entries such as " 0900" show as "900".
                    this.textBoxEndRPM.Text = endRpm.ToString();

                    Debug.WriteLine("Valid End RPM Selected");
                   
                    if (!(endRpm < 800)) //if not less than the min range, compare with FW version
                    {


                        float calcEndRPM = (float)endRpm;
                        // The RPM is turned into a period by dividing 15312500 by it. Example:
                        // 5000 RPM gives 3062.5, and Convert.ToInt32 rounds halves to even, giving
                        // 3062.
                        float calcEndPeriod = 15312500f / calcEndRPM;
                        int calcEndPeriodcast = Convert.ToInt32(calcEndPeriod);

                        int FirmVersion = Convert.ToInt16(strdeviceVersion);
                        // On firmware value 208 or higher, the period goes to the end field of
                        // whichever custom slot the timing slider shows; below that, only
                        // lblRPM_END is used.
                        if (FirmVersion >= 208)
                        {
                            if (this.trackBarTimingProfile.Value == TPROMAX - 1)
                            {
                                lblRPM_END = calcEndPeriodcast;
                            }
                            else if (this.trackBarTimingProfile.Value == TPROMAX)
                            {
                                lblRPM_END2 = calcEndPeriodcast;
                            }
                            else
                            {
                                Debug.WriteLine("In Calc RPMs, Button should be disabled but isn't!");
                            }
                        }
                        else
                        {
                            lblRPM_END = calcEndPeriodcast;
                        }
                        

                        // Each of the nine start candidates adds 2 to the power 6..14 (64 up to
                        // 16384) to the end period and turns the result back into RPM. With end
                        // period 3062, the first is 15312500 / 3126, about 4898 RPM, and the last
                        // is 15312500 / 19446, about 787 RPM, so the list runs from high RPM to
                        // low.
                        int length = 9; //set RPM range based on end range

                        Int32[] mholder = new int[length];
                        string[] startRpmTexts = new string[length];
                        int power = 6;
                        for (int i = 0; i < length; i++)
                        {
                            double BASE_X = (i + power);
                            double BASE_Y = 2;
                            mholder[i] = Convert.ToInt32(Math.Pow(BASE_Y, BASE_X));
                            mholder[i] += calcEndPeriodcast;

                            long lholder = mholder[i];
                            float ftempholder = 15312500f;
                            Int32 itemp = Convert.ToInt32(ftempholder / lholder);
                            startRpmTexts[i] = itemp.ToString();
                        }

                        // The list is cleared first, so repeated calculations replace the old
                        // candidates rather than adding to them.
                        listBoxStartRPM.Items.Clear();
                        this.listBoxStartRPM.Items.AddRange(startRpmTexts);
                        // OK moves focus to the start-RPM list so the user can pick a value there;
                        // cancel returns focus to the end-RPM box.
                        string Message = MyMessageBox.ShowBox("Your Timing Boost End RPM is " + endRpm.ToString() + ". \nNow choose a Start RPM.", 192, 192, 192);
                        if (Message.Equals("1")) //ok
                        {
                            this.listBoxStartRPM.Focus();
                        }
                        if (Message.Equals("2"))//cancel
                        {
                            Debug.WriteLine("Cancel Timing Start");
                            this.textBoxEndRPM.Focus();

                        }
                    }
                    else
                    {
                        throw new Exception();
                        
                    }

                }
                catch
                {

                    string Message = MyMessageBox.ShowBox("Invalid value for End RPM. \nEnter a number from 800 to 99999", 255, 0, 0);

                    if (Message.Equals("1")) //ok
                    {

                    }
                    if (Message.Equals("2"))//cancel
                    {
                        
                    }
                    this.textBoxEndRPM.Focus();
                }       
            }
        }
        /// <summary>
        /// The worker's argument must be a bool giving the starting disconnect state. Whatever
        /// CheckCommDevConnection returns becomes the worker's Result.
        /// </summary>
        private void backgroundWorkerPinger_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = CheckCommDevConnection((bool)e.Argument, worker, e);
        }
        /// <summary>
        /// Loops until a disconnect is seen. While checkConnection is set, pingCounter goes up on
        /// each pass, and every 1000 counts it resets and probes the device with IsConnected(5). If
        /// that probe reports no connection, escDisconnected is set and the loop ends.
        /// </summary>
        private bool CheckCommDevConnection(bool disconnectDetected, BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                // If the argument is already true, the loop never runs and true comes back at
                // once.
                while (!disconnectDetected)
                {

                    if (checkConnection)
                    {
                        if (this.pingCounter == 1000)
                        {
                            this.pingCounter = 0;
                            if (!(this._commDev.IsConnected(5)))
                            {
                                disconnectDetected = true;
                                this.escDisconnected = true;
                            }
                            else
                            {
                                disconnectDetected = false;
                            }
                        }
                        else
                        {
                            this.pingCounter++;
                        }
                    }
                }
                return disconnectDetected;
            }
            catch
            {

                Debug.WriteLine("Commdevice is Null, Closing");
                // Any exception, such as a missing comm device, is caught here and reported as a
                // disconnect. e.Error therefore stays null, and the completion handler closes the
                // form.
                return true;
            }
        }
        /// <summary>
        /// Any normal completion is treated as a disconnect and closes the form. e.Result is not
        /// read, so a true from the catch path closes the form too.
        /// </summary>
        private void backgroundWorkerPinger_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("Cancelled");
            }
            else
            {
                // The box closes by itself after 3 seconds, the first argument of this ShowBox
                // overload; the form closes whichever answer is given.
                int seconds = 3;

                string Message = MyMessageBox.ShowBox(seconds, "ESC Disconnected! \n \n Closing...", 192, 192, 192);

                if (Message.Equals("1")) //ok
                {

                }
                if (Message.Equals("2"))//cancel
                {

                }

                // checkConnection is cleared before Close, so a later run of the polling loop
                // stops probing the device.
                this.checkConnection = false;
                this.Close();
            }

        }
        private void buttonGetCurrentValues_Click(object sender, EventArgs e)
        {
            DoAllTheStuffThatTheCurrentSettingsButtonDoes();
        }
        /// <summary>
        /// Reads the live settings and throttle profiles from the device and shows them. Like the
        /// defaults button, it runs ShowReadingSettingsNotice on readingNoticeThread and joins it at the end; there is no catch
        /// here, so an exception reaches the caller before the Join.
        /// </summary>
        public void DoAllTheStuffThatTheCurrentSettingsButtonDoes()
        {
            this.readingNoticeThread = new System.Threading.Thread(new ThreadStart(ShowReadingSettingsNotice));
            this.readingNoticeThread.IsBackground = true;
            this.readingNoticeThread.Name = "Stage1";
            this.readingNoticeThread.Start();
            byte[] currentvalues = GetCurrentSettings();


            // Throttle profiles are read before the page is rebuilt, because
            // CreateThrottleProfilePage builds the editor from userThrottleProfileValues.
            this.userThrottleProfileValues = GetThrottleProfiles(); 


            ConvertValuesTakenFromESC(currentvalues);


            int ver = Convert.ToInt16(strdeviceVersion);
            // On FW_2_14 and later, the throttle profile editor is replaced and reopened on
            // selectedThrottleProfile, which falls back to profile 3 if it is outside 1..7.
            if (ver >= FW_2_14)
            {
                this.guiComp.Dispose();

                this.CreateThrottleProfilePage(this.selectedThrottleProfile);
            }
            bool updateEntireRow = false;
            UpdateTrackbarsToShowNewValues(updateEntireRow);
            this.readingNoticeThread.Join();
        }
        /// <summary>
        /// Widens the form to show the version controls. The database query runs only while
        /// databound is false, and the button is then disabled, so later clicks cannot reach this
        /// handler.
        /// </summary>
        private void buttonViewAllVersions_Click(object sender, EventArgs e)
        {
            ExpandFormToShowControls();
            if (!this.databound)
            {
                GetAllFirmWareVersionsFromDB();
            }
            this.buttonViewAllVersions.Enabled = false;
        }

    }
}
