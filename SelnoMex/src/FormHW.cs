/*
 * Runs the start-up window of the HotWire desktop tool. A one-second timer polls USB for a single
 * HotWire adapter and keeps that adapter's firmware at the target version for its generation. When
 * a speed control answers at logic level, the timer hands off to the form that matches the
 * control's product code. A Jet database beside the executable supplies the app's minor version
 * and the firmware text, which is parsed, keyed, erased, uploaded and installed through the
 * CommDevice. The fields _commDevice and _statemgr are shared by the timer, the update path and
 * the child forms, which come back through TurnOnTimerToLookForESC. Optional paths check a web
 * server for newer releases, run a MAC-bound activation exchange and show notices on short
 * background threads that the UI thread joins.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Management;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;


using SelnoMex;
using SelnoMex.Activation;
using SelnoMex.Dialogs;
using SelnoMex.Servo;

using System.Windows.Forms;
using System.Net.NetworkInformation;
using CustomMessageBox;
using CustomUIControls;
namespace SelnoMex
{
	/// <summary>
	/// The form is hidden rather than closed while a device form is open, and most failure paths
	/// below end by calling Close on it.
	/// </summary>
	public class FormHW : System.Windows.Forms.Form
	{
	    //Class Variables

        private string deviceVersion;
        //Current Device Variables
        private int newUSBversion;
        private int newBLEversion;

        //New software Versions from DB
        private String _softwareToUpdateHotWireTo = null;
        
        //References to objects
        private CommDevice _commDevice;
        /// <summary>
        /// Result of the last USB enumeration made by the timer; only a length of exactly one is
        /// accepted as a usable HotWire, zero means demo mode and more than one ends the app.
        /// </summary>
        private CommDevice[] deviceList;

        /// <summary>
        /// Built around the chosen CommDevice and passed to every child form; this form is
        /// registered with it through AddFormReference before each child form is created.
        /// </summary>
        private StateManager _statemgr;

        /// <summary>
        /// Skin engine instance; LoadGUISkins replaces it on every call, and FormHW_Load also uses
        /// it to exclude the picture box from decoration.
        /// </summary>
        private DMSoft.SkinCrafter SkinOb;
        /// <summary>
        /// Help graphic read from the skf folder; when the file loads it replaces the designer
        /// image in pictureBox1.
        /// </summary>
        private Image helpImage;

        //GUI objects
        private CustomUIControls.TaskbarNotifier taskbarNotifier;
        
        //Threads  
        private System.Threading.Thread trd1;
        /// <summary>
        /// Each notice thread runs one MyMessageBox in the background while the UI thread does slow
        /// work; the UI thread joins it before showing any further box.
        /// </summary>
        private System.Threading.Thread downloadNoticeThread;
        private System.Threading.Thread trd3;
        private System.Threading.Thread updateNoticeThread;
        private System.Threading.Thread updateCompleteThread;
        private System.Threading.Thread trd6;
        private System.Threading.Thread trd7;



        //Path to application folder
        private string AppPath;

        private int testflag = 0;

        //Version Stuff
        private string appVersion = "0.0.0";
        
        /// <summary>
        /// Third part of the version text major.minor.bugfix shown in Help and in the no-update
        /// message.
        /// </summary>
        private int bugfixVersion = 0;  
        /// <summary>
        /// Minor version; starts at 0 and is replaced in FormHW_Load by CheckDBForHotWireVersion,
        /// so the database decides the number shown in Help and compared with the web value.
        /// </summary>
        private int hotwireVersion = 0;
        /// <summary>
        /// Major version compared with database rows and with the web major version; a larger value
        /// from either source means a major release exists.
        /// </summary>
        private int hotwiremajorVersion = 13;
        /// <summary>
        /// False by default, so FormHW_Load skips the update question and goes straight to showing
        /// Data Logs and starting the device timer.
        /// </summary>
        private bool checkforupdates = false;

        //Filenames for downloaded update files
        private string minorversionfilename = "lanravan.esc";
        private string majorversionfilename = "LanravanHotWire.zip";
        /// <summary>
        /// Jet database file name, resolved against the startup folder by GetDBConnectionString.
        /// </summary>
        private string DBfilename = "lanravan3.esc";

        private string lanravanIpAddress = "203.0.113.10";

        //Google IP Address:  Used to determine that network connection is up
        private string googleIpAddress = "8.8.8.8";

        //Lanravan URLs for product support
        private string CURRENT_WEB_URL = "http://www.vendor.example/hotwire.html";
        /// <summary>
        /// Opened in the browser when the database cannot be read at load time and the user picks
        /// Cancel.
        /// </summary>
        private string CURRENT_MDAC_WEB_URL = "http://www.vendor.example/hotwire/help/index.html";
        /// <summary>
        /// Has no scheme; goToServoDownload passes it to Process.Start as it stands.
        /// </summary>
        private string SERVO_DOWNLOAD_URL = "www.vendor.example/hw-servo.html";

        //Lanravan latestversion file: Stores last version of ESC firmware
        private string latestversionnumberURL = "http://www.vendor.example/hotwire/latestversion.txt";
        /// <summary>
        /// Source of the major version text read by GetMajorVersionNumberFromWebsite after the user
        /// agrees to a download.
        /// </summary>
        private string latestmajorversionumberURL = "http://www.vendor.example/hotwire/majorversion.txt";

        //Lanravan update information for minor versions of the application
        private string minorversionupdateURL = "http://www.vendor.example/hotwire/updates/lanravan.esc";
        private string majorversionupdateURL = "http://www.vendor.example/hotwire/downloads/latest/HotWire.zip";


        //ESC Update Versions
        private int updatekey = 1;

        //HotWire State variables
        private bool HotWireConnected = false;
        /// <summary>
        /// Set after the first tick that finds no device, so the not-found box appears once per run
        /// while demo-mode polling goes on.
        /// </summary>
        private bool warnedOnceNotFound = false;
        private bool ESCConnected = false;

        //Servo Update Versions
        private string newestGen3ServoVersion = "3012";
        /// <summary>
        /// Target HotWire firmware versions per generation. The first digit of a firmware version
        /// marks its generation, and both the timer and doHotWireUpdate compare against or look up
        /// these strings.
        /// </summary>
        private string newestGen2ServoVersion = "2012";

        //Initial Screen state, manage resizing functions.
        double rW = 0, rH = 0; int fH = 0, fW = 0;
        /// <summary>
        /// Tells the resize helpers to walk into TabControl pages as well; initFormSize turns it
        /// on.
        /// </summary>
        bool hasTabs = false;
        /// <summary>
        /// Lets DoActivation spend only one trial per run when the user declines, however many
        /// ticks prompt again.
        /// </summary>
        Boolean checkOnceIfActivated = true;

        //Activation and USBxpress
        private bool requireActivation = false;
        /// <summary>
        /// Refreshed from UserProfile on every tick that has no device.
        /// </summary>
        private bool isActivated = false;
        /// <summary>
        /// Gate on both firmware update prompts in the timer; while true, any HotWire below its
        /// generation target is offered an update.
        /// </summary>
        private bool updateUSBxpressToHID = true;

        //Controls
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Runs on the UI thread every 1000 ms; enabling and disabling it is how the form starts
        /// and stops device polling.
        /// </summary>
        private System.Windows.Forms.Timer tmrLookForHotWire;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Button buttonShowDataLogs;
        private System.Windows.Forms.Button buttonStartServoApp;
        private System.Windows.Forms.Label labelCurrentFirmware;
        private System.Windows.Forms.Label labelByteReceived;
        /// <summary>
        /// Small status text on the left: firmware version, demo mode, or the outcome of an update
        /// attempt.
        /// </summary>
        private System.Windows.Forms.Label labelUpdateInfo;



		//END CLASS VARIABLES
        public FormHW()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
 
        }

        /// <summary>
        /// Order matters: _commDevice is cleared and AppPath set before LoadGUISkins, which builds
        /// its skin path from AppPath. The version lookup sits in a try because it is the first
        /// database access, so a missing provider or an unreadable database file lands in the catch
        /// below instead of stopping the load.
        /// </summary>
        private void FormHW_Load(object sender, System.EventArgs e)
        {
            //Set block/ESC to null on intitial entry
            _commDevice = null;

            //set path variables to last commDevice setting
            AppPath = Application.StartupPath;

            //Skin the GUI
            LoadGUISkins();
 
            //Check for updates
            try
            {
                    //This may throw an oledb exception if MDAC is not present on system
                    hotwireVersion = CheckDBForHotWireVersion();  //Check if db corruption, MDAC missing, or corrupt DB file if run at compile
                      
                    //Updates must be enabled here for end users
                    if (checkforupdates)
                 {
                                   
                        // On No, the update flag in the database is cleared and polling starts at
                        // once; on Yes, the web check runs here on the UI thread and polling
                        // starts after it.
                        if (MessageBox.Show("Do you want to check for HotWire/ESC updates?\nChoose NO and you will not be asked again--you can\nsearch for updates at a later time by disconnecting your\nESC from the HotWire, then running the HotWire software\nand pressing the UPDATES button.", "Check For Updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                             
                            //Prevent asking in future update runs
                            buttonShowDataLogs.Visible = true;
                            UpdateDBToNotPromptForUpdates();

                            //Enable Timer to look for HotWire and ESC
                            tmrLookForHotWire.Enabled = true;

                        }

                        else
                        {
                        // Blocks the UI thread through the network checks and any prompts; it
                        // re-enables the timer itself at its end.
                        NagTheUserAboutCheckingForUpdates();
                        tmrLookForHotWire.Enabled = true;
                        }

                      
                   }

                    else
                    {
                        // Default path while checkforupdates is false: the Data Logs button
                        // appears and device polling starts.
                        buttonShowDataLogs.Visible = true;
                        tmrLookForHotWire.Enabled = true;
                    }
            }

            catch
            {
                // Set only when launching the browser throws, so the extra warning below appears
                // only in that case.
                bool goToSite = false;

                // MyMessageBox returns the pressed button as a string; "2" is Cancel and any other
                // answer takes the OK branch.
                string Answer = MyMessageBox.ShowBox("This computer will NOT support updating your speed control software. Click CANCEL to go to Lanravan's Help Page, or OK to continue.", 255, 0, 0);

                //this is the case of Cancel Hit, user wants to go to HomePage
                if (Answer.Equals("2"))
                {
                    try
	                {
                        // Process.Start with a URL hands it to the default browser; on this Cancel
                        // branch the device timer is not started here.
                        Process.Start(CURRENT_MDAC_WEB_URL);
	                }
                    catch
                    {
                        goToSite = true;
                    }
                }
                //this is the OK case, user does not want to go to homepage, so restart Timer.
                else
                {
                    tmrLookForHotWire.Enabled = true;
                }

                //if program navigate fails...
                System.Threading.Thread.Sleep(3000);
                // The 3000 ms pause above runs on the UI thread, so the window does not respond
                // during it.
                if (goToSite)
                {
                    int seconds = 5;
                    string Answers = MyMessageBox.ShowBox(seconds,"Unable to navigate to website " + CURRENT_MDAC_WEB_URL, 255, 0, 0);
                }
            }


            try
            {
                Debug.WriteLine("Loading Help Image");  
                // The bitmap comes from skf under the startup folder; a missing or unreadable file
                // raises ArgumentException, the only error caught here.
                this.helpImage = new Bitmap(Path.Combine(AppPath, "skf/Hotwirehelp.gif"), true);
                pictureBox1.Image = helpImage;
                Debug.WriteLine("Image loaded");  
               
            }
            catch (ArgumentException)
            {
                MessageBox.Show("There was an error. \n" + "Check the path to the image file.");
            }

            // Runs even when the image failed to load, because it only needs the picture box's
            // window handle.
            SkinOb.DoNotDecorate(pictureBox1.Handle.ToInt32());

        }

        private void buttonQuit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

      

        //Not wired into app currently -appended to resize.  Was too much lag time.
        private void FormHW_Maximizing(object sender, CancelEventArgs e)
        {
            // Cancelling the event keeps the window from maximizing.
            e.Cancel = true;
            Debug.WriteLine("Maximize Button clicked");

        }
        //Not wired into app currently
        private void FormHW_Resize(object sender, System.EventArgs e)
        {

            
                Debug.WriteLine("Resize Button clicked");
            }


        /// <summary>
        /// Scales every direct child of t, and the children of tab pages, from the geometry
        /// initFormSize stored in each Tag, so initFormSize must run first to give every control
        /// its Name/Left/Top/Width/Height/FontSize Tag.
        /// </summary>
        private void hwResize(Control t)
        {
            String[] info = null;

            // A form dragged smaller than its starting size is snapped back to that size and
            // nothing is rescaled on that call.
            if (this.Width < fW || this.Height < fH)
            {
                this.Width = fW;
                this.Height = fH;

            }
            else
            {
                foreach (Control c in t.Controls)
                {
                    // Each factor is the larger of the current and starting size divided by the
                    // smaller, so it never falls below 1: with rW 360, a width of 720 gives 2 and
                    // a width of 180 also gives 2.
                    double x = ((double)(t.Width) > rW ? (double)(t.Width) / rW : rW / (double)(t.Width));
                    double y = ((double)(t.Height) > rH ? (double)(t.Height) / rH : rH / (double)(t.Height));

                    // Tag fields by index: 0 name, 1 left, 2 top, 3 width, 4 height, 5 font size.
                    info = c.Tag.ToString().Split('/');

                    // The stored values are applied only when the Tag still names this control, so
                    // a Tag written by other code leaves the control alone.
                    if (c.Name == info[0].ToString())
                    {
                        c.Width = (int)(Convert.ToInt32(info[3]) * x);
                        c.Height = (int)(Convert.ToInt32(info[4]) * y);
                        c.Left = (int)(Convert.ToInt32(info[1]) * x);
                        c.Top = (int)(Convert.ToInt32(info[2]) * y);
                        // Font size follows the height factor only, so a wide but short window
                        // keeps small text.
                        c.Font = new Font(this.Font.FontFamily, (float)(Convert.ToInt32(info[5]) * y));
                    }

                    if (hasTabs)
                    {
                        if (c.GetType() == typeof(TabControl))
                        {
                            // Tab pages are walked one level deep; controls nested further inside
                            // a page are not rescaled.
                            foreach (Control page in c.Controls)
                            {
                                foreach (Control co in page.Controls)
                                {

                                    info = co.Tag.ToString().Split('/');

                                    if (co.Name == info[0].ToString())
                                    {
                                        co.Width = (int)(Convert.ToInt32(info[3]) * x);
                                        co.Height = (int)(Convert.ToInt32(info[4]) * y);
                                        co.Left = (int)(Convert.ToInt32(info[1]) * x);
                                        co.Top = (int)(Convert.ToInt32(info[2]) * y);
                                        co.Font = new Font(this.Font.FontFamily, (float)(Convert.ToInt32(info[5]) * y));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        //Not wired into app -need to fix resize issue when maxing form
        private void initFormSize()
        {
            

            // Set before the walk so that the contents of tab pages get Tags too.
            hasTabs = true;

            // Save initial size
            rW = this.Width;
            rH = this.Height;

            // fW and fH are the minimum size hwResize enforces; rW and rH are the reference for
            // scale factors. Both pairs start from the same size.
            fW = this.Width;
            fH = this.Height;

            foreach (Control c in this.Controls)
            {
                // Packs the geometry in the slash-separated order hwResize reads back: buttonQuit
                // at (265,114) sized 75x25 becomes buttonQuit/265/114/75/25/ followed by its font
                // size.
                c.Tag = c.Name + "/" + c.Left + "/" + c.Top + "/" + c.Width + "/" + c.Height + "/" + c.Font.Size;

                if (hasTabs)
                {
                    if (c.GetType() == typeof(TabControl))
                    {
                        foreach (Control page in c.Controls)
                        {
                            foreach (Control co in page.Controls)
                            {
                                co.Tag = co.Name + "/" + co.Left + "/" + co.Top + "/" + co.Width + "/" + co.Height + "/" + co.Font.Size;
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Rebuilds the skin engine on each call and resets the window to 360x180;
        /// TurnOnTimerToLookForESC calls it again to restore the start-up look after a child form.
        /// </summary>
        public void LoadGUISkins()
        {
            
            //Set up the Form
            string path1 = AppPath + @"\skf\hw.skf";

            // The static Init runs before an instance is created and licensed; then the skin file
            // from skf is loaded and applied.
            DMSoft.SkinCrafter.Init();
            SkinOb = new DMSoft.SkinCrafter();
            SkinOb.InitLicenKeys("Jordan Vale", "", "jvale@vendor.example", "YOUR_SKINCRAFTER_LICENSE_KEY");
            SkinOb.InitDecoration(false);
            SkinOb.LoadSkinFromFile(path1);
            SkinOb.ApplySkin();
            // Set after the skin is applied, so the window ends at this size whatever client size
            // the designer gave it.
            this.Height = 180;
            this.Width = 360;

        }


	//END  FORM LOAD FUNCTIONS



        private int CheckDBForHotWireVersion()
        {
            
            // Returns the minor version to show. It starts from the current hotwireVersion, is
            // raised by database rows with a larger minor_version, or becomes 10000 when a row
            // carries a larger major version. It also points the two update URLs at the qualifying
            // row.
            int majorVersion = 0;
            int newestMinorVersion = 1;
            int latestversion = hotwireVersion;

            String myselectQuery;
            String myselectquery2;

            String DBConnection = GetDBConnectionString();
            OleDbConnection myConnection = new OleDbConnection(DBConnection);

            try
            {
                myselectQuery = @"SELECT app_major_version, app_newversion_url, app_download_url, minor_version FROM Application";
                // Ascending order means later rows overwrite earlier ones, so the last qualifying
                // row decides the result and URLs. Example with hotwireVersion 0 and major 13:
                // rows with minor 3 and then 5 return 5 and keep row 5's URLs.
                myselectQuery += " order by minor_version asc";
                System.Diagnostics.Debug.WriteLine(myselectQuery);

                myselectquery2 = @"SELECT key, usbversion, usbfirmware, updateflag FROM Hotwire";

                myConnection.Open();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandTimeout = 30;
                myCommand.CommandText = myselectQuery;
                myCommand.Connection = myConnection;

                OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.SingleResult);

                // Process data 
                while (myReader.Read()) 
                {
                    majorVersion = myReader.GetInt32(0); //get the major version number from DB
                   
                    // The tests use the hotwireVersion and hotwiremajorVersion fields, not
                    // latestversion, so a row read later can replace the 10000 set here.
                    if (majorVersion > hotwiremajorVersion)  
                    {
                        latestversion = 10000;
                    }

                    else
                    {
                       
                        // Column 3 is minor_version; columns 1 and 2 hold the new-version URL and
                        // the download URL.
                        newestMinorVersion = myReader.GetInt32(3);
                        if (newestMinorVersion > hotwireVersion)  
                        {
                            latestversion = newestMinorVersion;     
                            latestversionnumberURL = myReader.GetString(1);
                            minorversionupdateURL = myReader.GetString(2);
                          }

                    }
                }

                myReader.Close();
                myConnection.Close();

                // Nulling the connection tells the finally block it has already been closed.
                myReader = null;
                myCommand = null;
                myConnection = null;
                myselectQuery = null;
                myselectquery2 = null;
                
            }//END OF TRY
            catch (OleDbException e)
            {
                Console.WriteLine("{0} DB error.", e);
                // The database error is replaced by a plain Exception; FormHW_Load's catch treats
                // any failure here as a computer that cannot update.
                throw new Exception();
            }
            finally
            {
                if (myConnection != null) //Still open when the query or a read failed
                    myConnection.Close();
            }

            return latestversion;
        }



        /// <summary>
        /// Clears updateflag for the Hotwire row whose key is updatekey. Open sits outside the try,
        /// so a failed open goes up to FormHW_Load's catch, while a failed update still closes the
        /// connection.
        /// </summary>
        private void UpdateDBToNotPromptForUpdates()
        {
            Console.WriteLine("Updating DB--No update prompt");

            OleDbConnection myConnection;
            OleDbCommand myCommand;

            String DBConnection = GetDBConnectionString();


            myConnection = new OleDbConnection(DBConnection);
            myConnection.Open();
            int rowsAffected;

            // no is the Jet boolean literal for false; with the default updatekey the finished
            // text is UPDATE Hotwire SET updateflag = no WHERE key = 1.
            String myUpdateString = "UPDATE Hotwire SET updateflag = no";
            myUpdateString += " WHERE key = ";
            myUpdateString += updatekey;

            myCommand = new OleDbCommand(myUpdateString, myConnection);
            myCommand.CommandType = CommandType.Text;
            myCommand.CommandTimeout = 30;
            myCommand.Connection = myConnection;

            try
            {
                rowsAffected = myCommand.ExecuteNonQuery();
            }
            finally
            {
                myConnection.Close(); //Also when the update fails
            }


            myCommand = null;
            myConnection = null;
            myUpdateString = null;
            

        }


        /// <summary>
        /// Builds a Jet 4.0 OLE DB connection string for the database beside the executable, for
        /// example Provider=Microsoft.Jet.OLEDB.4.0;Data Source= followed by the startup folder and
        /// lanravan3.esc. Each database method opens its own connection from this string.
        /// </summary>
        public String GetDBConnectionString()
        {
            String DBConnection;
            string exePath = Application.StartupPath;
            string dbPath = exePath + @"\" + DBfilename;
            
            DBConnection = @"Provider=Microsoft.Jet.OLEDB.4.0;";
            DBConnection += @"Data Source=";
            DBConnection += dbPath;

            return DBConnection;
        }




        //RETURN TO  PROGRAM


        //Enable state manager to go back to main menu
        public void TurnOnTimerToLookForESC()
        {
            // Return point from a child form: restores the skin and size, shows the form and the
            // Data Logs button, and restarts polling. Clearing deviceVersion means the next
            // connected speed control is identified afresh.
            LoadGUISkins();  //Reload form to default size, skin

            this.Visible = true;
            buttonShowDataLogs.Visible = true;
            
            System.Diagnostics.Debug.WriteLine("Timer Re-enabled");
            deviceVersion = null;
            tmrLookForHotWire.Enabled = true;


        }

        //END RETURN TO PROGRAM
        
        //START FIRMWARE UPDATE FUNCTIONS

        //Used when sending over the newest HotWire firmware from DB
        public HexRecord[] GetFlash()
        {

            // Parses the firmware text last loaded by GetHotWireFirmwareFromDB, so that call must
            // come first. Each data record (type 0) goes through xor with a running key, and the
            // value xor returns becomes the key for the next data record, so the records must stay
            // in file order.
            HexRecord[] rec = HexRecord.CreateHexRecords(_softwareToUpdateHotWireTo);
            byte xorKey = 0x07;
            for (int i = 0; i < rec.Length; i++)
            {

                if (rec[i].Type == 0)
                    xorKey = rec[i].xor(xorKey, 0x0d);
            }

            return rec;

        }

        /// <summary>
        /// Same parse of the loaded firmware text, without the key pass.
        /// </summary>
        public HexRecord[] GetFlashNoXorKey()
        {

            HexRecord[] rec = HexRecord.CreateHexRecords(_softwareToUpdateHotWireTo);
         
            return rec;

        }

        /// <summary>
        /// Writes the current firmware image to a text file the user picks. A failure drops the
        /// device and the state manager, so a later tick enumerates USB again.
        /// </summary>
        private void OutputFlashToFile(bool isGen3)
        {

            try
            {
                HexRecord[] rec = GetFlash();
                SaveHexRecordToFile(rec);
 
            }
            catch (Exception)
            {

                _commDevice = null; //Disconnect
                _statemgr = null;

                int Seconds2 = 5;
                string Answers = MyMessageBox.ShowBox(Seconds2, "Error Saving Flash to file!", 255, 0, 0);
                        
            }


        }


       

        /// <summary>
        /// Writes one line per record, holding that record's Data bytes as uppercase hex with no
        /// separators: bytes 0x0A and 0x1B become 0A1B. The file is overwritten in ASCII, and
        /// nothing is written when the dialog is cancelled.
        /// </summary>
        private void SaveHexRecordToFile(HexRecord[] records)
        {


            SaveFileDialog _SaveDlg;

            _SaveDlg = new SaveFileDialog();
            

            try
            {
                // The user's Documents folder is the starting directory; RestoreDirectory puts the
                // process's current directory back after the dialog closes.
                String UserDocsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


                _SaveDlg.InitialDirectory = UserDocsPath;
                _SaveDlg.Filter = "Hex Data (*.txt)|*.txt";
                _SaveDlg.FilterIndex = 1;
                _SaveDlg.RestoreDirectory = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

            if (_SaveDlg.ShowDialog() == DialogResult.OK)
            {
                String SaveFilePath = _SaveDlg.FileName;


                StreamWriter sw = null;
                try
                {
                    sw = new StreamWriter(SaveFilePath, false, Encoding.ASCII);

                    for (int i = 0; i < records.Length; i++)
                    {

                        byte[] data = records[i].Data;

                        String hexLine = System.BitConverter.ToString(data).Replace("-", string.Empty);

                        sw.WriteLine(hexLine);

                    }

                    sw.Close();
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
                finally
                {
                    if (sw != null) //Also after a failed write
                        sw.Close();
                }

            }


        }




        //Software is queried from DB to get the right upload to latest firmware
        private void doHotWireUpdate()
        {
            // Picks the target version by the HotWire's generation, loads that image from the
            // database and flashes it. The form is disabled meanwhile, so no click reaches the
            // device mid-update. Example: firmware 2005 starts with 2, so the image stored under
            // usbversion 2012 is loaded.
            if (_commDevice != null)
            {
                this.Enabled = false;
                 
               
                // Read again from the device rather than reusing the value the timer already
                // showed.
                int hotwireFirmwareVersion = _commDevice.USBGetVersion();
                Debug.Write("HotWire Version is ");
                Debug.WriteLine(hotwireFirmwareVersion);

                string ver = hotwireFirmwareVersion.ToString();

                string servoIdToGetUpdateFor;

                //if Gen 3, always get the latest firmware
                if (ver.StartsWith("3"))
                {

                    servoIdToGetUpdateFor = newestGen3ServoVersion;
                    

                    if (newestGen2ServoVersion != null)
                    {

                        // Must run before UpdateHotWireToNewFirmware, which reads
                        // _softwareToUpdateHotWireTo through GetFlash.
                        GetHotWireFirmwareFromDB(servoIdToGetUpdateFor);
                        Debug.WriteLine("Updating HotWire to " + newestGen3ServoVersion);
                        UpdateHotWireToNewFirmware();
                
              
                    }

                    else
                    {
                        Debug.WriteLine("Update HotWire Aborted");
                        labelUpdateInfo.Text = "Aborted \n update!";
                    }

                }

                //Get updates for Gen 2
                else if (ver.StartsWith("2"))
                {
                    servoIdToGetUpdateFor = newestGen2ServoVersion;

                    if (newestGen2ServoVersion != null)
                    {

                        GetHotWireFirmwareFromDB(servoIdToGetUpdateFor);
                        Debug.WriteLine("Updating HotWire to " + newestGen2ServoVersion);
                        UpdateHotWireToNewFirmware();
                    }
                    else
                    {
                        Debug.WriteLine("Update HotWire Aborted");
                        labelUpdateInfo.Text = "Aborted \n update!";
                    }
                }

                else
                {
                    // Firmware whose first digit is neither 2 nor 3 is left untouched.
                    labelUpdateInfo.Text = "Unable to \n update!";
                }
 
                

            // UpdateHotWireToNewFirmware may already have closed the form by this point.
            this.Enabled = true;

            }

            else
            {
                labelUpdateInfo.Text = "Cannot \n Update!";
            }

    }





        //Query the DB with the correct key
        private void GetHotWireFirmwareFromDB(string versionToGet)
        {

            // Loads the firmware text stored for one HotWire version into
            // _softwareToUpdateHotWireTo. When several rows match, the last one read wins; when
            // none match, the field keeps its previous value.
            string myselectQuery;
            string DBConnection = GetDBConnectionString();
            OleDbConnection myConnection = new OleDbConnection(DBConnection);


            try
            {
                // The version is appended as a bare number, so it must be numeric text such as
                // 3012.
                myselectQuery = @"SELECT usbfirmware FROM Hotwire where usbversion = " + versionToGet;
                System.Diagnostics.Debug.WriteLine(myselectQuery);

                myConnection.Open();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandTimeout = 30;
                myCommand.CommandText = myselectQuery;
                myCommand.Connection = myConnection;

                OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.SingleResult);

               
                // Process data -- there should only be one result
                while (myReader.Read())
                {
                        _softwareToUpdateHotWireTo = myReader.GetString(0);
                }

                myReader.Close();
                myConnection.Close();

                myReader = null;
                myCommand = null;
                myConnection = null;
                myselectQuery = null;

                

            }//END OF TRY
            catch (OleDbException e)
            {
                Console.WriteLine("{0} DB error.", e);
                // As in CheckDBForHotWireVersion, the OleDbException reaches the caller as a plain
                // Exception.
                throw new Exception();
            }
            finally
            {
                if (myConnection != null) //Still open when the query or the read failed
                    myConnection.Close();
            }



        }

             
        //Unwind Codes/SHow file errors for debug
        private void UpdateHotWireToNewFirmware()
        {
            // Runs the flash sequence, waits for the device to come back, and ends the app either
            // way. The steps are: show the updating notice, build the records, erase, upload,
            // install, wait for the notice, then poll USB for the restarted HotWire.
            try
            {
                //Each page has its own xor key in the .hex file.  No processing required on text file read.
                updateNoticeThread = new System.Threading.Thread(new ThreadStart(ShowUpdatingNotice));
                updateNoticeThread.IsBackground = true;
                updateNoticeThread.Name = "USBUpdate";
                updateNoticeThread.Start();

                // Records are built and keyed before the erase, so a parse failure leaves the old
                // firmware in place.
                HexRecord[] rec = GetFlash();

                // Erase, upload and install must run in this order; any exception skips the
                // remaining steps and goes to the catch.
                _commDevice.USBEraseFlash();

                _commDevice.USBUploadHexRecords(rec);
                _commDevice.USBInstallFlash();

                // Blocks until the updating notice box returns.
                updateNoticeThread.Join();
                Debug.WriteLine("Done with the update");

                //Begin restart of HotWire app here and setup loop to look for hotwire
                string hotwireProductName = "HotWire";
                // Either product name is accepted as the HotWire after it restarts.
                string usbXpressProductName = "USBXpress Device";

                //Thread Task to insert pause.
                //This cannot be done .Sleep() because the USB device is still connected, commdevice seems to see it.
                updateCompleteThread = new System.Threading.Thread(new ThreadStart(ShowUpdateCompleteNotice));
                updateCompleteThread.IsBackground = true;
                updateCompleteThread.Name = "USBUpdate";
                updateCompleteThread.Start();

                //The HotWire restarts on its new firmware, so only one found again below counts
                _commDevice = null;

                // At most 8 polls 5000 ms apart, about 40 seconds, before giving up; the
                // completion notice runs meanwhile.
                for (int i = 0; i < 8; i++)
                {
                    Debug.WriteLine("Waiting on Device Enumeration");
                    System.Threading.Thread.Sleep(5000);

                    try
                    {
                        // A failed enumeration counts as not found for this round only.
                        CommDevice[] devices = CommDevice.GetDevices();
                        foreach (CommDevice device in devices)
                        {
                            // "Or" in case of different USB Drivers
                            if (device.GetName().Equals(hotwireProductName) || device.GetName().Equals(usbXpressProductName))
                            {
                                // A matching device stays open; a later match in the same list
                                // replaces it.
                                _commDevice = device;
                            }
                            else
                            {
                                // Devices that do not match are closed so they are not left open.
                                device.Close();
                                Debug.WriteLine("Couldn't find the HotWire");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Debug.WriteLine("Couldn't Find HotWire after Update");
                    }

                    if (_commDevice != null)
                    {
                        break;
                    }

                }//End for


                // Waits for the completion notice before any further box is shown.
                updateCompleteThread.Join();


                if (_commDevice == null)
                {
                    // Routes the not-found case into the failure handling below, which closes the
                    // app.
                    throw new CommException("Unable to find HotWire");
                }


                        // Set before the long notice so the label is visible while the box is up.
                        labelUpdateInfo.Text =  "Unplug \nHotWire \nand \nreconnect!"; 
                        this.Enabled = true; // Mono ignores Close() on a disabled form

                            String q1 = "HotWire update has completed successfully! The HotWire app will now shut down, you will need to disconnect the HotWire, then restart the HotWire app. \n\n\n";
                            String q2 = "Important Update Information: \n\n";
                            String q3 = "The HotWire now contains firmware that is able to communicate with Lanravan Servos! \n\n";
                            String q4 = "Lanravan Speed Controls with V258 or older may not connect as easily to your new HotWire. \n\n";
                            String q5 = "When first connecting V258 and older Lanravan Speed Controls to this newly updated HotWire, it will always connect smoothly if: \n";
                            String q6 = "1.  The HotWire is first DISCONNECTED from the PC \n";
                            String q7 = "2.  The speed control is CONNECTED to the HotWire \n";
                            String q8 = "3.  The HotWire is connected LAST to the PC.  \n\n";
                            String q9 = "The good news is:  Once your Lanravan Speed Control is updated to V270 (or greater) connecting to your HotWire in any order becomes easy again! \n\n";

                            // DebugMessageBox answers "1" or "2" like MyMessageBox; both answers
                            // drop the device and close the form, and any other answer leaves it
                            // open.
                            string Answer = DebugMessageBox.ShowBox(q1 + q2 + q3 + q4 + q5 + q6 + q7 + q8 + q9, 0,0,0);

                            if (Answer.Equals("1"))
                            {

                                if (_commDevice != null)
                                {
                                    _commDevice = null;
                                    Close();  //Close the Form
                                    
                                }
                                

                            }//End if user chose yes
                            else if (Answer.Equals("2"))
                            {
                                //If they skip the update, then Hotwire is still terminally connected, likely beyond acceptable recovery
                                if (_commDevice != null)
                                {
                                    _commDevice = null;
                                    Close();  //Close the Form
                                }



                            }



            //End Begin restart



            }//End Try

            catch (Exception ex1)
            {
                // Failure path for parsing, flashing or rediscovery: the notice threads are joined
                // before the error box is shown.
                System.Diagnostics.Debug.WriteLine("Update may have failed!");
                updateNoticeThread.Join();
                if (updateCompleteThread != null) //Not started when the flashing failed
                    updateCompleteThread.Join();

                _commDevice = null;

                int Seconds2 = 5;
                // Whatever the answer, the form is re-enabled and then closed.
                string Answers = MyMessageBox.ShowBox(Seconds2, "HotWire update failed, shutting down.", 255, 0, 0);
                if (Answers.Equals("1"))
                {

                }

                this.Enabled = true; // Mono ignores Close() on a disabled form
                Close();  //Close the Form

            }


        }//END UpdateheHotWireNow



        //Identify the connected ESC from its bootloader version and open the matching form
        private void HotWireIsConnectedCheckWhichESCConnected()
        {
            // Reads the speed control's bootloader version, cuts it to a four-character product
            // code and opens that family's form with this form hidden. Polling stops first and
            // stays off while the device form is open; only the default case and the
            // NullReferenceException path restart it.
            try
            {
                tmrLookForHotWire.Enabled = false;
                // A null version leads through ToString below into the NullReferenceException
                // path.
                deviceVersion = _commDevice.GetBootloaderVersion();
               
                
    
                Debug.Write("Found the ESC ");
                Debug.WriteLine(deviceVersion);

                string myESC = deviceVersion.ToString();

                // Removes the three characters from index 4, so a seven-character value such as
                // ABCD123 gives ABCD; a shorter value throws ArgumentOutOfRangeException, which
                // this method does not catch.
                String productId = myESC.Remove(4, 3);
                //Remove the Count code
                Debug.WriteLine(productId);

                //Redundant test of current product ID with DB-Former implementation
                switch (productId)
                {
                   
                    ///
                    /// 1:8 Classes Batteries
                    /// 
                    case "B1F0":
                        
                        
                            // Each recognized code takes the same three steps: hide this form,
                            // register it with the state manager, then create and show the device
                            // form.
                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            Form2 myRES = new Form2(_statemgr);
                    
                            myRES.Show();
                            Debug.WriteLine("Controller B1F Verified");

                        break;


                    case "B1R0":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            Form2 myRESR = new Form2(_statemgr);
                            myRESR.Show();
                            Debug.WriteLine("Controller B1R Verified");

                        break;

                    // The FX codes open FormFX.
                    case "FXF0":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormFX myFXF = new FormFX(_statemgr);
                            myFXF.Show();
                            Debug.WriteLine("Controller FXF Verified");

                        break;


                    case "FXR0":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormFX myFXR = new FormFX(_statemgr);
                            myFXR.Show();
                            Debug.WriteLine("Controller FXR Verified");

                        break;
		        	
                    // Codes in this group open FormR1; the debug text names the product variant.
                    case "80TM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myR1 = new FormR1(_statemgr);
                            myR1.Show();
                            Debug.WriteLine("Controller R1 Verified");

                        break;

                    case "8STM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRS = new FormR1(_statemgr);
                            myRS.Show();
                            Debug.WriteLine("Controller RS Verified");

                        break;

                    case "MSTM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRSMod = new FormR1(_statemgr);
                            myRSMod.Show();
                            Debug.WriteLine("Controller RX8 Verified");

                        break;

                    case "8XTM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRSMod2 = new FormR1(_statemgr);
                            myRSMod2.Show();
                            Debug.WriteLine("Controller RSX Verified");

                        break;

                    case "R2TM":
                          

                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRSG2 = new FormR1(_statemgr);
                            myRSG2.Show();
                            Debug.WriteLine("Controller RSG2 Verified");

                        break;

                    case "RPTM":

                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRSSpec1 = new FormR1(_statemgr);
                            myRSSpec1.Show();
                            Debug.WriteLine("Controller RSSpec1 Verified");

                        break;

                    case "SPTM":

                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRSSpec2 = new FormR1(_statemgr);
                            myRSSpec2.Show();
                            Debug.WriteLine("Controller RSSpec2 Verified");

                        break;

                    case "M2TM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRPG2Mod = new FormR1(_statemgr);
                            myRPG2Mod.Show();
                            Debug.WriteLine("Controller RX8 G2 Verified");

                        break;

                    case "M3TM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRPRModG2_2 = new FormR1(_statemgr);
                            myRPRModG2_2.Show();
                            Debug.WriteLine("Controller RX8 G2.2 Verified");

                        break;

                    case "M4TM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myRPMod3 = new FormR1(_statemgr);
                            myRPMod3.Show();
                            Debug.WriteLine("Controller RX8 G3 Verified");

                        break;

                    case "QSTM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myrpf = new FormR1(_statemgr);
                            myrpf.Show();
                            Debug.WriteLine("Controller RX4 Verified");

                        break;

                    case "8YTM":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormR1 myrspMod2 = new FormR1(_statemgr);
                            myrspMod2.Show();
                            Debug.WriteLine("Controller RSX G2 Verified");

                        break;




                    //MiniRage Code Added.
                    case "25S2":


                            // 25S2 and 25S3 open FormMR.
                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormMR myrx15 = new FormMR(_statemgr);
                            myrx15.Show();
                            Debug.WriteLine("Controller Mini Rage Verified");

                        break;

                    case "25S3":


                            this.Visible = false;
                            _statemgr.AddFormReference(this);  //Add a reference of HW right here
                            FormMR myMR_V2 = new FormMR(_statemgr);
                            myMR_V2.Show();
                            Debug.WriteLine("Controller Mini Rage V2 verified");

                        break;
		        	
						case "B2TM":


								this.Visible = false;
								_statemgr.AddFormReference(this);  //Add a reference of HW right here
								FormR1 myRSPROBE = new FormR1(_statemgr);
								myRSPROBE.Show();
								Debug.WriteLine("Controller RS PRo BE Verified");

						break;

						case "B1TM":


								this.Visible = false;
								_statemgr.AddFormReference(this);  //Add a reference of HW right here
								FormR1 myRSPro1S = new FormR1(_statemgr);
								myRSPro1S.Show();
								Debug.WriteLine("Controller RS PRo 1S Verified");

						break;

                    default:
                        Debug.WriteLine("Controller Not Identified");
                        // Unknown codes resume polling, so the same speed control is read again on
                        // the next tick.
                        tmrLookForHotWire.Enabled = true;
                        break;

                }//End of switch


            }//End try


            catch (NullReferenceException ex)
            {
                // Only a NullReferenceException, as from a missing device or version, is handled
                // here; it resumes polling.
                Console.WriteLine("{0} No ESC connected, exception caught.", ex);
                tmrLookForHotWire.Enabled = true;
            }


            
        }//End fun


        /// <summary>
        /// Returns "0.0.0" until the Help button has built the real text.
        /// </summary>
        public string GetAppVersion()
        {
            return appVersion;
        }


        
        /// <summary>
        /// Pauses polling while the about box is up, and builds appVersion from the three version
        /// fields: 13, 5 and 0 give 13.5.0.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {

            tmrLookForHotWire.Enabled = false;
                       
            appVersion = hotwiremajorVersion.ToString() + "." + hotwireVersion.ToString() + "." + bugfixVersion.ToString();
            String q1;
            String q2;

           
            q1 = "Lanravan HotWire Version ";
            q1 += hotwiremajorVersion.ToString() + ".";
            q1 += hotwireVersion.ToString() + ".";
            q1 += bugfixVersion.ToString();
            q2 = "\nFor Product Support Contact:\nsupport@vendor.example\nor www.vendor.example/hotwire.html";

            string Answer;

            Answer = MyMessageBox.ShowBox(q1 + q2, 255, 255, 255);

            if (Answer.Equals("1"))
            {
                tmrLookForHotWire.Enabled = true;
            }

            if (Answer.Equals("2"))
            {
                tmrLookForHotWire.Enabled = true;
            }  

            // Polling resumes whatever button was pressed.
            tmrLookForHotWire.Enabled = true;

        }


        private void buttonCheckForupdates_Click(object sender, System.EventArgs e)
        {
           
        }

               

        /// <summary>
        /// Hides this form and opens the data log viewer on the shared state manager. Without one,
        /// a new StateManager is built around _commDevice, which is null when no HotWire is
        /// attached.
        /// </summary>
        private void buttonShowDataLogs_Click(object sender, EventArgs e)
        {


            tmrLookForHotWire.Enabled = false;  //disable the HotWire
         
            this.Visible = false;

            if (_statemgr != null) //Try and pass a reference to the same statemgr as the app
            {
                _statemgr.AddFormReference(this);

                FormGraphMain frmdl = new FormGraphMain(_statemgr);
                
                frmdl.Show();




            }
            else //App wasn't in proper state to load up properly
            {
                _statemgr = new StateManager(_commDevice);
                _statemgr.AddFormReference(this);  //Try and pass a reference to the app itself
                FormGraphMain frmdl = new FormGraphMain(_statemgr);

                frmdl.Show();


            }//end else

         }//end on click
        




    #region Thread Task Info  


     //download app from url, uses IE user's default settings for download and saving files.          
        private void OpenMajorUpdateDownload()
        {
            //ESC Latest Version Firmware

            string website = "http://www.vendor.example/hotwire/downloads/latest/LanravanHotWire.zip";

            // Process.Start with a URL opens the default browser on the release archive.
            try
            {
                System.Diagnostics.Process.Start(website);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only a Win32Exception carrying this error code is shown; others of that type are
                // dropped without a message.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }


        }


        /// <summary>
        /// Body of the background notice shown during the network check; the caller joins the
        /// thread, so it waits until this box returns.
        /// </summary>
        private void ThreadTask1()
        {
           // Something that takes a long time on it's own thread (network check)
            int Seconds = 5;
            string Answer = MyMessageBox.ShowBox(Seconds, "Checking For Network Access.", 255, 0, 0);

            if (Answer.Equals("1"))
            {

            }

            if (Answer.Equals("2"))
            {

            }
        }

     
        /// <summary>
        /// Shows the downloading notice with a 20-second count; NagTheUserAboutCheckingForUpdates
        /// joins it before reading the major version.
        /// </summary>
        private void ShowDownloadingNotice()
        {
           // Something that takes a long time on it's own thread (updating)

            int Seconds = 20;

            string Answer = MyMessageBox.ShowBox(Seconds, "Downloading Updates", 255, 0, 0);

            if (Answer.Equals("1"))
            {

            }

            if (Answer.Equals("2"))
            {

            }


        }

        /// <summary>
        /// Asks before downloading the release archive; on "1" WebClient fetches it synchronously
        /// to a relative file name, so the file lands in the process's current directory.
        /// </summary>
        private void OfferMajorUpdateDownload()
        {
            //download the zip file

            string Answer = MyMessageBox.ShowBox("A Major Update is available and requires uninstalling/reinstalling the HotWire software.  Choose OK to download file LanravanHotWire.zip, go to www.vendor.example for reinstall info.", 255, 0, 0);

            if (Answer.Equals("1"))
            {
                WebClient webupdate = new WebClient();
                webupdate.DownloadFile("http://www.vendor.example/hotwire/downloads/latest/LanravanHotWire.zip", " LanravanHotWire.zip");
            }

            if (Answer.Equals("2"))
            {

                Debug.WriteLine("Skipping zip file download");

            }
        }


        /// <summary>
        /// Runs on updateNoticeThread while the device is flashed; UpdateHotWireToNewFirmware joins
        /// it after install.
        /// </summary>
        private void ShowUpdatingNotice()
        {
           // Something that takes a long time on it's own thread (Update)

            int Seconds = 5;
            string Answer = MyMessageBox.ShowBox(Seconds, "Performing HotWire Update, Do Not Disconnect!", 255, 0, 0);

            if (Answer.Equals("1"))
            {

            }


          

        }

        /// <summary>
        /// Runs on updateCompleteThread while the HotWire is being found again after the flash.
        /// </summary>
        private void ShowUpdateCompleteNotice()
        {
            int Seconds = 5;
            string Answer = MyMessageBox.ShowBox(Seconds, "HotWire Update Complete", 255, 0, 0);

            if (Answer.Equals("1"))
            {

            }



        }

        /// <summary>
        /// Shows the same version and support text as the Help button, without touching the timer
        /// or appVersion.
        /// </summary>
        private void ShowVersionInfo()
        {
          

            string Answer1;
            String q1;
            String q2;


            q1 = "Lanravan HotWire Version ";
            q1 += hotwiremajorVersion.ToString() + ".";
            q1 += hotwireVersion.ToString() + ".";
            q1 += bugfixVersion.ToString();
            q2 = "\nFor Product Support Contact:\nsupport@vendor.example\nor www.vendor.example/hotwire.html";
            Answer1 = MyMessageBox.ShowBox(q1 + q2, 255, 255, 255);

            if (Answer1.Equals("1"))
            {

            }

            if (Answer1.Equals("2"))
            {

            }



        }

        /// <summary>
        /// Runs on trd7 while DoActivation sends the activation email; DoActivation joins it after
        /// the send.
        /// </summary>
        private void ThreadTask7()
        {
           // Something that takes a long time on it's own thread (sending activation)
           

            int Seconds = 5;

            string Answer = MyMessageBox.ShowBox(Seconds, "Sending Activation Information, Check Your Email...", 255, 0, 0);

            if (Answer.Equals("1"))
            {

            }


        }


	#endregion

        #region UPDATE SITE AND NETWORK INFO



        /// <summary>
        /// Update check run from FormHW_Load: ping and adapter test, then an HTTP probe of the
        /// site, then a comparison of the web minor version with hotwireVersion. The notice thread
        /// starts first and is joined before any further box, and polling is re-enabled at the end
        /// whatever happened.
        /// </summary>
        private void NagTheUserAboutCheckingForUpdates()
        {
            trd1 = new Thread(new ThreadStart(ThreadTask1));
            trd1.IsBackground = true;
            trd1.Name = "Look for network connection";
            trd1.Start();

            if (IsNetworkConnected())  //first thing to do is determine if the user actually has a network connection
            {
                 Debug.WriteLine("Network Connection Detected");
                //IF THE USER HAS A LINK, FIND THE FILE ON THE WEBSITE, AND SEE IF THE RELEASE WAS UPGRADED
                
                //This if for minor upgrades
                if (ConnectionAvailable("http://www.vendor.example"))  //Try and find a connection to the remote site
                {
                 
                    // A failed fetch yields "1", so with hotwireVersion 0 the comparison below
                    // still offers an update. Convert.ToInt16 turns a null from an empty page into
                    // 0 and throws on text that is not a number, which lands in FormHW_Load's
                    // catch.
                    string webVersion = GetLatestHotWireVersionNumberFromWebsite(latestversionnumberURL);

                    Debug.WriteLine(webVersion, "Minor version from Web is");
                    trd1.Join();

                    //Release is stored in a string, make int convert.  Also, if the page is not found, return a 1 for ESC_Release
                    

                    if (Convert.ToInt16(webVersion) > hotwireVersion)
                       {
                          
                            //Prompt to Give The User A Chance To Update
                            string Answer = MyMessageBox.ShowBox("A new version of software is \navailable! Do you want to \ndownload the newest version?", 255, 0, 0);
                            
                            //Start doing the update, lock out the GUI to stop user interaction.
                            if (Answer.Equals("1"))
                            {
                                // Hiding the form keeps the user away from it while the download
                                // notice and the major check run.
                                this.Visible = false;

                                downloadNoticeThread = new Thread(new ThreadStart(ShowDownloadingNotice));
                                downloadNoticeThread.IsBackground = true;
                                downloadNoticeThread.Name = "Download";
                                downloadNoticeThread.Start();

                                // Joined at once, so the UI thread waits for the notice box to
                                // close before reading the major version.
                                downloadNoticeThread.Join();
			                   
                                //Get the major version and use that logic here!
                                string webmajorVersion = GetMajorVersionNumberFromWebsite(latestmajorversionumberURL);
                                Debug.WriteLine(webmajorVersion, "Major version from Web is");

                                // Only a major version above hotwiremajorVersion, 13 by default,
                                // opens the browser on the archive.
                                if (Convert.ToInt16(webmajorVersion) > hotwiremajorVersion)
                                {
									OpenMajorUpdateDownload();
                                }

                                this.Visible = true;
                            }


                            //Else
                            if (Answer.Equals("2"))
                            {
                            }

                             
                     }//end if good DSData on site



                     else
                    {
                        // Reached when the web minor version is not larger; the message shows the
                        // local version, such as V 13.5.0, and offers the product page.
                        String q1;

                        q1 = "No new version of ESC software is \navailable for this HotWire (V ";
                        q1 += hotwiremajorVersion.ToString() + ".";
                        q1 += hotwireVersion.ToString() + ".";
                        q1 += bugfixVersion.ToString();
                        q1 += "). Do you want to go to Lanravan's website to look for a newer HotWire version?";

                        string Answer1 = MyMessageBox.ShowBox(q1, 255, 0, 0);

                        if (Answer1.Equals("1"))
                        {
                            Process.Start(CURRENT_WEB_URL);
                        }

                        if (Answer1.Equals("2"))
                        {

                        }

                    }//end else no good DSData found

                }
                else
                {
                    // The network is up but the site probe failed.
                    trd1.Join();
                    
                    //User is notified they need to connect to the website
                    int Seconds = 3;
                    string Answer;
                    Answer = MyMessageBox.ShowBox(Seconds, "Unable to connect to website, try again later.", 255, 0, 0);
                    
                }
        
            }//END first case, enough network connected to be able to contact Lanravan
            
            //The following cases are for no network connectivity at all
            else
            {
                // Either the ping failed or no adapter reported a connected state.
                trd1.Join();
                int Seconds = 3;
                string Answer;
                Answer = MyMessageBox.ShowBox(Seconds, "Unable to check for updates, try again later.", 255, 0, 0);

            }

            //Always Turn the timer back on, function returning to regular functionality
            Debug.WriteLine("Enabling HotWire/ESC Timer in nagger");
            tmrLookForHotWire.Enabled = true;
        }//end of update loop




        //Reads the latest minor version number from the website
        private string GetLatestHotWireVersionNumberFromWebsite(string site)
        {
	          // Returns the first line of the page at site, or "1" on any failure; an empty page
	          // gives null from ReadLine.
	          string versionText;
            WebClient webFormatClient = new WebClient();
            Stream webstream = null;

            try
            {
                Debug.WriteLine("Webclient open");
                webstream = webFormatClient.OpenRead(site);
                Debug.WriteLine("Stream Open");
                StreamReader webstreamreader = new StreamReader(webstream);
                versionText = webstreamreader.ReadLine();
                webstream.Close();
            }
                //Takes care of all crufty raised errors
                catch
                {  
                    Debug.WriteLine("Version Data not found");
                    versionText = 1.ToString();

                }
                finally
                {
                    if (webstream != null) //Also after a failed read
                        webstream.Close();
                    // The stream and the client are released on every path.
                    webFormatClient.Dispose();
                }
                return versionText;
            }
       
        
        //Reads the latest major version number from the website
        private string GetMajorVersionNumberFromWebsite(string site)
        {
            // Same as the minor-version reader, used for the major version URL.
            string versionText;
            WebClient webFormatClient = new WebClient();
            Stream webstream = null;

            try
            {

                webstream = webFormatClient.OpenRead(site);
                StreamReader webstreamreader = new StreamReader(webstream);
                versionText = webstreamreader.ReadLine();
                webstream.Close();
            }
            //Takes care of all crufty raised errors
            catch
            {
                Debug.WriteLine("Version Data not found");
                versionText = 1.ToString();

            }
            finally
            {
                if (webstream != null) //Also after a failed read
                    webstream.Close();
                webFormatClient.Dispose();
            }
            return versionText;
        }


        #endregion





    //If an update is available, updating is available, and moving to FormGraphMain, this timer should stop.
    private void tmrLookForHotWire_Tick(object sender, System.EventArgs e)
        {
            
            // Polling step. With no device it checks activation, enumerates USB, accepts exactly
            // one device, checks its firmware against the generation target and may flash it. With
            // a device it drops it once it turns invalid. Last, a device connected at logic level
            // hands off to speed control identification.
            int hotwireFirmwareVersion = 0;

            if (_commDevice == null)
            {
                try
                {    
                    // The first adapter's MAC is the activation identity, checked against the
                    // stored profile on each tick.
                    string macAddress = GetMACAddress();

                    isActivated = UserProfile.CheckForActivation(macAddress);

                    // requireActivation starts false, so enumeration goes ahead even when the
                    // profile is not activated.
                    if (isActivated || !requireActivation)
                    {

                        deviceList = CommDevice.GetDevices();
                        Debug.WriteLine(deviceList.Length);

                        // Zero devices means demo mode, more than one closes the app, and exactly
                        // one is taken as the HotWire.
                        if (deviceList.Length == 1)
                        {
                            _commDevice = deviceList[0];

                            // A new state manager for each discovery; child forms opened later
                            // share this one.
                            _statemgr = new StateManager(_commDevice);

                            Debug.WriteLine(" is my device name", _commDevice.GetName());
                            hotwireFirmwareVersion = _commDevice.USBGetVersion();
                            Debug.Write("HotWire Version is ");
                            Debug.WriteLine(hotwireFirmwareVersion);

                            // A version of -1 ends the app after the device and state manager are
                            // dropped.
                            if (hotwireFirmwareVersion != -1)
                            {
                                // Polling pauses while prompts or a flash may run, and resumes
                                // below.
                                tmrLookForHotWire.Enabled = false;

                                if (_commDevice != null)
                                {
                                    bool isGen3 = false;

                                    labelUpdateInfo.Text = "HotWire \nV: " + hotwireFirmwareVersion;

                                    // Parses the target strings, 3012 and 2012 by default.
                                    int checkgen3Version = System.Convert.ToInt16(newestGen3ServoVersion);
                                    int checkgen2Version = System.Convert.ToInt16(newestGen2ServoVersion);

                                    string ver = hotwireFirmwareVersion.ToString();

                                    // The first digit decides the generation: 3008 is Gen 3, 2005
                                    // is Gen 2, and anything else is treated as Gen 2.
                                    if (ver.StartsWith("3"))
                                    {
                                        isGen3 = true;
                                    }
                                    else
                                    {
                                        isGen3 = false;
                                    }

                                    //Check the firmware version and detect if an update is required
                                    if (isGen3)
                                    {
                                        // Perhaps only update once per day.
                                        if (hotwireFirmwareVersion < checkgen3Version && updateUSBxpressToHID)
                                        {
                                            // Example: 3008 is below 3012, so the user is asked;
                                            // declining closes the app.
                                            string Answer = MyMessageBox.ShowBox("Your HotWire needs to be updated, Update Now?", 255, 0, 0);

                                            if (Answer.Equals("1"))
                                            {
                                                Thread.Sleep(100);
                                                doHotWireUpdate();
                                            }
                                            else
                                            {
                                                //User selected Cancel-Shutdown app

                                                Close();  //Close the Form
                                            }


                                        }
                                    }


                                    else
                                    {
                                        // Perhaps only update once per day.
                                        if (hotwireFirmwareVersion < checkgen2Version && updateUSBxpressToHID)
                                        {
                                            string Answer = MyMessageBox.ShowBox("Your HotWire needs to be updated, Update Now?", 255, 0, 0);

                                            if (Answer.Equals("1"))
                                            {
                                                Thread.Sleep(100);
                                                doHotWireUpdate();
                                            }
                                            else
                                            {
                                                //User selected Cancel-Shutdown app

                                                Close();  //Close the Form
                                            }


                                        }

                                    }

                                    //Versions that no longer have the servo pass-thru enable bootloader code defect 30X = newestservo
                                    if (isGen3 && hotwireFirmwareVersion >= 3012 || !isGen3 && hotwireFirmwareVersion >= 2012)
                                    {
                                        // && binds tighter than ||, so the test reads (Gen 3 and
                                        // at least 3012) or (not Gen 3 and at least 2012); those
                                        // devices get servo mode switched off on the tick that
                                        // finds them.
                                        DisableServoMode();
                                    }



                                }//end of null commdevice check--ESC will be disconnected here

                                tmrLookForHotWire.Enabled = true;

                            }

                            else
                            {
                                _commDevice = null;
                                _statemgr = null;

                                Close();  //Close the Form
                            }

                        }
                        else if (deviceList.Length == 0)
                        {
                            tmrLookForHotWire.Enabled = false;
                            Debug.WriteLine("HotWire/ESC not found");

                            //Warn the user that they did something wrong
                            int seconds = 6;
                            // The box shows on the first miss only; later misses just keep the
                            // demo label.
                            if (!warnedOnceNotFound)
                            {
                                // The state manager is built around a null device, so the Data
                                // Logs and Servo buttons find one in demo mode.
                                _statemgr = new StateManager(_commDevice);

                                string Answer = MyMessageBox.ShowBox(seconds, "Unable to find the HotWire!  Check that the HotWire is connected and the USB cable is plugged into the computer, then try restarting the HotWire software!", 255, 0, 0);
                            }

                            warnedOnceNotFound = true;


                            labelUpdateInfo.Text = "HotWire is \nRunning in \nDemo Mode";

                            //Demo Mode instead of quitting: keep the timer running so the device is detected once connected.
                            tmrLookForHotWire.Enabled = true;


                        }
                        else
                        {
                            Debug.WriteLine("Found too many HotWire/ESCs");

                            int seconds = 6;
                            // More than one device is fatal: the user is told and the app closes.
                            string Answer = MyMessageBox.ShowBox(seconds, "Found too many USB devices, disconnect all unneccessary USB devices then try restarting the HotWire software!", 255, 0, 0);
                            Close();

                        }

                    }//end of is active
                    else //Prompt user to get to form to Activate ESC
                    {
                        // Reached only when requireActivation is true and the profile is not
                        // activated.
                        DoActivation();
                    }



                }//End try


                catch (Exception ex)
                {
                    // Any failure in discovery drops the device and re-enables the form and
                    // polling, so the next tick starts over.
                    Console.WriteLine("No device connected, caught exception: {0}", ex);
                    this.Enabled = true;
                    tmrLookForHotWire.Enabled = true;
                    _commDevice = null;


                }

	        }//End if statemgr null

            else
            {
                // A device that reports itself invalid is dropped, and the next tick enumerates
                // again.
                if (!_commDevice.IsValid())
                {
                    _commDevice = null;
                    deviceVersion = null;
                }
            }

            


            //Connection 0 = disconnect, 1 = C connected, 2 = Logic Level connected
            //Only read data back from an app if it's properly attached at logic level
            if (_commDevice != null)
                {
                    deviceVersion = null;

                    if (_commDevice.IsConnected(2)) //2 is large logic
                    {
                        // Forms timer ticks arrive on the UI thread, so InvokeIfRequired runs the
                        // check directly here.
                        InvokeIfRequired(delegate() { this.HotWireIsConnectedCheckWhichESCConnected(); });

                    }

                }

          }//End CLK2:TIMER


    //Avoidance Testing Bug in threaded timer functions
    private void InvokeIfRequired(MethodInvoker m)
    {
        // Runs m on the form's thread: marshals with Invoke when called from another thread,
        // otherwise calls it in place.
        if (this.InvokeRequired)
            this.Invoke(m);
        else
            m.Invoke();
    }

    /// <summary>
    /// Trial and activation flow. Declining spends one trial per run and re-enables polling; at
    /// zero trials without activation a demo notice appears. Accepting needs a network, collects
    /// user details, emails an activation code built from the MAC, then asks for the key back.
    /// </summary>
    private void DoActivation()
    {
       

        String UserEmailAddress = "";
        String userName = "";
        String userCompany = "";
      

        try
        {

            // Remaining trial count from the stored profile; it is shown in the prompt and
            // decremented locally to match the profile.
            int repeats = UserProfile.GetActivationCount();

                bool doSomeActivation = false;

                tmrLookForHotWire.Enabled = false;
                Debug.WriteLine("HotWire needs to be activated");

                string Answer = MyMessageBox.ShowBox("HotWire App has not been activated, " + repeats + " free trials remain.  Activate Now?", 255, 0, 0);

                if (Answer.Equals("1"))
                {
                    Debug.WriteLine("Trying to activate");
                    doSomeActivation = true;

                }
                else
                {
                    Debug.WriteLine("Skipping Activation");
                    
                    // checkOnceIfActivated limits the decrement to one per run even when later
                    // ticks prompt again.
                    if (checkOnceIfActivated)
                    {
                        checkOnceIfActivated = false;
                        UserProfile.DecrementActivationCount(); //Decrement the Count
                        repeats--;

                        //User can navigate into the app again without activiation warnings unless repeats == 0;
                        requireActivation = false;
                        tmrLookForHotWire.Enabled = true;
                    }
                }



                // Example: with 1 trial left, a first decline drops repeats to 0 and this notice
                // appears.
                if ((repeats <= 0) && (!doSomeActivation))
                {
                    int miliseconds = 6;
                    string Answer3 = MyMessageBox.ShowBox(miliseconds, "HotWire App has reached the maximum free trials, running in Demo mode!", 255, 0, 0);
                    
                    isActivated = false;
                }


               

                //Full activation in progress
                if (doSomeActivation)
                {

                    // The form is disabled while the activation exchange runs; the re-enable calls
                    // below undo it.
                    this.Enabled = false;


                    trd1 = new Thread(new ThreadStart(ThreadTask1));
                    trd1.IsBackground = true;
                    trd1.Name = "Look for network connection";
                    trd1.Start();



                    //Check for Network Connection
                    if (IsNetworkConnected())  //first thing to do is determine if the user actually has a network connection
                    {
                        trd1.Join();


                    int finishedFlag = 0;
                    // Layout of the result: 0 the pressed button, 1 name, 2 company, 3 email.
                    string[] myUserData = ActivateMessageBox.ShowBox(finishedFlag, "Please complete all sections.", "000000000000", 0, 0, 0);
                     
                    if (myUserData[0].Equals("2"))
                            {
                                Debug.WriteLine("User Cancelled Activation");

                                // On cancel the user may still enter a key already received; both
                                // branches then continue to the email step below.
                                bool needsToActivate = PromptForActivationKey();


                                if (needsToActivate)
                                {
                                    isActivated = true;
                                    
                                    tmrLookForHotWire.Enabled = true;
                                }
                                else //User attempted to use a Mac Address from another Mac.  Invalidate everything just to be safe
                                {
                                    int difference = UserProfile.GetActivationCount();
                                    if (difference > 0)
                                    {

                                        UserProfile.DecrementActivationCount();
                                        requireActivation = false;
                                        tmrLookForHotWire.Enabled = true;
                                    }
                                }


                            }//End user cancelled pop-up, check if they have a activation key
                            else
                            {
                                
                                Debug.WriteLine("Getting Activation Info");
                            	
								userName = myUserData[1];
                                userCompany = myUserData[2];
                                UserEmailAddress = myUserData[3];

                            }


                        

                            //Signfies that we're about to send a transmission to the vendor--syncing the HotWire App with the server
                            trd7 = new Thread(new ThreadStart(ThreadTask7));
                            trd7.IsBackground = true;
                            trd7.Name = "HWActivate"; 
                            trd7.Start();
                            
                            //Generate a activation number for the user
                            String macForEmailer = GetMACAddress();
                            // The activation code is the MAC encrypted by UserProfile and emailed
                            // to the entered address; PromptForActivationKey later decrypts what
                            // the user types and compares it with the same MAC.
                            String activationForEmailer = UserProfile.Encrypt(macForEmailer, true);

                            EmailSender.SendEmail(userName, userCompany, UserEmailAddress, activationForEmailer);

                            trd7.Join();


                            Debug.WriteLine("Enter Activation Info");
                            
                            // A valid key clears requireActivation; an invalid one spends a trial
                            // if any remain and lets polling continue.
                            bool needsToActivate2 = PromptForActivationKey();

                            if (needsToActivate2)
                            {
                                requireActivation = false;
                                tmrLookForHotWire.Enabled = true;
                            }
                            else //User attempted to use a Mac Address from another Mac.  Invalidate everything just to be safe
                            {
                                int difference = UserProfile.GetActivationCount();

                                if (difference > 0)
                                {

                                    UserProfile.DecrementActivationCount();
                                    requireActivation = false;
                                    tmrLookForHotWire.Enabled = true;
                                }
                            }

                        }//END NETWORK CONNECTED CASE
                        else  //Not important later on
                        {
                            trd1.Join();
                            
                            Debug.WriteLine("Unable to connect with server, check Network connections or try again later.");

                        }

                        
                        this.Enabled = true;

                }//End of full activation


            this.Enabled = true;

        }
        catch
        {
            // Any failure in the flow re-enables the form; polling stays as it was last set.
            Debug.WriteLine("Unable to Activate.");
            this.Enabled = true;
        }




    }//END DO Activation


        //MAC Address stuff
#region MAC ADDRESS STUFF
        private string GetMACAddress()
        {
            // Returns the physical address of the first adapter that has a non-empty one, as a
            // twelve-digit uppercase hex string without separators, or an empty string when no
            // adapter has one.
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            String sMacAddress = string.Empty;

            
            foreach (NetworkInterface adapter in nics)
            {
                // Once an address is found, later adapters are skipped, so the enumeration order
                // fixes which adapter identifies the machine.
                if (sMacAddress == String.Empty)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }

            }
            return sMacAddress;
        }
        
        /// <summary>
        /// Needs both a successful ping of googleIpAddress within 120 ms and a WMI network adapter
        /// reporting NetConnectionStatus 2, which WMI defines as Connected.
        /// </summary>
        private bool IsNetworkConnected()
		{
           
			bool connected = false;
			
            Ping pingSender = new Ping();

            // Use the default Ttl value which is 128,
            // but change the fragmentation behavior.
            PingOptions options = new PingOptions();

            options.DontFragment = true;

            // Create a buffer of 32 bytes of data to be transmitted.
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            // 32 ASCII bytes form the echo payload.
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 120;
           
            // Ping.Send raises PingException instead of returning a status when the send itself
            // fails.
            PingReply reply = pingSender.Send(googleIpAddress, timeout, buffer, options);
            if (reply.Status == IPStatus.Success)
            {
                Debug.WriteLine("Address: {0}", reply.Address.ToString());
           
				connected = true;

            }
            
            if (connected) {
                // Reset so that only a connected adapter can make the result true.
                connected = false;
                Debug.WriteLine("System Shows Valid Network Connection");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT NetConnectionStatus FROM Win32_NetworkAdapter");
                foreach (ManagementObject mo in searcher.Get()) {
                    if (mo["NetConnectionStatus"] != null) {
                        if (Convert.ToInt32(mo["NetConnectionStatus"]).Equals(2))
                        {
                            connected = true;
                            break;
                        }
                    }
                }
                searcher.Dispose();

            }

            return connected;

		}




		/// <summary>
		/// Method to detect that a server is available before trying to access
		/// data on the server. This method is not available with WebClient
		/// </summary>
		/// <param name="strServer">Server to check</param>
		/// <returns>true if server is available, false if server is not available</returns>
		public bool ConnectionAvailable(string strServer)
		
        {
            // GetResponse raises WebException for error statuses, which the catch turns into
            // false; other exceptions go to the caller.
            System.Diagnostics.Debug.WriteLine("Looking for connection to server");
            try
			{
				HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(strServer);
                   
				HttpWebResponse response = (HttpWebResponse) request.GetResponse();
				if (HttpStatusCode.OK == response.StatusCode)
				{
					// HTTP = 200 - Internet connection available, server online
					response.Close();
					return true;
				}
				else
				{
					// Other status - Server or connection not available
					response.Close();
					return false;
				}
			}
			catch (WebException)
			{
				// Exception - connection not available
                System.Diagnostics.Debug.WriteLine("Webexception thrown");
				return false;
			}

          
		}



        //Ask the user for the activation key matching this MAC address
        private bool PromptForActivationKey()
        {
            // Shows the key dialog filled with the encrypted MAC, and returns true only when the
            // entered code decrypts to this machine's MAC and UserProfile stores it. Cancel, a
            // mismatch or any exception gives false.
            bool needsMembership = false;

            //Try and see if the user has an activation key for this specific Mac address
            try
            {

                    //Get MAC and repeat back what was registered with the mail server.  
                String macForActivationKey;
                    macForActivationKey = GetMACAddress();


                    String activationForMacKey;
                    activationForMacKey = UserProfile.Encrypt(macForActivationKey, true);

                    int kOne = 1;
                    // Index 4 of the result holds the code field, on both the cancel and the
                    // accept path.
                    string[] myUserData = ActivateMessageBox.ShowBox(kOne, "Enter Activation Code", activationForMacKey, 0, 0, 0);

                    if (myUserData[0].Equals("2")) //User hit Cancel
                    {
                        String macToSendForAdmin = myUserData[4];
                        Debug.WriteLine("User Cancelled Activation, Mac Address is " + macToSendForAdmin);
                    }
                    else
                    {

                        Debug.WriteLine("Activating");
                        String newActivationNumber = myUserData[4];
                        String macEntered = UserProfile.Decrypt(newActivationNumber, true);


                        //If there are matching Codes for the MAC ADDRESS, store the activation
                        if (macEntered == macForActivationKey)
                        {
                            Debug.WriteLine("Decrypt matches!");
                            if (UserProfile.SetActivationData(macEntered))
                            {
                                needsMembership = true;
                            }

                        }
                        else //Invalidate the Activation Code
                        {
                            Debug.WriteLine("Decrypt does not match!");
                        }

                    }//End try receiving data




                }
				catch
				{
	                return false;
				}

			
			
			return needsMembership;
		}


        
        #endregion




    #region PwrOn Functions


        /// <summary>
        /// Sends an eight-byte LED pattern starting at offset 0 whose first byte is 0xFC; errors
        /// are logged and ignored.
        /// </summary>
        private void SetLEDs()
        {

            try
            {
                int bytelength = 0x08;    //Fill out the array

                // A new byte array is already zero-filled, so only the first byte needs setting.
                byte[] ledBytes = new byte[bytelength];
                int start = 0x00;

           

           for (int i = 0; i < bytelength; i++)
                {
                    ledBytes[i] = 0x00;
                    i++;
                }

                
                //Set the whole thing on
                ledBytes[0x00] = 0xFC;
                
            
                _commDevice.SetLEDDisplay(start, ledBytes, 0x00);

            }
            catch
            {
                 System.Diagnostics.Debug.WriteLine("Unable to Set LEDs");
                
            
            }

        }


        /// <summary>
        /// Runs the servo test and returns the first byte of the reply
        /// </summary>
        private byte ServoTest()
        {

            // Returns byte 0 of the device's reply, or 0 when the call throws.
            int dataformat = 0x00;
            

            byte rpm = 0x00;

            try
            {

                byte[] retVal = _commDevice.TestServo(dataformat);
                

                //Fill out the byte array: get RPM byte here
                rpm = retVal[0x00];

               
              
                return rpm;

            }
            catch
            {
                 System.Diagnostics.Debug.WriteLine("Unable to Test Servo");
                
                 return rpm;
            }
            
            
          
        }

        /// <summary>
        /// Turns off servo mode on the connected device
        /// </summary>
        private void DisableServoMode()
        {

            // The null guard lets the timer call this without checking the device first.
            if (_commDevice != null)
            {
                _commDevice.DisableServoMode();
            }


        }
        #endregion






        #region REGISTRY INFO FUNCTIONS TO FIND LOCAL PROGRAM FILES DIRECTORY


        /// <summary>
        /// Finds an installed product whose DisplayName contains c_name in the HKLM uninstall keys,
        /// the native view first and then Wow6432Node, and returns its InstallLocation; returns
        /// "FALSE" when nothing matches or a subkey cannot be read.
        /// </summary>
        public string checkInstalled(string c_name)
        {
            string displayName;
            string returnstring = "FALSE";

            // search in: LocalMachine
            string keyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

            try
            {
                String[] subkeyNameList = key.GetSubKeyNames();

                foreach (string subkeyName in subkeyNameList)
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkeyName))
                    {
                        try
                        {
                            displayName = subkey.GetValue("DisplayName") as string;
                            // Contains is case-sensitive, so c_name must match the registry
                            // casing.
                            if (displayName != null && displayName.Contains(c_name))
                            {
                                // A matching entry without InstallLocation throws here, and the
                                // catch returns "FALSE".
                                returnstring = subkey.GetValue("InstallLocation").ToString();
                                Debug.WriteLine(displayName + " installed at: " + returnstring);
                                return returnstring;
                            }

                        }
                        catch (System.Exception exc)
                        {
                            key.Close();
                            Debug.WriteLine("gahhhh!");
                            return returnstring;
                        }
                    }
                }

                key.Close();

            }
            finally { if (key != null) key.Dispose(); }


            // search in: LocalMachine_64
            keyName = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            // Second pass over the 32-bit uninstall view on 64-bit Windows.
            key = Registry.LocalMachine.OpenSubKey(keyName);

            try
            {
                String[] subkeyNameList = key.GetSubKeyNames();

                foreach (string subkeyName in subkeyNameList)
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkeyName))
                    {
                        try
                        {
                            displayName = subkey.GetValue("DisplayName") as string;
                            if (displayName != null && displayName.Contains(c_name))
                            {
                                returnstring = subkey.GetValue("InstallLocation").ToString();
                                Debug.WriteLine(displayName + " installed at: " + returnstring);
                                return returnstring;
                            }

                        }
                        catch (System.Exception exc)
                        {
                            key.Close();
                            Debug.WriteLine("gahhhh!");
                            return returnstring;
                        }
                    }
                }

                key.Close();
            }
            finally { if (key != null) key.Dispose(); }

            // NOT FOUND
            return returnstring;
        }


        #endregion

        /// <summary>
        /// Hides the form, opens the servo download page, then closes.
        /// </summary>
        private void goToServoDownload()
        {
            this.Visible = false;
            Debug.WriteLine("Closing HotWire, Opening Browser to Servo Download");

            Process.Start(SERVO_DOWNLOAD_URL);

            Close();
        }


        /// <summary>
        /// Opens the servo test form on the shared state manager; without one, the user is told to
        /// reconnect and the app closes.
        /// </summary>
        private void buttonStartServoPortal_Click(object sender, EventArgs e)
        {

            tmrLookForHotWire.Enabled = false;
            this.Visible = false;

            
            if (_statemgr != null) //Try and pass a reference to the same statemgr as the app
            {
                _statemgr.AddFormReference(this);

                FormServoTest frm = new FormServoTest(_statemgr);
                frm.Show();

                Debug.WriteLine("Showing Servo Test Form");

            }
            else //App wasn't in proper state to load up properly
            {
                string Answer = MyMessageBox.ShowBox("Unable to get version, unplug the HotWire from USB, reconnect, and restart the HotWire!", 255, 0, 0);

                if (Answer.Equals("1"))
                {

                }
                this.Close();  //Close the Form


            }//end else

        }//end if usb press

        //PROTOTYPE CODE
        private void ZoomIn()
        {
            // Starts the system magnifier, waits 500 ms for it to load, then for each magnify
            // process reads its window placement and clicks at fixed screen points.
            System.Diagnostics.Process myMagnifier = new System.Diagnostics.Process();
            // Ensure that the file exists in the indicated directory on the very first test run!
            myMagnifier.StartInfo.FileName = @"C:\Windows\System32\magnify.exe";
            myMagnifier.Start();
            
            Thread.Sleep(500);  //Just a little pause for loading Magnifier
            

            Process[] saProcs = Process.GetProcessesByName("magnify");
            foreach (Process pr in saProcs)
            {

                IntPtr handle = pr.MainWindowHandle;
                WINDOWPLACEMENT lpwndpl = new WINDOWPLACEMENT();

                // GetWindowPlacement requires length to hold the structure size before the call.
                lpwndpl.length = Marshal.SizeOf(lpwndpl);
                GetWindowPlacement(handle, ref lpwndpl);

                //Move Magnifier to 0,0
                MoveWindow(handle, new Point(0, 0));

                //Logic that determines if Magnifier needs to be clicked once in order to expand it.  Otherwise, do nothing.
                if (lpwndpl.rcNormalPosition.Size.Width == 132)
                {
                    FormHW.SetCursorPos(15, 15);    //Sets the mouse at 15,15
                    // A left press and release make one click at the current cursor, which is why
                    // SetCursorPos runs first; the flag values come from HardwareEvents.
                    FormHW.mouse_event(FormHW.HardwareEvents.MouseLeftDown, 15, 15, 0, 0);
                    FormHW.mouse_event(FormHW.HardwareEvents.MouseLeftUp, 15, 15, 0, 0);
                }

                FormHW.SetCursorPos(25, 25);    //Sets the mouse at 25,25
                FormHW.mouse_event(FormHW.HardwareEvents.MouseLeftDown, 25, 25, 0, 0);
                FormHW.mouse_event(FormHW.HardwareEvents.MouseLeftUp, 25, 25, 0, 0);


            }


        }

        //Magnifier Helper Functions
#region Magnifier Application stuff


        #region WINDOWS FUNCTION INTEROP DECLARATION
            [DllImport("user32.dll")]
            static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndl);

            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            static extern bool SetCursorPos(int X, int Y);

            [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
            public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

                       
        #region Hardwareevents  WIN32 structure

                /// <summary>
                /// Win32 mouse_event flag bits; they can be OR-ed together.
                /// </summary>
                public static class HardwareEvents
                {
                    public static int MouseMove = 0x0001;
                    public static int MouseLeftDown = 0x0002;
                    public static int MouseLeftUp = 0x0004;
                    public static int MouseRightDown = 0x0008;
                    public static int MouseRightUp = 0x0010;
                    public static int MiddleMouseDown = 0x0020;
                    public static int MiddleMouseUp = 0x0040;
                    public static int MouseWheel = 0x0800;
                }
        #endregion

        #endregion











        #region WIN32 structures WINDOOWPLCAMENT

        /// <summary>
        /// Sequential layout keeps the fields in the order user32 fills them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public System.Drawing.Point ptMinPosition;
            public System.Drawing.Point ptMaxPosition;
            public System.Drawing.Rectangle rcNormalPosition;
        }
        #endregion

        private void MoveWindow(IntPtr handle, Point point)
        {
        }

                
#endregion
#region COMPONENTS DESIGNER INFO

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer cleanup; the timer belongs to components and is disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            
            base.Dispose(disposing);

        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHW));
            this.buttonQuit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tmrLookForHotWire = new System.Windows.Forms.Timer(this.components);
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.buttonShowDataLogs = new System.Windows.Forms.Button();
            this.buttonStartServoApp = new System.Windows.Forms.Button();
            this.labelCurrentFirmware = new System.Windows.Forms.Label();
            this.labelByteReceived = new System.Windows.Forms.Label();
            this.labelUpdateInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonQuit
            // 
            this.buttonQuit.Location = new System.Drawing.Point(265, 114);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(75, 25);
            this.buttonQuit.TabIndex = 3;
            this.buttonQuit.Text = "Exit";
            this.buttonQuit.BackColor = System.Drawing.SystemColors.Control;
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(52, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(249, 96);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tmrLookForHotWire
            // 
            this.tmrLookForHotWire.Interval = 1000;
            this.tmrLookForHotWire.Tick += new System.EventHandler(this.tmrLookForHotWire_Tick);
            // 
            // buttonHelp
            // 
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonHelp.Location = new System.Drawing.Point(186, 114);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 25);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCopyright.Location = new System.Drawing.Point(6, 9);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(40, 27);
            this.labelCopyright.TabIndex = 3;
            this.labelCopyright.Text = "Copyright\r\nLanravan, Inc.\r\n2009-17";
            // 
            // buttonShowDataLogs
            // 
            this.buttonShowDataLogs.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonShowDataLogs.Location = new System.Drawing.Point(105, 114);
            this.buttonShowDataLogs.Name = "buttonShowDataLogs";
            this.buttonShowDataLogs.Size = new System.Drawing.Size(75, 25);
            this.buttonShowDataLogs.TabIndex = 1;
            this.buttonShowDataLogs.Text = "Data Logs";
            this.buttonShowDataLogs.BackColor = System.Drawing.SystemColors.Control;
            this.buttonShowDataLogs.UseVisualStyleBackColor = true;
            this.buttonShowDataLogs.Visible = false;
            this.buttonShowDataLogs.Click += new System.EventHandler(this.buttonShowDataLogs_Click);
            // 
            // buttonStartServoApp
            // 
            this.buttonStartServoApp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStartServoApp.Location = new System.Drawing.Point(24, 114);
            this.buttonStartServoApp.Name = "buttonStartServoApp";
            this.buttonStartServoApp.Size = new System.Drawing.Size(75, 25);
            this.buttonStartServoApp.TabIndex = 4;
            this.buttonStartServoApp.Text = "Servo";
            this.buttonStartServoApp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStartServoApp.UseVisualStyleBackColor = true;
            this.buttonStartServoApp.Click += new System.EventHandler(this.buttonStartServoPortal_Click);
            // 
            // labelCurrentFirmware
            // 
            this.labelCurrentFirmware.AutoSize = true;
            this.labelCurrentFirmware.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCurrentFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentFirmware.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelCurrentFirmware.Location = new System.Drawing.Point(103, 154);
            this.labelCurrentFirmware.Name = "labelCurrentFirmware";
            this.labelCurrentFirmware.Size = new System.Drawing.Size(67, 9);
            this.labelCurrentFirmware.TabIndex = 5;
            this.labelCurrentFirmware.Text = "Current Firmware";
            this.labelCurrentFirmware.Visible = false;
            // 
            // labelByteReceived
            // 
            this.labelByteReceived.AutoSize = true;
            this.labelByteReceived.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelByteReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelByteReceived.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelByteReceived.Location = new System.Drawing.Point(32, 154);
            this.labelByteReceived.Name = "labelByteReceived";
            this.labelByteReceived.Size = new System.Drawing.Size(56, 9);
            this.labelByteReceived.TabIndex = 6;
            this.labelByteReceived.Text = "Byte Received:";
            this.labelByteReceived.Visible = false;
            // 
            // labelUpdateInfo
            // 
            this.labelUpdateInfo.AutoSize = true;
            this.labelUpdateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdateInfo.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelUpdateInfo.Location = new System.Drawing.Point(6, 79);
            this.labelUpdateInfo.Name = "labelUpdateInfo";
            this.labelUpdateInfo.Size = new System.Drawing.Size(47, 27);
            this.labelUpdateInfo.TabIndex = 9;
            this.labelUpdateInfo.Text = "HotWire is\r\nRunning in\r\nDemo Mode";
            // 
            // FormHW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(352, 268);
            this.Controls.Add(this.labelUpdateInfo);
            this.Controls.Add(this.labelByteReceived);
            this.Controls.Add(this.labelCurrentFirmware);
            this.Controls.Add(this.buttonStartServoApp);
            this.Controls.Add(this.buttonShowDataLogs);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonQuit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHW";
            this.Text = "Lanravan HotWire";
            this.Load += new System.EventHandler(this.FormHW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
