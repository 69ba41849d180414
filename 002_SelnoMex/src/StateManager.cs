/*
 * Keeps the shared comm device and one cached settings form per device type, and can write
 * incoming data points to a text log. CreateDev must run before anything reads GetCommDev, because
 * commDev stays null until then. StartLogging, StoreData and StopLogging all take cmdLock, so a
 * StoreData call from another thread either writes a whole line or returns without writing.
 */
using System;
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
		private object cmdLock = new object();

		public StateManager()
		{
			//treat as a singleton
		}

		public void StartLogging()
		{
			string MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string path = MyDocuments+"\\DataLogs";

			Directory.CreateDirectory(path);
			lock(cmdLock)
			{
				outputFile = new StreamWriter(path+"/log"+DateTime.Now.ToString("yyyyMMddmmss")+".tek");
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
			lock(cmdLock)
			{
				if(shouldLog == false) return;
				outputFile.WriteLine(p);
			}
		}

		/// <summary>
		/// Needs an earlier StartLogging call, because outputFile is null until then.
		/// </summary>
		public void StopLogging()
		{
			lock(cmdLock)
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
		/// Returns the cached form for the last type chosen. Before any choice, curDeviceType holds
		/// its default value, device_RX8.
		/// </summary>
		public FormR1 GetFormReference()
		{
			switch(curDeviceType)
			{
				case DevType.device_RX8:
					return GetFormReference(DevType.device_RX8);
				case DevType.device_RX4:
					return GetFormReference(DevType.device_RX4);
				case DevType.device_RS:
					return GetFormReference(DevType.device_RS);
			}
			return null;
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
