/*
 * Downloads the data log held by a CommDevice, turns it into Data.Session objects and graphs them,
 * and can also erase the log. A button click starts DownloadLoggedDataThread on a worker thread.
 * That thread asks for the length, fetches the bytes into _loggedData, then uses Invoke so
 * ParseDownloadedData and UpdateGUI run on the form's thread. The task, step and version fields
 * are shared state: the worker or the erase handler writes them, and UpdateGUI copies them onto
 * the labels and progress bar. Parsing picks calibration constants from the first four characters
 * of _dragonslVersionString before handing everything to Data.Session.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using SelnoMex;

namespace SelnoMex
{
	/// <summary>
	/// Summary description for DataLogParser.
	/// </summary>
	public class DataLogParser : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static and true here, so every handler writes its DEBUG trace lines to the console and
		/// flushes them at once.
		/// </summary>
		public static bool _debugMode = true;

		// Calibration Data
		private double _currentFactor = 0.0;
		/// <summary>
		/// Chosen per ESC type in ParseDownloadedData; the unknown-type branch sets it to 0, and
		/// _currentFactor stays 0.0 in the code here.
		/// </summary>
		private double _voltageFactor = 0.0;
		/// <summary>
		/// Thermistor and motor-temperature constants; ParseDownloadedData sets some of them per
		/// ESC type and passes all of them, with _tempR0 left at 0.0, to
		/// Data.Session.ParseMultiSessionData.
		/// </summary>
		private double _tempB = 0.0, _motorTempB = 0.0, _tempR2 = 0.0, _tempR0 = 0.0, _motorTempR2 = 0.0, _motorTempV = 0.0;

		// State variables
		private byte[] _loggedData = null;
		/// <summary>
		/// ESC name set during parsing and written into saved files; it stays "TEST" until a parse
		/// reaches the ESC check.
		/// </summary>
		private string _esc = "TEST";
		
		// User Settings
		private int _numPoles = 4;
		/// <summary>
		/// Motor setup values that SaveSessions passes, together with _numPoles, to the file
		/// writer; no method here changes them from these defaults.
		/// </summary>
		private double _gearRatio = 1.0;
		private int _kv = 5700;

		// GUI and User Interaction Variables
		private CommDevice _commDev = null;
		private ArrayList _initialVersions = new ArrayList();
		private ArrayList _finalVersions = new ArrayList();
		private ArrayList _flashFilenames = new ArrayList();
		private ArrayList _settingsDataFilenames = new ArrayList();
		private ArrayList _flashFileObjects = new ArrayList();
		private ArrayList _settingFileObjects = new ArrayList();

		private bool _connected = false;
		/// <summary>
		/// Shown on the labels by UpdateGUI; each starts as "Not Connected".
		/// </summary>
		private string _linkVersionString = "Not Connected";
		private string _bootloaderVersionString = "Not Connected";
		private string _serialNumberString = "Not Connected";
		private string _dateStampString = "Not Connected";
		private string _timeLogString = "Not Connected";
		/// <summary>
		/// Not displayed; its first four characters choose the ESC calibration in
		/// ParseDownloadedData. With the initial "Not Connected" no prefix matches, so the
		/// unknown-ESC branch runs.
		/// </summary>
		private string _dragonslVersionString = "Not Connected";

        private string _currentTaskString = "Waiting for Connection...";
        /// <summary>
        /// Progress bar position and maximum read by UpdateGUI; writers must keep _currentStep
        /// between 0 and _maxSteps.
        /// </summary>
        private int _currentStep = 0, _maxSteps = 0;

        private string _resultLabelString = "Waiting for Connection...";
        private Color _resultColor = Color.Gold;


        ///////////////////////////////////////

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _linkVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _escVersion;
        private System.Windows.Forms.Panel _connectionPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _currentTask;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ProgressBar _updateProgress;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Button eraseButton;
        private System.Windows.Forms.Label _serialNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label _dateStamp;
        private System.Windows.Forms.Label _timeLog;
        private System.Windows.Forms.Label label6;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Keeps the device that every erase and download call goes through.
		/// </summary>
		public DataLogParser(CommDevice cd)
		{
			_commDev = cd;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Copies the shared state fields onto the controls, so it must run on the form's thread;
        /// the worker thread reaches it only through Invoke.
        /// </summary>
        void UpdateGUI()
        {
            _connectionPanel.BackColor = _connected ? Color.Green : Color.Red;
            
            _linkVersion.Text = _linkVersionString;
            _escVersion.Text = _bootloaderVersionString;
            _serialNumber.Text = _serialNumberString;
            _dateStamp.Text = _dateStampString;
            _timeLog.Text = _timeLogString;
            _currentTask.Text = _currentTaskString;

            _updateProgress.Minimum = 0;
            // Maximum is set before Value because the ProgressBar throws if Value is outside
            // Minimum..Maximum when assigned; for a zero-length log both are 0, which is still in
            // range.
            _updateProgress.Maximum = _maxSteps;
            _updateProgress.Value = _currentStep;
        }

		/// <summary>
		/// Closing this form ends the whole process with exit code 0, not just the window.
		/// </summary>
		private void DataLogParser_Closed(object sender, System.EventArgs e)
		{
			Environment.Exit(0);
		}

		private void downloadButton_Click(object sender, System.EventArgs e)
		{
			#region Read Logged Data

			if(_debugMode)
			{
				Console.WriteLine("DEBUG - Reading Logged Data");
				Console.Out.Flush();
			}


			// The download runs off the UI thread so the form keeps repainting; the click handler
			// returns as soon as the thread starts.
			Thread workerThread = new Thread(new ThreadStart(DownloadLoggedDataThread));
			workerThread.Name = "Read Logged Data Thread";
			workerThread.Start();


			#endregion //Read Logged Data
		}

		private void eraseButton_Click(object sender, System.EventArgs e)
		{
			#region Clear Logged Data

			if(_debugMode)
			{
				Console.WriteLine("DEBUG - Clearing Logged Data");
				Console.Out.Flush();
			}

			// Erasing runs synchronously on the UI thread, so the bar shows step 1 of 100 until
			// EraseLoggedData returns; Invoke from the form's own thread calls UpdateGUI directly.
			_currentTaskString = "Erasing Logged Data";
			_maxSteps = 100;
			_currentStep = 1;

			this.Invoke(new MethodInvoker(UpdateGUI));

			try
			{
				_commDev.EraseLoggedData();
			}
			catch(Exception ex)
			{
				if(_debugMode)
				{
					Console.WriteLine("DEBUG - Error Clearing Logged Data:\n" + ex.ToString());
					Console.Out.Flush();
				}
				// The error is reported but not rethrown, so the status below is reset to Ready
				// after both outcomes.
				MessageBox.Show(this, "Error while erasing logged data:\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			_currentTaskString = "Ready...";
			_maxSteps = 100;
			_currentStep = 0;

			this.Invoke(new MethodInvoker(UpdateGUI));

			#endregion //Clear Logged Data
		}

		private void DownloadLoggedDataThread()
		{
			#region Download Current Data

			try
			{
				// The length is fetched first because it sets the progress bar maximum before any
				// bytes are read.
				int len = _commDev.GetLoggedDataLength();

				_currentTaskString = "Downloading Logged Data";
				_maxSteps = len;
				_currentStep = 0;
				this.Invoke(new MethodInvoker(UpdateGUI));

				// GetLoggedData receives UpdateGUI and _currentStep by reference, so the bar
				// position during the transfer is whatever that call writes there.
				_loggedData = _commDev.GetLoggedData(len, new MethodInvoker(UpdateGUI), ref _currentStep);

				_currentTaskString = "Parsing Logged Data";
				_maxSteps = 100;
				_currentStep = 100;
				this.Invoke(new MethodInvoker(UpdateGUI));

				// Parsing goes through Invoke so its message boxes and the graphs are created on
				// the form's thread.
				this.Invoke(new MethodInvoker(ParseDownloadedData));
			}
			catch(Exception ex)
			{
				// Assignment above happens only on success, so clearing the buffer here keeps an
				// earlier download from being parsed as this result.
				_loggedData = null;

				if(_debugMode)
				{
					Console.WriteLine("DEBUG - Error Downloading Logged Data:\n" + ex.ToString());
					Console.Out.Flush();
				}

				// The null data shows the "Unable to retrieve data" box
				this.Invoke(new MethodInvoker(ParseDownloadedData));
			}

			// This reset runs after both the success and the error path.
			_currentTaskString = "Ready...";
			_maxSteps = 100;
			_currentStep = 0;
			this.Invoke(new MethodInvoker(UpdateGUI));

			#endregion //Download Current Data
		}

		/// <summary>
		/// A null buffer means the download failed and an empty one means the device had no log;
		/// only non-empty data is parsed.
		/// </summary>
		private void ParseDownloadedData()
		{
			if(_loggedData == null)
			{
				MessageBox.Show(Form.ActiveForm, "Unable to retrieve data", "Error", MessageBoxButtons.OK);
			}
			else if(_loggedData.Length == 0)
			{
				MessageBox.Show(Form.ActiveForm, "Data Not Found", "No Data", MessageBoxButtons.OK);
			}
			else
			{
				// Parse it
				try
				{
					// string.Compare with length 4 looks only at the first four characters, so a
					// version string starting "8XTM" followed by anything selects the RSX
					// constants below.
					if(string.Compare("R2TM", 0, _dragonslVersionString, 0, 4) == 0)
					{
						Console.WriteLine("RSG2 ESC in DataLogParser");
						_esc = "RSG2";
						_motorTempR2 = 10000;
						_motorTempV = 4.6;
						_voltageFactor = 0.06468749999999998;
						_tempB = 0;
					}
					else if(string.Compare("RPTM", 0, _dragonslVersionString, 0, 4) == 0)
					{
						Console.WriteLine("RSSP ESC in DataLogParser");
						_esc = "RSSP";
						_motorTempR2 = 10000;
						_motorTempV = 4.6;
						_voltageFactor = 0.06468749999999998;
						_tempB = 0;
					}
					else if(string.Compare("8XTM", 0, _dragonslVersionString, 0, 4) == 0)
					{
						Console.WriteLine("RSX ESC in DataLogParser");
						_esc = "RSX";
						_motorTempR2 = 10000;
						_motorTempV = 3.3;
						_voltageFactor = 0.06468749999999998;
						_tempB = 0;
						_tempR2 = 10000;
					}
					else if(string.Compare("8YTM", 0, _dragonslVersionString, 0, 4) == 0)
					{
						Console.WriteLine("RSXG2 ESC in DataLogParser");
						_esc = "RSXG2";
						_motorTempR2 = 10000;
						_motorTempV = 3.3;
						_voltageFactor = 0.06468749999999998;
						_tempB = 0;
						_tempR2 = 10000;
					}
					else if(string.Compare("M2TM", 0, _dragonslVersionString, 0, 4) == 0)
					{
						Console.WriteLine("RX8G2 ESC in DataLogParser");
						_esc = "RX8G2";
						_motorTempR2 = 10200;
						_motorTempV = 3.3;
						_voltageFactor = 0.06468749999999998;
						_tempB = 0;
						_tempR2 = 10200;
					}
					else
					{
						// An unrecognised prefix still goes on to parsing, with the voltage factor
						// set to 0.
						Console.WriteLine("Unknown ESC in DataLogParser");
						_esc = "Unknown ESC";
						_voltageFactor = 0;
					}

					// Set after the branch, so every ESC type, unknown included, uses the same
					// motor B value.
					_motorTempB = 3455;

					// Any exception from parsing or graphing falls to the catch below and shows
					// one generic error box.
					Data.Session[] sessions = Data.Session.ParseMultiSessionData(_loggedData, _currentFactor, _voltageFactor, _tempB, _tempR2, _motorTempB, _motorTempR2, _motorTempV, _tempR0);
					GraphSessions(sessions);
				}
				catch (Exception)
				{
					MessageBox.Show(Form.ActiveForm, "An error occured while trying to parse the Logged data", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Hands the parsed sessions straight to Data.Session for display.
		/// </summary>
		private void GraphSessions(Data.Session [] sessions)
		{
			Data.Session.GraphMultiSessionData(sessions);
		}

		/// <summary>
		/// Asks for a .csv target and writes the sessions, the ESC name and the motor settings
		/// through Data.Session.StoreMultiSessionFile; cancelling the dialog writes nothing.
		/// </summary>
		private void SaveSessions(Data.Session [] sessions)
		{
			// Write out the data
			string userSetup = "All User Setup values will go here";
			SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Filter = "Data Log Files (*.csv)|*.csv|All files (*.*)|*.*";
			saveDlg.FilterIndex = 1;
			saveDlg.RestoreDirectory = true;

			if(saveDlg.ShowDialog() == DialogResult.OK)
			{
				string filename = saveDlg.FileName;
				try
				{
					// Passing false overwrites an existing file instead of appending, and the text
					// is written as ASCII.
					using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.ASCII))
					{
						Data.Session.StoreMultiSessionFile(sw, sessions, userSetup, _esc, _numPoles, _gearRatio, _kv);
						sw.Flush();
						sw.Close();
					}
				}
				catch(Exception ex)
				{
					// Write errors are shown to the user and not rethrown.
					MessageBox.Show(this, "Error while writing data to file:\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
