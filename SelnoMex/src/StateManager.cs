/*
 * Keeps the shared comm device, the forms handed to it and one cached settings form per device
 * type, and can write incoming data points to a text log. GetCommDev returns the device given to
 * the constructor or made by CreateDev, and null before either. StartLogging, StoreData and
 * StopLogging all take logLock, so a StoreData call from another thread either writes a whole line
 * or returns without writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SelnoMex.Data;

namespace SelnoMex
{
	/// <summary>
	/// Summary description for StateManager.
	/// </summary>
	public class StateManager
	{
		public enum DevState {device_none, device_sw2, device_st4};
		public enum DevType {device_RX8,device_RX4,device_RS};

		private StreamWriter outputFile;
		private CommDevice commDev;
		private bool shouldLog = false;
		/// <summary>
		/// Guards outputFile and shouldLog together. StoreData checks shouldLog while holding it,
		/// so a point that arrives after StopLogging is dropped rather than written to a closed
		/// writer.
		/// </summary>
		private object logLock = new object();

		public StateManager()
		{
			//treat as a singleton
		}

		public StateManager(CommDevice device)
		{
			commDev = device;
		}

		public void StartLogging()
		{
			string MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string path = MyDocuments+"\\DataLogs";

			Directory.CreateDirectory(path);
			lock(logLock)
			{
				outputFile = new StreamWriter(path+"/log"+DateTime.Now.ToString("yyyyMMddHHmmss")+".tek");
				NumberStreamFormatter format = new NumberStreamFormatter(-1,",");
				// The header stamp is the current tick count minus a fixed offset, divided by
				// 1,000,000 and formatted by NumberStreamFormatter.
				outputFile.WriteLine("#Time:"+format.FormatNumber((DateTime.Now.Ticks-630822816000000000)/1000000));
				outputFile.WriteLine("Throttle,PWM,Voltage,Battery,BEC,Temp,Speed,MotorTemp");
				shouldLog = true;
			}

		}

		public void StoreData(Data.Session.DataPoint p)
		{
			lock(logLock)
			{
				if(shouldLog == false) return;
				// One row in the header's column order (Battery is the ripple channel)
				outputFile.WriteLine(p.Throttle+","+p.Pwm+","+p.Voltage+","+p.Ripple+","+p.Bec+","+p.Temperature+","+p.Speed+","+p.MotorTemperature);
			}
		}

		/// <summary>
		/// Needs an earlier StartLogging call, because outputFile is null until then.
		/// </summary>
		public void StopLogging()
		{
			lock(logLock)
			{
				shouldLog = false;
				outputFile.Flush();
				outputFile.Close();
			}
		}

		/// <summary>
		/// Any other DevState value leaves the previous commDev in place.
		/// </summary>
		public void CreateDev(DevState device)
		{
			switch(device)
			{
				case DevState.device_none:
					commDev = new DemoDevice();
					break;
				case DevState.device_sw2:
					commDev = new SW2Device();
					break;
				case DevState.device_st4:
					commDev = new ST4Device();
					break;
			}
		}

		public CommDevice GetCommDev() { return commDev;}

		protected void ConnectRX8Reminder()
		{
			if(MessageBox.Show(
					Form.ActiveForm,"Connect device to programmer and power up system", 
					"Note", 
					MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				FormR1 frmr1 = GetFormReference(StateManager.DevType.device_RX8);
			}
		}

		private FormR1 frmr1;
		private FormRX4 frmrx4;
		private FormRS  frmrs;
		private DevType curDeviceType;

		public DevType getCurrentDevType() 
		{
			return curDeviceType;
		}

		/// <summary>
		/// The forms handed to AddFormReference, each kept once.
		/// </summary>
		private List<Form> forms = new List<Form>();

		public void AddFormReference(Form form)
		{
			if(!forms.Contains(form))
				forms.Add(form);
		}

		/// <summary>
		/// Returns the main window kept by AddFormReference, or null before it registers.
		/// </summary>
		public FormHW GetFormReference()
		{
			return (FormHW)forms.Find(delegate(Form f) { return f is FormHW; });
		}

		/// <summary>
		/// Returns the settings form kept for the connected controller; when none has registered,
		/// makes one for the controller's type and keeps it.
		/// </summary>
		public FormR1 GetFormReference(string deviceType)
		{
			FormR1 form = (FormR1)forms.FindLast(delegate(Form f) { return f is FormR1; });
			if(form == null)
			{
				switch(deviceType)
				{
					case "QSTM":
						form = GetFormReference(DevType.device_RX4);
						break;
					case "8STM": case "8XTM": case "R2TM": case "8YTM": case "B2TM": case "B1TM":
						form = GetFormReference(DevType.device_RS);
						break;
					default:
						form = GetFormReference(DevType.device_RX8);
						break;
				}
				AddFormReference(form);
			}
			return form;
		}

		/// <summary>
		/// Also records the type as current. Each form is created once and its Load handler is
		/// hooked once, so repeated calls return the same instance.
		/// </summary>
		public FormR1 GetFormReference(DevType newDeviceType)
		{
			curDeviceType = newDeviceType;
			switch(curDeviceType)
			{
				case DevType.device_RX8:
				{
					if(frmr1 == null)
					{
						frmr1 = new FormR1(this);
						frmr1.Load += new System.EventHandler(FormRX8Load);
					}

					return frmr1;
				}
				case DevType.device_RX4:
				{
					if(frmrx4 == null)
					{
						frmrx4 = new FormRX4(this);
						frmrx4.Load += new System.EventHandler(FormRX4Load);
					}

					return frmrx4;
				}
				case DevType.device_RS:
				{
					if(frmrs == null)
					{
						frmrs = new FormRS(this);
						frmrs.Load += new System.EventHandler(FormRSLoad);
					}

					return frmrs;
				}
			}

			return null;
		}

		private void FormRX8Load(object sender, System.EventArgs e)
		{
			ConnectRX8Reminder();
	
		}
		private void FormRX4Load(object sender, System.EventArgs e)
		{
		}
		private void FormRSLoad(object sender, System.EventArgs e)
		{
		}
	}
}
