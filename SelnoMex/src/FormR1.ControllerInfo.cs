/*
 * Reads the connected speed control's version and settings and shapes the form around them.
 * ExtractCurrentVersion strips the bootloader version string and shows it, and GetInfoFromDB
 * compares it with a local Access database reached through GetDBConnectionString.
 * PopulateControlsWithESCvalues runs ShowReadingSettingsNotice on a background thread while it reads settings,
 * then shows or hides features by comparing strdeviceVersion with fixed thresholds and the device
 * type. The thread is joined before the trackbars are refreshed.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;


namespace SelnoMex
{
    public partial class FormR1 : System.Windows.Forms.Form
    {
        private string ExtractCurrentVersion()
        {
            // checkConnection stays false while the version is read and comes back to true only
            // after every step succeeds, so an exception leaves it false.
            checkConnection = false;
            string strDeviceInfo;

            string deviceVersion = _commDev.GetBootloaderVersion();
            strDeviceInfo = deviceVersion.ToString();
            
            // Drops the first four characters, so a seven-character string keeps its last three; a
            // string shorter than four characters throws here.
            string strCurrentVersion = strDeviceInfo.Remove(0, 4);

            textBoxCurrentVersion.Text = strCurrentVersion;
            textBoxSetupVersion.Text = "V" + strCurrentVersion;

            // Both calls get the bare version without the "V" prefix used in the setup box.
            SetArrayIndexesForCurrentSoftwareVersion(strCurrentVersion);
            HideOrShowControlsForCurrentVersion(strCurrentVersion);

            checkConnection = true;
            return strCurrentVersion;
        }

        public void GetInfoFromDB()
        {
            newerrecordquantity = GetQuantityOfNewerFirmwareVersions();

            // The database branch runs only when the count of newer records is greater than
            // recordnumber; otherwise the device's own current settings become the defaults and
            // the database buttons are turned off.
            if (recordnumber < newerrecordquantity)
            {
                defaultvalues = GetDefaultValuesForFirmwareVersion(defaultkey);
                newerVersionExists = CompareDBToCurrentVersion();
                
                if (newerVersionExists)
                {
                    GetAllFirmWareVersionsFromDB();
                    // databound and the taskbar notifier are set up only when a newer firmware
                    // version is found.
                    databound = true;
                    taskbarNotifier = CreateTaskBarNotifier();
                }
                else
                {
                    textBoxUploadData.Text = "Current";
                }
            }
            else
            {
                defaultvalues = GetCurrentSettings();
                System.Diagnostics.Debug.WriteLine("Connect to DB failed");
                buttonDisplayDefaults.Enabled = false;
                buttonViewAllVersions.Enabled = false;
            }
        }

        private void PopulateControlsWithESCvalues()
        {
            // The thread is created outside the try so the catch can wait for it; ShowReadingSettingsNotice runs
            // alongside the settings read below.
            readingNoticeThread = new Thread(new ThreadStart(this.ShowReadingSettingsNotice));
            try
            {
                readingNoticeThread.IsBackground = true;
                readingNoticeThread.Name = "Stage1";
                readingNoticeThread.Start();
                userUnformattedCurrentValues = GetCurrentSettings();

                ConvertValuesTakenFromESC(userUnformattedCurrentValues);

                bool userVersionIsToNewforThisBuildOfHotwire = false;

                // Convert.ToInt16 throws on a non-numeric version, which lands in the catch and
                // shows the error box. For example, "221" shows throttle profiles and custom setup
                // but keeps the data log button hidden, since that needs 232 or more.
                if (((Convert.ToInt16(strdeviceVersion)) >= FW_2_14))
                {
                    userThrottleProfileValues = GetThrottleProfiles();
                    //reset throttle profile trackbars and numeric boxes, according to values up top
                
                    CreateThrottleProfilePage(selectedThrottleProfile);
                }
                else
                {
                    //close throttle profile tab page
                    HideThrottleProfileTabPage();
                    // Below version 214 the profile page is hidden and the user's throttle values
                    // are the same defaults array.
                    defaultthrottlevalues = ConstructCorruptedThrottleDefaultArray();
                    userThrottleProfileValues = defaultthrottlevalues;
                }
                if ((Convert.ToInt16(strdeviceVersion) >= 221))
                {
                    ShowCustomSetupControls();
                }
                else
                {
                    HideCustomSetupControls();
                }

                // check for data logging firmware & hardware
                if ((Convert.ToInt16(strdeviceVersion) >= 232) &&
                    ((strdeviceType == "R2TM") ||
                     (strdeviceType == "RPTM") ||
                     (strdeviceType == "M2TM") ||
                     (strdeviceType == "8XTM") ||
                     (strdeviceType == "8YTM") ||
                     (strdeviceType == "M3TM") ||
                     (strdeviceType == "M4TM") ||
                     (strdeviceType == "QSTM") ||
                     (strdeviceType == "B2TM") ||
                     (strdeviceType == "B1TM") ||
                     (strdeviceType == "SPTM")))
                {
                    buttonDataLog.Visible = true;
                }
                else
                {
                    buttonDataLog.Visible = false;
                }

                // Waits for ShowReadingSettingsNotice before touching the trackbars, so both read paths have
                // finished first.
                readingNoticeThread.Join();

                UpdateTrackbarsToShowNewValues(userVersionIsToNewforThisBuildOfHotwire);
                
            }
            catch
            {
                // Mono can't abort a thread inside a modal box (it breaks the X11 windows); the
                // "Reading Settings" box closes itself after its three seconds.
                readingNoticeThread.Join();
                int seconds = 9;
                string msg = CustomMessageBox.MyMessageBox.ShowBox(seconds, "A problem occured while reading values from the speed control. Try performing a factory reset and/or updating the speed control software.", 255, 0, 0);

                System.Diagnostics.Debug.WriteLine("Problems occured while reading vals & constructing throttle profile.");
            }
        }

        private void ESChasNewerSoftwareThanHotWire()
        {
            string msg = CustomMessageBox.MyMessageBox.ShowBox("Your Speed Control contains\n software that may not be \ncompatible with this HotWire! \n Select 'OK' to to proceed anyway.", 255, 0, 0);
            // "1" only logs and the form carries on loading; "2" closes the form; any other result
            // does nothing.
            if (msg.Equals("1"))
            {
                //just return to form and load as normal
                System.Diagnostics.Debug.WriteLine("Users version is newer than MaxVersion, warning ignored!");
            }
            if (msg.Equals("2"))
            {
                //disconnect speedcontrol so it doesn't show up in event, close
                System.Diagnostics.Debug.WriteLine("Users version is newer than MaxVersion, closing");
                // escDisconnected is cleared before Close so the closing path sees the device as
                // not disconnected.
                escDisconnected = false;
                this.Close();
            }
        }

      
        public string GetDBConnectionString()
        {
            string ConnString;
            //Physfolder will be where the application has been launched from. In the current VS setup it is \bin
            string PhysFolder  = System.Windows.Forms.Application.StartupPath;
        
            // The database file is expected in the folder the program started from, under the name
            // DBfilename.
            string strFilename = PhysFolder + "\\" + DBfilename;

            // The connection string uses the Jet 4.0 OLE DB provider with the file path as its
            // data source.
            ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;";
            ConnString += "Data Source=";
            ConnString += strFilename;

            return ConnString;
        }
    }
}
