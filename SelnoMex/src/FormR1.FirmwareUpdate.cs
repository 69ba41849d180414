/*
 * Reads the speed controller's raw settings bytes into form controls, lists firmware from the
 * local database, and flashes new firmware in stages. Each conversion method takes the same raw
 * byte array and parses strdeviceVersion first, skipping work below a version threshold. The
 * converted values go into the shared formattedForTrackbarCurrentUserValues array, the lbl* fields
 * and on-screen controls. The Cleanup pass copies the remaining bytes unchanged and then clears
 * suppressCheckboxEvent. GetAllFirmWareVersionsFromDB binds the list and text boxes to firmware
 * rows for strdeviceType, and UpdateFirmware uploads the _softwareToUpdateTo* payloads in a fixed
 * order, pairing each device step with a background stage thread that it joins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;

using CustomMessageBox;
using CustomUIControls;


namespace SelnoMex
{
    ///<summary>
    /// Represents a Form
    ///</summary>
	public partial class FormR1 : System.Windows.Forms.Form
	{
        #region Create TaskbarNotifier
        /// <summary>
        /// Builds the update popup, stores it in the taskbarNotifier field and shows it at once
        /// before returning it; ContentClick reads that field, so this must run before any click
        /// can arrive.
        /// </summary>
        private TaskbarNotifier CreateTaskBarNotifier()
        {
            string baseDirectory = Application.StartupPath;
            // The bitmap path is built from the executable's folder rather than the working
            // directory, so the skf folder must sit beside the program.
            string popUpPicture = baseDirectory + "\\skf\\R1popup.bmp";

            string title = "ESC Update";
            string content = "New software is available for your Speed Control, \nclick here!";
			
            // Create a new instance of TaskbarNotifier
            taskbarNotifier = new CustomUIControls.TaskbarNotifier();

            // Set the background bitmap for the popup using the design bitmap
            taskbarNotifier.SetBackgroundBitmap(popUpPicture, Color.FromArgb(255, 0, 255));
            
            // Set the placement of Title and Content texts in the popup
            taskbarNotifier.TitleRectangle = new Rectangle(35, 5, 80, 40);
            taskbarNotifier.ContentRectangle = new Rectangle(20, 35, 95, 40);

            // Set a handler for a click on the content part of the popup
            taskbarNotifier.ContentClick += new EventHandler(ContentClick);

            // Show a popup
            taskbarNotifier.Show(title, content, 300, 7000, 500);
            // The same instance is kept in the field and returned, so the caller and ContentClick
            // refer to the popup that is already showing.
            return taskbarNotifier;
        }
        #endregion

        #region MouseClick on popup
        /// <summary>
        /// //show the connect button when the popup is click
        /// </summary>
        public void ContentClick(object sender, EventArgs e)
        {
            // After expanding the form, it turns off ContentClickable on the popup and disables
            // buttonViewAllVersions while the expanded controls are shown.
            ExpandFormToShowControls();
           
            taskbarNotifier.ContentClickable = false;
            buttonViewAllVersions.Enabled = false;
        }

        #endregion

        #region updateFirmware
        /// <summary>
        /// Returns true only when the device answers IsConnected(5) after the bootloader stages and
        /// the main image upload finishes; returns false when that check fails or a CommException
        /// is thrown. Each stage pairs a blocking _commDev call on this thread with a background
        /// thread started just before it and joined just after, so the next stage never begins
        /// until both are done.
        /// </summary>
        private bool UpdateFirmware()
        {
            // All three payloads are parsed before the try block and before checkConnection is
            // cleared, so a parse failure reaches the caller with connection checking unchanged.
            HexRecord[] hexRecordsBootLoaderLoader = HexRecord.CreateHexRecords(_softwareToUpdateToBootLoaderLoader);
            HexRecord[] hexRecordsBootLoader = HexRecord.CreateHexRecords(_softwareToUpdateToBootLoader);
            HexRecord[] hexRecordsDragonSL = HexRecord.CreateHexRecords(_softwareToUpdateToDragonSL);

            Debug.WriteLine("Data1 Length: " + _softwareToUpdateToBootLoaderLoader.Length);
            Debug.WriteLine("Data1 Length: " + _softwareToUpdateToBootLoader.Length);
            Debug.WriteLine("Data1 Length: " + _softwareToUpdateToDragonSL.Length);

            // checkConnection stays false through every device step and is set back to true after
            // the final upload or in the CommException handler.
            checkConnection = false;


            bool returnStatus = true;

            // A background thread does not keep the process alive on exit; the Join further down
            // blocks this thread until ShowUpdateStage1Notice returns.
            updateStage1Thread = new Thread(new ThreadStart(ShowUpdateStage1Notice));
            updateStage1Thread.IsBackground = true;
            updateStage1Thread.Name = "Stage1";
            updateStage1Thread.Start();

            try
            {
                // The flash is erased and given a one-second pause before the first upload, and
                // the bootloader-loader image must go in before the bootloader image.
                _commDev.EraseFlash();
                Thread.Sleep(1000);
                _commDev.UploadHexRecords(hexRecordsBootLoaderLoader);
                updateStage1Thread.Join();


                updateStage2Thread = new Thread(new ThreadStart(ShowUpdateStage2Notice));
                updateStage2Thread.IsBackground = true;
                updateStage2Thread.Name = "Stage2";
                updateStage2Thread.Start();

                _commDev.UploadHexRecords(hexRecordsBootLoader);
                updateStage2Thread.Join();

                updateStage3Thread = new Thread(new ThreadStart(ShowUpdateStage3Notice));
                updateStage3Thread.IsBackground = true;
                updateStage3Thread.Name = "Stage3";
                updateStage3Thread.Start();

                // GetName and RebootHoldDataLow run in that order during stage 3, before its
                // thread is joined.
                string name = _commDev.GetName();
                _commDev.RebootHoldDataLow();

                updateStage3Thread.Join();
                // Stage 4 has no device call of its own; its thread is started and joined before
                // the reconnect check.
                updateStage4Thread = new Thread(new ThreadStart(ShowUpdateStage4Notice));
                updateStage4Thread.IsBackground = true;
                updateStage4Thread.Name = "Stage4";
                updateStage4Thread.Start();
                
                updateStage4Thread.Join();
                // When the device does not answer, the main image is never uploaded and the method
                // returns false after the message box.
                if (!_commDev.IsConnected(5))
                {
                    int seconds = 5;
                    string returnValue = CustomMessageBox.MyMessageBox.ShowBox(seconds, "Update FAILED.  Try again!", 255, 0, 0);
                    returnStatus = false;
                    if (returnValue.Equals("1"))
                    {
                    }
                }
                else
                {
                    // The bootloader version read after reconnecting becomes _deviceVersion, and
                    // the flash is erased again before the main image upload.
                    _deviceVersion = _commDev.GetBootloaderVersion();
                    _commDev.EraseFlash();
                    // The form stays hidden for the whole main upload and is shown again only
                    // after stage 5's thread has been joined.
                    this.Visible = false;
                    updateFinalStageThread = new Thread(new ThreadStart(ShowUpdateFinalStageNotice));
                    updateFinalStageThread.IsBackground = true;
                    updateFinalStageThread.Name = "Stage5";
                    updateFinalStageThread.Start();
                    _commDev.UploadHexRecords(hexRecordsDragonSL);

                    updateFinalStageThread.Join();
                    this.Visible = true;
                    checkConnection = true;

                    int seconds = 2;
                    string returnValue = CustomMessageBox.MyMessageBox.ShowBox(seconds, "Software Update Complete! \nRestoring Default Settings", 20, 160, 20);
                    if (returnValue.Equals("1"))
                    {

                    }
                    if (returnValue.Equals("2"))
                    {
                    }

                    returnStatus = true;
                }

                return returnStatus;

            }
            catch (CommException)
            {
                // Only CommException is handled here; any other exception from the device calls
                // propagates to the caller, and stage threads already started are not joined.
                returnStatus = false;
                int seconds = 4;
                string returnValue = CustomMessageBox.MyMessageBox.ShowBox(seconds, "Software Update may have failed! \nDisconnect and reconnect ESC, restart HotWire program, \nthen try updating again", 255, 0, 0);
                // checkConnection is restored here so connection checking resumes even though the
                // update may be incomplete.
                checkConnection = true;
                return returnStatus;

            }
        }
        #endregion

        #region Convert ESC "Per Cell Voltage" and "Cell Count" utilities
        /// <summary>
        /// Used to convert the value of "Per Cell Voltage" and "Cell Count" as taken from the ESC to the appropriate value for the GUI
        /// </summary>
        /// <param name="vals"></param>
        private void ConvertValuesTakenFromESC_Per_Cell_Voltage(Byte[] vals)
        {

            // Sets the voltage-per-cell control and the cell count from the raw settings for
            // device versions 254 and up; older versions leave everything untouched. Three
            // device-type families use different raw ranges, divisors and cell-count tables. Each
            // one checks the raw byte, converts it, checks the result, and otherwise falls back to
            // a default.
            Byte[] ESCValues = new Byte[100];
            ESCValues = vals;

            try
            {
                // Convert.ToInt16 of a null string gives 0, so an unset version skips the whole
                // conversion; a non-numeric version throws and ends in the catch below.
                int ver = System.Convert.ToInt16(strdeviceVersion);

                if (ver >= FW_2_54)
                {
                    #region 8XTM and 8YTM have unique settings
                    if (strdeviceType == "8XTM" || strdeviceType == "8YTM")
                    {
                        
                        // Both the raw byte and the converted value are range-checked because
                        // assigning NumericUpDown.Value outside the control's Minimum and Maximum
                        // throws, which would end in the catch.
                        if ((ESCValues[per_cell_voltage] < VPC_MIN_RSX) || (ESCValues[per_cell_voltage] > VPC_MAX_RSX))
                        {
                            numericUpDownVoltagePerCell.Value = (decimal)(byte)VPC_COUNTER_DEFAULT;
                        }
                        else
                        {
                            // Example: a raw byte of 75 gives (75 - 1.5) / 36.7025089605 ≈ 2.0026,
                            // which is shown if it lies within VPC_COUNTER_MIN_RSX to
                            // VPC_COUNTER_MAX_RSX.
                            double temp_trk_val = (ESCValues[per_cell_voltage] - 1.5) / 36.7025089605;

                            if ((temp_trk_val < VPC_COUNTER_MIN_RSX) || (temp_trk_val > VPC_COUNTER_MAX_RSX))
                            {
                                numericUpDownVoltagePerCell.Value = (decimal)VPC_COUNTER_DEFAULT;
                            }
                            else
                            {
                                numericUpDownVoltagePerCell.Value = (decimal)temp_trk_val;
                            }
                        }



                        // An in-range cell count is stored and shown as is; an out-of-range byte
                        // is not rejected outright but looked up in the table below.
                        if ((ESCValues[cell_count] < CELLMIN) || (ESCValues[cell_count] > CELLMAXRSX))
                        {

                            // Raw codes 29, 59 and 88 map to 1, 2 and 3 cells; 0, 254 and any
                            // other code fall back to CELL_COUNT_DEFAULT.
                            switch (ESCValues[cell_count])
                            {
                                case 0:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                case 29:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 1;
                                    break;
                                case 59:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 2;
                                    break;
                                case 88:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 3;
                                    break;
                                case 254:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                default:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                            }
                            // lblCN and the dashboard label take the value just stored in
                            // formattedForTrackbarCurrentUserValues, so the display matches what
                            // is kept.
                            lblCN = formattedForTrackbarCurrentUserValues[cell_count];
                            labelDashCellCount.Text = "Cell Count: " + lblCN;
                        }
                        else
                        {
                            formattedForTrackbarCurrentUserValues[cell_count] = ESCValues[cell_count];
                            lblCN = ESCValues[cell_count];
                            labelDashCellCount.Text = "Cell Count: " + lblCN;
                        }
                    }
                    #endregion

                    #region R2TM, SPTM, B2TM, and B1TM have unique settings
                    else if (strdeviceType.Equals("R2TM") || strdeviceType.Equals("SPTM") || strdeviceType.Equals("B2TM") || strdeviceType.Equals("B1TM"))
                    {

                        if ((ESCValues[per_cell_voltage] < VPC_MIN_RSG2) || (ESCValues[per_cell_voltage] > VPC_MAX_RSG2))
                        {
                            numericUpDownVoltagePerCell.Value = (decimal)(byte)VPC_COUNTER_DEFAULT;
                        }
                        else
                        {
                            // Example: raw 125 gives (125 - 1.5) / 61.7239300785 ≈ 2.0008; this
                            // family checks the result against VPC_COUNTER_MIN and VPC_COUNTER_MAX
                            // rather than the RSX limits.
                            double temp_trk_val = (ESCValues[per_cell_voltage] - 1.5) / 61.7239300785;

                            if ((temp_trk_val < VPC_COUNTER_MIN) || (temp_trk_val > VPC_COUNTER_MAX))
                            {
                                numericUpDownVoltagePerCell.Value = (decimal)VPC_COUNTER_DEFAULT;
                            }
                            else
                            {
                                numericUpDownVoltagePerCell.Value = (decimal)temp_trk_val;
                            }
                        }


                        if ((ESCValues[cell_count] < CELLMIN) || (ESCValues[cell_count] > CELLMAXRSG2))
                        {
                            // Same lookup scheme as the 8XTM/8YTM branch, but codes 46, 99 and 148
                            // stand for 1, 2 and 3 cells.
                            switch (ESCValues[cell_count])
                            {
                                case 0:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                case 46:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 1;
                                    break;
                                case 99:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 2;
                                    break;
                                case 148:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 3;
                                    break;
                                case 254:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                default:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                            }
                            lblCN = formattedForTrackbarCurrentUserValues[cell_count];
                            labelDashCellCount.Text = "Cell Count: " + lblCN;
                        }
                        else
                        {
                            formattedForTrackbarCurrentUserValues[cell_count] = ESCValues[cell_count];
                            lblCN = ESCValues[cell_count];
                            labelDashCellCount.Text = "Cell Count: " + lblCN;
                        }
                    }
                    #endregion

                    #region RX8G2 and others have unique settings
                    else
                    {

                        // Every device type not matched above lands here and writes to the RX8G2
                        // controls instead of numericUpDownVoltagePerCell and labelDashCellCount.
                        if ((ESCValues[per_cell_voltage] < VPC_MIN_RX8G2) || (ESCValues[per_cell_voltage] > VPC_MAX_RX8G2))
                        {
                            numericUpDownVoltagePerCellRX8G2.Value = (decimal)(byte)VPC_COUNTER_DEFAULT;
                        }
                        else
                        {
                            double  temp_trk_val;
                            // Uses the same divisor as the 8XTM/8YTM branch, so raw 75 again gives
                            // about 2.0026, but the result is checked against the RX8G2 limits.
                            temp_trk_val = (ESCValues[per_cell_voltage] - 1.5) / 36.7025089605;

                            if ((temp_trk_val < VPC_COUNTER_MIN_RX8G2) || (temp_trk_val > VPC_COUNTER_MAX_RX8G2))
                            {
                                numericUpDownVoltagePerCellRX8G2.Value = (decimal)VPC_COUNTER_DEFAULT;
                            }
                            else
                            {
                                numericUpDownVoltagePerCellRX8G2.Value = (decimal)temp_trk_val;
                            }
                        }
                        if ((ESCValues[cell_count] < CELLMIN) || (ESCValues[cell_count] > CELLMAXRX8G2))
                        {

                            // This table goes up to six cells: 37, 59, 88, 117, 147 and 176 map to
                            // 1 through 6, while 0, 254 and anything else fall back to
                            // CELL_COUNT_DEFAULT.
                            switch (ESCValues[cell_count])
                            {
                                case 0:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                case 37:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 1;
                                    break;
                                case 59:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 2;
                                    break;
                                case 88:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 3;
                                    break;
                                case 117:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 4;
                                    break;
                                case 147:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 5;
                                    break;
                                case 176:
                                    formattedForTrackbarCurrentUserValues[cell_count] = 6;
                                    break;
                                case 254:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                                default:
                                    formattedForTrackbarCurrentUserValues[cell_count] = CELL_COUNT_DEFAULT;
                                    break;
                            }

                            lblCN = formattedForTrackbarCurrentUserValues[cell_count];
                            labelDashCellCountRX8G2.Text = "Cell Count: " + lblCN;
                        }
                        else
                        {
                            formattedForTrackbarCurrentUserValues[cell_count] = ESCValues[cell_count];
                            lblCN = ESCValues[cell_count];
                            labelDashCellCountRX8G2.Text = "Cell Count: " + lblCN;
                        }

                    }
                    #endregion

                }//end ESC check
                
            }
            catch
            {
                // Any failure, including an index past the end of vals or a rejected control
                // value, is logged and replaced by a plain Exception, so callers get no inner
                // detail.
                Debug.WriteLine("Unable to convert Reverse Delay Value");
                throw new Exception();
            }
        }
        #endregion

        #region convert ESC "Max Power Incement" utilities
        /// <summary>
        /// Used to convert the value of "Max Power Incerement" as taken from the ESC to the appropriate value for the GUI
        /// </summary>
        /// <param name="vals"></param>
        private void ConvertValuesTakenFromESC_Max_Power_Increment(Byte[] vals)
        {

            // For version 254 and up, rebuilds a 16-bit raw load from a high and a low byte and
            // maps it to a slider position; older versions change nothing.
            Byte[] ESCValues = new Byte[100];
            ESCValues = vals;

            try
            {



                int ver = System.Convert.ToInt16(strdeviceVersion);

                if (ver >= FW_2_54)
                {
                    //start with the first value, which is the high byte scaled by 256
                    int raw_load = ((256 * ESCValues[max_power_increment_hi_byte]) +
                         ESCValues[max_power_increment_lo_byte]);

                    // Example: high byte 1 and low byte 44 give raw_load 256 + 44 = 300; trkval
                    // starts at MPIDEFAULT but one of the two lookups below always overwrites it.
                    int trkval = MPIDEFAULT;

                    //the raw load has a different meaning based on the ESC type
                    // so branch now to do the mapping based on ESC type
                    if (strdeviceType == "M2TM" || strdeviceType == "M3TM" || strdeviceType == "M4TM" || strdeviceType == "QSTM")
                    {
                        // M2TM, M3TM, M4TM and QSTM read raw_load through the RX8 table; every
                        // other type uses the standard table, and both results are range-checked
                        // the same way.
                        trkval = lookupGuiValueForMaxPowerIncrementRX8_10slider(
                         raw_load);
                    }
                    else
                    {
                        trkval = lookupGuiValueForMaxPowerIncrement_10slider(
                            raw_load);
                    }

                    //make sure the return value is valid
                    if ((trkval < MPIMIN) || (trkval > MPIMAX))
                    {
                        //we have a bad value, use default
                        formattedForTrackbarCurrentUserValues[max_power_increment_hi_byte] = MPIDEFAULT;
                        // The slider value is kept at the high-byte index of
                        // formattedForTrackbarCurrentUserValues; the low-byte slot is not written
                        // here.
                        lblMPI = MPIDEFAULT;
                    }
                    else//this else statement is for when trkVal is valid.
                    {
                        //we have a good value, use it
                        formattedForTrackbarCurrentUserValues[max_power_increment_hi_byte] = trkval;
                        lblMPI = trkval;
                    }
                }
            }
            catch
            {
                // Failures are logged and rethrown as a plain Exception, like the other conversion
                // methods.
                Debug.WriteLine("Unable to convert Max Power Incrment Values Value");
                throw new Exception();
            }

        }
        #endregion

        #region Taken and Converted from ESC "Active Drag Brake" utilities
        /// <summary>
        /// Convert and sets the value of "Active Drag Brake" on the GUI.  The rest of the ESC values are stored in formattedForTrackbarCurrentUserValues[].
        /// </summary>
        /// <param name="vals"></param>
        private void ConvertValuesTakenFromESC_Active_Drag_Brake(Byte[] vals)
        {

            // For version 267 and up, the active_drag byte works as a flag: only exactly 1 checks
            // the box and sets lblADB to 1, while 0, 2, 255 or any other value unchecks it. Older
            // versions copy the unknown_60 byte instead and leave the checkbox alone.
            Byte[] ESCValues = new Byte[100];
            ESCValues = vals;

            try
            {
                int ver = System.Convert.ToInt16(strdeviceVersion);

                if (ver >= 267)
                {
                    formattedForTrackbarCurrentUserValues[active_drag] = ESCValues[active_drag];
                    if (formattedForTrackbarCurrentUserValues[active_drag] == 1)
                    {
                        checkBoxActiveDrag.Checked = true;
                        lblADB = 1;
                    }
                    else
                    {
                        checkBoxActiveDrag.Checked = false;
                        lblADB = 0;
                    }
                }
                else
                {
                    // ConvertValuesTakenFromESC_Cleanup copies this same byte raw as well, so the
                    // stored value is the same whichever method runs last.
                    formattedForTrackbarCurrentUserValues[unknown_60] =
                        ESCValues[unknown_60];
                }
            }//end try
            catch
            {
                Debug.WriteLine("Unable to convert Active Drag Brake Value");
                throw new Exception();
            }

        }
        #endregion

        #region "Fill ESC default values" - new utility function.
        /// <summary>
        /// Convert and sets the the ESC "dashboard" values that are other than "per cell voltage", "cell count", "max power increment", and "active drag break".
        /// </summary>
        /// <param name="vals"></param>
        private void ConvertValuesTakenFromESC_Cleanup(Byte[] vals)
        {
            // Copies the remaining settings bytes unchanged, index for index, into
            // formattedForTrackbarCurrentUserValues with no version check. vals must reach the
            // highest index used, or the copy stops partway and the catch rethrows.
            Byte[] ESCValues = new Byte[100];
            ESCValues = vals;

            try
            {
                formattedForTrackbarCurrentUserValues[cutoff_type] = 			ESCValues[cutoff_type];
                formattedForTrackbarCurrentUserValues[soft_start] = 			ESCValues[soft_start];
                formattedForTrackbarCurrentUserValues[unknown_7] =			ESCValues[unknown_7];
                formattedForTrackbarCurrentUserValues[unknown_9] =			ESCValues[unknown_9];
                formattedForTrackbarCurrentUserValues[unknown_10] = 		ESCValues[unknown_10];
                formattedForTrackbarCurrentUserValues[unknown_12] =  		ESCValues[unknown_12];
                formattedForTrackbarCurrentUserValues[unknown_13] =  		ESCValues[unknown_13];
                formattedForTrackbarCurrentUserValues[unknown_31] =  		ESCValues[unknown_31];
                formattedForTrackbarCurrentUserValues[unknown_50] =  		ESCValues[unknown_50];
                formattedForTrackbarCurrentUserValues[unknown_51] =  		ESCValues[unknown_51];
                formattedForTrackbarCurrentUserValues[unknown_52] =  		ESCValues[unknown_52];
                formattedForTrackbarCurrentUserValues[unknown_53] =  		ESCValues[unknown_53];
                formattedForTrackbarCurrentUserValues[unknown_54] =  		ESCValues[unknown_54];
                formattedForTrackbarCurrentUserValues[unknown_55] =  		ESCValues[unknown_55];
                formattedForTrackbarCurrentUserValues[unknown_58] =  		ESCValues[unknown_58];
                formattedForTrackbarCurrentUserValues[unknown_59] =  		ESCValues[unknown_59];
                formattedForTrackbarCurrentUserValues[unknown_60] =  		ESCValues[unknown_60];
                formattedForTrackbarCurrentUserValues[unknown_61] =  		ESCValues[unknown_61];
                formattedForTrackbarCurrentUserValues[unknown_62] =  		ESCValues[unknown_62];
                formattedForTrackbarCurrentUserValues[unknown_63] =  		ESCValues[unknown_63];

                // suppressCheckboxEvent is cleared only after every copy has succeeded; if a copy
                // throws, the flag keeps its previous value.
                suppressCheckboxEvent = false;
            }
            catch
            {
                Debug.WriteLine("Unable to convert Cleanup Values");
                throw new Exception();
            }
        }
        #endregion

        #region Do Db Stuff
        /// <summary>
        /// Loads every Firmware row whose esc_type equals strdeviceType, with the highest
        /// firmware_version first so it heads listBoxFirmwareVersions.
        /// </summary>
        private void GetAllFirmWareVersionsFromDB()
        {
            string connectionString = GetDBConnectionString();
            try
            {
                myConn = new System.Data.OleDb.OleDbConnection(connectionString);
                myConn.Open();
                // OleDb binds parameters to ? by position, so the name passed to AddWithValue is
                // only a label; a null device type is sent as an empty string.
                string sql = "SELECT * FROM Firmware where esc_type = ?";
                sql += " order by firmware_version desc";
                dAdapter = new System.Data.OleDb.OleDbDataAdapter(sql, myConn);
                dAdapter.SelectCommand.Parameters.AddWithValue("@esc_type", strdeviceType ?? string.Empty);
                dset = new System.Data.DataSet();
                // Mapping the default "Table" name to "Firmware" names the table bound below.
                dAdapter.TableMappings.Add("Table", "Firmware");
                dAdapter.Fill(dset);
                dviewmanager = dset.DefaultViewManager;
                // Bound to the Firmware table itself: Mono's ListBox does not follow a
                // "Firmware.column" path through the DataViewManager.
                listBoxFirmwareVersions.DataSource = dset.Tables["Firmware"];
                listBoxFirmwareVersions.DisplayMember = "release_version";
                // The text boxes share listBoxFirmwareVersions's data source and binding context, so selecting a
                // release in the list changes the esc_name, data1 to data3 and default_key values
                // shown.
                textBoxUploadData.DataBindings.Add("Text", dset.Tables["Firmware"], "esc_name");
                textBoxData1.DataBindings.Add("Text", dset.Tables["Firmware"], "data1");
                textBoxData2.DataBindings.Add("Text", dset.Tables["Firmware"], "data2");
                textBoxData3.DataBindings.Add("Text", dset.Tables["Firmware"], "data3");
                textBoxDefaultKey.DataBindings.Add("Text", dset.Tables["Firmware"], "default_key");

                myConn.Close();
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                // On a database error the user is told and buttonDoUpdate is disabled, so no
                // update can start without firmware data loaded.
                MessageBox.Show("Error in connection ..." + e.Message);
                buttonDoUpdate.Enabled = false;
            }
            finally
            {
                // Closed on the error paths too; closing it again after the try is harmless.
                if (myConn != null)
                {
                    myConn.Close();
                }
            }
        }
        #endregion
    }
}
