/*
 * Event handlers and helpers for FormR1's ESC set-up controls. Most handlers copy a control's
 * state into shared form fields, either the formattedForTrackbarCurrentUserValues array indexed by
 * named slots or the lbl* fields, and refresh the matching dashboard label. The two current-limit
 * lookups convert between ESC values and slider positions in opposite directions. The Export Setup
 * button first checks the Setup tab's Version text box for keywords. A known keyword opens help,
 * release notes or device queries through _commDev, or hides or shows groups of controls. Any
 * other text, empty included, exports the current setup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Configuration;
using SelnoMex;
using SelnoMex.Dialogs;

namespace SelnoMex
{
    public partial class FormR1 : Form
    {

        #region GUI Field Initialisers ESC Set-up GUI

        // Calls the lookupGuiValueForCurrentLimit method to
        // use proper slider values for the GUI, since low numbers like 2 or 3
        // are too small to see on the GUI slider
        private int lookupGuiValueForCurrentLimit(int val)
        {
           
            // Starts at CLDEFAULT, but the chain below always assigns a value, so the start value
            // is never returned unchanged. Low ESC values get spread-out slider positions, for
            // example 10 gives 15 and 20 gives 40. From 43 upward the steps bunch together: 44 to
            // 47 give 95, 65 to 85 give 98 and 86 to 128 give 99. Anything up to ESC_DEFAULT_CL
            // gives 100, and anything above it gives CLDEFAULT.
            int new_val = CLDEFAULT;
            // Every value of 4 or below, including 0 and negatives, maps to slider position 1.
            if (val <= 4) new_val = 1;
            else if (val <= 5) new_val = 3;
            else if (val <= 6) new_val = 5;
            else if (val <= 7) new_val = 8;
            else if (val <= 8) new_val = 11;
            else if (val <= 9) new_val = 13;
            else if (val <= 10) new_val = 15;
            else if (val <= 11) new_val = 17;
            else if (val <= 12) new_val = 20;
            else if (val <= 13) new_val = 23;
            else if (val <= 14) new_val = 25;
            else if (val <= 15) new_val = 28;
            else if (val <= 16) new_val = 31;
            else if (val <= 17) new_val = 33;
            else if (val <= 18) new_val = 35;
            else if (val <= 19) new_val = 37;
            else if (val <= 20) new_val = 40;
            else if (val <= 21) new_val = 43;
            else if (val <= 22) new_val = 45;
            else if (val <= 23) new_val = 48;
            else if (val <= 24) new_val = 50;
            else if (val <= 25) new_val = 52;
            else if (val <= 26) new_val = 55;
            else if (val <= 27) new_val = 57;
            else if (val <= 28) new_val = 59;
            else if (val <= 29) new_val = 62;
            else if (val <= 30) new_val = 64;
            else if (val <= 31) new_val = 67;
            else if (val <= 32) new_val = 70;
            else if (val <= 33) new_val = 73;
            else if (val <= 34) new_val = 76;
            else if (val <= 35) new_val = 78;
            else if (val <= 36) new_val = 80;
            else if (val <= 37) new_val = 82;
            else if (val <= 38) new_val = 84;
            else if (val <= 39) new_val = 86;
            else if (val <= 40) new_val = 88;
            else if (val <= 41) new_val = 90;
            else if (val <= 42) new_val = 92;
            else if (val <= 43) new_val = 93;
            else if (val <= 47) new_val = 95;
            else if (val <= 51) new_val = 96;
            else if (val <= 64) new_val = 97;
            else if (val <= 85) new_val = 98;
            else if (val <= 128) new_val = 99;
            else if (val <= ESC_DEFAULT_CL) new_val = 100;
            else
                new_val = CLDEFAULT;

            return new_val;
        }

        // Calls the sendValueConverterForCurrentLimit method to use correct initializer
        // values from the GUI before sending to the ESC
        private int lookupEscValueForCurrentLimit(int val)
        {
            // The inverse of lookupGuiValueForCurrentLimit: each slider position maps back to the
            // ESC value that produced it. For example 15 gives 10 and 96 gives 51. Positions
            // between table entries round up to the next entry's ESC value, so 59 and 60 both give
            // 28. At the top the round trip is coarse: ESC 50 shows as 96 and comes back as 51.
            // Position 100, and anything above it, sends ESC_DEFAULT_CL.
            int esc_val = ESC_DEFAULT_CL;
            // Positions 1 and below, including 0, send ESC value 4, matching the bottom entry of
            // the forward table.
            if (val <= 1) esc_val = 4;
            else if (val <= 3) esc_val = 5;
            else if (val <= 5) esc_val = 6;
            else if (val <= 8) esc_val = 7;
            else if (val <= 11) esc_val = 8;
            else if (val <= 13) esc_val = 9;
            else if (val <= 15) esc_val = 10;
            else if (val <= 17) esc_val = 11;
            else if (val <= 20) esc_val = 12;
            else if (val <= 23) esc_val = 13;
            else if (val <= 25) esc_val = 14;
            else if (val <= 28) esc_val = 15;
            else if (val <= 31) esc_val = 16;
            else if (val <= 33) esc_val = 17;
            else if (val <= 35) esc_val = 18;
            else if (val <= 37) esc_val = 19;
            else if (val <= 40) esc_val = 20;
            else if (val <= 43) esc_val = 21;
            else if (val <= 45) esc_val = 22;
            else if (val <= 48) esc_val = 23;
            else if (val <= 50) esc_val = 24;
            else if (val <= 52) esc_val = 25;
            else if (val <= 55) esc_val = 26;
            else if (val <= 57) esc_val = 27;
            else if (val <= 60) esc_val = 28;
            else if (val <= 62) esc_val = 29;
            else if (val <= 64) esc_val = 30;
            else if (val <= 67) esc_val = 31;
            else if (val <= 70) esc_val = 32;
            else if (val <= 73) esc_val = 33;
            else if (val <= 76) esc_val = 34;
            else if (val <= 78) esc_val = 35;
            else if (val <= 80) esc_val = 36;
            else if (val <= 82) esc_val = 37;
            else if (val <= 84) esc_val = 38;
            else if (val <= 86) esc_val = 39;
            else if (val <= 88) esc_val = 40;
            else if (val <= 90) esc_val = 41;
            else if (val <= 92) esc_val = 42;
            else if (val <= 94) esc_val = 43;
            else if (val <= 95) esc_val = 47;
            else if (val <= 96) esc_val = 51;
            else if (val <= 97) esc_val = 64;
            else if (val <= 98) esc_val = 85;
            else if (val <= 99) esc_val = 128;
            else if (val <= 100) esc_val = ESC_DEFAULT_CL;
            else
                esc_val = ESC_DEFAULT_CL;
            // The final else repeats the value of the 100 branch, so any position of 100 or more
            // ends up as ESC_DEFAULT_CL.
            return esc_val;
        }

        // needed for Motor Direction radio buttons/menu items
        private void toolStripMotorDirectionNormal_Click(object sender, EventArgs e)
        {
            // Both menu items only set the check box, so its CheckedChanged handler does all the
            // work of storing the direction and updating the dash label.
            checkBoxMotorReverse.Checked = false;
        }

        // needed for Motor Direction radio buttons/menu items
        private void toolStripMotorDirectionRev_Click(object sender, EventArgs e)
        {
            checkBoxMotorReverse.Checked = true;
        }

        // Converts Motor Direction CheckBox value to proper integers
        // to send to the ESC with the getCheckboxValues() method
        private void checkBoxMotorReverse_CheckedChanged(object sender, EventArgs e)
        {
            // The direction slot holds 0 for normal and 1 for reverse. lblDIR mirrors the same
            // value for the dash.
            if (checkBoxMotorReverse.Checked == false)
            {
                formattedForTrackbarCurrentUserValues[direction] = 0;
                lblDIR = 0;
                labelDashMotorDirection.Text = "Motor Direction: Normal";
            }
            else
            { 
                formattedForTrackbarCurrentUserValues[direction] = 1;
                lblDIR = 1;
                labelDashMotorDirection.Text = "Motor Direction: Reverse";
            }
        }

        // Converts Stock Brake Enable CheckBox value to proper integers
        // to send to the ESC with the getCheckboxValues() method
        private void checkBoxStockBrakes_CheckedChanged(object sender, EventArgs e)
        {
            // Stores 0 or 1 in the stock_brakes_enabled slot and mirrors it in lblSBR. Nothing
            // else on screen changes here.
            if (checkBoxStockBrakes.Checked == false)
            {
                formattedForTrackbarCurrentUserValues[stock_brakes_enabled] = 0;
                lblSBR = 0;
            }
            else
            {
                formattedForTrackbarCurrentUserValues[stock_brakes_enabled] = 1;
                lblSBR = 1;
            }
        }

        // Converts Variable Brake Enable CheckBox value to proper integers
        // to send to the ESC with the getCheckboxValues() method
       private void checkBoxVariableBrakeEnable_CheckedChanged(object sender, EventArgs e)
       {
            // The variable_brake slot carries more than the enable flag. Only bit 0 is the flag,
            // so it is cleared with & 254 or set with | 1, and the other bits are kept. For
            // example a stored 6 becomes 7 when checked, and 7 goes back to 6 when unchecked.
            if (checkBoxVariableBrakeEnable.Checked == false)
            {
                formattedForTrackbarCurrentUserValues[variable_brake] = 
                    formattedForTrackbarCurrentUserValues[variable_brake] & 254;
                lblVBF_EN = 0;
            }
            else
            {
                formattedForTrackbarCurrentUserValues[variable_brake] = 
                    formattedForTrackbarCurrentUserValues[variable_brake] | 1;
                lblVBF_EN = 1;
            }
        }

       // Converts 1/2s LiPo/Throttle Re-initialize CheckBox value to proper integers
       // to send to the ESC with the getCheckboxValues() method
        private void checkBox1SLipo_CheckedChanged(object sender, EventArgs e)
        {
            // How the one-cell LiPo setting is stored depends on the firmware. From 0xD0 (208)
            // upward the ESC has its own flag, lblONES. Below that, the mode is expressed through
            // the values in three text boxes. In both branches the dash is refreshed afterwards,
            // and the 5-second warning is shown unless suppressLipoCheckboxEvent is set.
            int firmwareVer;
            const int ONE_CELL_DELAY = 10;
            const int ONE_CELL_ZERO = 0;
            const int ONE_CELL_RAMP = 2;

            if (checkBox1SLipo.Checked == false)
            {
                // strdeviceVersion is parsed as a decimal number. A non-numeric string throws
                // FormatException, and a value outside the Int16 range throws OverflowException,
                // and either escapes this handler.
                firmwareVer = Convert.ToInt16(strdeviceVersion);
                if (firmwareVer >= 0xD0)
                {
                    formattedForTrackbarCurrentUserValues[one_cell_mode] = 0;
                    lblONES = 0;
                }
                else
                {
                    // On older firmware the unchecked box fills throttle reduce voltage and pulse
                    // skip voltage from defaultvalues, and puts ONE_CELL_DELAY into the ten-volt
                    // boost box.
                    textBoxThrottleReduceVoltage.Text = Convert.ToString(defaultvalues[throttle_reduce_voltage]);
                    textBoxTenVBoost.Text = Convert.ToString(ONE_CELL_DELAY);
                    textBoxPulseSkipVoltage.Text = Convert.ToString(defaultvalues[pulse_skip_voltage]);
                }
                // The top two profile positions, TPROMAX - 1 and TPROMAX, keep their own turbo
                // delay and ramp fields. The dash is refreshed from the profile values only when
                // lblTPRO is below them.
                if (lblTPRO < TPROMAX - 1)
                {
                    UpdateDashControlsToShowTimingProfileValues(lblTPRO);
                }
                #region Single LiPo Warning
                // With the suppress flag set, the check box can be changed without the warning
                // appearing. The box closes by itself after 5 seconds and then returns "1". Both
                // answer checks below are empty, so OK, Cancel and the timeout all lead to the
                // same result.
                if (!suppressLipoCheckboxEvent)
                {
                    int seconds = 5;
                    string sInstructions = "Caution! \n Voltage Cutoff has not been set-- set the Voltage Cutoff to the desired setting before driving!";
                    string strAns;
                    strAns = CustomMessageBox.MyMessageBox.ShowBox(seconds, sInstructions, 255,255,0);
                    if (strAns.Equals("1"))
                    {
                    }
                    if (strAns.Equals("2"))
                    {
                    }
                }
                #endregion
            }
            else
            {
                // Same parse as the unchecked branch, with the same exceptions on a bad version
                // string.
                firmwareVer = Convert.ToInt16(strdeviceVersion);
                if (firmwareVer >= 0xD0)
                {
                    lblONES = 1;
                }
                else
                {
                    // Older firmware gets one-cell mode from these three fixed values written into
                    // the text boxes.
                    textBoxThrottleReduceVoltage.Text = Convert.ToString(ONE_CELL_DELAY);
                    textBoxTenVBoost.Text = Convert.ToString(ONE_CELL_ZERO);
                    textBoxPulseSkipVoltage.Text = Convert.ToString(ONE_CELL_RAMP);
                }
                if (lblTPRO < TPROMAX - 1)
                {
                    UpdateDashControlsToShowTimingProfileValues(lblTPRO);
                }
                #region Single LiPo Warning
                if (!suppressLipoCheckboxEvent)
                {
                    int seconds = 5;
                    string sInstructions = "Caution! \n Voltage Cutoff has not been set-- set the Voltage Cutoff to the desired setting before driving!";
                    string strAns;
                    strAns = CustomMessageBox.MyMessageBox.ShowBox(seconds, sInstructions, 255, 255, 0);
                    if (strAns.Equals("1"))
                    {
                    }
                    if (strAns.Equals("2"))
                    {
                    }
                }
                #endregion
            }
        }

        #endregion

        #region unused Device Control Events

        private void buttonViewAllVersions_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the exact text in textBoxSetupVersion. The string comparison is ordinal
        /// and case-sensitive, so "Help" or "help " (with a trailing space) fall through to a
        /// normal export. The order of the branches does not matter, since each keyword appears
        /// only once. Only text that matches none of them reaches the final else.
        /// </summary>
        private void buttonExportSetupShowHiddenMenus()
        {
            #region Iterate through setup menu commands
            const int INFO_BOX_SECONDS = 5;
            #endregion
            #region Check if ShowSettings Hidden Menu Item was Activated
            // The help text uses bare "\n" line breaks. DebugMessageBox turns them into "\r\n" so
            // they show as lines, and the text is drawn in black (0, 0, 0). The returned answer is
            // not used.
            if (textBoxSetupVersion.Text == "help")
            {
                string strHelp1 = "Sorry if you find this is hard to use, but remember that this is a hack to allow you to do something we would never want a person to be able to do! \n\n\n";
                string strHelp2 = "List of Commands: \n\n";
                string strHelp3 = "sensored \n\n";
                string strHelp4 = "serial \n\n";
                string strHelp5 = "time \n\n";
                string strHelp6 = "date \n\n";
                string strHelp7 = "type \n\n";
                string strHelp8 = "notes \n\n";
                string strHelp9 = "info \n\n";
                string strHelp10 = "settings \n\n";
                string strHelp11 = "\n Other Hacks: \n\n";
                string strHelp12 = "View BEC in the datalogs: In Windows, create a new file on your desktop named 'showbec.tek'.  ";
                string strHelp13 = "Now in the HotWire datalog window, download the data from the ESC.  ";
                string strHelp14 = "Now use the 'Open File' menu item to browse to/open the file you created (showbec.tek) \n\n";
                string strHelp15 = "Capture ESC data: In the datalog window download the data from the ESC.  ";
                string strHelp16 = "Now select the 'Save File' menu item and browse to where you want to save the data file to.  ";
                string strHelp17 = "In the 'File Name' area, type the 3 letters 'svc' and hit the Save button. File will be named with ESC SN and date. \n\n";
                string strHelp18 = "Override Comm MPI: On Setup Tab, use keyword 'torque' and put the override value (example 1023) in the 'Driver' text field below.  ";
                string strHelp19 = "When 'Apply' is pressed, the value in the 'Driver' field will be converted to ESC vals and placed in [56] & [57].  ";
                string strHelp20 = "When reading settings, the Torque slider will show Max, to go back to Torque slider values, remove the word 'torque' from the Setup tab. \n\n";
                string strHelp21 = "Android Bluetooth Address:  Used to manually connect to a HotWire 3.0 on an Android device.  \n";
                string strHelp22 = "Have customer download the App named Bluetooth LE Scanner.  ";
                string strHelp23 = "Tell customer to turn on their ESC, make sure the HotWire 3.0 is powered up, then have them run " +
                                    "the Bluetooth LE Scanner app and give the BD Address to you.  ";
                string strHelp24 = "Write down the sequence, including the colons.  Now you will need to generate a code " +
                                    "to give to them.  ";
                string strHelp25 = "Tell the customer to start the HotWire app and go to Bind->Edit Devices and put the cursor" +
                                    " in the red box, a keyboard should pop up.  ";
                string strHelp26 = "You will need to close this Help Window to proceed, then do the following: \n" +
                                    "1. Type 'bluetooth' in the 'Version' text field.\n";
                string strHelp27 = "2. In the 'Driver' text field, type the sequence that you wrote down, all letters should be UPPERCASE and it should be 17 characters long including the colons.  \n";
                string strHelp28 = "3. Click the button 'Export Setup' a box should appear with a sequence of 19 characters, give that sequence to the customer to type into their device.  \n";
                string strHelp29 = "4. Tell the customer to click 'Save Changes' then click 'Done' then open the side menu and click 'Connect'. \n\n";
                string strHelp30 = "View Reset Source in Data Logs:  In Data Log Window, press and hold the CTRL button then download the data.  \n";

                string strResult = DebugMessageBox.ShowBox(strHelp1 + strHelp2 + strHelp3 + strHelp4 + strHelp5
                                                          + strHelp6 + strHelp7 + strHelp8 + strHelp9
                                                          + strHelp10 + strHelp11 + strHelp12 + strHelp13
                                                          + strHelp14 + strHelp15 + strHelp16 + strHelp17
                                                          + strHelp18 + strHelp19 + strHelp20 + strHelp21
                                                          + strHelp22 + strHelp23 + strHelp24 + strHelp25
                                                          + strHelp26 + strHelp27 + strHelp28 + strHelp29
                                                          + strHelp30, 0, 0, 0);

            }
            else if (textBoxSetupVersion.Text == "notes")
            {
                // Only exact version numbers have notes. The hex constants are just these numbers:
                // 0xFE is 254, 0xFF is 255, and 0x0101 through 0x010D are 257 through 269. A
                // version string of "254" therefore gets the three 254 texts joined together, and
                // any version not listed gets the fallback message.
                int thisESCVersionNumber = Convert.ToInt16(strdeviceVersion);
                if (thisESCVersionNumber == 0xFE)
                {
                    string strNotesA = hotwire_changes_10_24_x;
                    string strNotesB = firmware_changes_254_x;
                    string strNotesC = firmware_changes_254_x_detail;
                    string strResult = DebugMessageBox.ShowBox(strNotesA + strNotesB + strNotesC, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0xFF)
                {
                    string strNotesA = hotwire_changes_10_26_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x0101)
                {
                    string strNotesA = hotwire_changes_10_28_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x0102)
                {
                    string strNotesA = hotwire_changes_10_31_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x0103)
                {
                    string strNotesA = hotwire_changes_10_33_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x0104)
                {
                    string strNotesA = hotwire_changes_10_34_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x0106)
                {
                    string strNotesA = hotwire_changes_11_38_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x010B)
                {
                    string strNotesA = hotwire_changes_12_41_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else if (thisESCVersionNumber == 0x010D)
                {
                    string strNotesA = hotwire_changes_12_43_x;

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);

                }
                else
                {
                    string strNotesA = "No version notes are available for this version!";

                    string strResult = DebugMessageBox.ShowBox(strNotesA, 0, 0, 0);


                }
            }
            else if (textBoxSetupVersion.Text == "sensored")
            {

                // Shows the hidden sensored, boost, start/end RPM and turbo boost control groups
                // together. The instructions that follow warn that later changes can hide them
                // again.
                ShowSensoredOnlyControls();
                ShowBoostControls();
                ShowStartEndRPMControls();
                ShowTurboBoostControls();
                string strNotesB = "OK, when you go to the Timing Tab, MAKE SURE TO SELECT C1 or C2 FIRST, then select " +
                                    "'Sensored Only' and make your adjustment. \n\n";
                string strNotesD = "When some adjustments are made, the controls might disappear (re-hide) and you will have go to the Setup tab and click Export Setup again. \n\n";
                string strNotesE = "Sorry, its just the way it works, so deal with it. \n\n";

                string strResult = DebugMessageBox.ShowBox(strNotesB + strNotesD + strNotesE, 0, 0, 0);

            }
            else if (textBoxSetupVersion.Text == "reset")
            {
                // Sends no confirmation and shows no message. It goes straight to _commDev through
                // SendResetPacket.
                SendResetPacket();
            }
            else if (textBoxSetupVersion.Text == "hide")
            {
                // Hide buttons
                HideActiveBrakeControls();
                // Counterpart of the "sensored" keyword. It also hides the active brake and spec
                // mode groups, which "sensored" never shows.
                HideSensoredOnlyControls();
                HideBoostControls();
                HideStartEndRPMControls();
                HideTurboBoostControls();
                HideSpecModeControls();

            }
            else if (textBoxSetupVersion.Text == "morgan")
            {
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS, "Nice try dick, lol!", 255, 0, 0);

            }
            else if (textBoxSetupVersion.Text == "prez")
            {
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS, "Give Jordan a raise", 255, 0, 0);

            }
            else if(textBoxSetupVersion.Text == "serial")
            {
                // Each of the serial, time, date and type queries asks _commDev directly and shows
                // the answer for INFO_BOX_SECONDS in red. Any exception from the device call is
                // not caught here.
                string strSerial = _commDev.GetSerialNumber();
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS, "Serial Number: " + strSerial, 255, 0, 0);
            }
            else if (textBoxSetupVersion.Text == "time")
            {
                string strTotalTime = _commDev.GetOnTime();
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS,
                                                                         "Total on Time: " + strTotalTime, 255, 0, 0);
            }
            else if (textBoxSetupVersion.Text == "date")
            {
                string strBirthdate = _commDev.GetDateStamp();
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS,
                                                                         "Born on: " + strBirthdate, 255, 0, 0);
            }
            else if (textBoxSetupVersion.Text == "type")
            {
                string strType = _commDev.GetBootloaderVersion();
                string strResult = CustomMessageBox.MyMessageBox.ShowBox(INFO_BOX_SECONDS, 
                                                                         strType, 255, 0, 0);
            }
            else if (textBoxSetupVersion.Text == "settings")
            {
                // Dumps the ESC's program values, one "Location[n] = value" line per byte.
                // Firmware at FW_2_54 or later reads 8 chunks instead of 7. The chunks are
                // numbered by byte_number, starting at 0.
                StringBuilder sb = new StringBuilder();
                int device_location_count = 7;
                const int VER254_LOCATION_COUNT = 8;
                int index = 0;
                int byte_number = 0;
                string strloc;
                // A cap on the number of lines. With 8-byte chunks, 7 reads give 56 lines and 8
                // reads give exactly 64. Any bytes past the 64th are dropped.
                int buffer_length = 64;
                // This starting array is only a placeholder. Each GetProgramValues call replaces
                // it with the chunk the device returns.
                byte[] buffer = new byte[8];

                int thisESCVersionNumber = Convert.ToInt16(strdeviceVersion);

                if (thisESCVersionNumber >= FW_2_54)
                {
                    device_location_count = VER254_LOCATION_COUNT;
                }


                for (int counter = 0; counter < device_location_count; counter++)
                {
                    buffer = _commDev.GetProgramValues(byte_number);

                    // index counts across all chunks, not within one. Chunk 1 therefore starts at
                    // Location[8] when chunk 0 returned 8 bytes.
                    foreach (byte b in buffer)
                    {
                        if (index < buffer_length)
                        {
                            strloc = "Location[" + index + "] = ";
                            sb.Append(strloc);
                            sb.AppendLine(Convert.ToString(b));
                            index++;
                        }
                    }
                    byte_number++;
                }
                // Joining with a string turns the StringBuilder into its text.
                string strResult = DebugMessageBox.ShowBox(Convert.ToString("") + sb, 0, 0, 0);
            }
            else if (textBoxSetupVersion.Text == "info")
            {               
                ShowHiddenInfoMenu();
            }
            else if(textBoxSetupVersion.Text == "bluetooth")
            {
                // The help text above describes the steps: the address is typed into the Driver
                // field, and the sequence shown here is read out to the customer.
                string seq = ConvertBdAddress();
                string strResult = DebugMessageBox.ShowBox(seq, 0, 0, 0);
            }
            #endregion

            #region Regular/Non-hidden Save Menu Action
            else
            {
                // Otherwise push through to normal save dialog
                const int EXPORT_BOX_SECONDS = 3;
                // Closes by itself after 3 seconds. Both answer checks are empty, so Cancel does
                // not stop the export that follows.
                string strAns = CustomMessageBox.MyMessageBox.ShowBox(EXPORT_BOX_SECONDS,
                                                               "Current setup will be exported to your \n 'My Documents' folder", 255, 255, 0);
                if (strAns.Equals("1"))
                {
                }
                if (strAns.Equals("2"))
                {
                }

                // Passing true sends the shared save routine down its export path rather than a
                // plain profile save.
                bool export = true;
                DoAllTheStuffThatTheSaveProfileButtonDoes(export);
            }
            #endregion

        }


        #endregion

        #region Event Handlers - Control Functions 

        // Not implemented in this version... Thought to add in Drag/Race mode
        private void trackBarPushControl_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void updateStartRPMValuesWhenEndRPMChanges(object sender, EventArgs e)
        {
            #region Local Declaration
            // Build array of valid/proper values
            int NumStartRPM = 4;
            string[] sStartRPM = new string[NumStartRPM];
            #endregion

            for (int i = 0; i < NumStartRPM; i++)
            {
                sStartRPM[0] = "3450";
                sStartRPM[1] = "3400";
                sStartRPM[2] = "3300";
                sStartRPM[3] = "3150";
            }
        }

        private void textBoxEndRPM_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBoxUserProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops the character from reaching the text box. Every other key is
            // typed as usual.
            if (e.KeyChar == '*' || e.KeyChar == '~')
            {
                e.Handled = true; // ignore keypress to block app controls showng
            }
        }

        // Blocks pasting with Ctrl+V
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled before the focused control sees it. Because
            // the form handles command keys for all of its child controls, paste by Ctrl+V is
            // blocked in every field. Only this exact chord is caught: with Shift or Alt added,
            // keyData differs and the key passes to the base class.
            if (keyData == (Keys.V | Keys.Control)) return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void textBoxEndRPM_Leave(object sender, EventArgs e)
        {
            // Leaving the box is the point where a typed End RPM is acted on. Every keystroke
            // before that is left alone.
            DoAllTheStuffThatTheEndRPMTextBoxDoes();
        }

        private void listBoxStartRPM_SelectedValueChanged(object sender, EventArgs e)
        {
            //Tell the ESC to change things in real time
            DoAllTheStuffThatTheStartRPMListBoxDoes();
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            // Setting the text does not apply the value by itself. Focusing the box means the
            // Leave handler runs DoAllTheStuffThatTheEndRPMTextBoxDoes once focus moves on.
            textBoxEndRPM.Text = "3500";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "4000";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "4500";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "4000";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "4500";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "5000";
            textBoxEndRPM.Focus();
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            textBoxEndRPM.Text = "5500";
            textBoxEndRPM.Focus();
        }

        private void listBoxFirmwareVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing any entry in the list shows and enables the update button. The selection is
            // not checked here.
            buttonDoUpdate.Enabled = true;
            buttonDoUpdate.Visible = true;
        }

        // Converts Turbo Timing Delay value on Timing tab to proper values for send
        // on the Turbo Timing Tab Event in the Comm class
        private void numericUpDownTurboDelay_ValueChanged(object sender, EventArgs e)
        {
            // The turbo delay belongs to whichever of the top two profiles is selected: lblTD for
            // TPROMAX - 1 and lblTD2 for TPROMAX. On any other profile the change is neither
            // stored nor shown on the dash.
            if (trackBarTimingProfile.Value == TPROMAX - 1)
            {
                lblTD = numericUpDownTurboDelay.Value; 
                labelDashTurboDelay.Text = numericUpDownTurboDelay.Value.ToString();
            }
            else if (trackBarTimingProfile.Value == TPROMAX)
            {
                lblTD2 = numericUpDownTurboDelay.Value; 
                labelDashTurboDelay.Text = numericUpDownTurboDelay.Value.ToString(); 
            }
        }

        // Converts Turbo Timing Ramp value on Timing tab to proper values for send
        // on the Turbo Timing Tab Event in the Comm class
        private void numericUpDownTurboRamp_ValueChanged(object sender, EventArgs e)
        {
            // Same split as the turbo delay: lblTR for TPROMAX - 1 and lblTR2 for TPROMAX. Other
            // profiles ignore the change.
            if (trackBarTimingProfile.Value == TPROMAX - 1)
            {
                lblTR = numericUpDownTurboRamp.Value;
                labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString(); 
            }
            else if (trackBarTimingProfile.Value == TPROMAX)
            {
                lblTR2 = numericUpDownTurboRamp.Value; 
                labelDashTurboRamp.Text = numericUpDownTurboRamp.Value.ToString(); 
            }
        }

       private void checkBoxSpecMode_CheckedChanged(object sender, EventArgs e)
       {
            // Checking the box locks the timing to profile 1 and hides the optional groups.
            // Unchecking only re-enables the profile controls, so the hidden groups stay hidden.
            // The dash then shows "Spec Stock Mode" on or off depending on whether the slider sits
            // at TPROMIN.
            if (checkBoxSpecMode.Checked)
            {
                labelDashSpecMode.Text = "Locked Spec Mode: On";
                DoAllTheStuffThatTheSpecModeCheckBoxDoes();
            }
            else
            {
                EnableTimingProfileControls();
                if (trackBarTimingProfile.Value == TPROMIN)
                {
                    labelDashSpecMode.Text = "Spec Stock Mode: On";
                }
                else
                {
                    labelDashSpecMode.Text = "Spec Stock Mode: Off";
                }
            }
        }

       //Disable all timing and optional values that aren't used in spec mode
        public void DoAllTheStuffThatTheSpecModeCheckBoxDoes()
        {
            // The label and the slider are set before the dash update, so the dash reads profile
            // 1's values. Disabling the controls comes afterwards. Setting Value raises the track
            // bar's ValueChanged if the value actually changes.
            labelTimingProfileLED.Text = "1"; //Set the labels to the right values first...
            trackBarTimingProfile.Value = 1;
            UpdateDashControlsToShowTimingProfileValues(trackBarTimingProfile.Value);
            DisableTimingProfileControls();
            HideBoostControls();
            HideSensoredOnlyControls();
            HideStartEndRPMControls();
            HideTurboBoostControls();
            HideTimingAdvanceControls();
        }

        // Event Handler for Export Setup button
        private void buttonExportSetup_Click(object sender, EventArgs e)
        {
            // All export, hidden keywords included, goes through this one routine.
            buttonExportSetupShowHiddenMenus();
        }
        #endregion

        #region Good Database Stuff In progress
        #region Event Handlers - DragAndDrop 
        private void Form_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Any other data gets the None effect, so the drop
            // cursor refuses it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void Form_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped file runs the same routine as the Load Setup button.
            DoAllTheStuffThatTheLoadSetupButtonNormallyDoes();
        }
        #endregion

        #region Event Handlers - BEC Voltage Radio Buttons 

        // Used radio buttons to set BEC Voltage
        private void radioButtonBEC6V_CheckedChanged(object sender, EventArgs e)
        {
            #region Local Declaration
            // CheckedChanged fires both on the button being checked and on the one being
            // unchecked. Switching between 6 V and 8 V therefore refreshes every track bar twice,
            // once from each handler. The debug line prints on either change and appears only in
            // Debug builds.
            bool ALLVALUES = true;
            #endregion
            UpdateTrackbarsToShowNewValues(ALLVALUES);
            System.Diagnostics.Debug.WriteLine("6v BEC selected");

        }
    
        private void radioButtonBEC8V_CheckedChanged_1(object sender, EventArgs e)
        {
            #region Local Declaration
            bool ALLVALUES = true;
            #endregion

            UpdateTrackbarsToShowNewValues(ALLVALUES);
            System.Diagnostics.Debug.WriteLine("8v BEC selected");

        }
        #endregion

        private void buttonDataLog_Click(object sender, EventArgs e)
        {
            // The form is hidden, not closed, while the graph window is open. FormGraphMain gets
            // the same _stateMgr.
            this.Visible = false;
            frmGraph = new FormGraphMain(_stateMgr);
            frmGraph.Show();
        }
        /// <summary>
        /// Compares the ESC type and version passed in with the ones this form recorded. A match
        /// shows the form again and turns checkConnection back on. Any difference shows a red
        /// notice that closes after 6 seconds, sets escDisconnected and closes this form.
        /// </summary>
        public void EnableConnectionCheckerAndShowForm(string devtype, string devversion)
        {
            if (devtype == strdeviceType && devversion ==  strdeviceVersion)
            {
                this.Visible = true;
                checkConnection = true;
            }
            else
            {
                int seconds = 6;
                string strAns = CustomMessageBox.MyMessageBox.ShowBox(seconds, "Wrong ESC Type Connected, Closing...", 255, 0, 0);
                System.Diagnostics.Debug.WriteLine("ESC was switch in graph GUI");
                escDisconnected = true;
                this.Close();
            }
        }

        #region Event Handlers - Fan Options 

        // Used by the Radio Buttons for Fan Mode
        private void radioButtonFanTempAuto_CheckedChanged(object sender, EventArgs e)
        {
            // While suppressFanRadioEvent is set, changes to the fan buttons skip the track bar
            // refresh entirely. When it is clear, each change refreshes every value, as the BEC
            // buttons do.
            if (suppressFanRadioEvent) { }
            else
            {
                #region Local Declaration
                bool ALLVALUES = true;
                #endregion

                UpdateTrackbarsToShowNewValues(ALLVALUES);
                System.Diagnostics.Debug.WriteLine("Auto Fan Temp selected");
            }
        }
        // Used by the Radio Buttons for Fan Mode
        private void radioButtonFanTempOn_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressFanRadioEvent) { }
            else
            {
                #region Local Declaration
                bool ALLVALUES = true;
                #endregion
                UpdateTrackbarsToShowNewValues(ALLVALUES);
                System.Diagnostics.Debug.WriteLine("Fan Always On selected");
            }
        }
        #endregion

        private void brakeFrequencyTextBox_Leave(object sender, EventArgs e)
        {
            // Each frequency and power text box checks its value when focus leaves it, not while
            // typing.
            BrakeFrequencyTextBoxTestValue();
        }

        private void throttleFrequencyTextBox_Leave(object sender, EventArgs e)
        {
            ThrottleFrequencyTextBoxTestValue();
        }

        private void maxPowerIncrementTextBox_Leave(object sender, EventArgs e)
        {
            MaxPowerIncrementTextBoxTestValue();
        }
        
        private void SendResetPacket()
        {
            // The reset keyword goes straight to the device. Nothing in this form is updated
            // afterwards.
            _commDev.RebootHoldDataLow();
        }

        #region Event Handlers - Frequency Setting Dropdown Lists

        // Used to modify Throttle frequency
        private void comboBoxThrottleFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the frequency in lblTF from the selected item. Any item that none of the
            // branches above matches, including no selection at all, ends at 12000.
            if(comboBoxThrottleFrequency.SelectedItem == "2 kHz (Aggressive)")
            {
                lblTF = 2500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "4 kHz")
            {
                lblTF = 4500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "5 kHz")
            {
                lblTF = 5500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "6 kHz")
            {
                lblTF = 6500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "7 kHz")
            {
                lblTF = 7500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "8 kHz")
            {
                lblTF = 8500;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "9 kHz")
            {
                lblTF = 9000;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "10 kHz")
            {
                lblTF = 10000;
            }
            else if (comboBoxThrottleFrequency.SelectedItem == "11 kHz")
            {
                lblTF = 11000;
            }
            else
            {
                lblTF = 12000;
            }
        }

        private void comboBoxBrakeFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same scheme for the brake frequency in lblBF. Any item that none of the branches
            // matches, including no selection, gives 12000.
            if (comboBoxBrakeFrequency.SelectedItem == "750 Hz (Stronger)")
            {
                lblBF = 750;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "2 kHz")
            {
                lblBF = 2500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "3 kHz")
            {
                lblBF = 3500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "4 kHz")
            {
                lblBF = 4500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "5 kHz")
            {
                lblBF = 5500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "6 kHz")
            {
                lblBF = 6450;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "7 kHz")
            {
                lblBF = 7500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "8 kHz")
            {
                lblBF = 8500;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "9 kHz")
            {
                lblBF = 9000;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "10 kHz")
            {
                lblBF = 10000;
            }
            else if (comboBoxBrakeFrequency.SelectedItem == "11 kHz")
            {
                lblBF = 11000;
            }
            else
            {
                lblBF = 12000;
            }
        }
        #endregion      
        #endregion
    }
}
