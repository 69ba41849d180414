/*
 * Form that reports the USB link device's firmware version, reflashes it with a newer or older
 * firmware from a local Jet database, sends or reads a single servo byte, and finds or downloads
 * the servo app. Every device call goes through _commDev, which is normally taken from the
 * StateManager given to the constructor. For an update or rollback, the code picks a target
 * version from the first digit of the current version. GetHotWireFirmwareFromDB then stores that
 * version's firmware text in _softwareToUpdateHotWireTo, and UpdateHotWireToNewFirmware parses it
 * through GetFlash, writes it and polls for the device to come back. Closing the form in any way
 * ends the whole process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;


namespace SelnoMex.Servo
{
	public class FormServoTest : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labelConnect;
        private System.Windows.Forms.Button buttonSendData;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonRollback;
        private System.Windows.Forms.TextBox textBoxDataToSend;
        private System.Windows.Forms.TextBox textBoxDataReceived;
        private System.Windows.Forms.Button buttonGetData;
        private System.Windows.Forms.Label labelUpdateInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelStartServoGui;
        private System.Windows.Forms.Button buttonStartServoGui;
        private System.Windows.Forms.Label labelDownloadServoGui;
        private System.Windows.Forms.Button buttonDownloadServoGui;

#region GUIvars

        /// <summary>
        /// Link to the device, used by every handler. Null means no device, and the handlers check
        /// for that before any call; a finished or failed update sets it back to null.
        /// </summary>
        public CommDevice _commDev;
        private CommDevice[] foundDevices;
        /// <summary>
        /// FormServoTest_Load registers the form with it, when there is one, before reading the
        /// device. The catch path of an update clears it.
        /// </summary>
        public StateManager _stateMgr;
        private FormHW frmhw;
        private DMSoft.SkinCrafter SkinOb;
        private CustomMessageBox.MyMessageBox msgBox;

        /// <summary>
        /// Update targets, matched against the usbversion column of the database. The update button
        /// picks one of this Servo pair by the device's leading digit.
        /// </summary>
        private string newestGen3ServoVersion = "3012";
        private string newestGen2ServoVersion = "2012";

        /// <summary>
        /// Rollback targets, used for devices whose version text starts with 3 or 2 respectively.
        /// </summary>
        private string newestGen3HotWireVersion = "3009";
        private string newestGen2HotWireVersion = "2007";

        private string SERVO_DOWNLOAD_URL = "www.vendor.example/hw-servo.html";
        private string DBfilename = "lanravan3.esc";
        private int newUSBversion;
        private int newBLEversion;
        /// <summary>
        /// Firmware text filled by GetHotWireFirmwareFromDB and parsed by GetFlash. It stays null
        /// until a row is read, and it keeps the last value if a later lookup finds no row.
        /// </summary>
        private string _softwareToUpdateHotWireTo = null;

        /// <summary>
        /// Threads that show progress message boxes while the UI thread is blocked, first in the
        /// upload and then in the enumeration wait. Each is joined before the update finishes.
        /// </summary>
        private System.Threading.Thread updatingBoxThread;
        private System.Threading.Thread updateCompleteBoxThread;

        // which method to use to update flash on hotwire
        private bool updateUSBxpressToHID = false;
        private bool hotWireConnected = false;
        

#endregion

        /// <summary>
        /// Releases the designer container as well as the form. Since InitializeComponent never
        /// creates components, only base.Dispose does work here.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

#region GUIstuff


        /// <summary>
        /// Builds the layout. The byte test, update and rollback controls and the two servo app
        /// hints start hidden, so at first only the version label and the start and download
        /// buttons show.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServoTest));
            this.labelConnect = new System.Windows.Forms.Label();
            this.buttonSendData = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonRollback = new System.Windows.Forms.Button();
            this.textBoxDataToSend = new System.Windows.Forms.TextBox();
            this.textBoxDataReceived = new System.Windows.Forms.TextBox();
            this.buttonGetData = new System.Windows.Forms.Button();
            this.labelUpdateInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelStartServoGui = new System.Windows.Forms.Label();
            this.buttonStartServoGui = new System.Windows.Forms.Button();
            this.labelDownloadServoGui = new System.Windows.Forms.Label();
            this.buttonDownloadServoGui = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelConnect
            // 
            this.labelConnect.AutoSize = true;
            this.labelConnect.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelConnect.Location = new System.Drawing.Point(20, 276);
            this.labelConnect.Name = "labelConnect";
            this.labelConnect.Size = new System.Drawing.Size(0, 13);
            this.labelConnect.TabIndex = 0;
            // 
            // buttonSendData
            // 
            this.buttonSendData.Location = new System.Drawing.Point(214, 167);
            this.buttonSendData.Name = "buttonSendData";
            this.buttonSendData.Size = new System.Drawing.Size(75, 23);
            this.buttonSendData.TabIndex = 1;
            this.buttonSendData.Text = "Send Byte";
            this.buttonSendData.UseVisualStyleBackColor = true;
            this.buttonSendData.Visible = false;
            this.buttonSendData.Click += new System.EventHandler(this.buttonSendData_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(193, 115);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(118, 23);
            this.buttonUpdate.TabIndex = 3;
            this.buttonUpdate.Text = "Update HotWire";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Visible = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonRollback
            // 
            this.buttonRollback.Location = new System.Drawing.Point(23, 116);
            this.buttonRollback.Name = "buttonRollback";
            this.buttonRollback.Size = new System.Drawing.Size(118, 23);
            this.buttonRollback.TabIndex = 4;
            this.buttonRollback.Text = "Rollback HotWire";
            this.buttonRollback.UseVisualStyleBackColor = true;
            this.buttonRollback.Visible = false;
            this.buttonRollback.Click += new System.EventHandler(this.buttonRollback_Click);
            // 
            // textBoxDataToSend
            // 
            this.textBoxDataToSend.Location = new System.Drawing.Point(183, 205);
            this.textBoxDataToSend.Multiline = true;
            this.textBoxDataToSend.Name = "textBoxDataToSend";
            this.textBoxDataToSend.Size = new System.Drawing.Size(139, 33);
            this.textBoxDataToSend.TabIndex = 5;
            this.textBoxDataToSend.Visible = false;
            // 
            // textBoxDataReceived
            // 
            this.textBoxDataReceived.Location = new System.Drawing.Point(23, 205);
            this.textBoxDataReceived.Multiline = true;
            this.textBoxDataReceived.Name = "textBoxDataReceived";
            this.textBoxDataReceived.Size = new System.Drawing.Size(131, 33);
            this.textBoxDataReceived.TabIndex = 6;
            this.textBoxDataReceived.Visible = false;
            // 
            // buttonGetData
            // 
            this.buttonGetData.Location = new System.Drawing.Point(43, 167);
            this.buttonGetData.Name = "buttonGetData";
            this.buttonGetData.Size = new System.Drawing.Size(75, 23);
            this.buttonGetData.TabIndex = 7;
            this.buttonGetData.Text = "Get Byte";
            this.buttonGetData.UseVisualStyleBackColor = true;
            this.buttonGetData.Visible = false;
            this.buttonGetData.Click += new System.EventHandler(this.buttonGetData_Click);
            // 
            // labelUpdateInfo
            // 
            this.labelUpdateInfo.AutoSize = true;
            this.labelUpdateInfo.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelUpdateInfo.Location = new System.Drawing.Point(24, 9);
            this.labelUpdateInfo.Name = "labelUpdateInfo";
            this.labelUpdateInfo.Size = new System.Drawing.Size(181, 13);
            this.labelUpdateInfo.TabIndex = 8;
            this.labelUpdateInfo.Text = "Current HotWIre Version Unavailable";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "label1";
            // 
            // labelStartServoGui
            // 
            this.labelStartServoGui.AutoSize = true;
            this.labelStartServoGui.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelStartServoGui.Location = new System.Drawing.Point(3, 32);
            this.labelStartServoGui.Name = "labelStartServoGui";
            this.labelStartServoGui.Size = new System.Drawing.Size(103, 39);
            this.labelStartServoGui.TabIndex = 10;
            this.labelStartServoGui.Text = "Check to see\r\nif the HotWire Servo\r\napp is installed.";
            this.labelStartServoGui.Visible = false;
            // 
            // buttonStartServoGui
            // 
            this.buttonStartServoGui.Location = new System.Drawing.Point(106, 45);
            this.buttonStartServoGui.Name = "buttonStartServoGui";
            this.buttonStartServoGui.Size = new System.Drawing.Size(118, 23);
            this.buttonStartServoGui.TabIndex = 11;
            this.buttonStartServoGui.Text = "Start Servo GUI";
            this.buttonStartServoGui.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStartServoGui.UseVisualStyleBackColor = true;
            this.buttonStartServoGui.Click += new System.EventHandler(this.buttonStartServoGui_Click);
            // 
            // labelDownloadServoGui
            // 
            this.labelDownloadServoGui.AutoSize = true;
            this.labelDownloadServoGui.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelDownloadServoGui.Location = new System.Drawing.Point(3, 84);
            this.labelDownloadServoGui.Name = "labelDownloadServoGui";
            this.labelDownloadServoGui.Size = new System.Drawing.Size(97, 26);
            this.labelDownloadServoGui.TabIndex = 12;
            this.labelDownloadServoGui.Text = "Download HotWire\r\nServo App";
            this.labelDownloadServoGui.Visible = false;
            // 
            // buttonDownloadServoGui
            // 
            this.buttonDownloadServoGui.Location = new System.Drawing.Point(106, 87);
            this.buttonDownloadServoGui.Name = "buttonDownloadServoGui";
            this.buttonDownloadServoGui.Size = new System.Drawing.Size(118, 23);
            this.buttonDownloadServoGui.TabIndex = 13;
            this.buttonDownloadServoGui.Text = "Download Servo GUI";
            this.buttonDownloadServoGui.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDownloadServoGui.UseVisualStyleBackColor = true;
            this.buttonDownloadServoGui.Click += new System.EventHandler(this.buttonDownloadServoGui_Click);
            // 
            // FormServoTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(334, 249);
            this.Controls.Add(this.buttonDownloadServoGui);
            this.Controls.Add(this.labelDownloadServoGui);
            this.Controls.Add(this.buttonStartServoGui);
            this.Controls.Add(this.labelStartServoGui);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelUpdateInfo);
            this.Controls.Add(this.buttonGetData);
            this.Controls.Add(this.textBoxDataReceived);
            this.Controls.Add(this.textBoxDataToSend);
            this.Controls.Add(this.buttonRollback);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonSendData);
            this.Controls.Add(this.labelConnect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormServoTest";
            this.Text = "HotWire Servo";
            this.Load += new System.EventHandler(this.FormServoTest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion

#region guicode

         private System.ComponentModel.IContainer components = null;
	
         public FormServoTest()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Uses the given device directly and leaves _stateMgr null.
        /// </summary>
        public FormServoTest(CommDevice cd)
		{
			InitializeComponent();
            this._commDev = cd;
		}

        /// <summary>
        /// The only constructor that sets _stateMgr, with which FormServoTest_Load registers the
        /// form before it touches the device.
        /// </summary>
        public FormServoTest(StateManager sm)
		{
			InitializeComponent();
            this._stateMgr = sm;
            this._commDev = _stateMgr.GetCommDev();
            // Double buffering, with all painting done in WM_PAINT, keeps the form from flickering
            // when it redraws.
            this.SetStyle(ControlStyles.UserPaint |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.DoubleBuffer, true);
		}      

        /// <summary>
        /// Registers the form and shows the firmware version in labelUpdateInfo. If
        /// updateUSBxpressToHID is set and the version is below the newest Servo version of its
        /// generation, it asks whether to update now. Any exception in these steps shows a
        /// reconnect message and closes the app.
        /// </summary>
        private void FormServoTest_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Closing +=new System.ComponentModel.CancelEventHandler(FormServoTest_Closing);
                
                if (this._stateMgr != null)
                    this._stateMgr.AddFormReference(this);
                LoadGUISkins();
                if (_commDev != null)
                {
                    bool isGen3 = false;

                    // A failed read throws into the catch at the end, which closes the app.
                    int version = this._commDev.USBGetVersion();
                    System.Diagnostics.Debug.Write("HotWire Version is ");
                    System.Diagnostics.Debug.WriteLine(version);
                    labelUpdateInfo.Text = "Current Firmware: " + version.ToString();

                    // These four-digit strings fit Int16, so "3012" becomes 3012 for the numeric
                    // comparisons below.
                    int newestGen3 = System.Convert.ToInt16(this.newestGen3ServoVersion);
                    int newestGen2 = System.Convert.ToInt16(this.newestGen2ServoVersion);

                    string versionText = version.ToString();
                    // The generation is read from the decimal text, so 3005 counts as gen 3. Any
                    // version not starting with 3, such as 2005 or 1005, goes to the second
                    // comparison.
                    if (versionText.StartsWith("3"))
                    {
                        isGen3 = true;
                    }
                    else
                    {
                        isGen3 = false;
                    }

                    string result;

                    // For example, a device at 3005 is below 3012 and gets the prompt;
                    // doHotWireUpdate then reads the version again on its own.
                    if (isGen3 == true && version < newestGen3 && updateUSBxpressToHID == true)
                    {
                        result = CustomMessageBox.MyMessageBox.ShowBox("Your HotWire needs to be updated, Update Now?", 255, 0, 0);
                        // Only the reply "1" starts the update. Any other reply closes the form,
                        // and the Closing handler then exits the process.
                        if (result.Equals("1"))
                        {
                            System.Threading.Thread.Sleep(100);
                            this.doHotWireUpdate();
                        }
                        else
                        {
                            Close();
                        }
                    }

                    if (isGen3 == false && version < newestGen2 && updateUSBxpressToHID == true)
                    {
                        result = CustomMessageBox.MyMessageBox.ShowBox("Your HotWire needs to be updated, Update Now?", 255, 0, 0);
                        if (result.Equals("1"))
                        {
                            System.Threading.Thread.Sleep(100);
                            this.doHotWireUpdate();
                        }
                        else
                        {
                            Close();
                        }
                    }


                }

            }
            catch
            {
                string result = CustomMessageBox.MyMessageBox.ShowBox("Something is broken in Form Load, try disconnecting HotWire and reconnecting!", 255, 0, 0);
                Close();
            }
        }


        private void FormServoTest_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Ends the whole process rather than only this form, so every path that calls Close
            // also exits the program.
            Environment.Exit(0);
        }

        /// <summary>
        /// Only resizes the form, making it smaller than the designer's client area, so the byte
        /// test boxes near the bottom fall outside the view.
        /// </summary>
        public void LoadGUISkins()
        {           
            this.Height = 180;
            this.Width = 360;   
        }

        /// <summary>
        /// With no device set, it enumerates the attached devices and adopts one only when exactly
        /// one is found, building a fresh StateManager around it. Zero or several devices leave it
        /// unconnected with a status text. With a device already set, it re-reads the name and
        /// version, and any failure drops _commDev.
        /// </summary>
        private void LookForHotWire()
        {
            if (this._commDev == null)
            {
                try
                {
                    foundDevices = CommDevice.GetDevices();
                    System.Diagnostics.Debug.WriteLine(foundDevices.Length);
                    if (foundDevices.Length == 1)
                    {
                        hotWireConnected = true;
                        labelConnect.Text = "Connected!";
                        this._commDev = foundDevices[0];
                        this._stateMgr = new StateManager(this._commDev);
                        // This Debug.WriteLine overload treats the second argument as a category,
                        // so the device name is printed as a prefix before the message.
                        System.Diagnostics.Debug.WriteLine(" is my device name", this._commDev.GetName());

                        int version = this._commDev.USBGetVersion();
                        System.Diagnostics.Debug.Write("HotWire Version is ");
                        System.Diagnostics.Debug.WriteLine(version);
                        labelUpdateInfo.Text = "Current Firmware: " + version.ToString();
                    }
                    else if (foundDevices.Length == 0)
                    {
                        hotWireConnected = false;
                        System.Diagnostics.Debug.WriteLine("HotWire not found");
                        labelConnect.Text = "Not Connected";
                    }
                    else
                    {
                        hotWireConnected = false;
                        System.Diagnostics.Debug.WriteLine("Found too many HotWires, disconnect one.");
                        labelConnect.Text = "Found Multiple HotWires!";                        
                    }
                }
                catch (Exception)
                {
                    hotWireConnected = false;
                    System.Diagnostics.Debug.WriteLine("No device connected, caught exception.");
                    _commDev = null;
                }
            }
            else
            {
                hotWireConnected = true;
                System.Diagnostics.Debug.WriteLine("Comm device already connected");
                labelConnect.Text = "HotWire Connected!";

                try
                {
                    System.Diagnostics.Debug.WriteLine(" is my device name", this._commDev.GetName());

                    int version = this._commDev.USBGetVersion();
                    System.Diagnostics.Debug.Write("HotWire Version is ");
                    System.Diagnostics.Debug.WriteLine(version);
                    labelUpdateInfo.Text = "Current Firmware: " + version.ToString();
                }
                catch (Exception e)
                {
                    hotWireConnected = false;
                    System.Diagnostics.Debug.WriteLine("Error communicating with HotWire");
                    _commDev = null;
                }
            }
        }

        /// <summary>
        /// Loads the firmware text for one version into _softwareToUpdateHotWireTo. With several
        /// matching rows the last one read wins; with none, the field keeps its old value. An
        /// OleDbException is logged and rethrown as a plain Exception, so callers see no database
        /// detail.
        /// </summary>
        private void GetHotWireFirmwareFromDB(string versionToGet)
        {
            // Create connection to the database.
            OleDbConnection myConnection = new OleDbConnection(GetDBConnectionString());
            
            try
            {
                // The Jet provider binds ? placeholders by position, so the name given to
                // AddWithValue has no effect and only the order of the parameters matters.
                string sql = "SELECT usbfirmware FROM Hotwire where usbversion = ?";
                System.Diagnostics.Debug.WriteLine(sql);

                myConnection.Open();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandTimeout = 30;
                myCommand.CommandText = sql;
                myCommand.Parameters.AddWithValue("?", versionToGet);
                myCommand.Connection = myConnection;

                OleDbDataReader myDataReader = myCommand.ExecuteReader (CommandBehavior.SingleResult);

                while (myDataReader.Read())
                {
                    _softwareToUpdateHotWireTo = myDataReader.GetString(0);
                }              
                                
                myDataReader.Close();
                myConnection.Close();

                myDataReader = null;
                myCommand = null;
                myConnection = null;
                sql = null;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                Console.WriteLine("{0} DB error.", e);
                throw new Exception();
            }
            finally
            {
                // Closes it after a failed query or read; the try clears it once it has closed it.
                if (myConnection != null)
                    myConnection.Close();
            }
        }

        // Function that returns the database connection string.
        public string GetDBConnectionString()
        {
            string strDBStr;

            // Get the path to the database file.
            string prgPath = Application.StartupPath;
            // The database file is looked up beside the executable, not in the working directory;
            // for example, a program in C:\Tools reads C:\Tools\ followed by DBfilename.
            string fullDBFilename = prgPath + "\\" + DBfilename;

            // The Jet 4.0 OLE DB provider is available only to 32-bit processes, so this lookup
            // needs the program to run as 32-bit.
            strDBStr = "Provider=Microsoft.Jet.OLEDB.4.0;";
            strDBStr = strDBStr + "Data Source=";
            strDBStr = strDBStr + fullDBFilename;

            return strDBStr;
        }

        /// <summary>
        /// Parses the firmware text into records, so GetHotWireFirmwareFromDB must have filled
        /// _softwareToUpdateHotWireTo first.
        /// </summary>
        public HexRecord[] GetFlash()
        {
            HexRecord[] records = HexRecord.CreateHexRecords(_softwareToUpdateHotWireTo);
                       
            byte checksum = 7;

            // add crc bit into the data
            for (int i = 0; i < records.Length; i++)
            {
                if (records[i].Type == 0)
                    checksum = records[i].xor(checksum, 13);
            }

            return records;
        }

        /// <summary>
        /// Reflashes the device with the records from GetFlash while a progress box runs on updatingBoxThread.
        /// It then polls for a device named as the link device or the generic USB device, and
        /// reports success. Every failure, including not finding the device, ends in the catch
        /// below, which also closes the form.
        /// </summary>
        private void UpdateHotWireToNewFirmware()
        {
            
            try
            {
                // The box runs on its own thread because the UI thread stays blocked until the
                // flash calls return.
                updatingBoxThread = new Thread(new ThreadStart(ShowUpdatingBox));
                updatingBoxThread.IsBackground = true;
                updatingBoxThread.Name = "USBUpdate";
                updatingBoxThread.Start();
                HexRecord[] records = GetFlash();

                string bleName = "HotWire";
                string usbName = "USBXpress Device";
                               
                // erase flash method for old HotWires.  Should update them to new firmware here
                    this._commDev.USBEraseFlash();
                    this._commDev.USBUploadHexRecords(records);
                    this._commDev.USBInstallFlash();

                    
                // Waits until the progress box on updatingBoxThread returns before the enumeration wait starts.
                updatingBoxThread.Join();
                

                System.Diagnostics.Debug.WriteLine("Done with the update");

                // wait for the device to update and enumerate
                int attempts = 0;         
                updateCompleteBoxThread = new Thread(new ThreadStart(ShowUpdateCompleteBox));
                updateCompleteBoxThread.IsBackground = true;
                updateCompleteBoxThread.Name = "USBUpdate";
                updateCompleteBoxThread.Start();

                
                                               
                // The device restarts on its new firmware, so only one found again below counts.
                this._commDev = null;
                // At most 8 tries of 5 seconds each, so about 40 seconds before giving up.
                while (attempts < 8)
                {
                    System.Diagnostics.Debug.WriteLine("Waiting on Device Enumeration");
                    Thread.Sleep(5000);
                    try
                    {
                        CommDevice[] devices = CommDevice.GetDevices();
                        try
                        {
                            // make it take the new bluetooth device!!!  Take the *LAST* one found in the list
                            foreach (CommDevice device in devices)
                            {
                                // Only these two names count; every other device found is closed.
                                if (device.GetName().Equals(bleName) || device.GetName().Equals(usbName))
                                {
                                    // found the new device
                                    this._commDev = device;
                                }
                                else
                                {
                                    device.Close();
                                    System.Diagnostics.Debug.WriteLine("Couldn't find the HotWire");
                                }
                            }
                        }
                        catch (Exception)
                        {
                            System.Diagnostics.Debug.WriteLine("Couldn't Find HotWire after Update");
                        }
                    }
                    catch (Exception)
                    {
                        System.Diagnostics.Debug.WriteLine("Couldn't Find HotWire after Update");
                    }
                    if (_commDev != null)
                    {
                        break;
                    }
                    attempts++;
                }
                updateCompleteBoxThread.Join();

                if (this._commDev == null)
                {
                    // Caught by this method's own catch, which shows the shutdown message and
                    // closes the form.
                    throw new CommException("Unable to find HotWire");
                }
                else
                {
                    labelUpdateInfo.Text = "Unplug HotWire and reconnect!";
                                        
                    int temp = 7;                                        
                    string result = CustomMessageBox.MyMessageBox.ShowBox("HotWire update has completed successfully! The software will now shut down, you will need to disconnect the HotWire, then restart the software.", 255, 0, 0);                    
                    // Only the reply "1" clears the device and closes. Any other reply leaves the
                    // form open with the reconnect text.
                    if (result.Equals("1"))
                    {
                        this._commDev = null;
                        this.Close();
                    }

                    
                }
                
            }
            catch (Exception)
            {
                // Reached from any step above. It joins the box threads, clears both references
                // and closes the form, which exits the program.
                System.Diagnostics.Debug.WriteLine("Update may have failed!");
                this.updatingBoxThread.Join();
                // updateCompleteBoxThread can still be null when the failure came before the enumeration wait started
                // it.
                if (this.updateCompleteBoxThread != null)
                    this.updateCompleteBoxThread.Join();
                this._commDev = null;
                this._stateMgr = null;


                string result = CustomMessageBox.MyMessageBox.ShowBox(5, "HotWire update failed, shutting down.", 255, 0, 0);
                if (result.Equals("1"))
                {
                }
                Close();
            }
        }

        /// <summary>
        /// Shows the progress box on updatingBoxThread during the upload; the reply is not used.
        /// </summary>
        private void ShowUpdatingBox()
        {
            // Show the message box
            string result = CustomMessageBox.MyMessageBox.ShowBox(5, "Performing HotWire Update", 255, 0, 0);

            if (result.Equals("1"))
            {
            }
        }

        /// <summary>
        /// Shows the completion box on updateCompleteBoxThread during the enumeration wait; the reply is not used.
        /// </summary>
        private void ShowUpdateCompleteBox()
        {
            // Show the message box
            string result = CustomMessageBox.MyMessageBox.ShowBox(5, "HotWire Update Complete", 255, 0, 0);

            if (result.Equals("1"))
            {
            }
        }

        /// <summary>
        /// Sends the typed number as the first of eight bytes; the rest stay zero. A valid number
        /// outside 0 to 255, such as "300", leaves the default 0x55 (85) in place. Text that is
        /// empty, not a number or outside the Int16 range throws and shows "Data was not valid".
        /// </summary>
        private void buttonSendData_Click(object sender, System.EventArgs e)
        {
            byte[] data;
            data = new byte[8];
            data[0] = (byte)0x55;

            try
            {
                // send something to servo here
                string text = this.textBoxDataToSend.Text;
                if (text != null)
                {
                    // convert string to int
                    int value = System.Convert.ToInt16(text);
                    if (value >= 0 && value < 256)
                    {
                        data[0] = (byte)value;
                    }
                }
                System.Diagnostics.Debug.WriteLine("Data Sent is: " + data[0]);
                labelConnect.Text = "Data Sent was: " + data[0];
                if (_commDev != null)
                {
                    _commDev.SendPacketToServo(data);
                }
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.WriteLine("Data was not valid!");
                labelConnect.Text = "Data was not valid";
            } 
        }

        /// <summary>
        /// Reads a packet and shows only its first byte, treating 0xFF as no data; for example, a
        /// read of 0x2A shows "Value read was: 42". The 0xFC preset is replaced by the read and
        /// never shown.
        /// </summary>
        private void buttonGetData_Click(object sender, System.EventArgs e)
        {
            byte[] data = new byte[8];
            data[0] = (byte)0xFC;
            if (_commDev != null)
            {
                data = _commDev.ReadPacketFromServo();
                if (data[0] == 0xFF)
                {
                    System.Diagnostics.Debug.WriteLine("No data to read");
                    textBoxDataReceived.Text = "No Data, value read was 255";
                }
                else
                {
                    int valueRead = data[0];
                    System.Diagnostics.Debug.WriteLine("Value read was: " + valueRead);
                    textBoxDataReceived.Text = "Value read was: " + valueRead;
                }
            }
            else
            {
                textBoxDataReceived.Text = "Unable to find HotWire!";
            }
        }

        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.doHotWireUpdate();
            }
            catch (Exception)
            {
                // The version read or the firmware database failed, before anything was written.
                this.Enabled = true;
                labelUpdateInfo.Text = "Unable to update HotWire!";
            }
        }

        /// <summary>
        /// Picks the newest Servo version for the device's generation, loads it from the database
        /// and reflashes; for example, a device at 2005 starts with 2 and gets 2012. The form is
        /// disabled meanwhile. A version starting with any other digit only shows a reconnect hint.
        /// </summary>
        private void doHotWireUpdate()
        {
            if (_commDev != null)
            {
                this.Enabled = false;
                int version = this._commDev.USBGetVersion();
                System.Diagnostics.Debug.Write("HotWire Version is ");
                System.Diagnostics.Debug.WriteLine(version);
                string versionText = version.ToString();
                string newVersion;
                if (versionText.StartsWith("3"))
                {
                    newVersion = this.newestGen3ServoVersion;
                    if (newVersion != null)
                    {
                        GetHotWireFirmwareFromDB(newVersion);
                        System.Diagnostics.Debug.WriteLine("Updating HotWire to " + this.newestGen3ServoVersion);
                        UpdateHotWireToNewFirmware();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("Update HotWire Aborted");
                        textBoxDataReceived.Text = "Unable to update HotWire!";
                    }
                }
                else if (versionText.StartsWith("2"))
                {

                    newVersion = this.newestGen2ServoVersion;
                    if (newVersion != null)
                    {
                        GetHotWireFirmwareFromDB(newVersion);
                        System.Diagnostics.Debug.WriteLine("Updating HotWire to " + this.newestGen2ServoVersion);
                        UpdateHotWireToNewFirmware();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("Update HotWire Aborted");
                        labelUpdateInfo.Text = "Unable to update HotWire!";
                    }
                }
                else
                {
                    labelUpdateInfo.Text = "Unable to update, disconnect/reconnect HotWire!";
                }
                // Re-enables the form on the paths that return here, such as an unknown version or
                // a success box answered with something other than "1".
                this.Enabled = true;
            }
            else
            {
                labelUpdateInfo.Text = "Cannot Update, unable to find HotWire!";
            }
        }

        /// <summary>
        /// Same flow as doHotWireUpdate, but it targets the HotWire versions, so a device at 3012
        /// goes to 3009 and one at 2012 goes to 2007. A preparing box is shown first, and its reply
        /// is ignored.
        /// </summary>
        private void buttonRollback_Click(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            string result = CustomMessageBox.MyMessageBox.ShowBox(7, "Preparing to update HotWire", 255, 0, 0);
            if (result.Equals("1"))
            {
            }
            try
            {
                if (_commDev != null)
                {
                    System.Diagnostics.Debug.WriteLine("Updating HotWire");

              int tempHotWireVersion = this._commDev.USBGetVersion();
                    string versionText = tempHotWireVersion.ToString();
                    string newVersion;
                    if (versionText.StartsWith("3"))
                    {
                        newVersion = this.newestGen3HotWireVersion;
                        if (newVersion != null)
                        {
                            GetHotWireFirmwareFromDB(newVersion);
                            System.Diagnostics.Debug.WriteLine("Rolling Back HotWire to " + this.newestGen3HotWireVersion);
                            UpdateHotWireToNewFirmware();
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("Update HotWire Aborted");
                            textBoxDataReceived.Text = "Unable to update HotWire!";
                        }
                    }
                    else if (versionText.StartsWith("2"))
                    {
                        newVersion = this.newestGen2HotWireVersion;
                        if (newVersion != null)
                        {
                            GetHotWireFirmwareFromDB(newVersion);
                            System.Diagnostics.Debug.WriteLine("Rolling Back HotWire to " + this.newestGen2HotWireVersion);
                            UpdateHotWireToNewFirmware();
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("Update HotWire Aborted");
                            labelUpdateInfo.Text = "Unable to update HotWire!";
                        }
                    }
                    else
                    {
                        labelUpdateInfo.Text = "Unable to update, disconnect/reconnect HotWire!";
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("Unable to update HotWire");
                    labelUpdateInfo.Text = "Unable to update, disconnect/reconnect HotWire!";
                }
            }
            catch (Exception)
            {
                // The version read or the firmware database failed, before anything was written.
                labelUpdateInfo.Text = "Unable to update HotWire!";
            }
            this.Enabled = true;
        }

        /// <summary>
        /// Looks up the installed servo app. If it is found, the handler asks for the servo to be
        /// disconnected, starts the app and closes; if not, it offers the download page.
        /// </summary>
        private void buttonStartServoGui_Click(object sender, System.EventArgs e)
        {
            
            // check to see if able to start servo app
            string shortcutApplicationPath;
            string foundServoLocation = checkInstalled("Hotwire Servo");
            
            
            // checkInstalled returns the text "FALSE" when nothing is found, so that string, not
            // null, marks the missing case.
            if ("FALSE" != foundServoLocation)
            {
                // found it!
                System.Diagnostics.Debug.WriteLine("Found it!");

                int temp = 7;
                string result = CustomMessageBox.MyMessageBox.ShowBox("Disconnect Servo from HotWire before proceeding.", 255, 0, 0);
                string cmd = "Hotwire Servo.exe";
                // The exe name is appended with no separator, so the install location must end in
                // a backslash; for example, C:\Apps\Servo\ gives C:\Apps\Servo\Hotwire Servo.exe.
                shortcutApplicationPath = foundServoLocation + cmd;
                try
                {
                    System.Diagnostics.Process.Start(shortcutApplicationPath);
                    // Closes whether or not the start worked, which ends this program.
                    Close();
                }
                catch (Exception e1)
                {
                    System.Diagnostics.Debug.WriteLine("Found servo app, could not start it!");
                    Close();
                }
                
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Didn't find it!");
                int temp = 7;
                string result = CustomMessageBox.MyMessageBox.ShowBox("Click OK to get the HotWire Servo App", 255, 0, 0);
                if (result.Equals("1"))
                {
                    try
                    {
                        goToServoDownload();
                    }
                    catch (Exception e2)
                    {
                        System.Diagnostics.Debug.WriteLine("Browser not registered, could not start it!");
                    }                    
                }
            }            
     
        }
        
        /// <summary>
        /// Scans the uninstall entries under HKEY_LOCAL_MACHINE, first the native view and then
        /// Wow6432Node, for a DisplayName containing c_name. It returns the first match's
        /// InstallLocation, or "FALSE". Contains is case-sensitive, so "Hotwire Servo" matches
        /// "Hotwire Servo 2" but not "HotWire Servo".
        /// </summary>
        public string checkInstalled(string c_name)
        {
            
            string displayName;
            String installLocation = "FALSE";

            string keyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);          
            // A registry without this key (Mono's) lists no programs.
            if (key == null)
                return installLocation;

            try
            {
                foreach (String subKeyName in key.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subKeyName))
                    {
                        try
                        {
                            displayName = subkey.GetValue("DisplayName") as string;
                            
                            System.Diagnostics.Debug.WriteLine(displayName);
                            // Entries without a DisplayName give null through the as cast and are
                            // skipped.
                            if (displayName != null && displayName.Contains(c_name))
                            {
                                // A match without an InstallLocation value throws here, and the
                                // catch returns "FALSE" at once, ending the whole search.
                                installLocation = subkey.GetValue("InstallLocation").ToString();
                                System.Diagnostics.Debug.WriteLine(displayName + " installed at: " + installLocation);
                                return installLocation;
                            }
                        }
                        catch (Exception e)
                        {
                            key.Close();
                            System.Diagnostics.Debug.WriteLine("gahhhh!");
                            return installLocation;
                        }
                    }
                }
                key.Close();
            }
            finally
            {
                if (key != null)
                    key.Dispose();
            }

            // check registry for 64bit
            keyName = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            // On 64-bit Windows, the uninstall entries of 32-bit programs live under this node, so
            // an app registered in only that view is still found.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);
            // This node does not exist on 32-bit Windows, so the first search's result stands.
            if (key == null)
                return installLocation;
            try
            {
                foreach (String subKeyName in key.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subKeyName))
                    {
                        try
                        {
                            displayName = subkey.GetValue("DisplayName") as string;

                            System.Diagnostics.Debug.WriteLine(displayName);
                            if (displayName != null && displayName.Contains(c_name))
                            {
                                installLocation = subkey.GetValue("InstallLocation").ToString();
                                System.Diagnostics.Debug.WriteLine(displayName + " installed at: " + installLocation);
                                return installLocation;
                            }
                        }
                        catch (Exception e)
                        {
                            key.Close();
                            System.Diagnostics.Debug.WriteLine("gahhhh!");
                            return installLocation;
                        }

                    }
                }
                key.Close();
            }
            finally
            {
                if (key != null)
                    key.Dispose();
            }




            return installLocation;
        }

        private void buttonDownloadServoGui_Click(object sender, System.EventArgs e)
        {
            goToServoDownload();
        }

        /// <summary>
        /// Hides the form, asks the shell to open the download page with its default handler, then
        /// closes, which exits the program.
        /// </summary>
        private void goToServoDownload()
        {
            this.Visible = false;            
            System.Diagnostics.Debug.WriteLine("Closing HotWire, Opening Browser to Servo Download");
            System.Diagnostics.Process.Start(SERVO_DOWNLOAD_URL);
            Close();
        }
#endregion
        
    }
}
