/*
 * Runs the controller update sequence and the settings sliders of one form. The update path loads
 * firmware files and flashes the controller. If the controller answers afterwards, it erases the
 * controller's stored values and rewrites them from a default table chosen by a key. It then picks
 * throttle-profile and custom-setup handling from the firmware version, which is read back as
 * whole-number text. Status prompts are small Show...Notice methods; one of them runs on the
 * background thread held in savingNoticeThread while settings are written, and that thread is joined before the
 * final prompt. Each slider Scroll handler blacks out the other settings' LED labels, saves its
 * value to an lbl field and rewrites its LED and dashboard text; several handlers parse
 * strdeviceVersion, so it must already hold numeric text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Mail;
using CustomMessageBox;
using SmoothProgressBar;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace SelnoMex
{
    public partial class FormR1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends one letter per input character to "0x". Each uppercase hex digit, 0-9 and A-F,
        /// maps to a fixed letter. Every other character, including separators and lowercase hex
        /// digits, gets a randomly picked letter. Only text of exactly 17 characters is converted,
        /// so a valid input always yields 19 characters. Other lengths return "Invalid Data
        /// Length", and any exception returns "Invalid Data in Address". Errors therefore come back
        /// in the same string as a result, and callers must compare against these texts.
        /// </summary>
        private string ConvertBdAddress()
        {
            string PIN_Number = "0x";
            string BoardAddress;
            try
            {
                // Seventeen characters fits six two-digit groups joined by five separators. In
                // that form, the separator positions fall to the default case and change from call
                // to call, while the twelve digit positions stay the same for the same input.
                if (textBoxSetupDriver.Text.Length == 17)
                {
                    BoardAddress = textBoxSetupDriver.Text;

                    int counter = 0;
                    // counter advances in step with the foreach, so BoardAddress[counter] is
                    // always the same character as c.
                    foreach (char c in BoardAddress)
                    {
                        switch (BoardAddress[counter].ToString())
                        {
                            case "0":
                                PIN_Number = PIN_Number + "t";
                                break;
                            case "1":
                                PIN_Number = PIN_Number + "h";
                                break;
                            case "2":
                                PIN_Number = PIN_Number + "e";
                                break;
                            case "3":
                                PIN_Number = PIN_Number + "q";
                                break;
                            case "4":
                                PIN_Number = PIN_Number + "u";
                                break;
                            case "5":
                                PIN_Number = PIN_Number + "i";
                                break;
                            case "6":
                                PIN_Number = PIN_Number + "c";
                                break;
                            case "7":
                                PIN_Number = PIN_Number + "k";
                                break;
                            case "8":
                                PIN_Number = PIN_Number + "b";
                                break;
                            case "9":
                                PIN_Number = PIN_Number + "r";
                                break;
                            case "A":
                                PIN_Number = PIN_Number + "o";
                                break;
                            case "B":
                                PIN_Number = PIN_Number + "w";
                                break;
                            case "C":
                                PIN_Number = PIN_Number + "n";
                                break;
                            case "D":
                                PIN_Number = PIN_Number + "f";
                                break;
                            case "E":
                                PIN_Number = PIN_Number + "x";
                                break;
                            case "F":
                                PIN_Number = PIN_Number + "j";
                                break;
                            // A new Random, seeded from a fresh Guid hash, is made for each
                            // unmatched character, so calls made within the same clock tick do not
                            // repeat a seed. Next(0, 9) returns 0 to 8, and the chain below turns
                            // that number into one letter.
                            default:
                                System.Random r = new System.Random(System.Guid.NewGuid().GetHashCode());
                                int rand = r.Next(0, 9);
                                if (rand <= 0)
                                    PIN_Number = PIN_Number + "m";
                                else
                                if (rand <= 1)
                                    PIN_Number = PIN_Number + "p";
                                else
                                if (rand <= 2)
                                    PIN_Number = PIN_Number + "s";
                                else
                                if (rand <= 3)
                                    PIN_Number = PIN_Number + "v";
                                else
                                if (rand <= 4)
                                    PIN_Number = PIN_Number + "l";
                                else
                                if (rand <= 5)
                                    PIN_Number = PIN_Number + "a";
                                else
                                if (rand <= 6)
                                    PIN_Number = PIN_Number + "z";
                                else
                                if (rand <= 7)
                                    PIN_Number = PIN_Number + "y";
                                else
                                if (rand <= 8)
                                    PIN_Number = PIN_Number + "d";
                                else
                                    PIN_Number = PIN_Number + "g";
                                break;
                        }

                        counter++;
                    }
                    // Reached only after every character has been mapped; there is no check that
                    // the input was a well-formed address beyond its length.
                    return PIN_Number;
                }
                else
                {
                    return "Invalid Data Length";
                }
            }
            catch
            {
                return "Invalid Data in Address";
            }

        }

        /// <summary>
        /// Creates the notifier and stores it in the shared taskbarNotifier field; it takes and
        /// returns nothing, so it fits a ThreadStart.
        /// </summary>
        private void ThreadTaskTBnotify()
        {
            taskbarNotifier = CreateTaskBarNotifier();
        }

        /// <summary>
        /// Started on the "Saving" background thread in
        /// DoAllTheStuffThatTheUpdateButtonNormallyDoes, so this message stays up while settings
        /// are sent. That method joins the thread, so it cannot show its final message until
        /// ShowBox here returns.
        /// </summary>
        private void ShowSavingSettingsNotice()
        {
            int seconds = 5;
            string Answer = MyMessageBox.ShowBox(seconds, "Saving Settings, do not \ndisconnect ESC/HotWire until instructed!", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }
            if (Answer.Equals("2"))
            {
            }

        }

        /// <summary>
        /// Same shape as ShowSavingSettingsNotice, with a smaller leading number for ShowBox and a message about
        /// reading settings; it takes and returns nothing, so it can also be started as a
        /// ThreadStart.
        /// </summary>
        private void ShowReadingSettingsNotice()
        {
            int seconds = 3;
            string Answer = MyMessageBox.ShowBox(seconds, "Reading Settings.....", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }
            if (Answer.Equals("2"))
            {
            }
        }

        /// <summary>
        /// First of the numbered update prompts. Stages 2, 3 and 4 below count down the remaining
        /// stages in their text (3, 2, 1) before the final stage in ShowUpdateFinalStageNotice.
        /// </summary>
        private void ShowUpdateStage1Notice()
        {
            int seconds = 5;
            string Answer = MyMessageBox.ShowBox(seconds, "CONTROLLER UPDATE, STAGE 1 \nGathering ESC information, do not \ndisconnect ESC/HotWire until instructed!", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }
            if (Answer.Equals("2"))
            {
            }

        }

        private void ShowUpdateStage2Notice()
        {
            int seconds = 5;
            string Answer = MyMessageBox.ShowBox(seconds, "CONTROLLER UPDATE, STAGE 2 \n3 REMAINING \n Transferring Data To HotWire", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }

        }

        private void ShowUpdateStage3Notice()
        {
            int seconds = 3;
            string Answer = MyMessageBox.ShowBox(seconds, "CONTROLLER UPDATE, STAGE 3 \n2 REMAINING \n Transferring Data To ESC", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }

        }

        private void ShowUpdateStage4Notice()
        {
            int seconds = 5;
            string Answer = MyMessageBox.ShowBox(seconds, "CONTROLLER UPDATE, STAGE 4\n1 REMAINING \n Verifying Data", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }

        }

        /// <summary>
        /// Chooses ShowBox's leading number by device type and also prints it in the message as the
        /// expected install time in seconds. For example, "RPTM" gives 50 and "approximately 50
        /// seconds". Any type not listed, including a null strdeviceType, gives 65, because string
        /// == compares safely against null. The box and the text both use one variable, so they
        /// always show the same number.
        /// </summary>
        private void ShowUpdateFinalStageNotice()
        {
            int seconds = 65;
            if (strdeviceType == "M2TM")
                seconds = 50;
            else if (strdeviceType == "M3TM")
                seconds = 50;
            else if (strdeviceType == "M4TM")
                seconds = 50;
            else if (strdeviceType == "8XTM")
                seconds = 50;
            else if (strdeviceType == "8YTM")
                seconds = 50;
            else if (strdeviceType == "RPTM")
                seconds = 50;
            else if (strdeviceType == "SPTM")
                seconds = 50;
            else if (strdeviceType == "R2TM")
                seconds = 50;
            else if (strdeviceType == "B2TM")
                seconds = 50;
            else if (strdeviceType == "B1TM")
                seconds = 50;
            else if (strdeviceType == "QSTM")
                seconds = 50;
            else
                seconds = 65;
            // seconds is joined into the text as a number, so a change to the device list
            // changes the stated seconds as well.
            string Answer = MyMessageBox.ShowBox(seconds, "CONTROLLER UPDATE, FINAL STAGE  Installing Software, this will \ntake approximately " + seconds + " seconds to complete--DO NOT DISCONNECT ESC OR HOTWIRE!", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }

        }

        private void ShowDisconnectedNotice()
        {
            int seconds = 3;
            string Answer = MyMessageBox.ShowBox(seconds, "ESC Disconnected! \n \n Closing...", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }
            if (Answer.Equals("2"))
            {
            }
        }

        /// <summary>
        /// Unlike the other prompts, this calls the ShowBox overload without the leading number.
        /// </summary>
        private void ShowApplySettingsNotice()
        {
            string Answer = MyMessageBox.ShowBox("Apply the selected settings \nto the Speed Control?", 192, 192, 192);
        }
        /// <summary>
        /// Short confirmation prompt with 2 as ShowBox's leading number.
        /// </summary>
        private void ShowSettingsSavedNotice()
        {
            int seconds = 2;
            string Answer = MyMessageBox.ShowBox(seconds, "Settings Saved!", 192, 192, 192);
            if (Answer.Equals("1"))
            {
            }
        }

        /// <summary>
        /// Runs the update end to end: an optional warning, then the firmware load and flash. If
        /// the controller then answers, it erases the stored values and writes defaults chosen by
        /// textBoxDefaultKey. Exceptions after the flash end in the communication-failed prompt and
        /// closing the form; these include FormatException from parsing the key box or the version
        /// text. A failed flash closes the form at once.
        /// </summary>
        private void DoAllTheStuffThatTheUpdateButtonNormallyDoes()
        {
            byte[] UserSettingsFormattedForESC = new byte[100];

            // The warning only informs: both answers fall through to the update.
            if (warnBeforeUpdating)
            {
                int seconds = 7;
                string Answer = CustomMessageBox.MyMessageBox.ShowBox(seconds, "Update will restore factory defaults, \n so you will need to recalibrate the \n ESC to your radio. The ESC \n may no longer be compatible with \n older HotWire software installations.", 128, 0, 0);

                if (Answer.Equals("1"))
                {
                }
                if (Answer.Equals("2"))
                {
                }
                Debug.WriteLine("Using Default Settings");
            }

            // The hex files are loaded before UpdateFirmware runs. UpdateFirmware's return value
            // then decides whether the post-flash steps run or the form closes.
            LoadHexFiles();

            if (UpdateFirmware() == true)
            {
                try
                {
                    // If this check is false, the settings write is skipped, but databound, the
                    // form shrink and the versions button below still run.
                    if (_commDev.IsConnected(5))
                    {
                        // read latest firmware version from ESC 
                        strdeviceVersion = ExtractCurrentVersion();

                        // Convert.ToInt16 throws on non-numeric text or on values outside -32768
                        // to 32767, which sends control to the catch block below before the
                        // controller's stores are touched.
                        defaultkey = Convert.ToInt16(textBoxDefaultKey.Text);

                        // Both stores are erased before the defaults are converted and written
                        // back below, so each is rebuilt from the default table.
                        _commDev.EraseProgramValues();
                        Debug.WriteLine("Erased Program Values");
                        _commDev.EraseThrottleValues();
                        Debug.WriteLine("Erased Throttle Values");

                        // this is just a place to load some initial settings for the ESC
                        // they will be over-written
                        defaultvalues = GetDefaultValuesForFirmwareVersion(defaultkey);


                        // here we just want to load these user settings up on the boards
                        // they aren't real but they are there just to put some settings
                        // on the ESC
                        userUnformattedCurrentValues = defaultvalues;
                        // The defaults go through the same conversion used for values read from
                        // the controller, so the trackbars and the outgoing bytes are built from
                        // them just as from a real read.
                        ConvertValuesTakenFromESC(defaultvalues);


                        // Spec mode is cleared first, so the trackbar refresh and the byte
                        // conversion that follow both see it unchecked.
                        checkBoxSpecMode.Checked = false;

                        bool updatingTrackBars = false;

                        // Passing false means this refresh is not flagged as an in-progress
                        // trackbar update.
                        UpdateTrackbarsToShowNewValues(updatingTrackBars);

                        bool mergeWithUserVals = false;
                        // Replaces the initial 100-byte buffer with the array built from the
                        // current values, with false given for mergeWithUserVals.
                        UserSettingsFormattedForESC = ConvertValuesToGiveToESC(mergeWithUserVals);


                        // The saving prompt starts on its own thread before the send, so it is
                        // visible during the write. IsBackground stops this thread from keeping
                        // the process alive if the form closes first.
                        savingNoticeThread = new Thread(new ThreadStart(ShowSavingSettingsNotice));
                        savingNoticeThread.IsBackground = true;
                        savingNoticeThread.Name = "Saving";
                        savingNoticeThread.Start();

                        SendFormattedSettingsToESC(UserSettingsFormattedForESC);

                        // firmware 2.14 or greater - initialize throttle profile table
                        int firmwareversionnumber = System.Convert.ToInt16(strdeviceVersion);
                        // strdeviceVersion holds the version as digits without a point, so "214"
                        // parses to 214 and takes this branch, while "213" takes the else branch.
                        if (firmwareversionnumber >= FW_2_14)
                        {
                            // The same array is used as both the default and the current user
                            // throttle profile before it is sent.
                            defaultthrottlevalues = ConstructCorrectThrottleDefaultArray();
                            userThrottleProfileValues = defaultthrottlevalues;
                            CreateThrottleProfilePage(DEF_TP);
                            ShowThrottleProfileTabPage();
                            SendThrottleProfileToESC(defaultthrottlevalues);
                        }
                        else
                        {
                            // firmware 2.12 or 2.13 (both had corrupted data)--set them up with defaults!!
                            tabPageTP.Dispose();
                            HideThrottleProfileTabPage();
                            // This branch also sends a throttle profile, so the controller
                            // receives one on every firmware version.
                            defaultthrottlevalues = ConstructCorruptedThrottleDefaultArray();
                            userThrottleProfileValues = defaultthrottlevalues;
                            SendThrottleProfileToESC(defaultthrottlevalues);
                        }

                        // if firmware is greater than or equal to 221 should show custom setup controls
                        int firmwareversionnumber1 = System.Convert.ToInt16(strdeviceVersion);
                        // For example, "221" or higher shows the custom setup controls, while
                        // "220" hides them.
                        if (firmwareversionnumber1 >= 221)
                        {
                            ShowCustomSetupControls();
                        }
                        else
                        {
                            HideCustomSetupControls();
                        }

                        // Runs after both the settings and the throttle profile have been sent,
                        // and receives the same formatted settings array.
                        WriteSafetyResetUserValue(UserSettingsFormattedForESC);

                        // Blocks until the saving prompt's ShowBox returns, so the "OK To
                        // Disconnect" message never appears on top of it.
                        savingNoticeThread.Join();

                        int seconds = 3;
                        string Answer = MyMessageBox.ShowBox(seconds, "Settings Saved, OK To Disconnect", 192, 192, 192);

                    } // end isconnected() block at beginning of all this                  


                    // Runs even when IsConnected returned false, because it sits outside that
                    // block.
                    databound = true;

                    if (formIsExpanded == true)
                    {
                        ShrinkFormToHideControls();
                    }

                    if (onlyMostRecentVersionIsInTheDB == true)
                    { buttonViewAllVersions.Enabled = true; }
                }
                catch (Exception)
                {
                    Debug.WriteLine("Could not find speed control after update, try updating again");

                    // savingNoticeThread is a field, so it may hold the thread from this call or an earlier one.
                    // Joining waits for it before the error box is shown.
                    if (savingNoticeThread != null)
                    {
                        savingNoticeThread.Join();
                    }
                    int seconds = 10;
                    string Answer = MyMessageBox.ShowBox(seconds, "Communication to ESC failed after \n update! Try restarting the HotWire \n then update again. This may \n take several attempts, try using \n another computer if neccessary.", 128, 0, 0);
                    if (Answer.Equals("1"))
                    {
                        // Both answers close the form.
                        Close();
                    }
                    if (Answer.Equals("2"))
                    {
                        Close();
                    }
                }
            }
            else
            {
                // A false result from UpdateFirmware closes the form without touching the
                // controller's settings.
                Debug.WriteLine("Bad things happened when trying to update, closing!");
                Close();

            }

        }



        /// <summary>
        /// Each Scroll handler below follows this pattern: it turns the other settings' LED labels
        /// black and leaves its own label's color untouched. It then stores the slider value in its
        /// lbl field and writes the LED and dashboard text. Here the minimum position, DBMIN, shows
        /// "Off" on both labels instead of a number.
        /// </summary>
        private void trackBarDragBrake_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;

            int db = this.trackBarDragBrake.Value;
            lblDB = db;

            Debug.WriteLine(lblDB);

            if (db == DBMIN)
            {
                labelDragBrakeLED.Text = "Off";
                labelDashDragBrake.Text = "Drag Brake: Off";
            }
            else
            {
                string db1 = db.ToString();
                labelDragBrakeLED.Text = db1;
                labelDashDragBrake.Text = "Drag Brake: " + db1;
            }
        }

        /// <summary>
        /// On firmware 208 and later, two values are kept, chosen by the timing profile slider. Its
        /// top position TPROMAX writes lblTA2, the position one below writes lblTA, and any other
        /// position only logs and stores nothing. Earlier firmware always writes lblTA. Parsing
        /// strdeviceVersion throws if it is not whole-number text.
        /// </summary>
        private void trackBarTimingAdvance_Scroll(object sender, EventArgs e)
        {
            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int tim = this.trackBarTimingAdvance.Value;

            int firmwareversionnumber = System.Convert.ToInt16(strdeviceVersion);
            if (firmwareversionnumber >= 208)
            {
                if (trackBarTimingProfile.Value == TPROMAX - 1)  // equivalent to +0
                {
                    lblTA = tim;
                }
                else if (trackBarTimingProfile.Value == TPROMAX)  // equivalent to +1
                {
                    lblTA2 = tim;
                }
                else
                    Debug.WriteLine("Shouldn't be here in trackbartimingadvance_scroll");
            }
            else
            {
                lblTA = tim;
            }


            // At TAMIN, the LED shows "Min" while the dashboard still prints the number, which
            // equals tim here.
            if (tim == TAMIN)
            {
                labelTimingAdvanceLED.Text = "Min";
                labelDashTimingAdvance.Text = TAMIN.ToString();
            }
            else
            {
                string tim1 = tim.ToString();

                labelTimingAdvanceLED.Text = tim1;

                labelDashTimingAdvance.Text = tim1;
            }

        }

        /// <summary>
        /// The minimum NWMIN shows "Min" on the LED, while the dashboard always prints the number
        /// after "Neutral Width: ".
        /// </summary>
        private void trackBarNeutralWidth_Scroll(object sender, EventArgs e)
        {
            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int nw = this.trackBarNeutralWidth.Value;
            lblNW = nw;


            if (nw == NWMIN)
            {
                labelNeutralWidthLED.Text = "Min";

                labelDashNeutralWidth.Text = "Neutral Width: " + NWMIN.ToString();

            }
            else
            {
                string nw1 = nw.ToString();
                labelNeutralWidthLED.Text = nw1;

                labelDashNeutralWidth.Text = "Neutral Width: " + nw1;
            }



        }

        /// <summary>
        /// At RSMIN, the LED shows "Off" but the dashboard still prints the number after "Reverse
        /// Speed: ".
        /// </summary>
        private void trackBarReverseStrength_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;

            int rs = this.trackBarReverseStrength.Value;
            lblRS = rs;

            if (rs == RSMIN)
            {
                labelReverseStrengthLED.Text = "Off";
                labelDashReverseStrength.Text = "Reverse Speed: " + RSMIN.ToString();

            }
            else
            {
                string rs1 = rs.ToString();
                labelReverseStrengthLED.Text = rs1;
                labelDashReverseStrength.Text = "Reverse Speed: " + rs1;
            }

        }

        /// <summary>
        /// At BSMIN, the LED shows "Off" while the dashboard prints the number after "Brake
        /// Strength: ".
        /// </summary>
        private void trackBarBrakeStrength_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int bs = this.trackBarBrakeStrength.Value;
            lblBS = bs;

            if (bs == BSMIN)
            {
                labelBrakeStrengthLED.Text = "Off";
                labelDashBrakeStrength.Text = "Brake Strength: " + BSMIN.ToString();
            }
            else
            {
                string bs1 = bs.ToString();
                labelBrakeStrengthLED.Text = bs1;
                labelDashBrakeStrength.Text = "Brake Strength: " + bs1;
            }
        }

        /// <summary>
        /// numericUpDownVoltageCutoff is hidden at every position and shown only at VCMAX. At VCMAX the
        /// dashboard reads "Custom", and this handler also blacks out its own LED label. At VCMIN
        /// the LED still shows a cell count, VCMIN followed by "S", unlike the other cutoff
        /// handler, which shows "Off".
        /// </summary>
        private void trackBarVoltageCutoff_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;

            int vc = this.trackBarVoltageCutoff.Value;

            if (vc == VCMIN)
            {
                labelVoltageCutoffLED.Text = VCMIN.ToString() + "S";
                numericUpDownVoltageCutoff.Visible = false;
                labelDashVoltageCutoff.Text = "Voltage Cutoff: " + VCMIN.ToString() + "S";
            }
            else
            {
                string vc1 = vc.ToString();
                labelVoltageCutoffLED.Text = vc1 + "S";
                numericUpDownVoltageCutoff.Visible = false;
                labelDashVoltageCutoff.Text = "Voltage Cutoff: " + vc1 + "S";
            }

            // Checked after the number branch, so at VCMAX the dashboard text written just above
            // is replaced with "Custom", while the LED keeps the number with "S".
            if (vc == VCMAX)
            {
                numericUpDownVoltageCutoff.Visible = true;
                labelDashVoltageCutoff.Text = "Voltage Cutoff: Custom";
                labelVoltageCutoffLED.BackColor = Color.Black;
            }
            // lblVC is shared with trackBarVoltageCutoffRX8_Scroll, so whichever slider was moved
            // last sets it.
            lblVC = vc;
        }

        /// <summary>
        /// Handler for the second cutoff slider. It shares the LED label and lblVC with the first,
        /// but has its own dashboard label and custom box numericUpDownVoltageCutoffRX8. Its minimum, VCMIN, shows
        /// "Off", and its custom position is VCMAX_RX8. It blacks out its own LED on every scroll.
        /// </summary>
        private void trackBarVoltageCutoffRX8_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;

            int vc = this.trackBarVoltageCutoffRX8.Value;


            if (vc == VCMIN)
            {
                labelVoltageCutoffLED.Text = "Off";
                numericUpDownVoltageCutoffRX8.Visible = false;
                labelDashVoltageCutoffRX8.Text = "Voltage Cutoff: Off";
            }
            else
            {
                string vc1 = vc.ToString();
                labelVoltageCutoffLED.Text = vc1 + "S";
                numericUpDownVoltageCutoffRX8.Visible = false;
                labelDashVoltageCutoffRX8.Text = "Voltage Cutoff: " + vc1 + "S";
            }

            if (vc == VCMAX_RX8)
            {
                numericUpDownVoltageCutoffRX8.Visible = true;
                labelVoltageCutoffLED.BackColor = Color.Black;
                labelDashVoltageCutoffRX8.Text = "Voltage Cutoff: Custom";
            }
            lblVC = vc;
        }

        /// <summary>
        /// Leaves labelMotorTypeLED's color alone and maps positions 1 to 6 to a short code and a
        /// description. Any other value shows the same text as 3, but lblMT keeps the raw value;
        /// for example, 7 stores 7 and shows "BL-DL".
        /// </summary>
        private void trackBarMotorType_Scroll(object sender, EventArgs e)
        {

            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int mt = this.trackBarMotorType.Value;
            lblMT = mt;

            switch (mt)
            {
                case 1:
                    labelMotorTypeLED.Text = "BL-FW";
                    labelDashMotorType.Text = "Brushless Forward Only With Brake"; 
                    break;
                case 2:
                    labelMotorTypeLED.Text = "BL-F/R";
                    labelDashMotorType.Text = "Brushless Forward With Immediate Reverse";
                    break;
                case 3:
                    labelMotorTypeLED.Text = "BL-DL";
                    labelDashMotorType.Text = "Brushless Forward/Brake With Reverse Delay";
                    break;
                case 4:
                    labelMotorTypeLED.Text = "BR-FW";
                    labelDashMotorType.Text = "Brushed Forward Only With Brake";
                    break;
                case 5:
                    labelMotorTypeLED.Text = "BR-DL";
                    labelDashMotorType.Text = "Brushed Forward/Brake With Reverse Delay";
                    break;
                case 6:
                    labelMotorTypeLED.Text = "BR-F/R";
                    labelDashMotorType.Text = "Brushed Forward With Immediate Reverse";
                    break;
                default:
                    labelMotorTypeLED.Text = "BL-DL";
                    labelDashMotorType.Text = "Brushless Forward/Brake With Reverse Delay";
                    break;
            }

        }

        /// <summary>
        /// At PCMIN, both labels show "Off"; any other value is shown as its number.
        /// </summary>
        private void trackBarPushControl_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int pc = this.trackBarPushControl.Value;
            lblPC = pc;

            if (pc == PCMIN)
            {
                labelPushControlLED.Text = "Off";
                labelDashPushControl.Text = "Push Control: Off";
            }
            else
            {
                string pc1 = pc.ToString();
                labelPushControlLED.Text = pc1;
                labelDashPushControl.Text = "Push Control: " + pc1;
            }

        }

        /// <summary>
        /// Here the maximum position, CLMAX, means "Off", the reverse of the sliders above, where
        /// the minimum means off.
        /// </summary>
        private void trackBarCurrentLimit_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;

            int cl = this.trackBarCurrentLimit.Value;
            lblCL = cl;

            if (cl == CLMAX)
            {
                labelCurrentLimitLED.Text = "Off";
                labelDashCurrentLimit.Text = "Power Limit: Off";
            }
            else
            {
                string cl1 = cl.ToString();
                labelCurrentLimitLED.Text = cl1;
                labelDashCurrentLimit.Text = "Power Limit: " + cl1;
            }
        }

        /// <summary>
        /// Follows the same two-value rule as timing advance: lblBST at TPROMAX - 1 and lblBST2 at
        /// TPROMAX on firmware 208 and later, lblBST otherwise. At BSTMAX, the LED shows "MAX"
        /// while the dashboard prints the number.
        /// </summary>
        private void trackBarBoost_Scroll(object sender, EventArgs e)
        {

            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int bst = this.trackBarBoost.Value;

            int firmwareversionnumber = System.Convert.ToInt16(strdeviceVersion);
            if (firmwareversionnumber >= 208)
            {
                if (trackBarTimingProfile.Value == TPROMAX - 1)  // equivalent to +0
                    lblBST = bst;
                else if (trackBarTimingProfile.Value == TPROMAX)  // equivalent to +1
                    lblBST2 = bst;
                else
                    Debug.WriteLine("Shouldn't be here in trackbarboost_scroll");
            }
            else
            {
                lblBST = bst;
            }

            if (bst == BSTMAX)
            {
                labelBoostLED.Text = "MAX";
                labelDashBoost.Text = BSTMAX.ToString();
            }
            else
            {
                string sbst = bst.ToString();
                labelBoostLED.Text = sbst;
                labelDashBoost.Text = sbst;
            }
        }

        /// <summary>
        /// Same two-value rule, writing lblTB or lblTB2. At TBMAX, the LED shows "MAX" and the
        /// dashboard prints the number.
        /// </summary>
        private void trackBarTurboBoost_Scroll(object sender, EventArgs e)
        {
            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelMaxPowerIncrementLED.BackColor = Color.Black;


            int ptb = this.trackBarTurboBoost.Value;

            int firmwareversionnumber = System.Convert.ToInt16(strdeviceVersion);
            // Any timing profile position other than the top two only logs, so lblTB and lblTB2
            // both keep their previous values.
            if (firmwareversionnumber >= 208)
            {
                if (trackBarTimingProfile.Value == TPROMAX - 1)  // equivalent to +0
                    lblTB = ptb;
                else if (trackBarTimingProfile.Value == TPROMAX)  // equivalent to +1
                    lblTB2 = ptb;
                else
                    Debug.WriteLine("Shouldn't be here in trackbarturboboost_scroll");
            }
            else
            {
                lblTB = ptb;
            }


            if (ptb == TBMAX)
            {
                labelTurboBoostLED.Text = "MAX";
                labelDashTurbo.Text = TBMAX.ToString();
            }
            else
            {
                string tb1 = ptb.ToString();
                labelTurboBoostLED.Text = tb1;
                labelDashTurbo.Text = tb1;
            }

        }

        /// <summary>
        /// Reads trackBarMaxPowerIncrement into lblRD and writes only labelMaxPowerIncrementLED,
        /// which shows "MAX" at RDMAX; no dashboard label is updated. It blacks out every other LED
        /// label, including motor type, but not the max power increment label it writes.
        /// </summary>
        private void trackBarReverseDelay_Scroll(object sender, EventArgs e)
        {
            labelMotorTypeLED.BackColor = Color.Black;
            labelDragBrakeLED.BackColor = Color.Black;
            labelTimingAdvanceLED.BackColor = Color.Black;
            labelNeutralWidthLED.BackColor = Color.Black;
            labelThrottleProfileLED.BackColor = Color.Black;
            labelBrakeStrengthLED.BackColor = Color.Black;
            labelReverseStrengthLED.BackColor = Color.Black;
            labelVoltageCutoffLED.BackColor = Color.Black;
            labelPushControlLED.BackColor = Color.Black;
            labelCurrentLimitLED.BackColor = Color.Black;
            labelBoostLED.BackColor = Color.Black;
            labelTurboBoostLED.BackColor = Color.Black;


            int rd = this.trackBarMaxPowerIncrement.Value;
            lblRD = rd;

            if (rd == RDMAX)
            {
                labelMaxPowerIncrementLED.Text = "MAX";

            }
            else
            {
                string rd1 = rd.ToString();
                labelMaxPowerIncrementLED.Text = rd1;
            }

        }
    }  // end of class
}  // end of namespace
