/*
 * Handles the main window's work with a local OleDb database and a device link. Firmware rows for
 * the connected device type are loaded into shared arrays. Later version checks and default
 * lookups read those arrays, so the firmware query must run before CompareDBToCurrentVersion.
 * Settings and throttle tables move between the device and fixed byte buffers in 8-byte blocks.
 * The block counts come from the firmware version number and the device type string. On-screen
 * values become the device layout through a chain of converters that all write into one 100-byte
 * buffer, and window width and control visibility follow the firmware version.
 */
namespace SelnoMex
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Data.OleDb;
	using System.Resources;

    public partial class FormR1 : Form
    {
		/// <summary>
		/// Shows the RPM and turbo ramp controls only for firmware 203 and above. For example,
		/// "202" hides them and "203" shows them. Convert.ToInt16 throws on text that is not a
		/// number or is above 32767, so callers must pass a numeric version string.
		/// </summary>
		private void HideOrShowControlsForCurrentVersion(string versionnumber)
		{
			int cvers = System.Convert.ToInt16(versionnumber);
			if (cvers <= 202)
			{
				labelEndRPM.Visible = false;
				textBoxEndRPM.Visible = false;
				buttonCalcRPM.Visible = false;
				labelStartRPM.Visible = false;
				listBoxStartRPM.Visible = false;
				labelTurboRamp.Visible = false;
				numericUpDownTurboRamp.Visible = false;
			}
			else if (cvers >= 203)
			{
				labelEndRPM.Visible = true;
				textBoxEndRPM.Visible = true;
				buttonCalcRPM.Visible = true;
				labelStartRPM.Visible = true;
				listBoxStartRPM.Visible = true;
				labelTurboRamp.Visible = true;
				numericUpDownTurboRamp.Visible = true;
			}
			// From 254 the cell count and volts per cell are set in the one set of controls that the
			// read and write paths use for the type; below 254 neither set is used.
			HidePerCellVoltageControls();
			HidePerCellVoltageControlsRX8G2();
			if (cvers >= FW_2_54 && UsesRsCellControls())
			{
				ShowPerCellVoltageControls();
			}
			else if (cvers >= FW_2_54)
			{
				ShowPerCellVoltageControlsRX8G2();
			}
		}

		/// <summary>
		/// Reads every Application row in ascending minor_version order and keeps the major version
		/// of the last row read. The result is therefore the major version paired with the highest
		/// minor_version. Returns 0 when the table is empty or an OleDb error occurs.
		/// </summary>
		private int CheckDBForHotWireVersion()
		{
			int major = 0;
			string sql;
			string conString = GetDBConnectionString();
			OleDbConnection myConnection = null;
			try
			{
				myConnection = new OleDbConnection(conString);
				sql = "SELECT app_major_version, minor_version FROM Application";
				sql += " order by minor_version asc";
				Debug.WriteLine(sql);
				myConnection.Open();
				OleDbCommand myCommand = new OleDbCommand();
				myCommand.CommandType = CommandType.Text;
				myCommand.CommandTimeout = 30;
				myCommand.CommandText = sql;
				myCommand.Connection = myConnection;      
				OleDbDataReader myResultsSingle = myCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult );
				while(myResultsSingle.Read())
				{
					// Each row overwrites major, so only the final row counts.
					major = myResultsSingle.GetInt32(0);
				}
				myResultsSingle.Close();
				myConnection.Close();
				myResultsSingle = null;
				myCommand = null; 
				myConnection = null;
				sql = null;
			}
			catch(System.Data.OleDb.OleDbException OleDbEx)
			{
				System.Console.WriteLine("{0} DB error.", OleDbEx);
				return major = 0;
			}
			finally
			{
				// Closed on the error paths too; the try has already closed and cleared it.
				if (myConnection != null)
				{
					myConnection.Close();
				}
			}
			return major;
		}

		/// <summary>
		/// Loads all firmware rows for the current device type, oldest version first. Each row goes
		/// into the shared id, firmwareVersions, releaseVersions and firmwareVersiondefaultkeys
		/// arrays at the same index, and the method returns how many rows were stored. It also sets
		/// defaultkey to the default key of the row whose version string equals the device's
		/// version. On an OleDb error it returns 0, but rows read before the error stay in the
		/// arrays.
		/// </summary>
		private int GetQuantityOfNewerFirmwareVersions()
		{
			int i = 0;
			string sql;
			string conString = GetDBConnectionString();
			OleDbConnection myConnection = null;

            try
            {
				myConnection = new OleDbConnection(conString);
				sql = "SELECT primary_key, firmware_version, release_version, default_key FROM Firmware where esc_type = ";
				// OleDb binds parameters by position, not by name. This single "?" takes the one
				// value added below, and the "@esc_type" name is only a label.
				sql += "?";
				sql += " order by firmware_version asc";
                
				Debug.WriteLine(sql);
                myConnection.Open();
   
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandTimeout = 30;
                myCommand.CommandText = sql;
                myCommand.Connection = myConnection;
                // A null device type is sent as an empty string rather than as a null parameter.
                myCommand.Parameters.AddWithValue("@esc_type", strdeviceType ?? string.Empty);
            
                OleDbDataReader myResultsSingle = myCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult );
            
                // count records returned
                while(myResultsSingle.Read())
                {
					id[i] = myResultsSingle.GetInt32(0);
					
                    firmwareVersions[i] = myResultsSingle.GetString(1);

                    releaseVersions[i] = myResultsSingle.GetString(2);
				
					firmwareVersiondefaultkeys[i] = myResultsSingle.GetInt32(3);
					// This is plain string equality, so "232" and "0232" would not match.
					if (firmwareVersions[i].Equals(strdeviceVersion)) 
					{
						defaultkey = firmwareVersiondefaultkeys[i];
					}
					// i is both the next free index and the final row count.
					i += 1;
                }
				Debug.WriteLine(" Records Found", i.ToString());

				myResultsSingle.Close();
                myConnection.Close();

                myResultsSingle = null;
                myCommand = null; 
				myConnection = null;
				sql = null;
			}
			catch(System.Data.OleDb.OleDbException OleDbEx)
			{
				System.Console.WriteLine("{0} DB connection error.", OleDbEx);
                return 0;
            }
			finally
			{
				// Closed on the error paths too; the try has already closed and cleared it.
				if (myConnection != null)
				{
					myConnection.Close();
				}
			}
			return i;
		}

		/// <summary>
		/// Widens the form by bam_val and records that in formIsExpanded. ShrinkFormToHideControls
		/// subtracts the same amount, so repeated calls without a shrink between them keep widening
		/// the form.
		/// </summary>
		private void ExpandFormToShowControls()
		{
			this.Width = this.Width + bam_val;
			formIsExpanded = true;
		}

		private void ShrinkFormToHideControls()
		{
			this.Width = this.Width - bam_val;
			formIsExpanded = false;
		}

		/// <summary>
		/// Grows the width 2 pixels at a time, expandTurboVal times. With expandTurboVal 10 that
		/// adds 20 pixels, and ShrinkFormToHideTurboControls removes 5 × 4 = 20.
		/// </summary>
		private void ExpandFormToShowTurboControls()
		{
			for (int i = 0; i < expandTurboVal; i++)
			{
				this.Width = this.Width + 2;
			}
			formIsExpandedTurbo = true;
		}

		/// <summary>
		/// Removes width in 4-pixel steps, using half as many steps as the expand loop, and clears
		/// formIsExpandedTurbo.
		/// </summary>
		private void ShrinkFormToHideTurboControls()
		{
			for (int i = 0; i < expandTurboVal / 2; i++)
			{
				this.Width = this.Width - 4;
			}
			formIsExpandedTurbo = false;
		}

		//Populate Default Values Array From DB
		private byte[] GetDefaultValuesForFirmwareVersion(int defkey)
		{
			// Fetches the Defaults row for defkey and copies its columns from index 2 onward into
			// a 100-byte buffer, starting at byte 0. The number of columns follows the same
			// version and type rules as GetCurrentSettings, so both produce the same number of
			// 8-byte blocks.
			int defaultkeyvar = defkey;
			string sql;
			byte[] valueRow;
			valueRow = new byte[100];
			string conString;
			conString = GetDBConnectionString();

			OleDbConnection myConnection = new OleDbConnection(conString);

			sql = "SELECT * FROM Defaults where default_key = ";
			sql += defaultkeyvar;

			try
			{
				myConnection.Open();
				OleDbCommand myCommand = new OleDbCommand();
				myCommand.CommandType = CommandType.Text;
				myCommand.CommandTimeout = 30;
				myCommand.CommandText = sql;
				myCommand.Connection = myConnection;

				OleDbDataReader myResultsSingle = myCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult );
                
				while(myResultsSingle.Read())
				{
					// This is the last column index read. 49 gives columns 2 to 49, which is 48
					// bytes or six 8-byte blocks. 57 gives 56 bytes (seven blocks) and 65 gives 64
					// bytes (eight blocks), matching tries of 6, 7 and 8 in GetCurrentSettings.
					int stop_value = 49;
                    int version = System.Convert.ToInt16(strdeviceVersion);
				    if (version >= 232)
					{
                        if (strdeviceType.Equals("R2TM")
                         || strdeviceType.Equals("RPTM")
                         || strdeviceType.Equals("M2TM")
                         || strdeviceType.Equals("8XTM")
                         || strdeviceType.Equals("8YTM")
                         || strdeviceType.Equals("M3TM")
                         || strdeviceType.Equals("M4TM")
                         || strdeviceType.Equals("QSTM")
                         || strdeviceType.Equals("SPTM"))
                        {
				            stop_value = 57;
                        }
					}

                    // Checked after the 232 rule so it can raise the value again. B1TM and B2TM
                    // appear only here, so a B1TM device gets 65 at version 254 but keeps 49 at
                    // version 240.
                    if (version >= FW_2_54)
					{
                        if (strdeviceType.Equals("R2TM")
                         || strdeviceType.Equals("RPTM")
                         || strdeviceType.Equals("M2TM")
                         || strdeviceType.Equals("8XTM")
                         || strdeviceType.Equals("8YTM")
                         || strdeviceType.Equals("M3TM")
                         || strdeviceType.Equals("M4TM")
                         || strdeviceType.Equals("QSTM")
                         || strdeviceType.Equals("B2TM")
                         || strdeviceType.Equals("B1TM")
                         || strdeviceType.Equals("SPTM"))
                        {
				            stop_value = 65;
                        }
					}

					for (int i = 2; i <= stop_value; i++)
					{
						// The cast keeps only the low byte of each column value, so 300 would be
						// stored as 44.
						valueRow[i-2] = (byte)myResultsSingle.GetInt32(i);
						Debug.Write(valueRow[i-2]);
						Debug.Write(",");
					}
				}
				myResultsSingle.Close();
				myConnection.Close();
				myResultsSingle = null;
				myCommand = null;
				myConnection = null;
				sql = null;
			}
			catch(System.Data.OleDb.OleDbException OleDbEx)
			{
				System.Console.WriteLine("{0} DB error.", OleDbEx);
				// On a database error the shared defaultvalues array itself is returned with its
				// first byte set to 0. The caller gets that same array object, and the change
				// persists for later users of defaultvalues.
				defaultvalues[0] = 0;
				return defaultvalues;
			}
			finally
			{
				// Closed on the error paths too; the try has already closed and cleared it.
				if (myConnection != null)
				{
					myConnection.Close();
				}
			}

			// A key of 0 discards whatever was read and returns the shared defaultvalues array
			// instead.
			if (defaultkeyvar == 0)
			{
				valueRow = defaultvalues;
			}
			return valueRow;
		}

		/// <summary>
		/// Converts the device version and each loaded firmware version to integers. It records the
		/// database id of every entry that is numerically greater than the device's version in
		/// newerVersions, at the same index. It reads firmwareVersions and id as filled by
		/// GetQuantityOfNewerFirmwareVersions, and newerrecordquantity must not exceed the number
		/// of rows loaded there. Because the comparison is numeric, "99" counts as older than "100"
		/// even though it sorts after it as text.
		/// </summary>
		private bool CompareDBToCurrentVersion()
		{
			int cvers = System.Convert.ToInt32(strdeviceVersion);
			newerVersionExists = false;
			for (int i = 0; i < newerrecordquantity; i++)
			{
				int dbvers = System.Convert.ToInt32(firmwareVersions[i]);

				if (cvers < dbvers)
				{
					newerVersionExists = true;
					newerVersions[i] = id[i];
					Debug.WriteLine("Has a Newer Version", newerVersions[i].ToString());
				}
				else
				{
					Debug.WriteLine("Version is current");
				}			
			}
			return newerVersionExists;
		}

		/// <summary>
		/// Copies the three text box contents into the three _softwareToUpdateTo fields for later
		/// use.
		/// </summary>
		private void LoadHexFiles()
		{
			_softwareToUpdateToBootLoaderLoader = textBoxData1.Text;
			_softwareToUpdateToBootLoader = textBoxData2.Text;
			_softwareToUpdateToDragonSL = textBoxData3.Text;
		}
 
		//Get Values From Pamameter Registers
		public byte[] GetCurrentSettings()
		{
			// Reads the device settings as consecutive 8-byte blocks from program locations 0, 1,
			// 2 and onward into a 100-byte buffer. It then stamps the firmware version into byte
			// version_location. count advances once per byte actually returned, so the buffer
			// layout depends on each block's length.
			int count = 0;
			// The block count is 6 by default, 7 for the listed types from version 232, and 8 from
			// version 254 with B1TM and B2TM added. For example, an M3TM at version 254 reads 8
			// blocks, which is 64 bytes.
			int tries = NumberOfSettingsBlocks();
			int locationvalue = 0;
			byte[] tempvalue = new byte[8];
			byte[] myvalueRow = new byte[100];

			Debug.WriteLine("Current User Values");

			// checkConnection is cleared while the link is in use. It is set again afterwards
			// whether or not the reads succeed.
			checkConnection = false;
			try
			{
				for (int i = 0; i < tries; i++)
				{
					tempvalue = _commDev.GetProgramValues(locationvalue);
					foreach (byte tv in tempvalue)
					{
						Debug.Write(tv);
						Debug.Write(",");
					}
					foreach (byte tv in tempvalue)
					{
						myvalueRow[count] = tv;
						count++;
					}
					locationvalue++;
					Debug.WriteLine("");
				}
				// The byte cast keeps only the low 8 bits, so version 254 fits but 300 would be
				// stored as 44.
				myvalueRow[version_location] = (byte)System.Convert.ToInt16(strdeviceVersion);
			}
			catch
			{
				Debug.WriteLine("Error getting program values from ESC");
				// Any failure, including a partial read, replaces the result with the shared
				// defaultvalues array and discards blocks already read.
				myvalueRow = defaultvalues;
				checkConnection = true;
			}

			checkConnection = true;
			return myvalueRow;
		}

		//Get Throttle Tables From Paramater Registers
		public byte[] GetThrottleProfiles()
		{
			// Reads throttle tables into a 448-byte buffer (8 × 7 × 8). From version 254, only the
			// selected profile is read, into its 64-byte slot of a buffer pre-filled with
			// defaults. Earlier firmware reads all 56 blocks starting at location 0.
			int count = 0;
			int count2 = 0;
			int blocksPerTable = 8;
			int tableCount = 7;
			int blockSize = 8;
			int locationvalue = 0;
			byte[] tempvalue = new byte[blockSize];
			byte[] myvalueRow = new byte[blocksPerTable * tableCount * blockSize];

			checkConnection = false;
			try
			{
				int version = System.Convert.ToInt16(strdeviceVersion);
				if (version >= FW_2_54)
				{
					// Starting from the built-in defaults means every slot except the selected
					// profile keeps default values.
					myvalueRow = ConstructCorrectThrottleDefaultArray();
					byte tpval = (byte)selectedThrottleProfile;
					// An out-of-range profile skips reading entirely, so the defaults are returned
					// unchanged.
					if (tpval > TPMAX || tpval < TPMIN)
					{
						tableCount = 0;
					}
					else
					{
						// This is the offset of the selected profile. For profile 3 it is (3-1) ×
						// 8 × 8 = 128, so bytes 128 to 191 are filled from device locations 0 to
						// 7.
						count = ((tpval-1) * blocksPerTable * blockSize);
						tableCount = 1;
						for (int i = 0; i < blocksPerTable * tableCount; i++)
						{
							tempvalue = _commDev.GetThrottleValues(locationvalue);
							foreach (byte tv in tempvalue)
							{
								Debug.Write(tv);
								Debug.Write(",");
							}
							foreach (byte tv in tempvalue)
							{
								myvalueRow[count] = tv;
								count++;
							}
							locationvalue++;
						}
						Debug.WriteLine("");
					}
				}
				else
				{
					for (int i = 0; i < blocksPerTable * tableCount; i++)
					{
						count2++;

						tempvalue = _commDev.GetThrottleValues(locationvalue);
						foreach (byte tv in tempvalue)
						{
							Debug.Write(tv);
							Debug.Write(",");
						}
						// count2 only groups the debug output, breaking the line every 8 blocks;
						// it does not affect the data.
						if (count2 == tableCount+1)
						{
							Debug.WriteLine("");
							count2 = 0;
						}

						foreach (byte tv in tempvalue)
						{
							myvalueRow[count] = tv;
							count++;
						}
						locationvalue++;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Error getting throttle values from ESC");
				// On any failure the shared defaultthrottlevalues array is returned instead.
				myvalueRow = defaultthrottlevalues;
				checkConnection = true;
			}
            
			checkConnection = true;
			return myvalueRow;
		}

	    /// <summary>
	    /// Builds a 448-byte default throttle buffer by appending RSprofile1 to RSprofile5 in
	    /// order, then RSprofile3 twice more for the last two of seven slots. Slot boundaries fall
	    /// at multiples of 64 only when each profile holds 64 bytes.
	    /// </summary>
	    private byte[] ConstructCorrectThrottleDefaultArray()
		{
			byte[] profiletouse;
			byte[] myvalueRow = new byte[448];
			try
			{		
				int count = 0;
				for (int i = 0; i < 7; i++)
				{
					switch(i)
					{
						case 0: 
                            profiletouse = RSprofile1;
							break;
						case 1:
							profiletouse = RSprofile2;
							break;
						case 2:
							profiletouse = RSprofile3;
							break;
						case 3:
							profiletouse = RSprofile4;
							break;
						case 4:
							profiletouse = RSprofile5;
							break;
						default:
							profiletouse = RSprofile3;
							break;
					}

					foreach (byte tv in profiletouse)
					{
						myvalueRow[count] = tv;
						count++;
					}
				}
			}
			catch
			{
				// If the profiles together exceed 448 bytes, copying stops with the buffer as
				// filled so far, and no error reaches the caller.
				Debug.WriteLine("Error constructing default throttle values");
			}
			return myvalueRow;
		}

		/// <summary>
		/// Uses the same seven-slot layout as ConstructCorrectThrottleDefaultArray. The first five
		/// slots all take RScorruptedprofile1 and the last two take RSprofile3.
		/// </summary>
		private byte[] ConstructCorruptedThrottleDefaultArray()
		{
			byte[] profiletouse;
			byte[] myvalueRow = new byte[448];
			try
			{		
				int count = 0;
				for (int i = 0; i < 7; i++)
				{
					switch(i)
					{
						case 0: 
							profiletouse = RScorruptedprofile1;
							break;
						case 1:
							profiletouse = RScorruptedprofile1;
							break;
						case 2:
							profiletouse = RScorruptedprofile1;
							break;
						case 3:
							profiletouse = RScorruptedprofile1;
							break;
						case 4:
							profiletouse = RScorruptedprofile1;
							break;
						default:
							profiletouse = RSprofile3;
							break;
					}

					foreach (byte tv in profiletouse)
					{
						myvalueRow[count] = tv;
						count++;
					}
				}
			}
			catch
			{
				Debug.WriteLine("Error constructing default throttle values");
			}
			return myvalueRow;
		}

		/// <summary>
		/// Writes throttle tables to the device in 8-byte blocks taken from vals, always starting
		/// at device location 0. From version 254 it sends only the selected profile's 64 bytes,
		/// and an out-of-range profile falls back to 3. Older firmware gets all 7 × 8 = 56 blocks,
		/// which are the first 448 bytes of vals.
		/// </summary>
		public void SendThrottleProfileToESC(byte[] vals)
		{
			int tableCount = 7;
			int blockSize = 8;
			int blocksPerTable = 8;
			int count = 0;

			byte[] tempvalue = new byte[blockSize];
			int locationvalue = 0;

			checkConnection = false;

			try
			{
				int version = System.Convert.ToInt16(strdeviceVersion);
				if (version >= FW_2_54)
				{
					tableCount = 1;
					byte tpval = (byte)selectedThrottleProfile;
					if (tpval > TPMAX || tpval < TPMIN)
					{
						tpval = 3;
					}
						
					// Profile 3, or any invalid choice, gives offset (3-1) × 8 × 8 = 128.
					// vals[128..191] then go to locations 0 to 7, the same slot
					// GetThrottleProfiles reads back.
					count = (tpval-1) * blockSize * blocksPerTable;
					for (int j = 0; j < tableCount; j++)
					{
						for (int i = 0; i < blocksPerTable; i++)
						{
							for (int k = 0; k < blockSize; k++)
							{
								tempvalue[k] = vals[count];
								count++;
							}
							_commDev.SetThrottleValues(locationvalue, tempvalue, 0);
							locationvalue++;
						}
					}
				}
				else
				{
					for (int j = 0; j < tableCount; j++)
					{
						for (int i = 0; i < blocksPerTable; i++)
						{
							for (int k = 0; k < blockSize; k++)
							{
								tempvalue[k] = vals[count];
								count++;
							}
							_commDev.SetThrottleValues(locationvalue, tempvalue, 0);
							locationvalue++;
						}
					}
				}
			}
			catch(System.FormatException)
			{
				// Only a FormatException from parsing the version string is caught here. Link
				// errors, or a vals array too short for the indexes used, propagate to the caller,
				// with the connection watcher on again.
				Debug.WriteLine("Unable to save settings! Verify ESC connected.");
				checkConnection = true;
			}
			finally
			{
				checkConnection = true;
			}
		}

		//Convert Values
		private byte[] ConvertValuesToGiveToESC(bool mergeWithUserVals)
		{
			// Runs every setting converter in a fixed order over one shared 100-byte buffer. Each
			// converter writes its own byte positions and returns the same array. The final step
			// either loads defaults or merges user values, depending on mergeWithUserVals, and it
			// runs after all converters so it sees their output. Any converter failure shows a
			// message box and reaches the caller as one "unable to convert" exception.
			try
			{
				// put int values after conversion into byte array
				byte[] returnval = new byte[100];
				returnval = ConvertValuesToGiveToESC_Drag_Brake(returnval);
				returnval = ConvertValuesToGiveToESC_Timing_Advance(returnval);
				returnval = ConvertValuesToGiveToESC_Brake_Strength(returnval);
				returnval = ConvertValuesToGiveToESC_Reverse_Strength(returnval);
				returnval = ConvertValuesToGiveToESC_Throttle_Profile(returnval);
				returnval = ConvertValuesToGiveToESC_Neutral_Width(returnval);
				returnval = ConvertValuesToGiveToESC_Voltage_Cutoff(returnval);
				returnval = ConvertValuesToGiveToESC_Motor_Type(returnval);
				returnval = ConvertValuesToGiveToESC_Current_Limit(returnval);
				returnval = ConvertValuesToGiveToESC_Push_Control(returnval);
				returnval = ConvertValuesToGiveToESC_Custom_Profiles(returnval);
				returnval = ConvertValuesToGiveToESC_Sensored_Only(returnval);
				returnval = ConvertValuesToGiveToESC_Boost(returnval);
				returnval = ConvertValuesToGiveToESC_Motor_Direction(returnval);
				returnval = ConvertValuesToGiveToESC_Turbo_Boost(returnval);
				returnval = ConvertValuesToGiveToESC_Timing_Mix(returnval);
				returnval = ConvertValuesToGiveToESC_One_Cell_Mode(returnval);
				returnval = ConvertValuesToGiveToESC_Turbo_Ramp_And_RPM(returnval);
				returnval = ConvertValuesToGiveToESC_Throttle_Minimum(returnval);
				returnval = ConvertValuesToGiveToESC_Brake_Minimum(returnval);
				returnval = ConvertValuesToGiveToESC_Stock_Brakes_Enabled(returnval);
				returnval = ConvertValuesToGiveToESC_BEC_Voltage(returnval);
				returnval = ConvertValuesToGiveToESC_Active_Brake(returnval);
				returnval = ConvertValuesToGiveToESC_Brake_Duration(returnval);
				returnval = ConvertValuesToGiveToESC_Logging(returnval);
				returnval = ConvertValuesToGiveToESC_FanTemp(returnval);
				returnval = ConvertValuesToGiveToESC_Brake_Frequency(returnval);
				returnval = ConvertValuesToGiveToESC_Throttle_Frequency(returnval);
				returnval = ConvertValuesToGiveToESC_Start_Frequency(returnval);
				returnval = ConvertValuesToGiveToESC_Reverse_Delay(returnval);
				returnval = ConvertValuesToGiveToESC_Per_Cell_Voltage(returnval);
				returnval = ConvertValuesToGiveToESC_Max_Power_Increment(returnval);
				returnval = ConvertValuesToGiveToESC_Variable_Brake_Frequency(returnval);
				returnval = ConvertValuesToGiveToESC_Active_Drag_Brake(returnval);
				if (!mergeWithUserVals)
				{
					returnval = ConvertValuesToGiveToESC_Load_Defaults(returnval);
				}
				else
				{
					returnval = ConvertValuesToGiveToESC_Merge_User_Values(returnval);
				}
				return returnval;
			}
			catch
			{
                string message;
                message = CustomMessageBox.MyMessageBox.ShowBox("Some setting values cannot be used, using defaults!", 192, 192, 192);
				throw new System.Exception("unable to convert");
			}
		}

		/// <summary>
		/// lblDB is scaled by 2.55 and rounded, so 40 becomes 102. The result is then capped at
		/// ESC_DEFAULT_CL.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Drag_Brake(byte[] vals)
		{
			// The new array is immediately replaced by vals, so writes go into the caller's
			// buffer. Every converter below follows the same pattern.
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				long x = System.Convert.ToInt16(lblDB * 2.55);
				byte xbyte = (byte)x;
				returnval[drag_brake] = xbyte;
				if (xbyte > ESC_DEFAULT_CL)
				{
					xbyte = ESC_DEFAULT_CL;
					returnval[drag_brake] = xbyte;
				}
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Drag Brake Value");
				throw new System.Exception();
			}
			return returnval;
		}
	
		/// <summary>
		/// Maps the two timing values inversely onto 221 down to 1, at 7.3333 per step. For
		/// example, lblTA 10 gives 221 − 73.33 = 147.67, rounded to 148, and lblTA 0 gives 221.
		/// Results outside 1 to 221, including negatives wrapped by the byte cast, fall back to
		/// 221.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Timing_Advance(byte[] vals)
		{
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				long x = System.Convert.ToInt16(MIN_TA-(lblTA * 7.3333));
				byte xbyte = (byte)x;
				if (xbyte > MIN_TA || xbyte < 1)
				{
					xbyte = MIN_TA;
				}
				returnval[shift_advance_custom_1] = xbyte;

				long y = System.Convert.ToInt16(MIN_TA-(lblTA2 * 7.3333));
				byte ybyte = (byte)y;
				if (ybyte > MIN_TA || ybyte < 1)
				{
					ybyte = MIN_TA;
				}
				returnval[shift_advance_custom_2] = ybyte;
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Timing Advance Value");
				throw new System.Exception();
			}
			return returnval;
		}

		/// <summary>
		/// lblBS is scaled by 1.28 and capped at 128, so 50 gives 64 and 100 gives 128.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Brake_Strength(byte[] vals)
		{
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				long x = System.Convert.ToInt16(lblBS * 1.28);
				byte xbyte = (byte)x;
				if (xbyte > 128)
				{
					xbyte = 128;
				}
				returnval[brake_throttle_shift] = xbyte;
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Brake Strength Value");
				throw new System.Exception();
			}
			return returnval;
		}

		/// <summary>
		/// Uses the same 1.28 scale and 128 cap as brake strength, written to
		/// reverse_throttle_shift. For example, lblRS 25 gives 32.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Reverse_Strength(byte[] vals)
		{
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				long x = System.Convert.ToInt16(lblRS * 1.28);
				byte xbyte = (byte)x;
				if (xbyte > 128)
				{
					xbyte = 128;
				}
				returnval[reverse_throttle_shift] = xbyte;
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Reverse Strength Value");
				throw new System.Exception();
			}
			return returnval;
		}

		/// <summary>
		/// From version 214 the profile comes from selectedThrottleProfile; before that it comes
		/// from lblTP. A value outside TPMIN to TPMAX is written as 3, the same fallback the
		/// throttle transfer methods use.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Throttle_Profile(byte[] vals)
		{
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				int version = System.Convert.ToInt16(strdeviceVersion);
				byte x;
				if (version >= FW_2_14)
				{
					x = (byte)selectedThrottleProfile;
					if (x > TPMAX || x < TPMIN )
					{
						x = 3;
					}
					returnval[fore_throttle_profile] = x;
				}
				else
				{
					x = (byte)lblTP;
					if (x > TPMAX || x < TPMIN)
					{
						x = 3;
					}
					returnval[fore_throttle_profile] = x;
				}
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Throttle Profile Value");
				throw new System.Exception();
			}
			return returnval;
		}

		/// <summary>
		/// Neutral width is offset by 60 and capped at 160, so lblNW 10 is stored as 70.
		/// </summary>
		private byte[] ConvertValuesToGiveToESC_Neutral_Width(byte[] vals)
		{
			byte[] returnval = new byte[100];
			returnval = vals;
			try
			{
				long x = System.Convert.ToInt16(lblNW + 60);
				byte xbyte = (byte)x;
				if (xbyte > 160)
				{
					xbyte = 160;
				}
				returnval[center_pad] = xbyte;
			}
			catch
			{	
				Debug.WriteLine("Unable to Back Convert Neutral Width Value");
				throw new System.Exception();
			}
			return returnval;
		}
	}
}
