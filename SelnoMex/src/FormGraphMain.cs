/*
 * Gets logged runs from the controller or from a file, turns the chosen run into per-channel value
 * lists and draws them as up to eight graphs. It also writes the logging settings back to the
 * controller. A download runs on a worker thread that passes the raw bytes through _loggedData and
 * hands parsing and drawing back to the UI thread with Invoke. Choosing a run sets the channel
 * lists, enable masks and sample time. UpdateGuiSessionChanged then sizes the time axis before
 * DisplayDataGraphs rebuilds every data source. Menu clicks change flags, masks, layout or colour
 * and redraw.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PrecisionTimer;
using GraphLib;

namespace SelnoMex
{
	/// <summary>
	/// Summary description for FormGraphMain.
	/// </summary>
	public class FormGraphMain : System.Windows.Forms.Form
	{
		// display resolutions (ticks shown per window)
		private const int TIME_CALIB = 300;
		/// <summary>
		/// Widths of the visible x window in samples. At a 0.1 s sample time, loRes of 600 samples
		/// is one minute; at 2 s, hiRes of 30 samples is also one minute.
		/// </summary>
		private const int hiRes = 30;
		private const int medHiRes = 60;
		private const int medRes = 120;
		private const int medLoRes = 300;
		private const int loRes = 600;

		// define data indexes, this is needed, because we use one
		// single ArrayList to hold the data from all available data fields
		private static int THROTTLE	= 0;
		/// <summary>
		/// Channel order from 0 (throttle) to 7 (motor temperature). The case numbers in
		/// DisplayDataGraphs and the colour index in ApplyColorSchema follow this same order.
		/// </summary>
		private static int PWM    	= 1;
		private static int VOLTAGE	= 2;
		private static int RIPPLE	= 3;
		private static int BEC	  	= 4;
		private static int ESC_TEMP	= 5;
		private static int SPEED    = 6;
		private static int MOTOR_TEMP = 7;

		/// <summary>
		/// Data points of the selected run, set by PopulateDataLists.
		/// </summary>
		private SelnoMex.Data.Session.DataPoint[] _points;

        /// <summary>
        /// All runs from the last download or opened file. It is set to null before each download
        /// or open, so a failed parse leaves no runs and the run list is disabled.
        /// </summary>
        private SelnoMex.Data.Session[] _sessions;
		/// <summary>
		/// Index of the run being shown; -1 means none is selected.
		/// </summary>
		private int sessionIndex;

		/// <summary>
		/// DisplayDataGraphs creates exactly this many data sources. ApplyColorSchema and
		/// OnTimerTick index display.DataSources up to this count, so the display must already hold
		/// that many sources when they run.
		/// </summary>
		private int NumGraphs=8;
		/// <summary>
		/// Key for the layout switch in DisplayDataGraphs. The default is the autoscaled vertically
		/// aligned layout.
		/// </summary>
		private string GraphType="VERTICAL_ALIGNED_AUTO";
		/// <summary>
		/// Must match one of the case labels in ApplyColorSchema; an unmatched key leaves the
		/// current colours in place.
		/// </summary>
		private string CurColorSchema = "BLACK";

		/// <summary>
		/// Ticks every 40 ms, but OnTimerTick only does work in the ANIMATED_AUTO layout.
		/// </summary>
		private PrecisionTimer.Timer mTimer = null;
		/// <summary>
		/// Set once when the timer starts, so OnTimerTick measures the animation phase as the time
		/// elapsed since then.
		/// </summary>
		private DateTime timerStart = DateTime.Now; // start time of the precisiontimer
		
		// Graph Enable buttons
		private bool throttleEnabled = false;
		/// <summary>
		/// A channel is drawn when its flag is set or its menu item is checked.
		/// </summary>
		private bool pwmEnabled = false;
		private bool voltageEnabled = false;
		private bool rippleEnabled = false;
		private bool becEnabled = false;
		private bool escTempEnabled = false;
		private bool speedEnabled = false;
		private bool motorTempEnabled = false;

		// corresponding logging modes for graphs
		private byte logSampleFreq = 10;
		/// <summary>
		/// Bit masks for the channels the controller should log. Low byte: bit 7 is throttle and
		/// bit 6 is voltage. High byte: bit 0 PWM, bit 1 ripple, bits 2 and 3 speed, bit 4 motor
		/// temperature, bit 5 ESC temperature, bit 6 BEC. logSampleFreq counts 50 per second of
		/// sample time, so its default of 10 means 0.2 s.
		/// </summary>
		private byte logEnableHiByte = 0x00;
		private byte logEnableLoByte = 0x00;
        /// <summary>
        /// 1 or 0, written to the settings byte at data_reset_by_brake. On firmware version 254 and
        /// above, Load replaces this default with the controller's own value.
        /// </summary>
        private byte dataResetByBrake = 0x01;  // default to on  

        // corresponding user valued for logging/data erase
        private int log_samp_freq = 47;
        /// <summary>
        /// Positions in the settings byte array returned by GetCurrentSettings: 47 is the sample
        /// rate, 48 and 49 are the high and low enable bytes, and 58 is the brake data reset flag.
        /// </summary>
        private int log_samp_enable_hi = 48;
        private int log_samp_enable_lo = 49;
        private int data_reset_by_brake = 58;  

        /// <summary>
        /// Taken from the selected run; stays 0xff until a run is loaded.
        /// </summary>
        private int resetSource = 0xff;

        // store total time in logging mode
        private int totalRunTime = 0;

        // display timing
        private double SAMPLE_TIME_THIS_RUN = 0.2;
        /// <summary>
        /// Taken from the selected run. SAMPLE_TIME_THIS_RUN holds the sample interval in seconds,
        /// and RenderXLabel compares it exactly against 0.1, 0.5, 1 and 2.
        /// </summary>
        private int frequency = 5;
       
        /// <summary>
        /// minuteGridMark is the number of samples between grid lines and xWidth is the visible x
        /// range. InitializeDisplay sets both from logSampleFreq, for example 300 each for 0.2 s
        /// sampling.
        /// </summary>
        private int minuteGridMark = 300;
        private int xWidth = 300;

        // Data storage for graphs
		private System.Collections.ArrayList list       = new ArrayList();
		/// <summary>
		/// Per-channel boxed values, cleared and refilled by PopulateDataLists. The list field
		/// above holds the transformed values of the channel being drawn; DisplayDataGraphs builds
		/// it and CalcDataGraph reads it.
		/// </summary>
		private System.Collections.ArrayList _throttle	= new ArrayList();
		private System.Collections.ArrayList _pwm		= new ArrayList();
		private System.Collections.ArrayList _voltage	= new ArrayList();
		private System.Collections.ArrayList _ripple	= new ArrayList();
		private System.Collections.ArrayList _bec		= new ArrayList();
		private System.Collections.ArrayList _escTemp	= new ArrayList();
		private System.Collections.ArrayList _speed		= new ArrayList();
		private System.Collections.ArrayList _motorTemp = new ArrayList();
        
        // factors to calc voltage and temp from raw data
        private double _currentFactor = 0.0;
        /// <summary>
        /// ParseDownloadedData sets these per device type and passes them to ParseMultiSessionData.
        /// _currentFactor stays 0.0 in this file. _tempR0 is assigned only for the QSTM prefix, so
        /// every other prefix passes whatever value it already holds.
        /// </summary>
        private double _voltageFactor = 0.0;
        private double _tempB = 0.0;
        private double _motorTempB = 0.0;
        private double _tempR2 = 0.0;
        private double _tempR0 = 0.0;

		/// <summary>
		/// Motor temperature parameters, set per device type together with the factors above.
		/// </summary>
		private double _motorTempR2 = 0.0;
		private double _motorTempV = 0.0;

		// logged data string from mcu converted to bytes
		private byte[] _loggedData = null;

		// escType name stored with the data
		private string _esc = "DEMO";

		// number of motor poles for RPM display
		private int _numPoles = 4;

		// units for graph display
		private int _units = 1;

		/// <summary>
		/// _kv is passed unchanged to the file store and parse calls. The two metric flags choose
		/// Celsius (true) or Fahrenheit (false), and every unit handler sets both flags together.
		/// </summary>
		private int _kv = 2400;
		private bool escTempMetric = false;
		private bool motorTempMetric = false;

		// demo mode
		private bool demoMode = true;

        // viewer window
        private bool isViewerWindow = false;

		// progress bar for data download
		private int _currentStep = 0;

		// strings from the cypress
        private string strEscAndVersion = "DEMO000";
        /// <summary>
        /// Split from the bootloader string: the first four characters give the type and the rest
        /// gives the version number, for example "M2TM254" gives "M2TM" and "254".
        /// </summary>
        private string strdeviceVersion;
        private string strdeviceType;

		// comm device reference
		private CommDevice _commDev = null;

		/// <summary>
		/// frmr1 is assigned only in Load when firmware version is 232 or higher.
		/// UpdateSpeedControlUserSettings, SaveUserSettingsRawDataToFile and the non-demo close
		/// paths all call into it.
		/// </summary>
		private FormR1 frmr1;
		private FormHW frmhw;
		/// <summary>
		/// Null in windows made with the parameterless constructor. Code that reaches it has to be
		/// behind an isViewerWindow or demoMode check.
		/// </summary>
		public StateManager _stateMgr;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Its DataSources list is cleared and rebuilt on every DisplayDataGraphs call.
		/// </summary>
		private PlotterDisplayEx display = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem antiAliasedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem highQualityToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem highSpeedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stackedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticallyAlignedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tiledVerticalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tiledHorizontalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem overlaidAutoscaledToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tiledVerticalAutoscaledToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tiledHorizontalAutoscaledToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticallyAlignedAutoscaledToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem colorSchemesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem grayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lightBlueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem animatedGraphDemoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem singleDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eraseDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemThrottle;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPWM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVoltage;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRipple;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBEC;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEscTemp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSpeed;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMotorTemp;
		private System.Windows.Forms.ToolStripMenuItem saveDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sampleTimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loggingOffToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem every2SecondsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem every1SecondsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem every05SecondsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem every02SecondsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem every01SecondsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem imperialToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem metricCToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem twoPoleMotorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fourPoleMotorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem metricFToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRuns;
		private System.Windows.Forms.ToolStripMenuItem resolutionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem highResToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem medHighResToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem medResToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem medLowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lowResToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unitsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ProgressBar progressBarDownload;
		private System.Windows.Forms.ToolStripMenuItem motorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem twoPoleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fourPoleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMinY;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMaxY;
		private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveSettings;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectDone;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoggingTimeSaveSettings;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoggingTimeDone;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataAutoEras;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataAutoErase;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem transparentToolStripMenuItem;

		
		// Constructor allows access to all the data in all the sessions
		public FormGraphMain() 
		{
			// Builds a file viewer window with no state manager or comm device. isViewerWindow is
			// set here, and Load, which runs later when the form is shown, reads it to disable
			// download, export and the channel items.
			InitializeComponent();
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.None;

			display.Refresh();
			UpdateColorSchemaMenu();
			startFormTimer();
			isViewerWindow = true;
		}

		// Actually main constructor for Form Graph
		public FormGraphMain(StateManager sm) 
		{
			// Takes the comm device from the state manager now, so CreateDev must already have
			// run. A later device change is not seen by this form.
			InitializeComponent();
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.None;

			_stateMgr = sm;
			_commDev = _stateMgr.GetCommDev();
			display.Refresh();
			UpdateColorSchemaMenu();
			startFormTimer();
		}

		private void startFormTimer()
		{
			// The period is in milliseconds; OnTimerTick does its redraw through Invoke.
			mTimer = new PrecisionTimer.Timer();
			mTimer.Period = 40;
			mTimer.Tick += new EventHandler(OnTimerTick);
			timerStart = DateTime.Now;
			mTimer.Start();
		}

		/// <summary>
		/// Sets demoMode, which later decides whether Save Settings items appear and where closing
		/// the window returns to. The device path reads type and version from the bootloader
		/// string. Version 232 or higher enables download; version 254 or higher also reads the
		/// remote-erase flag from settings byte 58. Any exception on the way falls back to demo
		/// mode with download disabled.
		/// </summary>
		private void FormGraphMain_Load(object sender, EventArgs e)
		{
			try
			{
				if(isViewerWindow)
				{
					// Data from file, do not allow Download command
					DisableAllGraphs();
                    DisableDownload();
                    DisableExport();
					demoMode = true;
					
				}
				else
				{
		            strdeviceType = ExtractESCType();
		            strdeviceVersion = ExtractCurrentVersion();
					
                    if (strdeviceType == "R2TM" ||
						strdeviceType == "M2TM" ||
						strdeviceType == "RPTM" ||
						strdeviceType == "8XTM" ||
						strdeviceType == "8YTM" ||
						strdeviceType == "M3TM" ||
						strdeviceType == "M4TM" ||
						strdeviceType == "QSTM" ||
						strdeviceType == "B2TM" ||
						strdeviceType == "B1TM" ||
						strdeviceType == "SPTM")
                    {
                        // Convert.ToInt16 throws on version text that is not a number. The catch
                        // below then switches to demo mode.
                        if (Convert.ToInt16(strdeviceVersion) >= 232)
                        {
                            // Selects or creates the cached settings form for this device, which
                            // the settings read and write paths use afterwards.
                            frmr1 = _stateMgr.GetFormReference(strdeviceType);
                            int version = Convert.ToInt16(strdeviceVersion);

                            // for versions greater than 4.0, get data erase from remote option, assumes 4.1+ esc

                            if (version >= 254)
                            {
                                // get back current user settings

                                byte[] settings = frmr1.GetCurrentSettings();

                                // data_reset_by_brake index in settings
                                if (settings[data_reset_by_brake] == 1)
                                {
                                    // The menu check mirrors settings byte 58: a value of 1 checks
                                    // it, and any other value unchecks it and stores 0.
                                    toolStripMenuItemDataAutoErase.Checked = true;
                                    dataResetByBrake = 0x01;
                                }
                                else
                                {
                                    toolStripMenuItemDataAutoErase.Checked = false;
                                    dataResetByBrake = 0x00;
                                }
                            }
                            else
                            {
                                // Firmware below 254 has no remote-erase setting, so the item is
                                // hidden.
                                toolStripMenuItemDataAutoErase.Visible = false;
                            }

                            // Clearing demoMode lets the Save Settings items appear and makes
                            // closing return to the device form.
                            demoMode = false;
                        }
                        else
                        {
                            // disable downloading data
                            DisableDownload();
                            demoMode = true;
                        }
                    }
                    else
                    {
                        // disable downloading data
                        DisableDownload();
                        demoMode = true;
                    }

				}
			}
			catch
			{
				// Covers a missing device, a bad version string or a failed settings read. All of
				// them end in the same demo state.
				System.Diagnostics.Debug.WriteLine("Unable To Get Device");
                DisableDownload();  
				demoMode = true;
			}

		}

        // FormGraph Cancel means hide the window, keeping the form state,
        // there is NO Dispose() and NO OnClosed, no need to reload form
		private void FormGraph_Closing(object sender, CancelEventArgs e)
		{
            // Hides the window, then hands control back: in demo mode the hardware form resumes
            // looking for a controller; otherwise the device form gets the re-read type and
            // version. Viewer windows only hide.
            this.Visible = false;
            
            if(isViewerWindow)
			{
			}
			else
			{
			    if(demoMode)
   			    {
				    frmhw = _stateMgr.GetFormReference();
				    frmhw.TurnOnTimerToLookForESC();
                } 
			    else
			    {
                    strdeviceType = ExtractESCType();
                    strdeviceVersion = ExtractCurrentVersion();
                    frmr1.EnableConnectionCheckerAndShowForm(strdeviceType, strdeviceVersion);

			    }
			}
			// Setting Cancel to false lets the close go ahead after the hand-back above.
			e.Cancel = false;
		}

        // FormGraphMain OnClosing got hit, need to clean up and dispose
        protected override void OnClosing(CancelEventArgs e)
		{
            // The display is disposed before base.OnClosing runs. The code after it only switches
            // forms and does not touch the display.
            display.Dispose();
            base.OnClosing(e);

			if(isViewerWindow)
			{
			}
			else
			{
    			if(demoMode)
    			{
	    			// Same hand-back as the closing handler: resume looking for a controller in
	    			// demo mode, or show the device form again.
	    			frmhw = _stateMgr.GetFormReference();
		    		frmhw.TurnOnTimerToLookForESC();
			    }
			    else
			    {
                    frmr1 = _stateMgr.GetFormReference(strdeviceType);
                    frmr1.Show();
                }
			}
		}

        // shutting down the application
        protected override void OnClosed(EventArgs e)
        {
            // Stopping the timer before disposing it means no further tick starts work on a closed
            // form.
            mTimer.Stop();
            mTimer.Dispose();
            base.OnClosed(e);
        }

		// get the device type from the cypress buffer and return it
        private string ExtractESCType()
        {
			// Also stores the full string in strEscAndVersion, which ParseDownloadedData compares
			// against. Remove(4, 3) needs at least seven characters and keeps everything except
			// positions 4 to 6: "M2TM254" gives "M2TM", and a shorter string throws
			// ArgumentOutOfRangeException.
			strEscAndVersion = _commDev.GetBootloaderVersion();
            return strEscAndVersion.Remove(4, 3);
        }

		// get the device firmware version from the cypress buffer and return it
        private string ExtractCurrentVersion()
        {
			string bootloaderVersion = _commDev.GetBootloaderVersion();
			// Drops the four-character type prefix: "M2TM254" gives "254". A string shorter than
			// four characters throws.
            return bootloaderVersion.Remove(0,4);
        }

        /// <summary>
        /// Writes the sample rate, the channel enable bytes and, from firmware 254 on, the
        /// remote-erase flag into the controller. It does nothing in demo mode. Each path reads the
        /// current settings first, so every other byte in the array goes back unchanged.
        /// </summary>
        private void UpdateSpeedControlUserSettings()
        {
            if (!demoMode)
            {
                int version = Convert.ToInt16(strdeviceVersion);

                // This is a 4.1 or greater device, use new bootloader

                if (version >= 254)
                {
                    // The throttle profiles are read before anything is erased, so they can be
                    // written back after the erase below.
                    byte[] formattedForcedTrackbarUserValues = frmr1.GetCurrentSettings();
                    byte[] throttleProfile1 = frmr1.GetThrottleProfiles();


                    formattedForcedTrackbarUserValues[log_samp_freq] = logSampleFreq;
                    formattedForcedTrackbarUserValues[log_samp_enable_hi] = logEnableHiByte;
                    formattedForcedTrackbarUserValues[log_samp_enable_lo] = logEnableLoByte;
                    formattedForcedTrackbarUserValues[data_reset_by_brake] = dataResetByBrake;

                    // delete the old logging time and logsettings

                    _commDev.EraseProgramValues();
                    // Both stored areas are erased before the new values are sent; writing happens
                    // only after the erase.
                    _commDev.EraseThrottleValues();

                    // set new logging time and log settings

                    frmr1.SendFormattedSettingsToESC(formattedForcedTrackbarUserValues);
                    // The throttle profile and the safety reset value go back after the main
                    // settings, in this order.
                    frmr1.SendThrottleProfileToESC(throttleProfile1);
                    frmr1.WriteSafetyResetUserValue(formattedForcedTrackbarUserValues);


                    System.Diagnostics.Debug.WriteLine("Wrote Throttle Profile 1");

                    System.Diagnostics.Debug.WriteLine("Wrote Sample Rate Value " + formattedForcedTrackbarUserValues[log_samp_freq]);
                    System.Diagnostics.Debug.WriteLine("Log Hi Byte " + formattedForcedTrackbarUserValues[log_samp_enable_hi]);
                    System.Diagnostics.Debug.WriteLine("Log Lo Byte " + formattedForcedTrackbarUserValues[log_samp_enable_lo]);
                    System.Diagnostics.Debug.WriteLine("Wrote Brake Data Reset Value " + formattedForcedTrackbarUserValues[data_reset_by_brake]);

                    // update global array for display on form

                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_freq] = formattedForcedTrackbarUserValues[log_samp_freq];
                    // Copies the four written bytes into the device form's array, so that form
                    // shows the new values without reading the controller again.
                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_enable_hi] = formattedForcedTrackbarUserValues[log_samp_enable_hi];
                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_enable_lo] = formattedForcedTrackbarUserValues[log_samp_enable_lo];
                    frmr1.formattedForTrackbarCurrentUserValues[data_reset_by_brake] = formattedForcedTrackbarUserValues[data_reset_by_brake];

                }
                else // older versions do not have data erase code
                {
                    // Firmware below 254 has no remote-erase byte and no throttle-profile rewrite.
                    // Only the sample rate and the two enable bytes are changed.
                    byte[] formattedForcedTrackbarUserValues = frmr1.GetCurrentSettings();

                    formattedForcedTrackbarUserValues[log_samp_freq] = logSampleFreq;
                    formattedForcedTrackbarUserValues[log_samp_enable_hi] = logEnableHiByte;
                    formattedForcedTrackbarUserValues[log_samp_enable_lo] = logEnableLoByte;

                    // delete the old logging time
                    _commDev.EraseProgramValues();

                    // set new logging time
                    frmr1.SendFormattedSettingsToESC(formattedForcedTrackbarUserValues);

                    System.Diagnostics.Debug.WriteLine("Wrote Sample Rate Value " + formattedForcedTrackbarUserValues[log_samp_freq]);
                    System.Diagnostics.Debug.WriteLine("Log Hi Byte " + formattedForcedTrackbarUserValues[log_samp_enable_hi]);
                    System.Diagnostics.Debug.WriteLine("Log Lo Byte " + formattedForcedTrackbarUserValues[log_samp_enable_lo]);

                    // update global array for display on form
                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_freq] = formattedForcedTrackbarUserValues[log_samp_freq];
                    // Same mirroring as above, for the three bytes this path writes.
                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_enable_hi] = formattedForcedTrackbarUserValues[log_samp_enable_hi];
                    frmr1.formattedForTrackbarCurrentUserValues[log_samp_enable_lo] = formattedForcedTrackbarUserValues[log_samp_enable_lo];
                  }
            }
        }

		// Enable downloading data ONLY when connected to ESC
		private void EnableDownload()
		{
            // Download and erase are always enabled or disabled together.
            downloadToolStripMenuItem.Enabled = true;
            eraseDataToolStripMenuItem.Enabled = true;
		}
		
		// Disable downloading data when ESC is disconnected
		private void DisableDownload()
		{
			downloadToolStripMenuItem.Enabled = false;
			eraseDataToolStripMenuItem.Enabled = false;
		}

        // Enable exporting .csv data.  only can export graph output. 
        private void EnableExport()
        {
            // Export writes only the selected run; see ExportDataFile.
            exportDataToolStripMenuItem.Enabled = true;
        }

        // Disable exporting .csv data
        private void DisableExport()
        {
            exportDataToolStripMenuItem.Enabled = false;
        }

        private void DisableAllGraphs()
        {
            // Used for viewer windows, where the channels drawn come from each run's own enable
            // flags and not from menu clicks.
            toolStripMenuItemThrottle.Enabled = false;
            toolStripMenuItemPWM.Enabled = false;
            toolStripMenuItemVoltage.Enabled = false;
            toolStripMenuItemRipple.Enabled = false;
            toolStripMenuItemBEC.Enabled = false;
            toolStripMenuItemEscTemp.Enabled = false;
            toolStripMenuItemSpeed.Enabled = false;
            toolStripMenuItemMotorTemp.Enabled = false;
        }

		// update MCU download progress bar on form
		private void UpdateDownloadProgressBar()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (InvokeRequired)
			{
			   // adjust the progressBar value
			   this.Invoke(new MethodInvoker(UpdateDownloadProgressBar));
			}
			else
			{
				// Only makes the bar visible. Its marquee style animates by itself, and no
				// progress value is set here.
				progressBarDownload.Visible = true;	
			}
		}

		private void downloadToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The download runs on its own thread so the UI keeps responding. A new Thread is a
			// foreground thread by default, so the process stays alive until the download returns.
			System.Diagnostics.Debug.WriteLine("Reading Logged Data");

			// start MCU data download on separate thread
			System.Threading.Thread usbDataDownloadThread = new System.Threading.Thread(new System.Threading.ThreadStart(DownloadLoggedDataThread));
			usbDataDownloadThread.Name = "Data Thread";
			usbDataDownloadThread.Start();
		}

		private void eraseDataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("Clearing Logged Data");
			try
			{
				// Only Yes erases; No and Cancel both leave the data untouched.
				DialogResult result = MessageBox.Show("Do you want to erase all data?", "Confirmation", MessageBoxButtons.YesNoCancel);
				if(result == DialogResult.Yes)
				{
					// Erases the log first, then restarts the controller. Any exception is shown
					// to the user.
					_commDev.EraseLoggedData();
					_commDev.RebootHoldDataLow();
					MessageBox.Show(Form.ActiveForm,"Hint: When on the track, you can press and hold the 'INC' to erase ALL data in the controller.  Or, in the Logging->Sample Rate menu, put a checkmark by 'Remote Data Erase' and now you can use your radio to erase the data logs by holding full brake for about 5 seconds.", "Data Erased", MessageBoxButtons.OK);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("Error Clearing Logged Data:\n" + ex.ToString());
				MessageBox.Show(Form.ActiveForm, ex.Message, "Erase Failed", MessageBoxButtons.OK);
			}
		}

		private void saveDataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            // Nothing is saved until runs exist from a download or an opened file.
            if (_sessions != null)
            {
                SaveDataFile(_sessions);
            }
        }

		private void newToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens a separate viewer window with no connection to the controller.
			Form newWindow = new FormGraphMain();
			newWindow.Show();
		}

		private void exportDataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (_sessions != null)
			{
				ExportDataFile(_sessions);
			}
		}

		private void openFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Clears the runs first, so a cancelled or failed open leaves the run list empty and
			// disabled. Invoke from the UI thread runs UpdateGUI straight away.
			_sessions = null;
			GetDataFromFile();
			this.Invoke(new MethodInvoker(UpdateGUI));
			CreateSessionListAndDisplayMostRecent();
		}

		private void UpdateGUI()
		{
			// Enables the graph, display and logging menus for a recognised controller type, and
			// shows the remote-erase item only for firmware 254 and above. The demo branch leaves
			// the logging menu as it is.
			if(_esc != "DEMO")
			{
				graphToolStripMenuItem.Enabled = true;
				displayToolStripMenuItem.Enabled = true;
				loggingToolStripMenuItem.Enabled = true;

				int version = Convert.ToInt16(strdeviceVersion);
				if(version >= 254)
				{
					toolStripMenuItemDataAutoErase.Visible = true;
				}
				else
				{
					toolStripMenuItemDataAutoErase.Visible = false;
				}
				System.Diagnostics.Debug.WriteLine("Enabling Menus");
			}
			else
			{
				graphToolStripMenuItem.Enabled = true;
				displayToolStripMenuItem.Enabled = true;
				System.Diagnostics.Debug.WriteLine("Enabling Menus In UpdateGUI even though no controller is connected");
			}
		}

		/// <summary>
		/// Runs on the worker thread. It shows the bar, fetches the bytes while the comm device
		/// advances _currentStep, then marshals parsing, menu update, run list and bar hiding to
		/// the UI thread in that order. On failure _loggedData is set to null and, unless the
		/// window has closed, the same steps show the error, empty the run list and hide the bar.
		/// </summary>
		private void DownloadLoggedDataThread()
		{
			try
			{
				_sessions = null;
				int dataLength = _commDev.GetLoggedDataLength();
				this.Invoke(new MethodInvoker(UpdateDownloadProgressBar));
				_loggedData = _commDev.GetLoggedData(dataLength, new MethodInvoker(UpdateGUI), ref _currentStep);
				ShowDownloadedData();
			}
			catch(Exception ex)
			{
				_loggedData = null;
				System.Diagnostics.Debug.WriteLine("Error Downloading Logged Data:\n" + ex.ToString());
				try
				{
					ShowDownloadedData();
				}
				catch(Exception)
				{
					// The window has closed meanwhile, or the step that failed fails again.
				}
			}
		}

		// On the UI thread, in order: parse, menu update, run list, bar hidden.
		private void ShowDownloadedData()
		{
			this.Invoke(new MethodInvoker(ParseDownloadedData));
			this.Invoke(new MethodInvoker(UpdateGUI));
			this.Invoke(new MethodInvoker(CreateSessionListAndDisplayMostRecent));
			this.Invoke(new MethodInvoker(progressBarDownload.Hide));
		}

        private void ParseDownloadedData()
        {
            // A null array means the transfer failed. An empty array shows its message but still
            // goes on to the prefix checks and the parse below.
            if (_loggedData == null)
            {
                MessageBox.Show(Form.ActiveForm, "Unable to get data", "Error", MessageBoxButtons.OK);
                System.Diagnostics.Debug.WriteLine("Error Getting Logged Data");
            }
            else
            {

                if (_loggedData.Length == 0)
                {
                    MessageBox.Show(Form.ActiveForm, "Data Not Found", "No Data", MessageBoxButtons.OK);
                    System.Diagnostics.Debug.WriteLine("Data not found");
                }

                try
                {
                    // Compares the first four characters of strEscAndVersion with each known
                    // prefix. The first match sets the display name, window title, pole count and
                    // conversion factors; no match falls to the demo settings at the end.
                    if (String.Compare("R2TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        // RS GEN2
                        _esc = "RS GEN2";
                        this.Text = "RS Gen2";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        // R2TM, RPTM, SPTM, B2TM, B1TM and the fallback share these values: motor
                        // reference 10000 at 4.6, 2 poles, the smaller voltage factor and _tempB
                        // of 0. _tempR2 is not set on these paths and keeps its previous value.
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }
                    else if (String.Compare("RPTM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        // RS SPEC
                        _esc = "RS SPEC";
                        this.Text = "RS Spec";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }
                    else if (String.Compare("SPTM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        // RS SPEC
                        _esc = "RS SPEC";
                        this.Text = "RS Spec";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }
                    else if (String.Compare("8XTM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RSX";
                        this.Text = "RSX";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 3.3;
                        _numPoles = 2;
                        // This path unchecks four-pole without checking two-pole.
                        // AssumeMotorPoleBasedOnEscType later sets both checks from _numPoles, so
                        // the menu ends up matching 2 poles.
                        fourPoleToolStripMenuItem.Checked = false;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10000.0;
                    }
                    else if (String.Compare("8YTM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        //RSXPRO
                        _esc = "RSXG2";
                        this.Text = "RSX";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 3.3;
                        _numPoles = 2;
                        fourPoleToolStripMenuItem.Checked = false;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10000.0;
                    }
                    else if (String.Compare("M2TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RX8 GEN2";
                        this.Text = "RX8 Gen2";
                        // The M-prefixed types and QSTM use 10200 for both resistances, 3.3 as the
                        // motor reference and 4 poles. The 8X and 8Y types use 10000 and 2 poles.
                        _motorTempR2 = 10200.0;
                        _motorTempV = 3.3;
                        _numPoles = 4;
                        fourPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10200.0;
                    }
                    else if (String.Compare("M3TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RX8 GEN2";
                        this.Text = "RX8  GEN2";
                        _motorTempR2 = 10200.0;
                        _motorTempV = 3.3;
                        _numPoles = 4;
                        fourPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10200.0;
                    }
                    else if (String.Compare("M4TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RX8 GEN3";
                        this.Text = "RX8  GEN3";
                        _motorTempR2 = 10200.0;
                        _motorTempV = 3.3;
                        _numPoles = 4;
                        fourPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10200.0;
                    }
                    else if (String.Compare("QSTM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RX4";
                        this.Text = "RX4";
                        _motorTempR2 = 10200.0;
                        _motorTempV = 3.3;
                        _numPoles = 4;
                        fourPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.10898437499999998;
                        _tempB = 3455.0;
                        _tempR2 = 10200.0;
                        // The only place _tempR0 is set. It then stays set for any later download
                        // in this window.
                        _tempR0 = 10270.0;
                    }
                    else if (String.Compare("B2TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RS PRO BE";
                        this.Text = "RS Pro BE";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }
                    else if (String.Compare("B1TM", 0, strEscAndVersion, 0, 4) == 0)
                    {
                        _esc = "RS PRO 1S";
                        this.Text = "RS Pro 1S";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }
                    else
                    {
                        // Format Error, show demo
                        _esc = "DEMO";
                        this.Text = "Demo Data Analyzer";
                        _motorTempR2 = 10000.0;
                        _motorTempV = 4.6;
                        _numPoles = 2;
                        twoPoleToolStripMenuItem.Checked = true;
                        _voltageFactor = 0.06468749999999998;
                        _tempB = 0.0;
                    }

                    // One motor temperature constant for every type, set after the prefix chain.
                    _motorTempB = 3455.0;

                    // Any exception from parsing shows the corrupted-data message. _sessions then
                    // stays null, because the download thread cleared it before fetching.
                    _sessions = SelnoMex.Data.Session.ParseMultiSessionData(_loggedData, _currentFactor, _voltageFactor, _tempB, _tempR2, _motorTempB, _motorTempR2, _motorTempV, _tempR0);
                }
                catch (Exception)
                {
                    MessageBox.Show(Form.ActiveForm, "Error In Data", "Data Corrupted", MessageBoxButtons.OK);
                    System.Diagnostics.Debug.WriteLine("Error in Data");
                }
            }
        }

		private void CreateSessionListAndDisplayMostRecent()
		{
			// Fills the run list, shows the newest run if there is one, then redraws. With no runs
			// the redraw still runs on whatever the lists hold.
			PopulateSessionList();

			// select and draw the most recent session

			sessionIndex = SelectSession();
			if(sessionIndex >= 0)
			{
				PopulateDataLists(sessionIndex);
			}
			
			// compute the graphs, update UI
			UpdateGuiSessionChanged();
		}

		private void UpdateGuiSessionChanged()
		{
	
			// InitializeDisplay sets xWidth and minuteGridMark from logSampleFreq, which
			// DisplayDataGraphs then uses, so these two calls must keep this order.
			UpdateLogTimeMenu();
			InitializeDisplay();
			AssumeMotorPoleBasedOnEscType();
			DisplayDataGraphs();
			display.Refresh();
			UpdateColorSchemaMenu();
		}

		private void AssumeMotorPoleBasedOnEscType()
		{
			// -1 means leave the menus as they are. A unit value of 0 selects metric and any other
			// value selects English; 2 poles selects two-pole and any other count selects
			// four-pole.
			if (_units != -1)
			{
				if (_units==0)
				{
					metricToolStripMenuItem.Checked=true;
					escTempMetric=true;
					motorTempMetric=true;
					englishToolStripMenuItem.Checked=false;
				}
				else
				{
					englishToolStripMenuItem.Checked=true;
					escTempMetric=false;
					motorTempMetric=false;
					metricToolStripMenuItem.Checked=false;
				}
			}

			// update number of motor poles
			if (_numPoles != -1)
			{
				if (_numPoles == 2)
				{
					twoPoleToolStripMenuItem.Checked=true;
					fourPoleToolStripMenuItem.Checked=false;
				}
				else
				{
					fourPoleToolStripMenuItem.Checked=true;
					twoPoleToolStripMenuItem.Checked=false;
				}
			}

		}
		
		private int SelectSession()
		{
            // Picks the last run. An empty array also gives -1, through Length minus 1.
            if (_sessions != null)
            {
                return _sessions.Length - 1;
            }

			return -1;
		}

		private void PopulateSessionList()
		{
			// Items are the Session objects themselves, so the list shows their ToString text. The
			// label is rewritten on every pass and ends as the total, for example "5 Runs Saved"
			// for five runs.
			toolStripComboBoxRuns.Items.Clear();
			if(_sessions != null)
			{
				toolStripComboBoxRuns.Enabled = true;
				for(int i=0;i<_sessions.Length;i++)
				{
					toolStripComboBoxRuns.Items.Add(_sessions[i]);
					toolStripComboBoxRuns.Text = (i+1) + " Runs Saved";
				}
			}
			else
			{
				toolStripComboBoxRuns.Enabled = false;
			}
		}

		private void PopulateDataLists(int sessionIdx)
		{
            // Clears the channel lists and every enable flag and check before the selected run
            // sets them again.
            InitializeDataLists();
            SetAllGraphsUnselected();

			if(sessionIdx >= 0)
			{
				if(_sessions[sessionIdx].IsThrottleEnabled())
				{
					toolStripMenuItemThrottle.Checked = true;
					throttleEnabled = true;  // enable data
					// Bits are only ORed in here and never cleared, so the enable bytes keep any
					// bits left by an earlier run or menu click.
					logEnableLoByte |= 0x80; // configure MCU
				}

				if(_sessions[sessionIdx].IsVoltageEnabled())
				{
					toolStripMenuItemVoltage.Checked = true;
					voltageEnabled = true;	// enable data
					logEnableLoByte |= 0x40;  // configure MCU
				}

				if(_sessions[sessionIdx].IsEscTempEnabled())
				{
					toolStripMenuItemEscTemp.Checked = true;
					escTempEnabled = true;	// enable data
					// Bit 5 of the high byte is set whether or not the run logged ESC temperature.
					logEnableHiByte |= (byte) 0x20;
				}
				else
				{
					// RS has no ESC temp sensor, hard code it
					logEnableHiByte |= (byte) 0x20;
				}

				// speed requires 2, 16 bit data points
				if(_sessions[sessionIdx].IsSpeedEnabled())
				{
					toolStripMenuItemSpeed.Checked = true;
					speedEnabled = true;	// enable data
					// 0x0C sets bits 2 and 3, the same two bits the speed menu handler sets one at
					// a time.
					logEnableHiByte |= 0x0C;
				}

				if(_sessions[sessionIdx].IsMotorTempEnabled())
				{
					toolStripMenuItemMotorTemp.Checked = true;
					motorTempEnabled = true; // enable data
					logEnableHiByte |= 0x10;
				}

				frequency = _sessions[sessionIdx].GetFrequency();
                totalRunTime = _sessions[sessionIdx].GetTotalTime();
				resetSource = _sessions[sessionIdx].GetResetSource();

				// Turns seconds into the controller's units of 50 per second: 0.2 s gives 10, 0.1
				// s gives 5 and 2 s gives 100. The byte cast truncates any fraction.
				logSampleFreq        = (byte) (_sessions[sessionIdx].GetSampleTime() * 50);
                SAMPLE_TIME_THIS_RUN = _sessions[sessionIdx].GetSampleTime();

                _points = _sessions[sessionIdx].GetDataPoints();

                SelnoMex.Data.Session.DataPoint p;
				SelnoMex.Data.Session.DataPoint[] a = _points;
				// Stores each field boxed. DisplayDataGraphs unboxes them with a double cast,
				// which throws InvalidCastException unless each field is a double.
				for (int i = 0; i < a.Length; i++)
				{
					p = a[i];
                    _throttle.Add(p.Throttle);
                    _pwm.Add(p.Pwm);
                    _voltage.Add(p.Voltage);
                    _ripple.Add(p.Ripple);
                    _bec.Add(p.Bec);
                    _escTemp.Add(p.Temperature);
                    _speed.Add(p.Speed);
                    _motorTemp.Add(p.MotorTemperature);
				}
			}
		}

		private void InitializeDataLists()
		{
			_throttle.Clear();
			_pwm.Clear();
			_voltage.Clear();
			_ripple.Clear();
			_bec.Clear();
			_escTemp.Clear();
			_speed.Clear();
			_motorTemp.Clear();
		}
		
		/// <summary>
		/// Sets the check from xWidth alone. medLoRes (300) and any width not listed fall to the
		/// default and check Med/Low.
		/// </summary>
		private void UpdateResolutionMenu()
		{
			
			// un-check the previous resolution option
			highResToolStripMenuItem.Checked = false;
			medHighResToolStripMenuItem.Checked = false;
			medResToolStripMenuItem.Checked = false;
			medLowToolStripMenuItem.Checked = false;
			lowResToolStripMenuItem.Checked = false;

			switch(xWidth)
			{
				case hiRes:
					highResToolStripMenuItem.Checked = true;
					break;
				case medHiRes:
					medHighResToolStripMenuItem.Checked = true;
					break;
				case medRes:
					medResToolStripMenuItem.Checked = true;
					break;
				case loRes:
					lowResToolStripMenuItem.Checked = true;
					break;
				default:
					medLowToolStripMenuItem.Checked = true;
					break;
			}
		}


		/// <summary>
		/// Writes the runs in one of three forms, chosen by the file name the user types. "svc"
		/// writes a run file named from serial, version and time, plus the raw settings. "rawdata"
		/// writes the raw bytes one per line. Any other name writes the runs to the chosen path.
		/// </summary>
		public void SaveDataFile( SelnoMex.Data.Session[] sessions)
		{
			SaveFileDialog	saveFileDialog	= new SaveFileDialog();
			String notes = "Notes: All User Setup notes go here.";

			try
			{
				// The dialog starts in a DataLogs folder under the program's startup path, not in
				// Documents.
				string startupPath = System.Windows.Forms.Application.StartupPath;
				string path	= startupPath+"\\DataLogs";
				saveFileDialog.InitialDirectory = path;
			}
			catch(Exception LoadSaveException)
			{
				MessageBox.Show("Error: " + LoadSaveException.Message);
			}

			saveFileDialog.Filter = "Data Files (*.tek)|*.tek|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;

			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				String path	= saveFileDialog.FileName;
				try
				{
					Boolean encrypted = true;
					if(encrypted==true)
					{
						string fileName = Path.GetFileNameWithoutExtension(path);
						
						if(fileName == "svc") // Special data file with firmware version
						{
							// Store settings, firmware/CF version, number of starts, data analyzer
							int pathLen;
							string mPath;
							string mSerial;
							string mVersion;
							string mNow;
							pathLen = path.Length;
							// Strips the last seven characters, which are "svc.tek" when the
							// chosen name ends that way, leaving the folder path with its trailing
							// separator.
							mPath = path.Remove(pathLen - 7);

							mSerial = _commDev.GetSerialNumber();
							mVersion = _commDev.GetBootloaderVersion();
							// "HH" is the 24-hour hour, so a save at 14:05 and one at 02:05 on the
							// same day get different time stamps.
							mNow = DateTime.Now.ToString("yyyyMMdd_HHmm");
							path = mPath + mSerial + "_" + mVersion + "_" + mNow + ".tek";
							StreamWriter myFile = new StreamWriter(path);
							SelnoMex.Data.Session.StoreEncryptedMultiSessionFile(myFile, sessions, notes, _esc
                                ,_numPoles, _units, _kv);
							myFile.Close();
							// Reads the settings through frmr1, so this branch needs a connected
							// controller with firmware of at least 232.
							SaveUserSettingsRawDataToFile(mPath, mSerial, mVersion, mNow);
						}
						else if(fileName == "rawdata") // Split out raw data with MCU local time, for debugging
						{
							// Store raw data files
							using (StreamWriter myFile = new StreamWriter(path))
							{
								// Needs bytes from a download or a raw file. Each byte is written in
								// decimal on its own line, the format GetDataFromFile reads back.
								for (int n = 0; n < _loggedData.Length; n++)
								{
									myFile.WriteLine(_loggedData[n].ToString());
								}
							}
						}
						else // General purpose test file, contains data only
						{
							// store normal encrypted data
							StreamWriter myFile = new StreamWriter(path);
							SelnoMex.Data.Session.StoreEncryptedMultiSessionFile(myFile, sessions, notes, _esc
                                ,_numPoles, _units, _kv);
							myFile.Close();
						}
					}
					else  // Unencrypted clear text test file (for debugging, or by user).
					{
						// store non-encrypted test data
						StreamWriter myFile = new StreamWriter(path);
						SelnoMex.Data.Session.StoreMultiSessionFile(myFile, sessions, notes, _esc, 
                            _numPoles, _units, _kv);
						myFile.Close();
					}
				}
				catch(Exception e)
				{
					// Any failure while writing is shown to the user and the save stops.
					MessageBox.Show("Failed: " + e.Message);
				}
			}
		}

		public void SaveUserSettingsRawDataToFile(string path, String serial, String typeVersion, String now)
		{
			// Reads the current settings and throttle profiles from the device form and hands both
			// to UserProfile to write next to the run file.
			byte[] formattedForcedTrackbarUserValues = frmr1.GetCurrentSettings();
			byte[] throttleProfile = frmr1.GetThrottleProfiles();

			UserProfile userProfile = new UserProfile(formattedForcedTrackbarUserValues, throttleProfile);
						
			userProfile.SaveEscRawData(path, serial, typeVersion, now);
		}

		/// <summary>
		/// Loads runs based on the chosen file name. "showbec" only reveals the BEC item and loads
		/// nothing. "rawdata" reads one decimal byte per line and parses it like a download. Any
		/// other name is read as a run file.
		/// </summary>
		public void GetDataFromFile()
		{
			string startupPath = System.Windows.Forms.Application.StartupPath;
			string path	= startupPath+"\\DataLogs";
			OpenFileDialog	openFileDialog	= new OpenFileDialog();

			openFileDialog.InitialDirectory = path;
			openFileDialog.Filter = "Data Logs (*.tek)|*.tek";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				String filePath	= openFileDialog.FileName;
				try
				{
					string fileName = Path.GetFileNameWithoutExtension(filePath);

					if(fileName == "showbec")
					{
						// This is the only place in the file that makes the BEC item visible.
						toolStripMenuItemBEC.Visible = true;
					}
					else if(fileName == "rawdata")
					{
						// Loading un-encrypted data (debug/analysis)
						// First, get the number of points in the data dump, and allocate storage
						StreamReader myfile = new StreamReader(filePath);
						string line;
						int lineCount = 0;
						// The first pass only counts lines, so the byte array can be sized before
						// the second pass fills it.
						while((line = myfile.ReadLine()) != null)
						{
							lineCount++;
						}
						myfile.Close();

						_loggedData = new  byte[lineCount];

						// Now read back into the single dim byte array, for plotting.
						using (StreamReader myfile2 = new StreamReader(filePath))
						{
							String line2;
							int j=0;
							while((line2 = myfile2.ReadLine()) != null)
							{
								// int.Parse throws on a line that is not a number, which ends in the
								// "Open Failed" message. The byte cast keeps only the low eight bits,
								// so 300 becomes 44.
								int numData = int.Parse(line2);
								_loggedData[j] = ((byte)numData);
								j++;
							}
						}

                        // Parses against the current strEscAndVersion. In a viewer window that is
                        // still "DEMO000", so no prefix matches and the fallback factors apply.
                        this.Invoke(new MethodInvoker(ParseDownloadedData));
					}
					else
					{
						Boolean encrypted = true;
						if(encrypted==true)
						{
							using (StreamReader myfile = new StreamReader(filePath))
							{
								string notes = "Encrypt";
								// Pole count and units come back through out parameters and are used
								// later by AssumeMotorPoleBasedOnEscType; _esc is passed in and is not
								// changed by this call.
								_sessions = SelnoMex.Data.Session.ParseEncryptedMultiSessionFile
                                    (myfile, notes, 
                                     _esc, out _numPoles, out _units, _kv);
							}
						}
						else
						{
							StreamReader myfile = new StreamReader(filePath);
							string notes = "No Encrypt";
							_sessions = SelnoMex.Data.Session.ParseMultiSessionFile(myfile, notes, _esc, 
                                 _numPoles, _units, _kv);
							myfile.Close();
						}
					}
				}
				catch(Exception e)
				{
					MessageBox.Show("Open Failed: " + e.Message);
				}
			}
		}

		/// <summary>
		/// Writes only the run at sessionIndex, in Celsius or Fahrenheit depending on
		/// escTempMetric.
		/// </summary>
		public void ExportDataFile( SelnoMex.Data.Session[] sessions)
		{
			SaveFileDialog	saveFileDialog	= new SaveFileDialog();

			try
			{
				string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				saveFileDialog.InitialDirectory = myDocuments;
			}
			catch(Exception LoadSaveException)
			{
				MessageBox.Show("Error: " + LoadSaveException.Message);
			}
			saveFileDialog.Filter = "Data Files (*.csv)|*.csv|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;

			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				String path	= saveFileDialog.FileName;
				try
				{
					// store non-encrypted data to CSV file
					
					if(sessionIndex >= 0)
					{
						// The export passes its failure on, so the file is closed by the using
						using (StreamWriter myFile = new StreamWriter(path))
							SelnoMex.Data.Session.ExportSingleSessionFile(myFile, sessions, sessionIndex, escTempMetric);
					}
					
				}
				catch(Exception e)
				{
					MessageBox.Show("Failed: " + e.Message);
				}
			}
		}

        // write out the data integer for integer to a data file,
        public void StoreRawDataFile(byte[] loggedData, string esc)
        {
            // A null or empty array does nothing and opens no dialog.
            if (loggedData != null && loggedData.Length > 0)
            {
                SaveFileDialog	saveFileDialog	= new SaveFileDialog();

                saveFileDialog.Filter = "Raw Data Files (*.data)|*.data";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                if(saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StoreRawDataFile(saveFileDialog.FileName, loggedData, esc);
                }
            }
        }
        

        // write out the data integer for integer to a data file,
        public void StoreRawDataFile(string path, byte[] loggedData, string esc)
        {
            // Uses the same one-decimal-byte-per-line format as the "rawdata" save, written in
            // ASCII. It overwrites any existing file.
            if (loggedData != null && loggedData.Length > 0)
            {
                try
                {
                    // store non-encrypted test data

                    StreamWriter myFile = new StreamWriter(path, false, System.Text.Encoding.ASCII);
                    for (int i = 0; i < loggedData.Length; i++)
                    {
                        myFile.WriteLine(loggedData[i].ToString());
                    }
                    myFile.Flush();
                    myFile.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("StoreRawDataFileWriteErr:\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #region Graph Drawing Related Stuff *****************************

		private void RefreshGraph()
		{

				// The target that OnTimerTick invokes on the UI thread.
				display.Refresh();
		}

        // Calculate data points from raw data.
		protected void CalcDataGraph(GraphLib.DataSource src, System.Collections.ArrayList list)
		{
			// x is the position in the list and y is the value as a float, so [12.5, 13.0] becomes
			// (0, 12.5) and (1, 13.0). The caller must set src.Length to at least list.Count
			// first. Any exception is only logged, and later samples keep their earlier values.
			try
			{
				int	count=0;
				foreach (double value in list)
				{
					src.Samples[count].x = count;
					src.Samples[count].y = (float)value;
					count++;
				}
			}
			catch(Exception)
			{
				System.Diagnostics.Debug.WriteLine("Error in Data graphing");
			}
		}

		protected void updateGraphData(GraphLib.DataSource ds, int idx, float newPeak)
		{
		}

		#endregion  //*********** Graph Drawing Stuff ***************

        #region Graph Drawing Functions **********************************

        /// <summary>
        /// Method tells the Render method to draw the various graphs with varying sizes and autoscaling.
        /// </summary>
        protected void DisplayDataGraphs()
        {
            // Rebuilds all NumGraphs data sources from the channel lists. Channels that are off
            // are still added but left inactive, so each channel keeps its own index and colour.
            // Each active channel builds a transformed list, then the GraphType switch sets
            // length, layout and y range and copies the list into the source.
            try
            {
                this.SuspendLayout();

                display.DataSources.Clear();

                UpdateResolutionMenu();
                // The x window and grid spacing come from xWidth and minuteGridMark, set by
                // InitializeDisplay or the resolution menu.
                display.SetDisplayRangeX(0, xWidth);
                display.SetGridDistanceX(minuteGridMark);

                    for (int i = 0; i < NumGraphs; i++)
					{
						bool needsDisplay = false;
						double max = 0;

                        // Sources are created anew on every call, so the label handlers added
                        // below never pile up on the same source.
                        display.DataSources.Add(new GraphLib.DataSource());

                        display.DataSources[i].Active = false;

						switch(i)
						{
							case 0: // Throttle
								// The flag comes from the run and the check comes from the menu;
								// either one is enough to draw.
								if(throttleEnabled || toolStripMenuItemThrottle.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "Throttle";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									display.DataSources[i].SetGridDistanceY(100.0f);
									needsDisplay = true;

                                    ArrayList filteredData = new ArrayList();

                                    for (int k = 0; k < _throttle.Count; k++)
                                    {
                                       // Scaling for backwards compatibility with rs01 dataset

                                        double val = (double)(_throttle[k]);
                                        // Maps the stored throttle value to a signed scale: 1.5
                                        // gives 0, 2.0 gives 100 and 1.0 gives -100.
                                        double actualVal = (val - 1.5) * 200;

                                        filteredData.Add(actualVal);

                                        if (actualVal < max)
                                        {
                                            max = actualVal;
                                        }
                                    }

                                    // The layout switch below draws from list. When a channel is
                                    // off, list still holds the previous channel's data, but
                                    // needsDisplay is false so that data is not drawn.
                                    list = filteredData;

								}
								break;
							case 1: // PWM
							{
								if(pwmEnabled || toolStripMenuItemPWM.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "PWM";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									display.DataSources[i].SetGridDistanceY(100.0f);
									needsDisplay = true;

                                    ArrayList filteredData = new ArrayList();
                                    for (int k = 0; k < _pwm.Count; k++)
                                    {
                                        double samp = (double)(_pwm[k]);
                                                                                
                                        filteredData.Add(samp);

                                        if (samp < max)
                                        {
                                            max = samp;
                                        }
                                    }

                                    list = filteredData;
                                }
							}
							break;
							case 2: // Voltage
							{
								if(voltageEnabled || (toolStripMenuItemVoltage.Checked))
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "Voltage";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									// A spacing set per channel here lasts only in
									// VERTICAL_ALIGNED_AUTO. Every other layout below sets its own
									// y spacing.
									display.DataSources[i].SetGridDistanceY(5.0f);
									needsDisplay = true;

                                    ArrayList filteredData = new ArrayList();

                                    for (int k = 0; k < _voltage.Count; k++)
                                    {
                                        double samp = (double)(_voltage[k]);
                                        filteredData.Add(samp);

                                        if (samp < max)
                                        {
                                            max = samp;
                                        }
                                    }

                                    list = filteredData;
								}
							}
							break;
							case 3: // Ripple (Battery)
							{
								if(rippleEnabled || toolStripMenuItemRipple.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "Battery";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									display.DataSources[i].SetGridDistanceY(100.0f);
									needsDisplay = true;

                                    ArrayList filteredData = new ArrayList();
                                    for (int k = 0; k < _ripple.Count; k++)
                                    {
                                        double samp = (double)(_ripple[k]);
                                        filteredData.Add(samp);

                                        if (samp < max)
                                        {
                                            max = samp;
                                        }
                                    }

                                    list = filteredData;
								}
							}
							break;
							case 4: // BEC
							{
								if(becEnabled || toolStripMenuItemBEC.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "BEC";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
                                    display.DataSources[i].SetGridDistanceY(10.0F);
									needsDisplay = true;
                                    ArrayList filteredData = new ArrayList();
                                    for (int k = 0; k < _bec.Count; k++)
                                    {
                                        double samp = (double)(_bec[k]);
                                        filteredData.Add(samp);

                                        if (samp < max)
                                        {
                                            max = samp;
                                        }
                                    }

                                    list = filteredData;
								}
							}
							break;
							case 5: // ESC Temp
							{
								if(escTempEnabled || toolStripMenuItemEscTemp.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "ESC Temp";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									needsDisplay = true;
									
									// ConvertTemps returns the converted list and reports its
									// largest value. Fahrenheit gets grid lines every 50 degrees
									// and Celsius every 10.
									if(escTempMetric == false)
									{
										SelnoMex.Data.ConvertTemps converter = new SelnoMex.Data.ConvertTemps();
										ArrayList fahrenheitList = converter.convertEscTemps(_escTemp, escTempMetric);
                                        
										max = converter.getMaxValue();
										list = fahrenheitList;

										display.DataSources[i].SetGridDistanceY(50.0f);
									}
									else
									{
										SelnoMex.Data.ConvertTemps converter = new SelnoMex.Data.ConvertTemps();
										ArrayList celciusList = converter.convertEscTemps(_escTemp, escTempMetric);
										max = converter.getMaxValue();
										list = celciusList;

										display.DataSources[i].SetGridDistanceY(10.0f);
									}

								}
							}
							break;
							case 6: // Speed
							{
								if(speedEnabled || toolStripMenuItemSpeed.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "RPM";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									display.DataSources[i].SetGridDistanceY(10000.0f);
									needsDisplay = true;

									// A four-pole motor shows half the logged value, for example
									// 20000 becomes 10000.
									if(_numPoles == 4)
									{
                                        // Cut in half if it's 4 pole motor
                                        ArrayList filteredData = new ArrayList();
                                        for (int k = 0; k < _speed.Count; k++)
                                        {
                                            double samp = (double)(_speed[k]);
                                            filteredData.Add(samp / 2);

                                            if (samp < max)
                                            {
                                                max = samp;
                                            }
                                        }

                                        list = filteredData;

									}
									else
									{
                                        ArrayList filteredData = new ArrayList();

                                        for (int k = 0; k < _speed.Count; k++)
                                        {
                                            double samp = (double)(_speed[k]);
                                            filteredData.Add(samp);

                                            if (samp < max)
                                            {
                                                max = samp;
                                            }
                                        }

                                        list = filteredData;
									}
								}
							}
							break;
							case 7: // Motor Temp
							{
								if(motorTempEnabled || toolStripMenuItemMotorTemp.Checked)
								{
									display.DataSources[i].Active = true;
									display.DataSources[i].Name = "Motor Temp";
									display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
									needsDisplay = true;
									
									if(motorTempMetric == false)
									{
										SelnoMex.Data.ConvertTemps converter = new SelnoMex.Data.ConvertTemps();
										// Passes escTempMetric rather than motorTempMetric. The
										// two are always set together, so the result is the same.
										ArrayList fahrenheitList = converter.convertMotorTemps(_motorTemp, escTempMetric);
										max = converter.getMaxValue();
										list = fahrenheitList;

										display.DataSources[i].SetGridDistanceY(50.0f);
									}
									else
									{
										SelnoMex.Data.ConvertTemps converter = new SelnoMex.Data.ConvertTemps();
										ArrayList celciusList = converter.convertMotorTemps(_motorTemp, escTempMetric);
										max = converter.getMaxValue();
										list = celciusList;

										display.DataSources[i].SetGridDistanceY(10.0f);
									}
								}
							}
							break;
							default: // Debug Data/Unknown
							{
								// Reached only if NumGraphs grows past eight.
								display.DataSources[i].Active = false;
								display.DataSources[i].Name = "Unknown";
								display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent(this.RenderXLabel);
								needsDisplay = false;
							}break;
						}


				
						if(needsDisplay)
						{

							// Every active source in one pass gets the same PanelLayout, so
							// setting it once per source does no harm. A GraphType with no
							// matching case leaves the source without a length or samples.
							switch(GraphType)
							{
								case "NORMAL":
									display.DataSources[i].Length = list.Count;
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].SetDisplayRangeY(0.0f,200.0f);
									display.DataSources[i].SetGridDistanceY(50.0f);
									display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent(RenderYLabel);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "NORMAL_AUTO":
									display.DataSources[i].Length = list.Count;
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
									display.DataSources[i].AutoScaleY = true;
									display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent(RenderYLabel);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "STACKED":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.STACKED;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].SetDisplayRangeY(-250.0f,250.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
                                    CalcDataGraph(display.DataSources[i], list);
                                    break;
								case "VERTICAL_ALIGNED":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "VERTICAL_ALIGNED_AUTO":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = true;
									// Autoscaled, with the y range starting at 0.
									display.DataSources[i].SetDisplayRangeY(0.0f,(float)max);
                                    CalcDataGraph(display.DataSources[i], list);
									break;
								case "TILED_VERTICAL":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_VER;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "TILED_VERTICAL_AUTO":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_VER;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = true;
									display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "TILED_HORIZONTAL":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "TILED_HORIZONTAL_AUTO":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = true;
									display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								// Copies the real data once. While this layout stays selected,
								// OnTimerTick overwrites the samples with generated curves every
								// 40 ms.
								case "ANIMATED_AUTO":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = false;
									display.DataSources[i].AutoScaleX = true;
									display.DataSources[i].SetDisplayRangeY(-300.0f,500.0f);
									display.DataSources[i].SetGridDistanceY(100.0f);
									display.DataSources[i].XAutoScaleOffset = 50.0f;
									CalcDataGraph(display.DataSources[i], list);
									display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
									break;
								case "OVERLAID":
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.OVERLAID;
									display.DataSources[i].Length = list.Count;
									display.DataSources[i].AutoScaleY = true;
									display.DataSources[i].SetDisplayRangeY(0.0f,(float)max);
									display.DataSources[i].SetGridDistanceY(100.0f);
									CalcDataGraph(display.DataSources[i], list);
									break;
								case "SINGLE_DATA":
									// The only layout that changes the window title.
									this.Text = "Single data";
									display.DataSources[i].Length = list.Count;
									display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
									display.DataSources[i].AutoScaleY = true;
									display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
									display.DataSources[i].SetGridDistanceY(1.0f);
									CalcDataGraph(display.DataSources[i], list);
									display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
									break;
							}
						}
					}  // end of for

					// Colours are applied after every source exists, because ApplyColorSchema
					// indexes all NumGraphs of them.
					ApplyColorSchema();

					this.ResumeLayout();
					display.Refresh();
			}
			catch
			{
				// Any failure while rebuilding is only written to debug output.
				System.Diagnostics.Debug.WriteLine("Unable to Display Data");
			}
		}

        // create the data sets
		protected void CalcDataGraphs()
		{
			// first, remove all resources:
			this.SuspendLayout();

			// Fills every source with generated curves instead of logged data, using the same
			// GraphType keys. The OVERLAID case draws the list field instead.
			display.DataSources.Clear();  
			display.SetDisplayRangeX(0, 300);

			// create new sin-based sample-data
			for( int i = 0; i < NumGraphs; i++)
			{
				display.DataSources.Add(new GraphLib.DataSource());

				display.DataSources[i].Name = "Graph "+(i+1);
				display.DataSources[i].OnRenderXAxisLabel += new GraphLib.DataSource.OnDrawXAxisLabelEvent( RenderXLabel );

				switch(GraphType)
				{
					case "NORMAL":
						this.Text = "Normal Graph";
						display.DataSources[i].Length = 5800;
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
						CalcSinusFunction_0(display.DataSources[i], i );
						break;
					case "NORMAL_AUTO":
						this.Text = "Normal Graph Autoscaled";
						display.DataSources[i].Length = 5800;
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
						display.DataSources[i].AutoScaleY = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
						CalcSinusFunction_0(display.DataSources[i], i );
						break;
					case "STACKED":
						this.Text = "Stacked Graph";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.STACKED;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-250.0f,250.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_1(display.DataSources[i], i );
						break;
					case "VERTICAL_ALIGNED":
						this.Text = "Vertical aligned Graph";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "VERTICAL_ALIGNED_AUTO":
						this.Text = "Vertical aligned Graph autoscaled";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "TILED_VERTICAL":
						this.Text = "Tiled Graphs (vertical prefered)";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_VER;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "TILED_VERTICAL_AUTO":
						this.Text = "Tiled Graphs (vertical prefered) autoscaled";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_VER;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "TILED_HORIZONTAL":
						this.Text = "Tiled Graphs (horizontal prefered)";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "TILED_HORIZONTAL_AUTO":
						this.Text = "Tiled Graphs (horizontal prefered) autoscaled";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
						display.DataSources[i].Length = 5800;
						display.DataSources[i].AutoScaleY = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,600.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcSinusFunction_2(display.DataSources[i], i );
						break;
					case "ANIMATED_AUTO":
						this.Text = "Animated Sinusoidal graphs, fixed x domain";
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
						display.DataSources[i].Length = 402;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].AutoScaleX = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,500.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						display.DataSources[i].XAutoScaleOffset = 50.0f;
						CalcSinusFunction_3(display.DataSources[i], i, 0.0f );
						display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
						break;
					case "OVERLAID":
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.OVERLAID;
						display.DataSources[i].Length = list.Count;
						display.DataSources[i].AutoScaleY = false;
						display.DataSources[i].SetDisplayRangeY(-250.0f,250.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						CalcDataGraph(display.DataSources[i], list);
						break;
					case "SINGLE_DATA":
						this.Text = "Single Data Set";
						display.DataSources[i].Length = 100;
						display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
						display.DataSources[i].AutoScaleY = true;
						display.DataSources[i].SetDisplayRangeY(-300.0f,300.0f);
						display.DataSources[i].SetGridDistanceY(100.0f);
						display.DataSources[i].OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
						break;
				}
			}

			ApplyColorSchema();

			this.ResumeLayout();
			display.Refresh();
		}


		/// <summary>
		/// Event-handler for form's timer that fires every 40ms.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTimerTick(object sender, EventArgs e)
		{
			// Only the animated layout changes here. The phase is the milliseconds since the timer
			// started, and every source is recomputed before one redraw is invoked on the UI
			// thread.
			if( GraphType == "ANIMATED_AUTO" )
			{
				try
				{
					TimeSpan diff = DateTime.Now - timerStart;
					
					for( int i = 0; i < NumGraphs; i++)
					{
						// Needs display.DataSources to hold NumGraphs sources, which
						// DisplayDataGraphs guarantees once it has run.
						CalcSinusFunction_3(display.DataSources[i], i, (float)diff.TotalMilliseconds );
					}
					this.Invoke(new MethodInvoker(this.RefreshGraph));
				}
				catch(ObjectDisposedException)
				{
				}
				catch(Exception ex)
				{
					Console.Write("exception invoking refreshgraph(): " + ex.Message);
				}
			}
		}

		#endregion // ***************** Graph Drawing Functions ************

		#region Graph Drawing Callback Functions **************************

        // numGraph 1 update, 200.0 factor
		protected void CalcSinusFunction_0(GraphLib.DataSource src, int idx)
		{
			for( int i = 0; i < src.Length; i++)
			{
				src.Samples[i].x = i;
				// For a 5800-sample source and index 0, the first sample is 200·sin(48/5800),
				// about 1.66. Higher indexes multiply the frequency by idx+1.
				src.Samples[i].y = (float)(200.0*System.Math.Sin((idx+1)*(i+1.0)*48.0/src.Length));
			}
		}

        // numGraph 1, 20.0 factor
		protected void CalcSinusFunction_1(GraphLib.DataSource src, int idx)
		{
			for( int i = 0; i < src.Length; i++)
			{
				src.Samples[i].x = i;
				// A small product of two sines added to a 200-amplitude sine; each source's
				// frequencies grow with idx+1.
				src.Samples[i].y = (float)(20.0*System.Math.Sin(20*(idx+1)*(i+1)*3.141592/src.Length) * System.Math.Sin(40*(idx+1)*(i+1)*3.141592/src.Length) ) + (float)(200.0*System.Math.Sin(200*(idx+1)*(i+1)*3.141592/src.Length));
			}
			src.OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );

		}

        // numGraph 1, 20.0 factor, 40, 160
		protected void CalcSinusFunction_2(GraphLib.DataSource src, int idx)
		{
			for( int i = 0; i < src.Length; i++)
			{
				src.Samples[i].x = i;
				// Same form as above with different frequency multipliers, so the sources look
				// different in the tiled and aligned layouts.
				src.Samples[i].y = (float)(20.0*System.Math.Sin(40*(idx+1)*(i+1)*3.141592/src.Length) * System.Math.Sin(160*(idx+1)*(i+1)*3.141592/src.Length) ) + (float)(200.0*System.Math.Sin(4*(idx+1)*(i+1)*3.141592/src.Length));
			}
			src.OnRenderYAxisLabel = new GraphLib.DataSource.OnDrawYAxisLabelEvent( RenderYLabel );
		}


        // 200.0, 8000, // 40.0, 2000
		protected void CalcSinusFunction_3(GraphLib.DataSource ds, int idx, float time)
		{
			// Writes straight into the source's sample array. At time 0 the first sample is 200 +
			// 0 + 0 = 200, and the values stay between about -40 and 440.
			GraphLib.cPoint[] buf = ds.Samples;
	
			for( int i = 0; i < buf.Length; i++)
			{
				buf[i].x = (float)i;
				buf[i].y = 200.0f + (float)( 200.0*Math.Sin ( (idx+1)*(time + i*100)/8000.0 ) ) +
										(float)( 40.0*Math.Sin ( (idx+1)*(time + i*200)/2000.0 ) );
			}	
		}

		/// <summary>
		/// X-labels are formed as [ -n,...,-1,0 ]. Used for streaming plots,
		/// </summary>
		/// <param name="s">DataSource calling for a label rendering.</param>
		/// <param name="idx">Index of the label to render.</param>
		/// <returns>String to display at label[idx]</returns>
		private string RenderXLabel( GraphLib.DataSource s, int idx)
		{
			// Autoscaled sources show the raw x value. All others show whole minutes, dividing x
			// by the samples per minute for this run's sample time, so 0.5 s sampling divides by
			// 120 and x = 240 shows "2 Min".
			int min;
			if( s.AutoScaleX )
			{
				min = (int)(s.Samples[idx].x);
				return ""+min;
			}
			else
			{
				string result;

                // These are exact double comparisons. Any sample time other than 0.1, 0.5, 1 or 2
                // uses the 0.2 s divisor of 300.
                if (SAMPLE_TIME_THIS_RUN == 0.1)
                {
                    result = "";
                    int minutes = (int)(s.Samples[idx].x / 600);
                    if (minutes == 0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = minutes + " Min";
                    }
                }
                else if (SAMPLE_TIME_THIS_RUN == 0.5)
                {
                    result = "";
                    int minutes = (int)(s.Samples[idx].x / 120);
                    if (minutes == 0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = minutes + " Min";
                    }
                }
                else if (SAMPLE_TIME_THIS_RUN == 1)
                {
                    result = "";
                    int minutes = (int)(s.Samples[idx].x / 60);
                    if (minutes == 0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = minutes + " Min";
                    }
                }
                else if (SAMPLE_TIME_THIS_RUN == 2)
                {
                    result = "";
                    int minutes = (int)(s.Samples[idx].x / 30);
                    if (minutes == 0)
                    {
                        result = "";
                    }
                    else
                    {
                        result = minutes + " Min";
                    }
                }
                else
                {
                    result = "";
                    int minutes = (int)(s.Samples[idx].x / 300);
                    if (minutes == 0)
                    {
                        // Labels before the first full minute stay empty, so the start of the axis
                        // has no number.
                        result = "";
                    }
                    else
                    {
                        result = minutes + " Min";
                    }
                }
				return result;
			}
		}

		/// <summary>
		/// Get rid of Y-Axis Labels, we do our own rendering, 
		/// although this might look strange on the Animated trace,
		/// as is decades the view will be one step behind...
		/// </summary>
		/// <param name="s">DataSource calling for a label rendering.</param>
		/// <param name="value">Data Value this label will be placed.</param>
		/// <returns>String to display for this Y-Axis Label</returns>
		private string RenderYLabel( GraphLib.DataSource s, float value)
		{
			// An empty string hides every y-axis label.
			return "";
		}

		#endregion //********** Graph Drawing Callback Functions **********

        #region GraphColors ***********************************

		private void ApplyColorSchema()
		{
			// Colours follow channel order, so index 0 (throttle) gets the first entry. The index
			// is taken modulo 8, so a palette of eight covers any NumGraphs value.
			switch(CurColorSchema)
			{
				case "BLACK": // Default coloration for form
				{
                    Color[] color = new Color[] {
                                System.Drawing.Color.FromArgb(255, 64, 64, 255),
                                System.Drawing.Color.FromArgb(255, 0, 255, 255),
                                System.Drawing.Color.FromArgb(255, 255, 255, 0),
				                System.Drawing.Color.FromArgb(255, 255, 0, 255),
                                System.Drawing.Color.FromArgb(255, 127, 127, 127),
				                System.Drawing.Color.FromArgb(255, 255, 0, 0),
				                System.Drawing.Color.FromArgb(255, 255, 128, 0),
				                System.Drawing.Color.FromArgb(255, 0, 150, 0)
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i % 8];
                    }
                    display.GraphBoxColor = Color.White;  // the infamous white box around each graph
                    display.BackgroundColorTop = Color.Black; // "bar" display graph scale background  (black)
					display.BackgroundColorBot = Color.Black; // "bar" display graph scale background  (black)    
					display.SolidGridColor = Color.DarkGray; // "bar" display grid lights  (grey)
					display.DashedGridColor = Color.DarkGray;  // center line only, dashed line when subzero value is set
					break;
				}
				case "WHITE":
				{
					// The three-argument FromArgb makes fully opaque colours, the same as the
					// alpha-255 colours in the black scheme.
					Color[] color = new Color[] {
                                System.Drawing.Color.FromArgb(64, 64, 255),
                                System.Drawing.Color.FromArgb(0, 255, 255),
                                System.Drawing.Color.FromArgb(255, 255, 0),
				                System.Drawing.Color.FromArgb(255, 0, 255),
                                System.Drawing.Color.FromArgb(127, 127, 127),
				                System.Drawing.Color.FromArgb(255, 0, 0),
				                System.Drawing.Color.FromArgb(255, 128, 0),
				                System.Drawing.Color.FromArgb(0, 150, 0)
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i % 8];
                    }
                    display.GraphBoxColor = Color.Black;  // box around each graph
                    display.BackgroundColorTop = Color.White;   // "bar" display graph scale background
					display.BackgroundColorBot = Color.LightGray;   // "bar" display graph scale background
					display.SolidGridColor = Color.Black;  // "bar" display grid lights
					display.DashedGridColor = Color.Black;  // center line only, dashed line when subzero value is set
					break;
				}
				case "GRAY":
				{
                    Color[] color = new Color[] {
                                System.Drawing.Color.DarkBlue,
					            System.Drawing.Color.DarkCyan,
                                System.Drawing.Color.Yellow,
                                System.Drawing.Color.DarkMagenta,
                                System.Drawing.Color.DarkSlateGray,
					            System.Drawing.Color.Red,
					            System.Drawing.Color.DarkOrange,
					            System.Drawing.Color.DarkGreen
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i%8];
                    }

                    display.GraphBoxColor = Color.Black;
                    display.BackgroundColorTop = Color.LightGray;
                    display.BackgroundColorBot = Color.DarkGray;    
					display.SolidGridColor = Color.Black;
					display.DashedGridColor = Color.Black;
					break;
				}
				case "RED":
				{
                    Color[] color = new Color[] {
				                System.Drawing.Color.DarkBlue,
				                System.Drawing.Color.DarkCyan,
				                System.Drawing.Color.Yellow,
					            System.Drawing.Color.DeepPink,
					            System.Drawing.Color.DarkGray,
				                System.Drawing.Color.DarkMagenta,
                                System.Drawing.Color.DarkOrange,
                                System.Drawing.Color.DarkGreen
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i%8];
                    }

                    display.GraphBoxColor = Color.White;
					display.BackgroundColorTop = Color.DarkRed;
					display.BackgroundColorBot = Color.Black;
					display.SolidGridColor = Color.Red;
					display.DashedGridColor = Color.Red;
					break;
				}
				case "BLUE":
				{
                    Color[] color = new Color[] {
				                System.Drawing.Color.Red,
				                System.Drawing.Color.Orange,
                                System.Drawing.Color.Yellow,
					            System.Drawing.Color.LightPink,
				                System.Drawing.Color.LightGray,
				                System.Drawing.Color.DarkSalmon,
                                System.Drawing.Color.DarkOrange,
                                System.Drawing.Color.LightGreen };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i%8];
                    }

                    display.GraphBoxColor = Color.White;
					display.BackgroundColorTop = Color.Navy;
					display.BackgroundColorBot = Color.FromArgb(0, 0, 64);
					display.SolidGridColor = Color.Blue;
					display.DashedGridColor = Color.Blue;
					break;
				}
				case "LIGHT_BLUE":
				{
				    Color[] color = new Color[] {
				                System.Drawing.Color.DarkRed,
				                System.Drawing.Color.DarkSlateGray,
				                System.Drawing.Color.DarkCyan,
				                System.Drawing.Color.DarkGreen,
                                System.Drawing.Color.DarkBlue,
					            System.Drawing.Color.DarkMagenta,
				                System.Drawing.Color.DarkOrange,
                                System.Drawing.Color.DeepPink };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i%8];
                    }

					display.GraphBoxColor = Color.Black;
					display.BackgroundColorTop = Color.White;
					display.BackgroundColorBot = Color.FromArgb(183, 183, 255);
					display.SolidGridColor = Color.Blue;
					display.DashedGridColor = Color.Blue;
					break;
				}
				case "DARK_GREEN":
				{
                    // Every channel gets the same green, so channels can only be told apart by
                    // their position.
                    Color[] color = new Color[] {
                                Color.FromArgb(255, 0, 255, 0),
                                Color.FromArgb(255, 0, 255, 0),
                                Color.FromArgb(255, 0, 255, 0),
				                Color.FromArgb(255, 0, 255, 0),
                                Color.FromArgb(255, 0, 255, 0),
				                Color.FromArgb(255, 0, 255, 0),
				                Color.FromArgb(255, 0, 255, 0),
				                Color.FromArgb(255, 0, 255, 0)
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i%8];
                    }
                    display.GraphBoxColor = Color.White;
					display.BackgroundColorTop = Color.FromArgb(0, 64, 0);
					display.BackgroundColorBot = Color.FromArgb(0, 64, 0);
					display.SolidGridColor = Color.FromArgb(0, 128, 0);
					display.DashedGridColor = Color.FromArgb(0, 128, 0);
					break;
				}
				case "TRANS":
				{
					// Every background and grid colour is black here; the see-through effect comes
					// from the Opacity of 0.5 set in the transparent handler.
					Color[] color = new Color[] {
                                System.Drawing.Color.FromArgb(64, 64, 255),
                                System.Drawing.Color.FromArgb(0, 255, 255),
                                System.Drawing.Color.FromArgb(255, 255, 0),
				                System.Drawing.Color.FromArgb(255, 0, 255),
                                System.Drawing.Color.FromArgb(127, 127, 127),
				                System.Drawing.Color.FromArgb(255, 0, 0),
				                System.Drawing.Color.FromArgb(255, 128, 0),
				                System.Drawing.Color.FromArgb(0, 150, 0)
                    };

                    for (int i = 0; i < NumGraphs; i++)
                    {
                        display.DataSources[i].GraphColor = color[i % 8];
                    }
                    display.GraphBoxColor = Color.Black;
                    display.BackgroundColorTop = Color.Black;
                    display.BackgroundColorBot = Color.Black;
                    display.SolidGridColor = Color.Black;
                    display.DashedGridColor = Color.Black;

					break;
				}
			}
		}

        #endregion //********** Graph Drawing Functions *************************

        #region Graph Layout Menu ************************************

		private void stackedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Changes only the panel layout without rebuilding. The next DisplayDataGraphs call
			// sets the layout again from GraphType.
			display.PanelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
		}

		private void verticalALignedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.PanelLayout = PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
		}

		private void tiledVerticallyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_VER;
		}

		private void tiledHorizontalyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.PanelLayout = PlotterGraphPaneEx.LayoutMode.TILES_HOR;
		}

		private void noneToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.None;
		}

		private void antiAliasedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		}

		private void highSpeedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
		}

		private void highQualityToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			display.Smoothing = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
		}

		private void normalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Layout handlers store the key and rebuild at once, so the new layout uses the
			// current channel lists.
			GraphType = "NORMAL";
			DisplayDataGraphs();
		}

		private void overlaidAutoscaledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The "Overlaid Autoscaled" item selects the OVERLAID key, which draws with
			// autoscaling from 0.
			GraphType = "OVERLAID";
			DisplayDataGraphs();
		}

		private void stackedToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
			GraphType = "STACKED";
			DisplayDataGraphs();
		}

		private void verticallyAlignedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "VERTICAL_ALIGNED";
			DisplayDataGraphs();
		}

		private void verticallyAlignedAutoscaledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "VERTICAL_ALIGNED_AUTO";
			DisplayDataGraphs();
		}

		private void tiledVerticalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "TILED_VERTICAL";
			DisplayDataGraphs();
		}

		private void tiledVerticalAutoscaledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "TILED_VERTICAL_AUTO";
			DisplayDataGraphs();
		}

		private void tiledHorizontalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "TILED_HORIZONTAL";
			DisplayDataGraphs();
		}

		private void tiledHorizontalAutoscaledToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "TILED_HORIZONTAL_AUTO";
			DisplayDataGraphs();
		}

		private void animatedGraphDemoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "ANIMATED_AUTO";
			DisplayDataGraphs();
		}

		private void singleDataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GraphType = "SINGLE_DATA";
			DisplayDataGraphs();
		}

		private void toolStripMenuItemMinY_Click(object sender, System.EventArgs e)
		{
			// Both range items select the plain overlaid layout with its fixed range.
			GraphType = "NORMAL";
			DisplayDataGraphs();
		}

		private void toolStripMenuItemMaxY_Click(object sender, System.EventArgs e)
		{
			GraphType = "NORMAL";
			DisplayDataGraphs();
		}
        #endregion //********** Graph Layout Menu *************************

        #region Graph ColorSchemas Menu *********************************
		private void blueToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "BLUE";
			// Opacity is reset to 1.0 in case the transparent scheme was in use.
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void whiteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "WHITE";
			DisplayDataGraphs();
			Opacity=1.0;
			UpdateColorSchemaMenu();
		}

		private void grayToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "GRAY";
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void lightBlueToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "LIGHT_BLUE";
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void blackToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "BLACK";
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void redToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "RED";
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void greenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "DARK_GREEN";
			Opacity=1.0;
			DisplayDataGraphs();
			UpdateColorSchemaMenu();
		}

		private void transparentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurColorSchema = "TRANS";
			DisplayDataGraphs();
			// The only scheme that makes the window half see-through.
			Opacity=0.5;
			UpdateColorSchemaMenu();
		}

		private void UpdateColorSchemaMenu()
		{
			// Clears the checks, then checks the item whose key matches CurColorSchema.
			blueToolStripMenuItem.Checked = false;
			whiteToolStripMenuItem.Checked = false;
			grayToolStripMenuItem.Checked = false;
			lightBlueToolStripMenuItem.Checked = false;
			blackToolStripMenuItem.Checked = false;
			redToolStripMenuItem.Checked = false;
			transparentToolStripMenuItem.Checked = false;

			if(CurColorSchema == "WHITE") whiteToolStripMenuItem.Checked = true;
			if(CurColorSchema == "BLUE") blueToolStripMenuItem.Checked = true;
			if(CurColorSchema == "GRAY") grayToolStripMenuItem.Checked = true;
			if(CurColorSchema == "LIGHT_BLUE") lightBlueToolStripMenuItem.Checked = true;
			if(CurColorSchema == "BLACK") blackToolStripMenuItem.Checked = true;
			if(CurColorSchema == "RED") redToolStripMenuItem.Checked = true;
			if(CurColorSchema == "DARK_GREEN") greenToolStripMenuItem.Checked = true;
			if(CurColorSchema == "TRANS") transparentToolStripMenuItem.Checked = true;
		}
        #endregion //********** Graphx ColorSchemas Menu ***********************

		// un-check all graphs, for release and new session select.
		private void SetAllGraphsUnselected()
		{
            // Also clears both pole checks; AssumeMotorPoleBasedOnEscType checks the right one
            // again during UpdateGuiSessionChanged.
            throttleEnabled = false;
			pwmEnabled = false;
			voltageEnabled = false;
			rippleEnabled = false;
			becEnabled = false;
			escTempEnabled = false;
			speedEnabled = false;
			motorTempEnabled = false;
            toolStripMenuItemThrottle.Checked = false;
			toolStripMenuItemPWM.Checked = false;
			toolStripMenuItemVoltage.Checked = false;
			toolStripMenuItemRipple.Checked = false;
			toolStripMenuItemBEC.Checked = false;
			toolStripMenuItemEscTemp.Checked = false;
			toolStripMenuItemSpeed.Checked = false;
			toolStripMenuItemMotorTemp.Checked = false;
			twoPoleToolStripMenuItem.Checked=false;
			fourPoleToolStripMenuItem.Checked=false;
		}

		#region Graph Data Selection Menu ****************************
		private void toolStripMenuItemThrottle_Click(object sender, System.EventArgs e)
		{
			// With CheckOnClick, the item toggles Checked before Click fires, so this reads the
			// new state. On sets bit 7 of the low byte and off clears it with 0x7F.
			if(toolStripMenuItemThrottle.Checked == true)
			{
				throttleEnabled = true;  // notify we want a plot
				
				// acknowledgment message to g6tm/sw2
				logEnableLoByte |= 0x80;  // flag as bit[7] high, and send to controller
			}
			else
			{
				throttleEnabled = false; // notify we do not want a plot
				// acknowledgment message to g6tm/sw2
				logEnableLoByte &= 0x7F;  // flag as bit[7] low, and don't send to controller
			}

            // Save Settings appears only when a controller is connected. Done always appears,
            // because the graph menu is held open while items are picked.
            if (isViewerWindow || demoMode)
            {
                toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
            }
            else
            {
                toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }

            toolStripMenuItemSelectDone.Visible = true;
 
            DisplayDataGraphs();
        }

		private void toolStripMenuItemPWM_Click(object sender, System.EventArgs e)
		{
			// Uses bit 0 of the high byte: 0x01 sets it and 0xFE clears it.
			if(toolStripMenuItemPWM.Checked == true)
			{
				// for display
				pwmEnabled = true;
				
				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x01;
			}
			else
			{
				// for display
				pwmEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xFE;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}

		private void toolStripMenuItemVoltage_Click(object sender, System.EventArgs e)
		{
			// Uses bit 6 of the low byte: 0x40 sets it and 0xBF clears it.
			if(toolStripMenuItemVoltage.Checked == true)
			{
				// for display
				voltageEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableLoByte |= 0x40;
			}
			else
			{
				// for display
				voltageEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableLoByte &= 0xBF;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}

		private void toolStripMenuItemRipple_Click(object sender, System.EventArgs e)
		{
			// Uses bit 1 of the high byte: 0x02 sets it and 0xFD clears it.
			if(toolStripMenuItemRipple.Checked == true)
			{
				// for display
				rippleEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x02;
			}
			else
			{
				// for display
				rippleEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xFD;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}
	 
		private void toolStripMenuItemBecVoltage_Click(object sender, System.EventArgs e)
		{
			// Uses bit 6 of the high byte: 0x40 sets it and 0xBF clears it.
			if(toolStripMenuItemBEC.Checked == true)
			{
				// for display
				becEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x40;
			}
			else
			{
				// for display
				becEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xBF;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}

		private void toolStripMenuItemEscTemp_Click(object sender, System.EventArgs e)
		{
			// Uses bit 5 of the high byte: 0x20 sets it and 0xDF clears it.
			if(toolStripMenuItemEscTemp.Checked == true)
			{
				// for display
				escTempEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x20;
			}
			else
			{
				// for display
				escTempEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xDF;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}

		private void toolStripMenuItemSpeed_Click(object sender, System.EventArgs e)
		{
			// Speed takes two bits, so both are set or both are cleared. Starting from 0x20,
			// switching on gives 0x2C and switching off returns to 0x20.
			if(toolStripMenuItemSpeed.Checked == true)
			{
				// for display
				speedEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x04;
				logEnableHiByte |= 0x08;
			}
			else
			{
				// for display
				speedEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xFB;
				logEnableHiByte &= 0xF7;
			}

			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
  
            DisplayDataGraphs();
		}

		private void toolStripMenuItemMotorTemp_Click(object sender, System.EventArgs e)
		{
			// Uses bit 4 of the high byte: 0x10 sets it and 0xEF clears it.
			if(toolStripMenuItemMotorTemp.Checked == true)
			{
				// for display
				motorTempEnabled = true;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte |= 0x10;
			}
			else
			{
				// for display
				motorTempEnabled = false;

				// acknowledgment message to g6tm/sw2
				logEnableHiByte &= 0xEF;
			}
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemSaveSettings.Visible = false;
                toolStripMenuItemDataAutoErase.Visible = false;
			}
			else
			{
				toolStripMenuItemSaveSettings.Visible = true;
                toolStripMenuItemDataAutoErase.Visible = true;
            }
            toolStripMenuItemSelectDone.Visible = true;
            
			DisplayDataGraphs();
		}
        #endregion //********** Graph Data Selection Menu **********************

        #region Graph Logging Time Selection Menu
		/// <summary>
		/// Values count 50 per second of sample time: 0x64 (100) is 2 s, 0x32 (50) is 1 s, 0x19
		/// (25) is 0.5 s, 0x0A (10) is 0.2 s, 0x05 is 0.1 s and 0 is off. Any other value leaves
		/// every item unchecked.
		/// </summary>
		private void UpdateLogTimeMenu()
		{
			loggingOffToolStripMenuItem.Checked = false;
			every2SecondsToolStripMenuItem.Checked = false;
			every1SecondsToolStripMenuItem.Checked = false;
			every05SecondsToolStripMenuItem.Checked = false;
			every02SecondsToolStripMenuItem.Checked = false;
			every01SecondsToolStripMenuItem.Checked = false;

			switch(logSampleFreq)
			{
				case 0x00:
					loggingOffToolStripMenuItem.Checked = true;
					break;
				case 0x64:
					every2SecondsToolStripMenuItem.Checked = true;
					break;
				case 0x32:
					every1SecondsToolStripMenuItem.Checked = true;
					break;
				case 0x19:
					every05SecondsToolStripMenuItem.Checked = true;
					break;
				case 0x0A:
					every02SecondsToolStripMenuItem.Checked = true;
					break;
				case 0x05:
					every01SecondsToolStripMenuItem.Checked = true;
					break;
			}
		}

		private void loggingOffToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The new rate is only kept here. Nothing reaches the controller until Save Settings
			// runs UpdateSpeedControlUserSettings.
			logSampleFreq = 0x00;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
			}
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}

		private void every2SecondsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes 100, which is 2 s at 50 per second.
			logSampleFreq = 0x64;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
            }
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}

		private void every1SecondsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes 50, which is 1 s at 50 per second.
			logSampleFreq = 0x32;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
            }
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}

		private void every05SecondsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes 25, which is 0.5 s at 50 per second.
			logSampleFreq = 0x19;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
            }
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}

		private void every02SecondsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes 10, which is 0.2 s at 50 per second.
			logSampleFreq = 0x0A;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
            }
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}

		private void every01SecondsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Writes 5, which is 0.1 s at 50 per second.
			logSampleFreq = 0x05;
			if(isViewerWindow || demoMode)
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			}
			else
			{
				toolStripMenuItemLoggingTimeSaveSettings.Visible = true;
            }
			toolStripMenuItemLoggingTimeDone.Visible = true;
			UpdateLogTimeMenu();
		}
        #endregion //********** Graph Logging Time Selection Menu **********************

		#region Graph Motor Type Menu **************************

		private void twoPoleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Acts only when the click leaves the item checked. Unchecking the checked item leaves
			// neither item checked and _numPoles unchanged.
			if(twoPoleToolStripMenuItem.Checked==true)
			{
				fourPoleToolStripMenuItem.Checked=false;
				_numPoles=2;
				DisplayDataGraphs();
			}
		}

		private void fourPoleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(fourPoleToolStripMenuItem.Checked==true)
			{
				twoPoleToolStripMenuItem.Checked=false;
				_numPoles=4;
				DisplayDataGraphs();
			}
		}

		private void metricToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Sets both temperature flags to Celsius and records 0 in _units, which is what the
			// run files store.
			metricToolStripMenuItem.Checked=true;
			escTempMetric=true;
			motorTempMetric=true;
			englishToolStripMenuItem.Checked=false;
			_units=0;
			DisplayDataGraphs();
		}

		private void englishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Sets both temperature flags to Fahrenheit and records 1 in _units.
			englishToolStripMenuItem.Checked=true;
			escTempMetric=false;
			motorTempMetric=false;
			metricToolStripMenuItem.Checked=false;
			_units=1;
			DisplayDataGraphs();
		}

		#endregion //********** Graph Motor Type Menu ******************

		#region Graph Session Select Combo Box *****************************

		private void toolStripComboBoxRuns_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Resets the grid origin and grid index before the new run is drawn, so its x axis
			// starts from zero.
			display.ResetUserGridIndex();  // need to draw 'zero' point next data update
            display.ResetGridOriginX(0); // start x-axis at zero again

            sessionIndex = toolStripComboBoxRuns.SelectedIndex;
            // An index of -1 skips refilling the lists, but the redraw still runs on whatever the
            // lists hold.
            if (sessionIndex >= 0)
            {
                PopulateDataLists(sessionIndex);
            }

            UpdateGuiSessionChanged();
		}
		
		#endregion //********** Graph Session Select Combo Box ***********************

		#region Graph Display Resolution Menu **********************

		private void InitializeDisplay()
		{
			// Maps the sample-rate byte to samples per minute: 5 gives 600, 10 gives 300, 25 gives
			// 120, 50 gives 60 and 100 gives 30. Any other value falls back to 300.
			switch(logSampleFreq)
			{
				case 5:  // each tick 0.1 seconds
                    minuteGridMark = loRes; // 600 ticks each minute
                    xWidth         = loRes; // show 600 ticks/1 min of data
					break;
			
				case 10: // each tick  0.2 seconds
                    minuteGridMark = medLoRes; // 300 ticks each min
					xWidth = medLoRes;      // show 300 ticks/1 min of data
					break;

				case 25: // each tick 0.5 seconds
                    minuteGridMark = medRes; // 120 ticks each min
                    xWidth         = medRes; // show 120 ticks/1 min of data
					break;

				case 50: // each tick 1 second
                    minuteGridMark = medHiRes; // 60 ticks each min
                    xWidth = medHiRes;     // show 60 ticks/1 min of data
					break;

				case 100: // each tick 2 seconds
                    minuteGridMark = hiRes;   // 30 ticks each min
                    xWidth         = hiRes;   // show 30 ticks/1 min of data
					break;

				default: // each tick  0.2 seconds, show all data, and hope some begins to scroll off.
                    minuteGridMark = TIME_CALIB;  // 300 ticks each min
                    xWidth = TIME_CALIB;          // show 300 ticks/1 min of data
					break;
			}
		}

		private void highResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Changes only the window width. minuteGridMark stays as it was, so at 0.2 s sampling
			// the High setting shows 30 samples, which is 6 s, with grid lines still 300 samples
			// apart.
			xWidth = hiRes;
            highResToolStripMenuItem.Checked = true;
            DisplayDataGraphs();
		}

		private void medHighResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			xWidth = medHiRes;
            medHighResToolStripMenuItem.Checked = true;
            DisplayDataGraphs();
		}

		private void medResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			xWidth = medRes;
            medResToolStripMenuItem.Checked = true;
            DisplayDataGraphs();
		}

		private void medLowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			xWidth = medLoRes;
			medLowToolStripMenuItem.Checked = true;
			DisplayDataGraphs();
		}

		private void lowResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            xWidth = loRes;
			lowResToolStripMenuItem.Checked = true;
			DisplayDataGraphs();
		}
		#endregion //********** Graph Display Resolution Menu ***************************

		#region Graph Control Flow Menuing

		private void toolStripMenuItemSaveSettings_Click(object sender, System.EventArgs e)
		{
			// Hides the Save item once the write starts and lets the menu close on its own again.
			toolStripMenuItemSaveSettings.Visible = false;
			graphToolStripMenuItem.DropDown.AutoClose=true;
            UpdateSpeedControlUserSettings();

        }

		private void toolStripMenuItemSelectDone_Click(object sender, System.EventArgs e)
		{
			// Closes the graph menu, which graphToolStripMenuItem_Click had set to stay open.
			graphToolStripMenuItem.DropDown.Close();
		}

		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Keeps the menu open so several channels can be toggled in one visit.
			graphToolStripMenuItem.DropDown.AutoClose = false;
		}

		private void toolStripMenuItemLoggingTimeSaveSettings_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			// Both menu levels get AutoClose back, because the sample-rate handlers hold both
			// open.
			loggingToolStripMenuItem.DropDown.AutoClose=true;
			sampleTimeToolStripMenuItem.DropDown.AutoClose=true;
            UpdateSpeedControlUserSettings();
        }

		private void toolStripMenuItemLoggingTimeDone_Click(object sender, System.EventArgs e)
		{
			loggingToolStripMenuItem.DropDown.Close();
			sampleTimeToolStripMenuItem.DropDown.Close();
		}

		private void loggingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Keeps the logging menu open while a rate is picked.
			loggingToolStripMenuItem.DropDown.AutoClose=false;
		}

		private void sampleTimeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Holds open both the logging menu and its sample-rate submenu.
			loggingToolStripMenuItem.DropDown.AutoClose=false;
			sampleTimeToolStripMenuItem.DropDown.AutoClose=false;
		}

        private void toolStripMenuItemDataAutoErase_Click(object sender, System.EventArgs e)
		{
            // Show Log Settings menu and buttons
            toolStripMenuItemLoggingTimeSaveSettings.Visible = true;

			// Show Log Settings submenu
			loggingToolStripMenuItem.DropDown.AutoClose = false;
			// Keeps both menu levels open so the user can press Save Settings straight away.
			sampleTimeToolStripMenuItem.DropDown.AutoClose = false;

			// enable data erase by brake switch
			if(toolStripMenuItemDataAutoErase.Checked == true)
            {
				// Only the field changes here. The byte reaches the controller when Save Settings
				// runs UpdateSpeedControlUserSettings on firmware 254 or higher.
				dataResetByBrake = 0x01;
			}
			// disable data erase by brake switch
			else
			{
				dataResetByBrake = 0x00;
			}
		}
        #endregion //********** Graph Control Flow Menuing ***************************

		#region Misc Menu
		protected override void Dispose(bool disposing)
		{
			// Releases the component container only. The timer is stopped and disposed in
			// OnClosed.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
            }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menus, progress bar and graph display. The graph and logging menus start
		/// disabled until UpdateGUI enables them; PWM, Battery and BEC start hidden; ESC Temp
		/// starts disabled; channel items use CheckOnClick, so their Click handlers read the new
		/// state.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraphMain));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eraseDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDataAutoEras = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBoxRuns = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemThrottle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPWM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemVoltage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRipple = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBEC = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEscTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.imperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metricCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSpeed = new System.Windows.Forms.ToolStripMenuItem();
			this.twoPoleMotorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fourPoleMotorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMotorTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.englishFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metricFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSelectDone = new System.Windows.Forms.ToolStripMenuItem();
			this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.highResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.medHighResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.medResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.medLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lowResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticallyAlignedAutoscaledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.overlaidAutoscaledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMinY = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMaxY = new System.Windows.Forms.ToolStripMenuItem();
			this.stackedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticallyAlignedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tiledVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tiledVerticalAutoscaledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tiledHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tiledHorizontalAutoscaledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.animatedGraphDemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.singleDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorSchemesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.whiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lightBlueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transparentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.antiAliasedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.highQualityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.highSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.motorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.twoPoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fourPoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sampleTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loggingOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.every2SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.every1SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.every05SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.every02SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.every01SecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDataAutoErase = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemLoggingTimeSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemLoggingTimeDone = new System.Windows.Forms.ToolStripMenuItem();
			this.progressBarDownload = new System.Windows.Forms.ProgressBar();
			this.display = new GraphLib.PlotterDisplayEx();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.loggingToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(620, 24);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dataToolStripMenuItem
			// 
			this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripMenuItem,
            this.openFileToolStripMenuItem,
            this.saveDataToolStripMenuItem,
            this.exportDataToolStripMenuItem,
            this.newToolStripMenuItem,
            this.eraseDataToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItemDataAutoEras});
			this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
			this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.dataToolStripMenuItem.Text = "Data";
			// 
			// downloadToolStripMenuItem
			// 
			this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
			this.downloadToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.downloadToolStripMenuItem.Text = "Download";
			this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
			// 
			// openFileToolStripMenuItem
			// 
			this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
			this.openFileToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.openFileToolStripMenuItem.Text = "Open File";
			this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
			// 
			// saveDataToolStripMenuItem
			// 
			this.saveDataToolStripMenuItem.Name = "saveDataToolStripMenuItem";
			this.saveDataToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.saveDataToolStripMenuItem.Text = "Save Data";
			this.saveDataToolStripMenuItem.Click += new System.EventHandler(this.saveDataToolStripMenuItem_Click);
			// 
			// exportDataToolStripMenuItem
			// 
			this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
			this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.exportDataToolStripMenuItem.Text = "Export Run Data";
			this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.newToolStripMenuItem.Text = "New Window";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// eraseDataToolStripMenuItem
			// 
			this.eraseDataToolStripMenuItem.Name = "eraseDataToolStripMenuItem";
			this.eraseDataToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.eraseDataToolStripMenuItem.Text = "Erase Data";
			this.eraseDataToolStripMenuItem.Click += new System.EventHandler(this.eraseDataToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(155, 6);
			// 
			// toolStripMenuItemDataAutoEras
			// 
			this.toolStripMenuItemDataAutoEras.Name = "toolStripMenuItemDataAutoEras";
			this.toolStripMenuItemDataAutoEras.Size = new System.Drawing.Size(158, 22);
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxRuns,
            this.toolStripSeparator1,
            this.toolStripMenuItemThrottle,
            this.toolStripMenuItemPWM,
            this.toolStripMenuItemVoltage,
            this.toolStripMenuItemRipple,
            this.toolStripMenuItemBEC,
            this.toolStripMenuItemEscTemp,
            this.toolStripMenuItemSpeed,
            this.toolStripMenuItemMotorTemp,
            this.toolStripSeparator2,
            this.toolStripMenuItemSaveSettings,
            this.toolStripMenuItemSelectDone});
			this.graphToolStripMenuItem.Enabled = false;
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
			this.graphToolStripMenuItem.Text = "Graph";
			this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// toolStripComboBoxRuns
			// 
			this.toolStripComboBoxRuns.DropDownWidth = 135;
			this.toolStripComboBoxRuns.Enabled = false;
			this.toolStripComboBoxRuns.Name = "toolStripComboBoxRuns";
			this.toolStripComboBoxRuns.Size = new System.Drawing.Size(121, 23);
			this.toolStripComboBoxRuns.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxRuns_SelectedIndexChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
			// 
			// toolStripMenuItemThrottle
			// 
			this.toolStripMenuItemThrottle.CheckOnClick = true;
			this.toolStripMenuItemThrottle.Name = "toolStripMenuItemThrottle";
			this.toolStripMenuItemThrottle.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemThrottle.Text = "Throttle";
			this.toolStripMenuItemThrottle.Click += new System.EventHandler(this.toolStripMenuItemThrottle_Click);
			// 
			// toolStripMenuItemPWM
			// 
			this.toolStripMenuItemPWM.CheckOnClick = true;
			this.toolStripMenuItemPWM.Name = "toolStripMenuItemPWM";
			this.toolStripMenuItemPWM.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemPWM.Text = "PWM";
			this.toolStripMenuItemPWM.Visible = false;
			this.toolStripMenuItemPWM.Click += new System.EventHandler(this.toolStripMenuItemPWM_Click);
			// 
			// toolStripMenuItemVoltage
			// 
			this.toolStripMenuItemVoltage.CheckOnClick = true;
			this.toolStripMenuItemVoltage.Name = "toolStripMenuItemVoltage";
			this.toolStripMenuItemVoltage.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemVoltage.Text = "Voltage";
			this.toolStripMenuItemVoltage.Click += new System.EventHandler(this.toolStripMenuItemVoltage_Click);
			// 
			// toolStripMenuItemRipple
			// 
			this.toolStripMenuItemRipple.CheckOnClick = true;
			this.toolStripMenuItemRipple.Name = "toolStripMenuItemRipple";
			this.toolStripMenuItemRipple.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemRipple.Text = "Battery";
			this.toolStripMenuItemRipple.Visible = false;
			this.toolStripMenuItemRipple.Click += new System.EventHandler(this.toolStripMenuItemRipple_Click);
			// 
			// toolStripMenuItemBEC
			// 
			this.toolStripMenuItemBEC.CheckOnClick = true;
			this.toolStripMenuItemBEC.Name = "toolStripMenuItemBEC";
			this.toolStripMenuItemBEC.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemBEC.Text = "BEC Voltage";
			this.toolStripMenuItemBEC.Visible = false;
			this.toolStripMenuItemBEC.Click += new System.EventHandler(this.toolStripMenuItemBecVoltage_Click);
			// 
			// toolStripMenuItemEscTemp
			// 
			this.toolStripMenuItemEscTemp.CheckOnClick = true;
			this.toolStripMenuItemEscTemp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imperialToolStripMenuItem,
            this.metricCToolStripMenuItem});
			this.toolStripMenuItemEscTemp.Enabled = false;
			this.toolStripMenuItemEscTemp.Name = "toolStripMenuItemEscTemp";
			this.toolStripMenuItemEscTemp.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemEscTemp.Text = "ESC Temp";
			this.toolStripMenuItemEscTemp.Click += new System.EventHandler(this.toolStripMenuItemEscTemp_Click);
			// 
			// imperialToolStripMenuItem
			// 
			this.imperialToolStripMenuItem.Name = "imperialToolStripMenuItem";
			this.imperialToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.imperialToolStripMenuItem.Text = "English (F)";
			this.imperialToolStripMenuItem.Visible = false;
			// 
			// metricCToolStripMenuItem
			// 
			this.metricCToolStripMenuItem.Name = "metricCToolStripMenuItem";
			this.metricCToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.metricCToolStripMenuItem.Text = "Metric (C)";
			this.metricCToolStripMenuItem.Visible = false;
			// 
			// toolStripMenuItemSpeed
			// 
			this.toolStripMenuItemSpeed.CheckOnClick = true;
			// The always-hidden 2/4 Pole Motor items stay out of its drop-down: Mono opens an item
			// with sub-items as a sub-menu and never raises its Click.
			this.toolStripMenuItemSpeed.Name = "toolStripMenuItemSpeed";
			this.toolStripMenuItemSpeed.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemSpeed.Text = "RPM";
			this.toolStripMenuItemSpeed.Click += new System.EventHandler(this.toolStripMenuItemSpeed_Click);
			// 
			// twoPoleMotorToolStripMenuItem
			// 
			this.twoPoleMotorToolStripMenuItem.Name = "twoPoleMotorToolStripMenuItem";
			this.twoPoleMotorToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.twoPoleMotorToolStripMenuItem.Text = "2 Pole Motor";
			this.twoPoleMotorToolStripMenuItem.Visible = false;
			// 
			// fourPoleMotorToolStripMenuItem
			// 
			this.fourPoleMotorToolStripMenuItem.Name = "fourPoleMotorToolStripMenuItem";
			this.fourPoleMotorToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.fourPoleMotorToolStripMenuItem.Text = "4 Pole Motor";
			this.fourPoleMotorToolStripMenuItem.Visible = false;
			// 
			// toolStripMenuItemMotorTemp
			// 
			this.toolStripMenuItemMotorTemp.CheckOnClick = true;
			// The always-hidden English/Metric items stay out of its drop-down, as for RPM above.
			this.toolStripMenuItemMotorTemp.Name = "toolStripMenuItemMotorTemp";
			this.toolStripMenuItemMotorTemp.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemMotorTemp.Text = "Motor Temp";
			this.toolStripMenuItemMotorTemp.Click += new System.EventHandler(this.toolStripMenuItemMotorTemp_Click);
			// 
			// englishFToolStripMenuItem
			// 
			this.englishFToolStripMenuItem.Name = "englishFToolStripMenuItem";
			this.englishFToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.englishFToolStripMenuItem.Text = "English (F)";
			this.englishFToolStripMenuItem.Visible = false;
			// 
			// metricFToolStripMenuItem
			// 
			this.metricFToolStripMenuItem.Name = "metricFToolStripMenuItem";
			this.metricFToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.metricFToolStripMenuItem.Text = "Metric (F)";
			this.metricFToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
			// 
			// toolStripMenuItemSaveSettings
			// 
			this.toolStripMenuItemSaveSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSaveSettings.Image")));
			this.toolStripMenuItemSaveSettings.Name = "toolStripMenuItemSaveSettings";
			this.toolStripMenuItemSaveSettings.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemSaveSettings.Text = "Save Settings";
			this.toolStripMenuItemSaveSettings.ToolTipText = "Your Graph settings have changed,\r\nclick here to save the currently\r\nselected gra" +
				"phs for future logging.";
			this.toolStripMenuItemSaveSettings.Visible = false;
			this.toolStripMenuItemSaveSettings.Click += new System.EventHandler(this.toolStripMenuItemSaveSettings_Click);
			// 
			// toolStripMenuItemSelectDone
			// 
			this.toolStripMenuItemSelectDone.Name = "toolStripMenuItemSelectDone";
			this.toolStripMenuItemSelectDone.Size = new System.Drawing.Size(181, 22);
			this.toolStripMenuItemSelectDone.Text = "Done";
			this.toolStripMenuItemSelectDone.Click += new System.EventHandler(this.toolStripMenuItemSelectDone_Click);
			// 
			// displayToolStripMenuItem
			// 
			this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resolutionToolStripMenuItem,
            this.layoutToolStripMenuItem,
            this.colorSchemesToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.unitsToolStripMenuItem,
            this.motorToolStripMenuItem});
			this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
			this.displayToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.displayToolStripMenuItem.Text = "Display";
			// 
			// resolutionToolStripMenuItem
			// 
			this.resolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highResToolStripMenuItem,
            this.medHighResToolStripMenuItem,
            this.medResToolStripMenuItem,
            this.medLowToolStripMenuItem,
            this.lowResToolStripMenuItem});
			this.resolutionToolStripMenuItem.Name = "resolutionToolStripMenuItem";
			this.resolutionToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.resolutionToolStripMenuItem.Text = "Resolution";
			// 
			// highResToolStripMenuItem
			// 
			this.highResToolStripMenuItem.Name = "highResToolStripMenuItem";
			this.highResToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.highResToolStripMenuItem.Text = "High";
			this.highResToolStripMenuItem.Click += new System.EventHandler(this.highResToolStripMenuItem_Click);
			// 
			// medHighResToolStripMenuItem
			// 
			this.medHighResToolStripMenuItem.Name = "medHighResToolStripMenuItem";
			this.medHighResToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.medHighResToolStripMenuItem.Text = "Med/High";
			this.medHighResToolStripMenuItem.Click += new System.EventHandler(this.medHighResToolStripMenuItem_Click);
			// 
			// medResToolStripMenuItem
			// 
			this.medResToolStripMenuItem.Name = "medResToolStripMenuItem";
			this.medResToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.medResToolStripMenuItem.Text = "Med";
			this.medResToolStripMenuItem.Click += new System.EventHandler(this.medResToolStripMenuItem_Click);
			// 
			// medLowToolStripMenuItem
			// 
			this.medLowToolStripMenuItem.Name = "medLowToolStripMenuItem";
			this.medLowToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.medLowToolStripMenuItem.Text = "Med/Low";
			this.medLowToolStripMenuItem.Click += new System.EventHandler(this.medLowToolStripMenuItem_Click);
			// 
			// lowResToolStripMenuItem
			// 
			this.lowResToolStripMenuItem.Name = "lowResToolStripMenuItem";
			this.lowResToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
			this.lowResToolStripMenuItem.Text = "Low  ";
			this.lowResToolStripMenuItem.Click += new System.EventHandler(this.lowResToolStripMenuItem_Click);
			// 
			// layoutToolStripMenuItem
			// 
			this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verticallyAlignedAutoscaledToolStripMenuItem,
            this.overlaidAutoscaledToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.stackedToolStripMenuItem,
            this.verticallyAlignedToolStripMenuItem,
            this.tiledVerticalToolStripMenuItem,
            this.tiledVerticalAutoscaledToolStripMenuItem,
            this.tiledHorizontalToolStripMenuItem,
            this.tiledHorizontalAutoscaledToolStripMenuItem,
            this.animatedGraphDemoToolStripMenuItem,
            this.singleDataToolStripMenuItem});
			this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
			this.layoutToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.layoutToolStripMenuItem.Text = "Layout";
			// 
			// verticallyAlignedAutoscaledToolStripMenuItem
			// 
			this.verticallyAlignedAutoscaledToolStripMenuItem.Name = "verticallyAlignedAutoscaledToolStripMenuItem";
			this.verticallyAlignedAutoscaledToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.verticallyAlignedAutoscaledToolStripMenuItem.Text = "Vertically Aligned  Autoscaled";
			this.verticallyAlignedAutoscaledToolStripMenuItem.Click += new System.EventHandler(this.verticallyAlignedAutoscaledToolStripMenuItem_Click);
			// 
			// overlaidAutoscaledToolStripMenuItem
			// 
			this.overlaidAutoscaledToolStripMenuItem.Name = "overlaidAutoscaledToolStripMenuItem";
			this.overlaidAutoscaledToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.overlaidAutoscaledToolStripMenuItem.Text = "Overlaid Autoscaled";
			this.overlaidAutoscaledToolStripMenuItem.Click += new System.EventHandler(this.overlaidAutoscaledToolStripMenuItem_Click);
			// 
			// normalToolStripMenuItem
			// 
			this.normalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMinY,
            this.toolStripMenuItemMaxY});
			this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
			this.normalToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.normalToolStripMenuItem.Text = "Overlaid with Scale 0-200";
			this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
			// 
			// toolStripMenuItemMinY
			// 
			this.toolStripMenuItemMinY.Name = "toolStripMenuItemMinY";
			this.toolStripMenuItemMinY.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemMinY.Text = "Range Minimum";
			this.toolStripMenuItemMinY.Visible = false;
			this.toolStripMenuItemMinY.Click += new System.EventHandler(this.toolStripMenuItemMinY_Click);
			// 
			// toolStripMenuItemMaxY
			// 
			this.toolStripMenuItemMaxY.Name = "toolStripMenuItemMaxY";
			this.toolStripMenuItemMaxY.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemMaxY.Text = "Range Maximum";
			this.toolStripMenuItemMaxY.Visible = false;
			this.toolStripMenuItemMaxY.Click += new System.EventHandler(this.toolStripMenuItemMaxY_Click);
			// 
			// stackedToolStripMenuItem
			// 
			this.stackedToolStripMenuItem.Name = "stackedToolStripMenuItem";
			this.stackedToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.stackedToolStripMenuItem.Text = "Stacked";
			this.stackedToolStripMenuItem.Visible = false;
			this.stackedToolStripMenuItem.Click += new System.EventHandler(this.stackedToolStripMenuItem_Click_1);
			// 
			// verticallyAlignedToolStripMenuItem
			// 
			this.verticallyAlignedToolStripMenuItem.Name = "verticallyAlignedToolStripMenuItem";
			this.verticallyAlignedToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.verticallyAlignedToolStripMenuItem.Text = "Vertically Aligned";
			this.verticallyAlignedToolStripMenuItem.Visible = false;
			this.verticallyAlignedToolStripMenuItem.Click += new System.EventHandler(this.verticallyAlignedToolStripMenuItem_Click);
			// 
			// tiledVerticalToolStripMenuItem
			// 
			this.tiledVerticalToolStripMenuItem.Name = "tiledVerticalToolStripMenuItem";
			this.tiledVerticalToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.tiledVerticalToolStripMenuItem.Text = "Tiled Vertical";
			this.tiledVerticalToolStripMenuItem.Visible = false;
			this.tiledVerticalToolStripMenuItem.Click += new System.EventHandler(this.tiledVerticalToolStripMenuItem_Click);
			// 
			// tiledVerticalAutoscaledToolStripMenuItem
			// 
			this.tiledVerticalAutoscaledToolStripMenuItem.Name = "tiledVerticalAutoscaledToolStripMenuItem";
			this.tiledVerticalAutoscaledToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.tiledVerticalAutoscaledToolStripMenuItem.Text = "Tiled Vertical Autoscaled";
			this.tiledVerticalAutoscaledToolStripMenuItem.Visible = false;
			this.tiledVerticalAutoscaledToolStripMenuItem.Click += new System.EventHandler(this.tiledVerticalAutoscaledToolStripMenuItem_Click);
			// 
			// tiledHorizontalToolStripMenuItem
			// 
			this.tiledHorizontalToolStripMenuItem.Name = "tiledHorizontalToolStripMenuItem";
			this.tiledHorizontalToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.tiledHorizontalToolStripMenuItem.Text = "Tiled Horizontal";
			this.tiledHorizontalToolStripMenuItem.Visible = false;
			this.tiledHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tiledHorizontalToolStripMenuItem_Click);
			// 
			// tiledHorizontalAutoscaledToolStripMenuItem
			// 
			this.tiledHorizontalAutoscaledToolStripMenuItem.Name = "tiledHorizontalAutoscaledToolStripMenuItem";
			this.tiledHorizontalAutoscaledToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.tiledHorizontalAutoscaledToolStripMenuItem.Text = "Tiled Horizontal Autoscaled";
			this.tiledHorizontalAutoscaledToolStripMenuItem.Visible = false;
			this.tiledHorizontalAutoscaledToolStripMenuItem.Click += new System.EventHandler(this.tiledHorizontalAutoscaledToolStripMenuItem_Click);
			// 
			// animatedGraphDemoToolStripMenuItem
			// 
			this.animatedGraphDemoToolStripMenuItem.Name = "animatedGraphDemoToolStripMenuItem";
			this.animatedGraphDemoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.animatedGraphDemoToolStripMenuItem.Text = "Animated Graph Demo";
			this.animatedGraphDemoToolStripMenuItem.Visible = false;
			this.animatedGraphDemoToolStripMenuItem.Click += new System.EventHandler(this.animatedGraphDemoToolStripMenuItem_Click);
			// 
			// singleDataToolStripMenuItem
			// 
			this.singleDataToolStripMenuItem.Name = "singleDataToolStripMenuItem";
			this.singleDataToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.singleDataToolStripMenuItem.Text = "SingleData";
			this.singleDataToolStripMenuItem.Visible = false;
			this.singleDataToolStripMenuItem.Click += new System.EventHandler(this.singleDataToolStripMenuItem_Click);
			// 
			// colorSchemesToolStripMenuItem
			// 
			this.colorSchemesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem,
            this.whiteToolStripMenuItem,
            this.grayToolStripMenuItem,
            this.redToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.lightBlueToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.transparentToolStripMenuItem});
			this.colorSchemesToolStripMenuItem.Name = "colorSchemesToolStripMenuItem";
			this.colorSchemesToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.colorSchemesToolStripMenuItem.Text = "Color";
			// 
			// blackToolStripMenuItem
			// 
			this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
			this.blackToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.blackToolStripMenuItem.Text = "Black";
			this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
			// 
			// whiteToolStripMenuItem
			// 
			this.whiteToolStripMenuItem.Name = "whiteToolStripMenuItem";
			this.whiteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.whiteToolStripMenuItem.Text = "White";
			this.whiteToolStripMenuItem.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
			// 
			// grayToolStripMenuItem
			// 
			this.grayToolStripMenuItem.Name = "grayToolStripMenuItem";
			this.grayToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.grayToolStripMenuItem.Text = "Gray";
			this.grayToolStripMenuItem.Click += new System.EventHandler(this.grayToolStripMenuItem_Click);
			// 
			// redToolStripMenuItem
			// 
			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.redToolStripMenuItem.Text = "Red";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
			// 
			// blueToolStripMenuItem
			// 
			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.blueToolStripMenuItem.Text = "Blue";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
			// 
			// lightBlueToolStripMenuItem
			// 
			this.lightBlueToolStripMenuItem.Name = "lightBlueToolStripMenuItem";
			this.lightBlueToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.lightBlueToolStripMenuItem.Text = "Light Blue";
			this.lightBlueToolStripMenuItem.Click += new System.EventHandler(this.lightBlueToolStripMenuItem_Click);
			// 
			// greenToolStripMenuItem
			// 
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.greenToolStripMenuItem.Text = "Green";
			this.greenToolStripMenuItem.Visible = false;
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
			// 
			// transparentToolStripMenuItem
			// 
			this.transparentToolStripMenuItem.Name = "transparentToolStripMenuItem";
			this.transparentToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.transparentToolStripMenuItem.Text = "Transparent";
			this.transparentToolStripMenuItem.Click += new System.EventHandler(this.transparentToolStripMenuItem_Click);
			// 
			// filterToolStripMenuItem
			// 
			this.filterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.antiAliasedToolStripMenuItem,
            this.highQualityToolStripMenuItem,
            this.highSpeedToolStripMenuItem});
			this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
			this.filterToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.filterToolStripMenuItem.Text = "Filter";
			this.filterToolStripMenuItem.Visible = false;
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.noneToolStripMenuItem.Text = "None";
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
			// 
			// antiAliasedToolStripMenuItem
			// 
			this.antiAliasedToolStripMenuItem.Name = "antiAliasedToolStripMenuItem";
			this.antiAliasedToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.antiAliasedToolStripMenuItem.Text = "AntiAliased";
			this.antiAliasedToolStripMenuItem.Click += new System.EventHandler(this.antiAliasedToolStripMenuItem_Click);
			// 
			// highQualityToolStripMenuItem
			// 
			this.highQualityToolStripMenuItem.Name = "highQualityToolStripMenuItem";
			this.highQualityToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.highQualityToolStripMenuItem.Text = "High Quality";
			this.highQualityToolStripMenuItem.Click += new System.EventHandler(this.highQualityToolStripMenuItem_Click);
			// 
			// highSpeedToolStripMenuItem
			// 
			this.highSpeedToolStripMenuItem.Name = "highSpeedToolStripMenuItem";
			this.highSpeedToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.highSpeedToolStripMenuItem.Text = "High Speed";
			this.highSpeedToolStripMenuItem.Click += new System.EventHandler(this.highSpeedToolStripMenuItem_Click);
			// 
			// unitsToolStripMenuItem
			// 
			this.unitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.metricToolStripMenuItem,
            this.englishToolStripMenuItem});
			this.unitsToolStripMenuItem.Name = "unitsToolStripMenuItem";
			this.unitsToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.unitsToolStripMenuItem.Text = "Units";
			// 
			// metricToolStripMenuItem
			// 
			this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
			this.metricToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			this.metricToolStripMenuItem.Text = "Metric";
			this.metricToolStripMenuItem.Click += new System.EventHandler(this.metricToolStripMenuItem_Click);
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Checked = true;
			this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// motorToolStripMenuItem
			// 
			this.motorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twoPoleToolStripMenuItem,
            this.fourPoleToolStripMenuItem});
			this.motorToolStripMenuItem.Name = "motorToolStripMenuItem";
			this.motorToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.motorToolStripMenuItem.Text = "Motor";
			// 
			// twoPoleToolStripMenuItem
			// 
			this.twoPoleToolStripMenuItem.Checked = true;
			this.twoPoleToolStripMenuItem.CheckOnClick = true;
			this.twoPoleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.twoPoleToolStripMenuItem.Name = "twoPoleToolStripMenuItem";
			this.twoPoleToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.twoPoleToolStripMenuItem.Text = "2 Pole";
			this.twoPoleToolStripMenuItem.ToolTipText = "Affects the RPM display\r\nbecause a 2 pole motor\r\ncompletes one revolution\r\nfor ea" +
				"ch change in the\r\nmagnetic field, and 4 pole\r\nmotors make one half of\r\na revolu" +
				"tion.";
			this.twoPoleToolStripMenuItem.Click += new System.EventHandler(this.twoPoleToolStripMenuItem_Click);
			// 
			// fourPoleToolStripMenuItem
			// 
			this.fourPoleToolStripMenuItem.CheckOnClick = true;
			this.fourPoleToolStripMenuItem.Name = "fourPoleToolStripMenuItem";
			this.fourPoleToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.fourPoleToolStripMenuItem.Text = "4 Pole";
			this.fourPoleToolStripMenuItem.ToolTipText = "Affects the RPM display\r\nbecause a 2 pole motor\r\ncompletes one revolution\r\nfor ea" +
				"ch change in the\r\nmagnetic field, and 4 pole\r\nmotors make one half of\r\na revolu" +
				"tion.";
			this.fourPoleToolStripMenuItem.Click += new System.EventHandler(this.fourPoleToolStripMenuItem_Click);
			// 
			// loggingToolStripMenuItem
			// 
			this.loggingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sampleTimeToolStripMenuItem});
			this.loggingToolStripMenuItem.Enabled = false;
			this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
			this.loggingToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
			this.loggingToolStripMenuItem.Text = "Logging";
			this.loggingToolStripMenuItem.Click += new System.EventHandler(this.loggingToolStripMenuItem_Click);
			// 
			// sampleTimeToolStripMenuItem
			// 
			this.sampleTimeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loggingOffToolStripMenuItem,
            this.every2SecondsToolStripMenuItem,
            this.every1SecondsToolStripMenuItem,
            this.every05SecondsToolStripMenuItem,
            this.every02SecondsToolStripMenuItem,
            this.every01SecondsToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemDataAutoErase,
            this.toolStripSeparator5,
            this.toolStripMenuItemLoggingTimeSaveSettings,
            this.toolStripMenuItemLoggingTimeDone});
			this.sampleTimeToolStripMenuItem.Name = "sampleTimeToolStripMenuItem";
			this.sampleTimeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.sampleTimeToolStripMenuItem.Text = "Sample Rate";
			this.sampleTimeToolStripMenuItem.Click += new System.EventHandler(this.sampleTimeToolStripMenuItem_Click);
			// 
			// loggingOffToolStripMenuItem
			// 
			this.loggingOffToolStripMenuItem.Name = "loggingOffToolStripMenuItem";
			this.loggingOffToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.loggingOffToolStripMenuItem.Text = "Off";
			this.loggingOffToolStripMenuItem.Click += new System.EventHandler(this.loggingOffToolStripMenuItem_Click);
			// 
			// every2SecondsToolStripMenuItem
			// 
			this.every2SecondsToolStripMenuItem.Name = "every2SecondsToolStripMenuItem";
			this.every2SecondsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.every2SecondsToolStripMenuItem.Text = "Every 2.0 Seconds";
			this.every2SecondsToolStripMenuItem.Click += new System.EventHandler(this.every2SecondsToolStripMenuItem_Click);
			// 
			// every1SecondsToolStripMenuItem
			// 
			this.every1SecondsToolStripMenuItem.Name = "every1SecondsToolStripMenuItem";
			this.every1SecondsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.every1SecondsToolStripMenuItem.Text = "Every 1.0 Seconds";
			this.every1SecondsToolStripMenuItem.Click += new System.EventHandler(this.every1SecondsToolStripMenuItem_Click);
			// 
			// every05SecondsToolStripMenuItem
			// 
			this.every05SecondsToolStripMenuItem.Name = "every05SecondsToolStripMenuItem";
			this.every05SecondsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.every05SecondsToolStripMenuItem.Text = "Every 0.5 Seconds";
			this.every05SecondsToolStripMenuItem.Click += new System.EventHandler(this.every05SecondsToolStripMenuItem_Click);
			// 
			// every02SecondsToolStripMenuItem
			// 
			this.every02SecondsToolStripMenuItem.Name = "every02SecondsToolStripMenuItem";
			this.every02SecondsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.every02SecondsToolStripMenuItem.Text = "Every 0.2 Seconds";
			this.every02SecondsToolStripMenuItem.Click += new System.EventHandler(this.every02SecondsToolStripMenuItem_Click);
			// 
			// every01SecondsToolStripMenuItem
			// 
			this.every01SecondsToolStripMenuItem.Name = "every01SecondsToolStripMenuItem";
			this.every01SecondsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.every01SecondsToolStripMenuItem.Text = "Every 0.1 Seconds";
			this.every01SecondsToolStripMenuItem.Click += new System.EventHandler(this.every01SecondsToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
			// 
			// toolStripMenuItemDataAutoErase
			// 
			this.toolStripMenuItemDataAutoErase.CheckOnClick = true;
			this.toolStripMenuItemDataAutoErase.Name = "toolStripMenuItemDataAutoErase";
			this.toolStripMenuItemDataAutoErase.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemDataAutoErase.Text = "Data Remote Erase";
			this.toolStripMenuItemDataAutoErase.Visible = false;
			this.toolStripMenuItemDataAutoErase.Click += new System.EventHandler(this.toolStripMenuItemDataAutoErase_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
			// 
			// toolStripMenuItemLoggingTimeSaveSettings
			// 
			this.toolStripMenuItemLoggingTimeSaveSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLoggingTimeSaveSettings.Image")));
			this.toolStripMenuItemLoggingTimeSaveSettings.Name = "toolStripMenuItemLoggingTimeSaveSettings";
			this.toolStripMenuItemLoggingTimeSaveSettings.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemLoggingTimeSaveSettings.Text = "Save Settings";
			this.toolStripMenuItemLoggingTimeSaveSettings.ToolTipText = "Your Log Sample Rate\r\nsetting has changed,\r\nclick to Save changes.";
			this.toolStripMenuItemLoggingTimeSaveSettings.Visible = false;
			this.toolStripMenuItemLoggingTimeSaveSettings.Click += new System.EventHandler(this.toolStripMenuItemLoggingTimeSaveSettings_Click);
			// 
			// toolStripMenuItemLoggingTimeDone
			// 
			this.toolStripMenuItemLoggingTimeDone.Name = "toolStripMenuItemLoggingTimeDone";
			this.toolStripMenuItemLoggingTimeDone.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemLoggingTimeDone.Text = "Done";
			this.toolStripMenuItemLoggingTimeDone.Click += new System.EventHandler(this.toolStripMenuItemLoggingTimeDone_Click);
			// 
			// progressBarDownload
			// 
			this.progressBarDownload.BackColor = System.Drawing.Color.Red;
			this.progressBarDownload.ForeColor = System.Drawing.Color.LightGray;
			this.progressBarDownload.Location = new System.Drawing.Point(8, 30);
			this.progressBarDownload.MarqueeAnimationSpeed = 1;
			this.progressBarDownload.Name = "progressBarDownload";
			this.progressBarDownload.Size = new System.Drawing.Size(602, 21);
			this.progressBarDownload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBarDownload.TabIndex = 3;
			this.progressBarDownload.Value = 25;
			this.progressBarDownload.Visible = false;
			// 
			// display
			// 
			this.display.BackColor = System.Drawing.Color.White;
			this.display.BackgroundColorBot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.display.BackgroundColorTop = System.Drawing.Color.DarkRed;
			this.display.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.display.DashedGridColor = System.Drawing.Color.Red;
			this.display.Dock = System.Windows.Forms.DockStyle.Fill;
			this.display.DoubleBuffering = true;
			this.display.GraphBoxColor = System.Drawing.Color.White;
			this.display.Location = new System.Drawing.Point(0, 24);
			this.display.Name = "display";
			this.display.PlaySpeed = 0.5F;
			this.display.Size = new System.Drawing.Size(620, 472);
			this.display.SolidGridColor = System.Drawing.Color.Black;
			this.display.TabIndex = 1;
			// 
			// FormGraphMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(620, 496);
			this.Controls.Add(this.progressBarDownload);
			this.Controls.Add(this.display);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormGraphMain";
			this.Text = "Lanravan Data Analyzer";
			this.Load += new System.EventHandler(this.FormGraphMain_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion //********** Misc Menu ****************************
	}	
}
