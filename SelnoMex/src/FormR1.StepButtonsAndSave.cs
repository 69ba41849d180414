/*
 * Lets the user step or preset each speed-controller setting on the form and then write the
 * settings to the controller. Each up or down button moves one trackbar by a single step, and only
 * inside that setting's own MIN and MAX constants. Each context-menu entry assigns a constant or
 * literal position straight to the trackbar. Both kinds of handler then call
 * UpdateTrackbarsToShowNewValues(true), so the trackbars act as the shared state the rest of the
 * form reads. On confirmation, the save handler builds a packet through ConvertValuesToGiveToESC
 * and erases the stored values, then sends the settings, the throttle profile and a reset value in
 * that order while a background thread shows a saving screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using Microsoft.Win32;
using System.Text; //for StringBuilder

using System.Management;
using System.Security.Cryptography;
using System.Media;



using SmoothProgressBar;
using CustomMessageBox;


namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form 
	{
		#region Event handlers from the GUI
		/// <summary>
		/// Does its work only when the confirm box returns "1". It picks a throttle curve by device
		/// version, builds the packet, erases, then writes the settings, the curve and the reset
		/// value in sequence before waiting on the saving thread. Any exception in the try block,
		/// including a version string that does not parse, goes to the single catch, which shows
		/// one message and returns.
		/// </summary>
		private void buttonUpdateUserSettings_Click(object sender, System.EventArgs e) 
		{
			try 
			{
                byte[] outputdata = new byte[100];

                // ShowBox returns the pressed button as a string. This handler acts on "1" and
                // notes "2", and any other string falls through to the return without building or
                // sending anything.
                string result = MyMessageBox.ShowBox("Apply the selected settings \nto the Speed Control?", 192, 192, 192);

                if (result.Equals("1")) 
                {
                    // Always true in this handler, so every packet built here is requested with
                    // that option on.
                    bool mergeWithUserVals = true;
                    // Convert.ToInt16 turns a null string into 0, which takes the older-version
                    // branch below. A non-numeric string, or one outside the Int16 range, throws
                    // and lands in the catch before anything is erased. For example, "214" parses
                    // to 214 and takes the first branch.
                    int deviceVersion = Convert.ToInt16(strdeviceVersion);

                    // Versions 214 and above take both the profile number and the curve from
                    // guiComp. Lower versions skip guiComp entirely and use the constructed array
                    // instead.
                    if (deviceVersion >= FW_2_14) 
                    {
                        //Makes sure the ESC is not sent a throttle profile outside the range of 1-7.
                        selectedThrottleProfile = guiComp.GetCurrentTP();

                        // Only 1 through 7 pass unchanged; 0, negatives and anything from 8 up are
                        // replaced with 3. For example, a profile of 9 from guiComp is kept as 3,
                        // while 7 stays 7.
                        if (selectedThrottleProfile >= 8 || selectedThrottleProfile <= 0) 
                        {
                            selectedThrottleProfile = 3;
                        }
                        // ThrottleData takes no argument, so the clamped profile number above is
                        // not passed into it.
                        userThrottleProfileValues = guiComp.ThrottleData();
                    } 
                    else 
                    {
                        userThrottleProfileValues = ConstructCorruptedThrottleDefaultArray();
                        // After this line both fields hold the constructed curve, so the form's
                        // defaults match what is about to be written to the older device.
                        defaultthrottlevalues = userThrottleProfileValues;
                    }

                    // The packet is built before the erase calls on purpose. An exception thrown
                    // while building it reaches the catch before any erase or send is made.
                    outputdata = ConvertValuesToGiveToESC(mergeWithUserVals);

                    // Both erase calls return before the saving thread starts and before any
                    // write, so nothing new is sent until both erases have completed.
                    _commDev.EraseProgramValues();
                    _commDev.EraseThrottleValues();
                    
                    //show the interim UI screen
                    savingNoticeThread = new Thread(ShowSavingSettingsNotice);
                    // A background thread does not keep the process alive, so the application can
                    // exit without waiting for it. The name only labels the thread in debuggers
                    // and thread lists.
                    savingNoticeThread.IsBackground = true;
                    savingNoticeThread.Name = "Saving";
                    // The sends that follow run synchronously on the calling UI thread, so this
                    // form cannot repaint until they return. The saving screen runs on savingNoticeThread during
                    // that time.
                    savingNoticeThread.Start();

                    //Send these to the ESC.
                    SendFormattedSettingsToESC(outputdata);
                    // Sends whichever curve the version branch chose: guiComp's data for newer
                    // devices, or the constructed array for older ones.
                    SendThrottleProfileToESC(userThrottleProfileValues);

                    // Receives the same packet that was just sent, and runs only after both the
                    // settings and curve sends have returned.
                    WriteSafetyResetUserValue(outputdata);

                    //Close the interim UI screen.
                    savingNoticeThread.Join();

                    //All done!
                    int seconds = 2;
                    // Join above blocks until ShowSavingSettingsNotice returns, so this box appears only once
                    // the saving thread has ended. The returned string is compared with "1", but
                    // no action follows either way.
                    string done = MyMessageBox.ShowBox(seconds, "Settings Saved!", 192, 192, 192);  //one means ok.
                    if (done.Equals("1")) 
                    {
                        //1 is the equivalent of an OK
                    }
                }
                // Matches only when the user cancelled, and in that case nothing was built, erased
                // or sent.
                if (result.Equals("2")) 
                {
                    //2 is the equivalent of cancel
                }
                return;
            }
            catch 
            {
                // The bare catch handles every exception type from the try block the same way,
                // whether it comes from parsing, building, erasing or sending. It shows one
                // message, does not rethrow, and then returns.
                string unexpected = MyMessageBox.ShowBox("Unexpected data values! Try using \n the buttons to do a factory reset, or  \n go to www.esc-vendor.example and download &  \n install the newest version of the HotWire!", 192, 192, 192);  //one means ok.
                return;
            }
        }
        
		/// <summary>
		/// Closing the form runs the usual Windows Forms close sequence, with the FormClosing and
		/// FormClosed events, before the window goes away.
		/// </summary>
		private void buttonExit_Click(object sender, System.EventArgs e) 
		{
            this.Close();
			return;
		}

		/// <summary>
		/// All the work lives in DoAllTheStuffThatTheUpdateButtonNormallyDoes; this handler adds
		/// nothing before or after the call.
		/// </summary>
		private void buttonDoUpdate_Click(object sender, System.EventArgs e) 
		{
			DoAllTheStuffThatTheUpdateButtonNormallyDoes();
			return;
        }

        #endregion //end of event handlers from the GUI

        #region Event Handlers for buttons

        /// <summary>
        /// Every down button below follows this pattern. It steps by one only while the value is
        /// strictly above its floor constant, so a click at the floor is ignored and the trackbar
        /// never drops below it. It then refreshes with updateEntireRow true. For example, at DBMIN
        /// + 1 one click reaches DBMIN and the next click does nothing.
        /// </summary>
        private void downbuttonDragBrake_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarDragBrake.Value > DBMIN) 
			{
				this.trackBarDragBrake.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonTimingAdvance_Click(object sender, System.EventArgs e) 
		{

			if (this.trackBarTimingAdvance.Value > TAMIN) 
			{
				this.trackBarTimingAdvance.Value -= 1;

				bool updateEntireRow = true;
                // skipUpdatingUserProfiles is a shared field, raised only around this one refresh
                // call and lowered straight after. Refreshes started by other controls therefore
                // see it false.
                skipUpdatingUserProfiles = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }

            return;
		}

		private void downbuttonNeutralWidth_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarNeutralWidth.Value > NWMIN) 
			{
				this.trackBarNeutralWidth.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		/// <summary>
		/// This handler steps trackBarReverseStrength, bounded by RSMIN, the same floor the reverse
		/// menu's minimum entry jumps to.
		/// </summary>
		private void downbuttonReverseSpeed_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarReverseStrength.Value > RSMIN) 
			{
				this.trackBarReverseStrength.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonPushControl_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarPushControl.Value > PCMIN) 
			{
				this.trackBarPushControl.Value -= 1;
				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonThrottleProfile_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarThrottleProfile.Value > TPMIN) 
			{
				this.trackBarThrottleProfile.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonMotorType(object sender, System.EventArgs e) 
		{
			// The floor is MTMIN. The motor-type menu entries further down jump to literal
			// positions 1 through 6 on this same trackbar.
			if (this.trackBarMotorType.Value > MTMIN) 
			{
				this.trackBarMotorType.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonVoltageCutoff_Click(object sender, System.EventArgs e) 
		{
			// The cutoff floor is VCMIN for every device type, while the matching up button
			// chooses its ceiling by device type.
			if (this.trackBarVoltageCutoff.Value > VCMIN) 
			{
				this.trackBarVoltageCutoff.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonVoltageCutoffRX8_Click(object sender, System.EventArgs e) 
		{
			// The RX8 cutoff trackbar shares the VCMIN floor with the main cutoff trackbar but has
			// its own ceiling, VCMAX_RX8, in the up button.
			if (this.trackBarVoltageCutoffRX8.Value > VCMIN) 
			{
				this.trackBarVoltageCutoffRX8.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonCurrentLimit_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarCurrentLimit.Value > CLMIN) 
			{
				this.trackBarCurrentLimit.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonBrakeStrength_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBrakeStrength.Value > BSMIN) 
			{
				this.trackBarBrakeStrength.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonBoost_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBoost.Value > BSTMIN) 
			{
				this.trackBarBoost.Value -= 1;
                bool updateEntireRow = true;
                // Boost uses the same raise, refresh, lower sequence on skipUpdatingUserProfiles
                // as timing advance.
                skipUpdatingUserProfiles = true;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }	
			return;
		}

		private void downbuttonTurbo_Click(object sender, System.EventArgs e) 
		{
            if (this.trackBarTurboBoost.Value > TBMIN) 
			{
				this.trackBarTurboBoost.Value -= 1;
                bool updateEntireRow = true;
                // Turbo uses the same raise, refresh, lower sequence on skipUpdatingUserProfiles,
                // so all three rows that set the flag leave it false afterwards.
                skipUpdatingUserProfiles = true;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }	
			return;
		}

		private void downbuttonMaxPowerIncrement_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarMaxPowerIncrement.Value > MPIMIN) 
			{
				this.trackBarMaxPowerIncrement.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonTimingProfile_Click(object sender, System.EventArgs e) 
		{
            //Much like TPR8, this and the associated UI widgetry (buttons) are only here as a development teaching tool (visualizing the calculations).

            if (this.trackBarTimingProfile.Value > TPROMIN) 
			{
				this.trackBarTimingProfile.Value -= 1;

                // The new position goes to UpdateTrackbarsToShowUserProfileValues before the
                // general refresh, so the refresh runs after whatever that call has set.
                UpdateTrackbarsToShowUserProfileValues(this.trackBarTimingProfile.Value);

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}

            // This check runs whether or not a step happened. Any position two or more below
            // TPROMAX resets the turbo dash label to "0", and the top two positions leave it as it
            // is. For example, at TPROMAX - 2 the label becomes "0", while at TPROMAX - 1 it is
            // untouched.
            if (this.trackBarTimingProfile.Value < TPROMAX - 1) 
            {
                this.labelDashTurbo.Text = "0";
            }

            return;
		}

		private void downbuttonBrakeMinimum_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBrakeMinimum.Value > BMINMIN) 
			{
				this.trackBarBrakeMinimum.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonThrottleMinimum_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarThrottleMinimum.Value > TMINMIN) 
			{
				this.trackBarThrottleMinimum.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonStockBrake_Click(object sender, System.EventArgs e) 
		{
			// The stock-brake buttons move trackBarActiveBrake between ABMIN and ABMAX, the same
			// two ends the Active Brake On and Off menu entries jump to.
			if (this.trackBarActiveBrake.Value > ABMIN) 
			{
			this.trackBarActiveBrake.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downbuttonBrakeFrequencySlope_Click(object sender, System.EventArgs e) 
		{
			// The brake frequency slope row is bounded below by VBFSMIN and above by VBFSMAX in
			// the up button.
			if (this.trackBarBrakeFrequencySlope.Value > VBFSMIN) 
			{
				this.trackBarBrakeFrequencySlope.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void downButtonCellNumber_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarNumberOfCells.Value > CELLMIN) 
			{
				this.trackBarNumberOfCells.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
				// The dash label is rewritten from the trackbar after the refresh, so it shows the
				// count after the step. At CELLMIN neither the trackbar nor the label changes.
				this.labelDashCellCount.Text = "Cell Count: " + this.trackBarNumberOfCells.Value;
			}
			return;
		}

		private void downButtonNumberOfCellsRX8G2_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarNumberOfCellsRX8G2.Value > CELLMIN) 
			{
				this.trackBarNumberOfCellsRX8G2.Value -= 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
				// The RX8G2 cell row has its own label, and only that label is updated here, never
				// labelDashCellCount.
				this.labelDashCellCountRX8G2.Text = "Cell Count: " + this.trackBarNumberOfCellsRX8G2.Value;
			}

			return;
		}

		private void upbuttonDragBrake_Click(object sender, System.EventArgs e) 
		{
			// Every up button mirrors the down buttons: it steps only while strictly below its
			// ceiling, so the trackbar never passes it. For example, at DBMAX - 1 one click
			// reaches DBMAX and further clicks do nothing.
			if (this.trackBarDragBrake.Value < DBMAX) 
			{
				this.trackBarDragBrake.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonTimingAdvance_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarTimingAdvance.Value < TAMAX) 
			{
				this.trackBarTimingAdvance.Value += 1;

				bool updateEntireRow = true;
                // Same raise, refresh, lower sequence on skipUpdatingUserProfiles as the timing
                // advance down button.
                skipUpdatingUserProfiles = true;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }
            
            return;
		}

		private void upbuttonNeutralWidth_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarNeutralWidth.Value < NWMAX) 
			{
				this.trackBarNeutralWidth.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonReverseSpeed_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarReverseStrength.Value < RSMAX) 
			{
				this.trackBarReverseStrength.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonPushControl_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarPushControl.Value < PCMAX) 
			{
				this.trackBarPushControl.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonThrottleProfile_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarThrottleProfile.Value < TPMAX) 
			{
				this.trackBarThrottleProfile.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonMT_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarMotorType.Value < MTMAX) 
			{
				this.trackBarMotorType.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonVoltageCutoff_Click(object sender, System.EventArgs e) 
		{
			
			// RPTM and SPTM are capped at VCMAX_RSSPEC, and any other strdeviceType is capped at
			// VCMAX. The comparison is an exact, case-sensitive string match.
			if (strdeviceType == "RPTM" || strdeviceType == "SPTM") 
			{
				if (this.trackBarVoltageCutoff.Value < VCMAX_RSSPEC) 
				{
					this.trackBarVoltageCutoff.Value += 1;

					bool updateEntireRow = true;
					UpdateTrackbarsToShowNewValues(updateEntireRow);
				}
			}
			else
			{
				if (this.trackBarVoltageCutoff.Value < VCMAX) 
				{
					this.trackBarVoltageCutoff.Value += 1;

					bool updateEntireRow = true;
					UpdateTrackbarsToShowNewValues(updateEntireRow);
				}
			}								
			
			return;
		}

		private void upbuttonVoltageCutoffRX8_Click(object sender, System.EventArgs e) 
		{
			// The ceiling is VCMAX_RX8, separate from both main-cutoff ceilings. The RX8 menu
			// entries assign literal positions 1 through 7 to this trackbar.
			if (this.trackBarVoltageCutoffRX8.Value < VCMAX_RX8) 
			{
				this.trackBarVoltageCutoffRX8.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonCurrentLimit_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarCurrentLimit.Value < CLMAX) 
			{
				this.trackBarCurrentLimit.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonBrakeStrength_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBrakeStrength.Value < BSMAX) 
			{
				this.trackBarBrakeStrength.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonBoost_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBoost.Value < BSTMAX) 
			{
				this.trackBarBoost.Value += 1;

				bool updateEntireRow = true;
                // Boost and turbo up buttons keep the same flag sequence as their down buttons, so
                // the flag's value never depends on step direction.
                skipUpdatingUserProfiles = true;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }
			return;
		}

		private void upbuttonTurbo_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarTurboBoost.Value < TBMAX) 
			{
				this.trackBarTurboBoost.Value += 1;

				bool updateEntireRow = true;
                skipUpdatingUserProfiles = true;
                UpdateTrackbarsToShowNewValues(updateEntireRow);
                skipUpdatingUserProfiles = false;
            }
			return;
		}

		private void upbuttonMaxPowerIncrement_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarMaxPowerIncrement.Value < MPIMAX) 
			{
				this.trackBarMaxPowerIncrement.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonTimingProfile_Click(object sender, System.EventArgs e) 
		{
            //Much like TPR8, this and the associated UI widgetry (buttons) are only here as a development teaching tool (visualizing the calculations).

            if (this.trackBarTimingProfile.Value < TPROMAX) 
			{
				this.trackBarTimingProfile.Value += 1;

                UpdateTrackbarsToShowUserProfileValues(this.trackBarTimingProfile.Value);

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}

            // Applies the same turbo-label rule as the down button, here after the step up.
            if (this.trackBarTimingProfile.Value < TPROMAX - 1) 
            {
                this.labelDashTurbo.Text = "0";
            }

            return;
		}

		private void upbuttonThrottleMinimum_Click(object sender, System.EventArgs e) 
		{
			// There are two ceilings. The first branch steps while the value is below
			// TMINMAX_RX8G2. Once the value reaches that, the else-if allows further steps up to
			// TMINMAX for every type except M2TM, M3TM, M4TM and QSTM, which stop at TMINMAX_RX8G2.
			if (this.trackBarThrottleMinimum.Value < TMINMAX_RX8G2) 
			{
				this.trackBarThrottleMinimum.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			} 
			else if (this.trackBarThrottleMinimum.Value < TMINMAX && (strdeviceType != "M2TM" && strdeviceType != "M3TM" && strdeviceType != "M4TM" && strdeviceType != "QSTM")) 
			{
				this.trackBarThrottleMinimum.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonBrakeMinimum_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBrakeMinimum.Value < BMINMAX) 
			{
				this.trackBarBrakeMinimum.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonStockBrake_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarActiveBrake.Value < ABMAX) 
			{
				this.trackBarActiveBrake.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upbuttonBrakeFrequencySlope_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarBrakeFrequencySlope.Value < VBFSMAX) 
			{
				this.trackBarBrakeFrequencySlope.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
			}
			return;
		}

		private void upButtonCellNumber_Click(object sender, System.EventArgs e) 
		{
			// The ceiling here is CELLMAXRSG2, while the RX8G2 cell trackbar uses CELLMAXRX8G2.
			// Both share the CELLMIN floor.
			if (this.trackBarNumberOfCells.Value < CELLMAXRSG2) 
			{
				this.trackBarNumberOfCells.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
				this.labelDashCellCount.Text = "Cell Count: " + this.trackBarNumberOfCells.Value;
			}
			return;
		}

		private void upButtonNumberOfCellsRX8G2_Click(object sender, System.EventArgs e) 
		{
			if (this.trackBarNumberOfCellsRX8G2.Value < CELLMAXRX8G2) 
			{
				this.trackBarNumberOfCellsRX8G2.Value += 1;

				bool updateEntireRow = true;
				UpdateTrackbarsToShowNewValues(updateEntireRow);
				this.labelDashCellCountRX8G2.Text = "Cell Count: " + this.trackBarNumberOfCellsRX8G2.Value;
			}
			return;
        }

        #endregion //end of event Handlers for buttons

        #region Event Handlers for Context Menus

        private void maximumToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			//Show that the new value has not been pushed to hardware.
			labelTimingAdvanceLED.BackColor = System.Drawing.Color.Black;
			labelNeutralWidthLED.BackColor = System.Drawing.Color.Black;
			labelThrottleProfileLED.BackColor = System.Drawing.Color.Black;
			labelReverseStrengthLED.BackColor = System.Drawing.Color.Black;
			labelVoltageCutoffLED.BackColor = System.Drawing.Color.Black;

			// Direct assignment with no guard. TrackBar throws ArgumentOutOfRangeException for a
			// value outside its Minimum to Maximum, so DBMAX must lie inside the range this
			// trackbar was configured with. Every preset handler below relies on the same
			// condition.
			trackBarDragBrake.Value = DBMAX;  

			// The LED text is the trackbar's value as a decimal string, read back after the
			// assignment.
			labelDragBrakeLED.Text  = trackBarDragBrake.Value.ToString();
			// Red marks the drag brake LED as the row just changed, while the five LEDs above were
			// set Black.
			labelDragBrakeLED.BackColor = System.Drawing.Color.Red;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void minimumToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			//Show that the new value has not been pushed to hardware.
			labelTimingAdvanceLED.BackColor = System.Drawing.Color.Black;
			labelNeutralWidthLED.BackColor = System.Drawing.Color.Black;
			labelThrottleProfileLED.BackColor = System.Drawing.Color.Black;
			labelReverseStrengthLED.BackColor = System.Drawing.Color.Black;
			labelVoltageCutoffLED.BackColor = System.Drawing.Color.Black;

			trackBarDragBrake.Value = DBMIN;

			// Unlike the maximum handler, the LED text here is the fixed word "Off" instead of the
			// numeric value.
			labelDragBrakeLED.Text = "Off";
			labelDragBrakeLED.BackColor = System.Drawing.Color.Red;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void defaultToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			//Show that the new value has not been pushed to hardware.
			labelTimingAdvanceLED.BackColor = System.Drawing.Color.Black;
			labelNeutralWidthLED.BackColor = System.Drawing.Color.Black;
			labelThrottleProfileLED.BackColor = System.Drawing.Color.Black;
			labelReverseStrengthLED.BackColor = System.Drawing.Color.Black;
			labelVoltageCutoffLED.BackColor = System.Drawing.Color.Black;

			// Only the three drag brake presets recolour LEDs. The preset handlers below change a
			// trackbar and refresh without touching any LED colour.
			trackBarDragBrake.Value = DBDEFAULT;

			labelDragBrakeLED.Text = "Off";
			labelDragBrakeLED.BackColor = System.Drawing.Color.Red;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void maximumRSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// The RS, BS, CL, neutral width, push control, brake minimum, throttle minimum, active
			// brake, timing advance and boost presets all work this way. Each assigns a named
			// constant and then refreshes with true, the same value the step buttons pass.
			trackBarReverseStrength.Value = RSMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void minimumRSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarReverseStrength.Value = RSMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void defaultRSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarReverseStrength.Value = RSDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void maximumBSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarBrakeStrength.Value = BSMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void minimumBSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarBrakeStrength.Value = BSMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void defaultBSToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarBrakeStrength.Value = BSDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void maximumCLToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarCurrentLimit.Value = CLMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void minimumCLToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarCurrentLimit.Value = CLMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void defaultCLToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarCurrentLimit.Value = CLDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemNeutralWidthMax_Click(object sender, System.EventArgs e) 
		{
			trackBarNeutralWidth.Value = NWMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemNeutralWidthMin_Click(object sender, System.EventArgs e) 
		{
			trackBarNeutralWidth.Value = NWMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemNeutralWidthDefault_Click(object sender, System.EventArgs e) 
		{
			trackBarNeutralWidth.Value = NWDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType6ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// Motor type presets assign literal positions 6 down to 1 instead of constants, so
			// MTMIN to MTMAX and the trackbar range must both include them.
			trackBarMotorType.Value = 6;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType5ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarMotorType.Value = 5;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType4ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarMotorType.Value = 4;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType3ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarMotorType.Value = 3;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType2ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarMotorType.Value = 2;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void MotorType1ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarMotorType.Value = 1;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP7ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// Throttle profile presets assign 7 down to 1, the same span the save handler's clamp
			// keeps unchanged.
			trackBarThrottleProfile.Value = 7;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP6ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 6;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP5ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 5;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP4ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 4;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP3ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 3;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP2ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 2;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void TP1ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarThrottleProfile.Value = 1;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC4ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// The top cutoff entry chooses its value by device type exactly as the up button does,
			// so the menu and the button reach the same ceiling.
			if (strdeviceType == "RPTM" || strdeviceType == "SPTM") 
			{
				trackBarVoltageCutoff.Value = VCMAX_RSSPEC;

				bool doActiveCalculations = true;
				UpdateTrackbarsToShowNewValues(doActiveCalculations);
			}
			else
			{
				trackBarVoltageCutoff.Value = VCMAX;

				bool doActiveCalculations = true;
				UpdateTrackbarsToShowNewValues(doActiveCalculations);
			}
		}

		private void VC3ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// The lower cutoff entries assign literal positions 3, 2 and 1 whatever the device
			// type.
			trackBarVoltageCutoff.Value = 3;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC2ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoff.Value = 2;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC1ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoff.Value = 1;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC7_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			// RX8 cutoff presets go to the separate RX8 trackbar, whose step ceiling is VCMAX_RX8.
			trackBarVoltageCutoffRX8.Value = 7;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC6_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 6;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC5_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 5;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC4_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 4;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC3_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 3;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC2_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 2;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void VC1_RX8ToolStripMenuItem_Click(object sender, System.EventArgs e) 
		{
			trackBarVoltageCutoffRX8.Value = 1;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemPushControlMax_Click(object sender, System.EventArgs e) 
		{
			trackBarPushControl.Value = PCMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemPushControlMin_Click(object sender, System.EventArgs e) 
		{
			trackBarPushControl.Value = PCMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemPushControlDefault_Click(object sender, System.EventArgs e) 
		{
			trackBarPushControl.Value = PCDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBrakeMinimumDefault_Click(object sender, System.EventArgs e) 
		{
			// The brake-minimum default comes from BRMINDEFAULT, while the min and max entries use
			// BMINMIN and BMINMAX, the step buttons' bounds.
			trackBarBrakeMinimum.Value = BRMINDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBrakeMinimumMin_Click(object sender, System.EventArgs e) 
		{
			trackBarBrakeMinimum.Value = BMINMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBrakeMinimumMax_Click(object sender, System.EventArgs e) 
		{
			trackBarBrakeMinimum.Value = BMINMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemThrottleMinimumDefault_Click_1(object sender, System.EventArgs e) 
		{
			trackBarThrottleMinimum.Value = THMINDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemThrottleMinimumMin_Click_1(object sender, System.EventArgs e) 
		{
			trackBarThrottleMinimum.Value = TMINMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemThrottleMinimumMax_Click_1(object sender, System.EventArgs e) 
		{
			// This preset assigns TMINMAX directly, without the TMINMAX_RX8G2 or device-type tests
			// that the up button applies on the way there.
			trackBarThrottleMinimum.Value = TMINMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemActiveBrakeOn_Click(object sender, System.EventArgs e) 
		{
			// On and Off are the two ends, ABMAX and ABMIN, and there is no default entry for this
			// row.
			trackBarActiveBrake.Value = ABMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemActiveBrakeOff_Click(object sender, System.EventArgs e) 
		{
			trackBarActiveBrake.Value = ABMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemTimingAdvanceMax_Click(object sender, System.EventArgs e) 
		{
			trackBarTimingAdvance.Value = TAMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemTimingAdvanceMin_Click(object sender, System.EventArgs e) 
		{
			trackBarTimingAdvance.Value = TAMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemTimingAdvanceDefault_Click(object sender, System.EventArgs e) 
		{
			trackBarTimingAdvance.Value = TADEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemTimingAdvanceSensorless_Click(object sender, System.EventArgs e) 
		{
			// TASENSORLESS is a fourth timing preset beside max, min and default, and it is
			// assigned in the same unguarded way.
			trackBarTimingAdvance.Value = TASENSORLESS;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBoostMax_Click(object sender, System.EventArgs e) 
		{
			trackBarBoost.Value = BSTMAX;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBoostMin_Click(object sender, System.EventArgs e) 
		{
			trackBarBoost.Value = BSTMIN;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		private void toolStripMenuItemBoostDefault_Click(object sender, System.EventArgs e) 
		{
			trackBarBoost.Value = BSTDEFAULT;

			bool doActiveCalculations = true;
			UpdateTrackbarsToShowNewValues(doActiveCalculations);
		}

		//DRAG BRAKE

		private void toolStripDragBrakeComboBox_Changed(object sender, System.EventArgs e) 
		{
			// SelectedItem is null when the combo has no selection, and in that case the handler
			// leaves the trackbar and display unchanged.
			if (this.toolStripDragBrakeComboBox.SelectedItem != null) 
			{
				string result = (this.toolStripDragBrakeComboBox.SelectedItem.ToString());
				
				// LEDValueChooser maps the displayed text to a trackbar position using dbVals in
				// "oneortwo" mode. Its result is assigned unchecked, so it must lie within the
				// trackbar's range.
				LEDValueChooser chooser = new LEDValueChooser("oneortwo", dbVals, result);
				trackBarDragBrake.Value = chooser.GetArrayValueCorrespondingToSelection();

				bool doActiveCalculations = true;

				UpdateTrackbarsToShowNewValues(doActiveCalculations);
			}
			return;
		}

		private void toolStripReverseStrengthComboBox_Changed(object sender, System.EventArgs e) 
		{
			if (this.toolStripReverseStrengthComboBox.SelectedItem != null) 
			{
				string result = (this.toolStripReverseStrengthComboBox.SelectedItem.ToString());

				// The reverse combo uses the same chooser and mode but the rsVals array, so each
				// combo maps text through its own value list.
				LEDValueChooser chooser = new LEDValueChooser("oneortwo", rsVals, result);
				trackBarReverseStrength.Value = chooser.GetArrayValueCorrespondingToSelection();

				bool doActiveCalculations = true;

				UpdateTrackbarsToShowNewValues(doActiveCalculations);
			}
			return;
        }
        #endregion //end of event Handlers for Context Menus
    }
}
