/*
 * Switches the form's setting controls on or off to match the connected device model, and fills
 * the dashboard labels from preset or stored timing profiles. The per-model layout methods set
 * bam_val and then call small Show/Hide helpers, each of which changes Visible on one group of
 * controls. Call order matters because several helpers share groupBoxBoost and its title. For
 * firmware version 208 and up, UpdateDashControlsToShowTimingProfileValues writes the preset
 * values. It hands user, custom and unknown profiles to UpdateTrackbarsToShowUserProfileValues,
 * which copies one of two stored value sets into trackbars and labels. Both read the shared
 * strdeviceType, strdeviceVersion and lbl* fields. ShowHiddenInfoMenu reads the device's serial
 * number, run time and date stamp through _commDev.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using SmoothProgressBar;


namespace SelnoMex
{
	public partial class FormR1 : System.Windows.Forms.Form
	{

		#region ComponentArrangement (MethodsForEnablingOrDisablingControls)

        
         /// <summary>
         /// Keeps only the main voltage cutoff and timing advance controls and hides every other
         /// optional group. The R1 layout sets bam_val to the same value as the RS, RSX and RS Spec
         /// layouts.
         /// </summary>
         private void ShowR1SettingsHideRSandRX8Settings()
        {
            bam_val = 0x50;

            ShowVoltageCutoffControls();
            ShowTimingAdvanceControls();

            HideTurboBoostControls();
            HideBoostControls();
            HideVoltageCutoffControlsRX8();
            HideSensoredOnlyControls();
            HideStartEndRPMControls();
            HideOneSCheckbox();
            HideMotorReverseCheckbox();
            HideBECVoltageControls();
            HideActiveBrakeControls();

            // No helper covers these two controls, so they are hidden here directly.
            // HideSensoredOnlyControls only hides the two drive-mode check boxes.
            checkBoxRX8sensored.Visible = false;
            labelDashSensoredOnly.Visible = false;
            
        }

        /// <summary>
        /// Shows the full timing set: cutoff, timing advance, drive mode, RPM, turbo, boost,
        /// reverse, 1S and active brake. It differs from the RSX layout only in hiding the BEC
        /// panel.
        /// </summary>
        private void ShowRSSettingsHideR1AndRX8Settings()
        {
            bam_val = 0x50;

            this.ShowVoltageCutoffControls();
            ShowTimingAdvanceControls();
            ShowSensoredOnlyControls();
            // ShowStartEndRPMControls retitles groupBoxBoost to "RPM", and ShowBoostControls two
            // lines below sets it back to "Boost". In this order the group box ends up titled
            // "Boost" and holds both sets of controls.
            ShowStartEndRPMControls();
            ShowTurboBoostControls();
            ShowBoostControls();
            ShowMotorReverseCheckbox();
            ShowOneSCheckbox();
            HideBECVoltageControls();
            ShowActiveBrakeControls();

            HideVoltageCutoffControlsRX8();
            checkBoxRX8sensored.Visible = false;

        }

        /// <summary>
        /// Same sequence as the RS layout, except that the BEC voltage panel is shown.
        /// </summary>
        private void ShowRSXSettingsHideR1AndRX8Settings()
        {
            bam_val = 0x50;

            this.ShowVoltageCutoffControls();
            ShowTimingAdvanceControls();
            ShowSensoredOnlyControls();
            ShowStartEndRPMControls();
            ShowTurboBoostControls();
            ShowBoostControls();
            ShowMotorReverseCheckbox();
            ShowOneSCheckbox();
            ShowBECVoltageControls();
            ShowActiveBrakeControls();

            HideVoltageCutoffControlsRX8();
            checkBoxRX8sensored.Visible = false;
        }

       /// <summary>
       /// Does not assign bam_val, so it keeps whatever an earlier layout stored. It also leaves
       /// the timing advance controls and checkBoxRX8sensored as they were.
       /// </summary>
       private void ShowRX8SettingsHideR1AndRSSettings()
        {
            HideVoltageCutoffControls();
            HideSensoredOnlyControls();
            HideBoostControls();
            HideTurboBoostControls();
            ShowVoltageCutoffControlsRX8();
            // HideBoostControls has just hidden groupBoxBoost. ShowStartEndRPMControls makes the
            // box visible again and titles it "RPM", so only the RPM controls appear inside it.
            ShowStartEndRPMControls();
            ShowMotorReverseCheckbox();
            HideOneSCheckbox();
            HideBECVoltageControls();
            HideActiveBrakeControls();
            HideSpecModeControls();
        }

        /// <summary>
        /// Locks the device into spec mode on screen. All timing adjustments, turbo, boost and RPM
        /// controls are hidden, the timing tab is blacked out, and the locked label is shown.
        /// </summary>
        private void ShowRSSpecSettingsHideR1AndRX8Settings()
        {
            bam_val = 0x50;

            // None of the other layout methods in this file set this menu item's text again.
            toolStripMenuItemVC3S.Text = "Custom";

            ShowVoltageCutoffControls();
            ShowMotorReverseCheckbox();
            ShowOneSCheckbox();
            ShowSensoredOnlyControls();
            ShowActiveBrakeControls();
            ShowRsSpecLocked();

            HideBECVoltageControls();
            HideVoltageCutoffControlsRX8();
            checkBoxRX8sensored.Visible = false;
            HideTimingProfileGroupBox();
            HideBoostControls();
            HideTimingAdvanceControls();
            HideStartEndRPMControls();
            HideTurboBoostControls();
            HideTimingProfileControls();
            HideSpecModeControls();

            // This only paints the tab black and shows its overlay label. The controls on the tab
            // stay hidden because of the calls above, not because of this call.
            HideTimingTabPage();
        }

        private void HideOneSCheckbox()
        {
             checkBox1SLipo.Visible = false;
        }

        private void ShowOneSCheckbox()
        {
             checkBox1SLipo.Visible = true;
        }

        /// <summary>
        /// The dash label for motor direction is shown and hidden together with the check box.
        /// </summary>
        private void HideMotorReverseCheckbox()
        {
            checkBoxMotorReverse.Visible = false;
            labelDashMotorDirection.Visible = false;
        }

        private void ShowMotorReverseCheckbox()
        {
            checkBoxMotorReverse.Visible = true;
            labelDashMotorDirection.Visible = true;
        }
       

        //Start blocks to show settings for timing tab



        private void EnableTimingProfileControls()
        {
            this.trackBarTimingProfile.Enabled = true;
            this.upbuttonTimingProfile.Enabled = true;
            this.downbuttonTimingProfile.Enabled = true;
        }

        /// <summary>
        /// Changes Enabled, not Visible, so the timing profile slider and its buttons stay on
        /// screen but greyed out. ShowTimingProfileControls and HideTimingProfileControls handle
        /// visibility.
        /// </summary>
        private void DisableTimingProfileControls()
        {
            this.trackBarTimingProfile.Enabled = false;
            this.upbuttonTimingProfile.Enabled = false;
            this.downbuttonTimingProfile.Enabled = false;
        }

        /// <summary>
        /// Hides rather than disables. groupBoxBoost is hidden by HideBoostControls, and
        /// HideStartEndRPMControls never touches that box.
        /// </summary>
        private void DisableTimingControls()
        {
            HideBoostControls();
            HideTimingAdvanceControls();
            HideTurboBoostControls();
            HideStartEndRPMControls();
            HideSensoredOnlyControls();
        }

        /// <summary>
        /// No method in this file hides this label again once it is shown.
        /// </summary>
        private void ShowRsSpecLocked()
        {
            labelDashRsSpecLocked.Visible = true;
        }

        /// <summary>
        /// Chooses the timing groups for sensored drive by strdeviceType. It only shows or hides
        /// the groups it names, so any other group keeps the visibility an earlier layout call gave
        /// it.
        /// </summary>
        private void EnableSensoredTimingControls()
        {
            // For these six types, sensored drive replaces the timing advance slider with boost,
            // turbo, RPM and drive-mode controls.
            if ((strdeviceType == "8STM") || (strdeviceType == "8XTM") || (strdeviceType == "8YTM") || (strdeviceType == "B2TM") || (strdeviceType == "B1TM") || (strdeviceType == "R2TM"))
            {
                HideTimingAdvanceControls();
               
                ShowTurboBoostControls();
                ShowStartEndRPMControls();
                ShowSensoredOnlyControls();
                ShowBoostControls();
               
            }
            else if (strdeviceType == "80TM")
            {
                // 80TM gets only timing advance, in both the sensored and the sensorless method.
                ShowTimingAdvanceControls();
            }

            else if ((strdeviceType == "RPTM") || (strdeviceType == "SPTM"))
            {
                // RPTM and SPTM get only the two drive-mode check boxes.
                ShowSensoredOnlyControls();
            }

            else
            {
                // Any other type falls through to here. This includes a null strdeviceType,
                // because the == comparisons above are then all false.
                ShowTimingAdvanceControls();
                ShowStartEndRPMControls();
            }
        }

        /// <summary>
        /// Uses the same type branches as the sensored method. The only change is that the six
        /// listed types show timing advance instead of turbo and boost. Turbo and boost are not
        /// hidden here, so they keep the visibility left by earlier calls.
        /// </summary>
        private void EnableSensorlessTimingControls()
        {
            if ((strdeviceType == "8STM") || (strdeviceType == "8XTM") || (strdeviceType == "8YTM") || (strdeviceType == "B2TM") || (strdeviceType == "B1TM") || (strdeviceType == "R2TM"))
            {
                ShowTimingAdvanceControls();
                
                ShowStartEndRPMControls();
                
                ShowSensoredOnlyControls();


            }
            else if (strdeviceType == "80TM")
            {
                ShowTimingAdvanceControls();
            }

            else if ((strdeviceType == "RPTM") || (strdeviceType == "SPTM"))
            {
                ShowSensoredOnlyControls();
            }

            else
            {
                ShowTimingAdvanceControls();
                ShowStartEndRPMControls();
                
            }
        }

        /// <summary>
        /// Makes the tab transparent and hides the "disabled" overlay label along with the throttle
        /// profile slider, its buttons and its labels. HideThrottleProfileTabPage makes every one
        /// of these controls visible again.
        /// </summary>
        private void ShowThrottleProfileTabPage()
        {
            this.tabPageTP.BackColor = System.Drawing.Color.Transparent;
            this.tabPageTP.Show();
            this.labelTPdisabled.Visible = false;
            this.trackBarThrottleProfile.Visible = false;
            this.upbuttonThrottleProfile.Visible = false;
            this.downbuttonThrottleProfile.Visible = false;
            this.labelThrottleProfile.Visible = false;
            this.labelThrottleProfileLED.Visible = false;
        }

        /// <summary>
        /// Paints the tab black and sets the overlay label and the throttle profile controls
        /// visible. It does not call Hide on the tab page itself.
        /// </summary>
        private void HideThrottleProfileTabPage()
        {
            tabPageTP.BackColor = System.Drawing.Color.Black;

            labelTPdisabled.Visible = true;
            trackBarThrottleProfile.Visible = true;
            upbuttonThrottleProfile.Visible = true;
            downbuttonThrottleProfile.Visible = true;
            labelThrottleProfile.Visible = true;
            labelThrottleProfileLED.Visible = true;
        }

        private void HideTimingTabPage()
        {
            tabPageTiming.BackColor = System.Drawing.Color.Black;
            labelTimingPanelDisabled.Visible = true;

        }
        //End blocks
        //For custom setup
        private void ShowCustomSetupControls()
        {
            groupBoxCustomSetup.Visible = true;
            buttonLoadSetup.Visible = true;
            buttonSaveSetup.Visible = true;
            buttonExportSetup.Visible = true;
        }

        private void HideCustomSetupControls()
        {
            groupBoxCustomSetup.Visible = false;
            buttonLoadSetup.Visible = false;
            buttonSaveSetup.Visible = false;
            buttonExportSetup.Visible = false;

        }

        private void HideReverseDelayControls()
        {
            numericUpDownReverseDelay.Visible = false;
            labelReverseDelay.Visible = false;
        }

        private void ShowReverseDelayControls()
        {
            numericUpDownReverseDelay.Visible = true;
            labelReverseDelay.Visible = true;
        }

        private void HideActiveDragControls()
        {
            checkBoxActiveDrag.Visible = false;
        }

        private void ShowActiveDragControls()
        {
            checkBoxActiveDrag.Visible = true;
        }

        /// <summary>
        /// Does not bring back the single-value cutoff labels that ShowPerCellVoltageControls hid.
        /// </summary>
        private void HidePerCellVoltageControls()
        {
            numericUpDownVoltagePerCell.Visible = false;
            labelNumberOfCells.Visible = false;
             trackBarNumberOfCells.Visible = false;
            upButtonCellNumber.Visible = false;
            downButtonCellNumber.Visible = false;
            labelDashCellCount.Visible = false;
            
        }

        /// <summary>
        /// Hides labelVoltageCutoff and both dash cutoff labels so the per-cell count takes their
        /// place. ShowVoltageCutoffControls and ShowVoltageCutoffControlsRX8 later restore the dash
        /// labels, but neither of them restores labelVoltageCutoff.
        /// </summary>
        private void ShowPerCellVoltageControls()
        {
            labelVoltageCutoff.Visible = false;
            labelDashVoltageCutoff.Visible = false;
            labelDashVoltageCutoffRX8.Visible = false;
            numericUpDownVoltagePerCell.Visible = true;
            labelNumberOfCells.Visible = true;
            trackBarNumberOfCells.Visible = true;
            upButtonCellNumber.Visible = true;
            downButtonCellNumber.Visible = true;
            labelDashCellCount.Visible = true;
        }


        /// <summary>
        /// Uses the RX8G2 set of cell-count controls, which is separate from the set used by
        /// HidePerCellVoltageControls.
        /// </summary>
        private void HidePerCellVoltageControlsRX8G2()
        {
            numericUpDownVoltagePerCellRX8G2.Visible = false;
            labelNumberOfCellsRX8G2.Visible = false;
            trackBarNumberOfCellsRX8G2.Visible = false;
            upButtonNumberOfCellsRX8G2.Visible = false;
            downButtonNumberOfCellsRX8G2.Visible = false;
            labelDashCellCountRX8G2.Visible = false;
           
        }

        /// <summary>
        /// Hides the same shared cutoff labels as ShowPerCellVoltageControls before showing the
        /// RX8G2 cell-count controls.
        /// </summary>
        private void ShowPerCellVoltageControlsRX8G2()
        {
            labelVoltageCutoff.Visible = false;
            labelDashVoltageCutoff.Visible = false;
            labelDashVoltageCutoffRX8.Visible = false;
            numericUpDownVoltagePerCellRX8G2.Visible = true;
            labelNumberOfCellsRX8G2.Visible = true;
            trackBarNumberOfCellsRX8G2.Visible = true;
            upButtonNumberOfCellsRX8G2.Visible = true;
            downButtonNumberOfCellsRX8G2.Visible = true;
            labelDashCellCountRX8G2.Visible = true;
        }

		#endregion ComponentArrangement (Methods For Enabling or Disabling Controls)

		#region Profiles

		/// <summary>
		/// Copies one stored value set into the timing trackbars, the turbo inputs and the dash
		/// labels. Profile TPROMAX-1 reads lblTA, lblBST, lblTB, lblTD, lblTR and lblSO; profile
		/// TPROMAX reads the fields with a 2 suffix. Any other value changes nothing. Assigning a
		/// stored value outside a TrackBar's or NumericUpDown's range throws
		/// ArgumentOutOfRangeException. There is no catch here, so the exception reaches the
		/// caller.
		/// </summary>
		private void UpdateTrackbarsToShowUserProfileValues(int profile)
		{
			string strAppPath = Application.StartupPath;
			
			if (profile == (TPROMAX - 1))
			{
                // The RPM controls are filled first, from the same profile number, before the
                // trackbars below.
                PopulateRPMControlsWithUserValues(profile);
                trackBarTimingAdvance.Value = this.lblTA;
                labelTimingAdvanceLED.Text = this.lblTA.ToString();
                labelDashTimingAdvance.Text = this.lblTA.ToString();


                trackBarBoost.Value = this.lblBST;
                labelBoostLED.Text = this.lblBST.ToString();
                labelDashBoost.Text = this.lblBST.ToString();

                trackBarTurboBoost.Value = this.lblTB;
                labelTurboBoostLED.Text = this.lblTB.ToString();
                labelDashTurbo.Text = this.lblTB.ToString();

                this.numericUpDownTurboDelay.Value = this.lblTD;
                labelDashTurboDelay.Text = this.lblTD.ToString();

                this.numericUpDownTurboRamp.Value = this.lblTR;
                labelDashTurboRamp.Text = this.lblTR.ToString();

                // Stored profiles are always shown with spec stock mode off.
                labelDashSpecMode.Text = "Spec Stock Mode: Off";
               
               
                // An lblSO of zero means dual drive. On 80TM it is shown as Sensorless with dash
                // decoration 2; on any other type it is Dual Drive with decoration 0. Any nonzero
                // value gives Sensored Only with decoration 1.
                if (lblSO == 0)
                {
                    this.checkBoxDualDriveMode.Checked = true;
                    if (this.strdeviceType == "80TM")
                    {
                        DecorateDash(strAppPath, 2);
                    }
                    else
                    {
                        DecorateDash(strAppPath, 0);
                    }
                    if (this.strdeviceType == "80TM")
                    {
                        labelDashSensoredOnly.Text = "Drive Mode: Sensorless";
                    }
                    else
                    {
                        labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
                    }
                }
                else
                {
                   this.checkBoxSensoredOnly.Checked = true;
                    DecorateDash(strAppPath, 1);
                    labelDashSensoredOnly.Text = "Drive Mode: Sensored Only";
                }
                
            }


            else if (profile == TPROMAX)
            {
                // Same steps as the branch above, reading the second stored set.
                PopulateRPMControlsWithUserValues(profile);
                trackBarTimingAdvance.Value = this.lblTA2;
                labelTimingAdvanceLED.Text = this.lblTA2.ToString();
                labelDashTimingAdvance.Text = this.lblTA2.ToString();

                trackBarBoost.Value = this.lblBST2;
                labelBoostLED.Text = this.lblBST2.ToString();
                labelDashBoost.Text = this.lblBST2.ToString();

                trackBarTurboBoost.Value = this.lblTB2;
                labelTurboBoostLED.Text = this.lblTB2.ToString();
                labelDashTurbo.Text = this.lblTB2.ToString();

                this.numericUpDownTurboDelay.Value = this.lblTD2;
                labelDashTurboDelay.Text = this.lblTD2.ToString();

                this.numericUpDownTurboRamp.Value = this.lblTR2;
                labelDashTurboRamp.Text = this.lblTR2.ToString();

                labelDashSpecMode.Text = "Spec Stock Mode: Off";


                // Applies the same drive-mode rule as above to lblSO2.
                if (this.lblSO2 == 0)
                {
                    this.checkBoxDualDriveMode.Checked = true;
                    if (this.strdeviceType == "80TM")
                    {
                        DecorateDash(strAppPath, 2);
                    }
                    else
                    {
                        DecorateDash(strAppPath, 0);
                    }
                    if (this.strdeviceType == "80TM")
                    {
                        labelDashSensoredOnly.Text = "Drive Mode: Sensorless";
                    }
                    else
                    {
                        labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
                    }
                }
                else
                {
                    this.checkBoxSensoredOnly.Checked = true;
                    DecorateDash(strAppPath, 1);
                    labelDashSensoredOnly.Text = "Drive Mode: Sensored Only";
                }
               
             } 
  		}

        /// <summary>
        /// Sets the dash drive mode from the device type, then writes preset timing, boost, RPM and
        /// turbo text for the selected timing profile. Profile 1 means no advance; 2 to 5 are
        /// profiles 1 to 4; 6 is user and 7 is custom. Cases 6, 7 and any unknown number go to
        /// UpdateTrackbarsToShowUserProfileValues.
        /// </summary>
        private void UpdateDashControlsToShowTimingProfileValues(int timingprofile)
        {
			string strAppPath = Application.StartupPath;
			int dashMode = 1;
			labelDashSensoredOnly.Text = "Drive Mode: Sensored Only";

			if (this.strdeviceType == "80TM")
			{
				dashMode = 2;
				labelDashSensoredOnly.Text = "Drive Mode: Sensorless";
			}

			if (this.strdeviceType == "MSTM" || this.strdeviceType == "M2TM" ||
				this.strdeviceType == "M3TM" || this.strdeviceType == "M4TM" ||
				this.strdeviceType == "QSTM")
			{
				dashMode = 0;
				labelDashSensoredOnly.Text = "Drive Mode: Dual Drive";
			}

			// For user profiles this is not the last decoration call.
			// UpdateTrackbarsToShowUserProfileValues calls DecorateDash again, so the stored
			// drive-mode flag decides the final look.
			DecorateDash(strAppPath, dashMode);

			//New code to deal with 2S reducing RPMs
			try
			{
				// Convert.ToInt16 returns 0 for a null string. Non-numeric text throws
				// FormatException, and values above 32767 throw OverflowException; both are caught
				// below. For example, "208" passes the check that follows, while "207" leaves
				// every label except drive mode as it was.
				int iDevVersion = System.Convert.ToInt16(this.strdeviceVersion);

				if (iDevVersion >= 208)
				{

                    // With the 1S check box ticked, both default RPM values are shown halved.
                    if (this.checkBox1SLipo.Checked == true)
   					{
						labelDashStartRPM.Text =  (STARTRPMDEFAULT / 2).ToString();
						labelDashEndRPM.Text = (ENDRPMDEFAULT / 2).ToString();
					}
					else
					{

						labelDashStartRPM.Text = this.STARTRPMDEFAULT.ToString();
						labelDashEndRPM.Text = this.ENDRPMDEFAULT.ToString();
					}

					// These fixed turbo values are written before the switch. That order lets
					// cases 6, 7 and default overwrite them with stored values when the profile
					// number matches a stored set.
					labelDashTurbo.Text = "0";
					labelDashTurboDelay.Text = "0.5";
					labelDashTurboRamp.Text = "1";

			
					// Both branches of lblONES write the same dash values. The only difference is
					// the debug message in cases 6 and 7 of the first branch.
					if (this.lblONES == 0)
					{
						labelDashSpecMode.Text = "Spec Stock Mode: Off";
						// Example: case 4 on "R2TM" gives boost 35 and timing 20, while on "MSTM"
						// it gives boost 15 and timing 20. The timing text depends only on the
						// case.
						switch (timingprofile)
						{
							case 1: //no timing advance 
								labelDashBoost.Text = "0";
								labelDashTimingAdvance.Text = "5";
								// Case 1 replaces the "Off" text just written. It shows the locked
								// wording when checkBoxSpecMode is ticked and the stock wording
								// otherwise.
								if (checkBoxSpecMode.Checked == true)
								{
									labelDashSpecMode.Text = "Locked Spec Mode: On";
								}
								else
								{
									labelDashSpecMode.Text = "Spec Stock Mode: On";
								}
								break;
					
							case 2: //profile 1
								// The eight listed types get boost 15, 25, 35 or 45 for profiles 1
								// to 4. All other types get 5, 10, 15 or 20.
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM"  || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM" || this.strdeviceType == "SPTM")
								{
									labelDashBoost.Text = "15";
								}
								else
								{
									labelDashBoost.Text = "5";
								}
						
								labelDashTimingAdvance.Text = "10";
								break;

							case 3: //profile 2
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM"  || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM" || this.strdeviceType == "SPTM")
								{
									labelDashBoost.Text = "25";
								}
								else
								{
									labelDashBoost.Text = "10";
								}
						
								labelDashTimingAdvance.Text = "15";
								break;
					
							case 4: //profile 3
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM" || this.strdeviceType == "SPTM")
								{
									labelDashBoost.Text = "35";
								}
								else
								{
									labelDashBoost.Text = "15";
								}
						
								labelDashTimingAdvance.Text = "20";
								break;
					
							case 5: //profile 4
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "B2TM"|| this.strdeviceType == "B1TM" || this.strdeviceType == "SPTM")
								{
									labelDashBoost.Text = "45";
								}
								else
								{
									labelDashBoost.Text = "20";
								}
						
								labelDashTimingAdvance.Text = "25";
								break;
					
							// Cases 6 and 7 pass their own number on. Whether that number reaches
							// a stored set depends on how it compares with TPROMAX.
							case 6: //user
								System.Diagnostics.Debug.WriteLine(
									"Should never be in this part of UpdateControls for Timing Profile Values");
								this.UpdateTrackbarsToShowUserProfileValues(6);
								break;
					
							case 7: //custom
								System.Diagnostics.Debug.WriteLine(
									"Should never be in this part of UpdateControls for Timing Profile Values");
								this.UpdateTrackbarsToShowUserProfileValues(7);
								break;
					
							// An unknown profile first writes the no-advance values and then asks
							// for profile 7. If 7 matches a stored set, those values overwrite the
							// labels.
							default:
								labelDashBoost.Text = "0";
								labelDashTimingAdvance.Text = "5";
								this.UpdateTrackbarsToShowUserProfileValues(7);
								break;
						}
					}
					else
					{
						labelDashSpecMode.Text = "Spec Stock Mode: Off";
						// Mirrors the branch above case for case.
						switch (timingprofile)
						{
							case 1: //no timing advance 
								labelDashBoost.Text = "0";
								labelDashTimingAdvance.Text = "5";
								if (checkBoxSpecMode.Checked == true)
								{
									labelDashSpecMode.Text = "Locked Spec Mode: On";
								}
								else
								{
									labelDashSpecMode.Text = "Spec Stock Mode: On";
								}
								break;

							case 2: //profile 1
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "SPTM" || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM")
								{
									labelDashBoost.Text = "15";
								}
								else
								{
									labelDashBoost.Text = "5";
								}
						
								labelDashTimingAdvance.Text = "10";
								break;
					
							case 3: //profile 2
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "SPTM" || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM")
								{
									labelDashBoost.Text = "25";
								}
								else
								{
									labelDashBoost.Text = "10";
								}
						
								labelDashTimingAdvance.Text = "15";
								break;
					
							case 4: //profile 3
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "SPTM" || this.strdeviceType == "B2TM"|| this.strdeviceType == "B1TM")
								{
									labelDashBoost.Text = "35";
								}
								else
								{
									labelDashBoost.Text = "15";
								}
						
								labelDashTimingAdvance.Text = "20";
								break;
					
							case 5: //profile 4
								if (this.strdeviceType == "8STM" || this.strdeviceType == "8XTM" ||
									this.strdeviceType == "8YTM" || this.strdeviceType == "R2TM" ||
									this.strdeviceType == "RPTM" || this.strdeviceType == "SPTM" || this.strdeviceType == "B2TM" || this.strdeviceType == "B1TM")
								{
									labelDashBoost.Text = "45";
								}
								else
								{
									labelDashBoost.Text = "20";
								}
						
								labelDashTimingAdvance.Text = "25";
								break;
					
							// Identical to case 6 above, without the debug message.
							case 6: //user
								this.UpdateTrackbarsToShowUserProfileValues(6);
								break;
					
							case 7: //custom
								this.UpdateTrackbarsToShowUserProfileValues(7);
								break;
					
							default:
								labelDashBoost.Text = "0";
								labelDashTimingAdvance.Text = "5";
								this.UpdateTrackbarsToShowUserProfileValues(7);
								break;
						}
					}
                }

            }


            catch
                 {
                     // Any exception raised by the version parse or by control value assignments
                     // ends up here. Labels written before the throw keep their new text.
                     System.Diagnostics.Debug.WriteLine("Unable to show timing profile values");
                 }
        }


		

        /// <summary>
        /// Changes visibility. EnableTimingProfileControls and DisableTimingProfileControls change
        /// only Enabled.
        /// </summary>
        private void ShowTimingProfileControls()
        {
            trackBarTimingProfile.Visible = true;
            labelTimingProfile.Visible = true;
            labelTimingProfileLED.Visible = true;
            upbuttonTimingProfile.Visible = true;
            downbuttonTimingProfile.Visible = true;
        }

        private void HideTimingProfileControls()
        {
            trackBarTimingProfile.Visible = false;
            labelTimingProfile.Visible = false;
            labelTimingProfileLED.Visible = false;
            upbuttonTimingProfile.Visible = false;
            downbuttonTimingProfile.Visible = false;
        }

        private void HideTimingProfileGroupBox()
        {
            groupBoxTiming.Visible = false;
        }
        private void ShowTimingProfileGroupBox()
        {
            groupBoxTiming.Visible = true;
        }

       

        /// <summary>
        /// Hides the whole groupBoxBoost, which also holds the RPM controls, and resets its title
        /// to "Boost".
        /// </summary>
        private void HideBoostControls()
        {
            trackBarBoost.Visible = false;

            upbuttonBoost.Visible = false;
            downbuttonBoost.Visible = false;
            labelBoost.Visible = false;
            labelBoostLED.Visible = false;
            groupBoxBoost.Visible = false;
            groupBoxBoost.Text = "Boost";

        }

        /// <summary>
        /// Resets the title to "Boost". If ShowStartEndRPMControls runs after this call, the title
        /// becomes "RPM" instead.
        /// </summary>
        private void ShowBoostControls()
        {

            trackBarBoost.Visible = true;

            upbuttonBoost.Visible = true;
            downbuttonBoost.Visible = true;
            labelBoost.Visible = true;
            labelBoostLED.Visible = true;
            groupBoxBoost.Visible = true;
            groupBoxBoost.Text = "Boost";
        }

        /// <summary>
        /// Also hides labelTurboControls, which HideTurboBoostControls never shows again.
        /// </summary>
        private void ShowTurboBoostControls()
        {
            groupBoxTurbo.Visible = true;
  
            trackBarTurboBoost.Visible = true;

            upbuttonTurbo.Visible = true;
            downbuttonTurbo.Visible = true;
            labelTurboBoostLED.Visible = true;
            labelTurboBoost.Visible = true;
            labelTurboDelay.Visible = true;
            numericUpDownTurboDelay.Visible = true;

            numericUpDownTurboRamp.Visible = true;
            labelTurboRamp.Visible = true;

            labelTurboControls.Visible = false;

        }

        private void HideTurboBoostControls()
        {
            groupBoxTurbo.Visible = false;
  
            trackBarTurboBoost.Visible = false;

            upbuttonTurbo.Visible = false;
            downbuttonTurbo.Visible = false;
            labelTurboBoostLED.Visible = false;
            labelTurboBoost.Visible = false;
            labelTurboDelay.Visible = false;
            numericUpDownTurboDelay.Visible = false;
            
            numericUpDownTurboRamp.Visible = false;
            labelTurboRamp.Visible = false;
        }

        // Fan
        private void ShowFanTempControls()
        {
            panelFan.Visible = true;
        }

        private void HideFanTempControls()
        {
            panelFan.Visible = false;
        }


        // BEC
        private void ShowBECVoltageControls()
        {
            panelBEC.Visible = true;
        }

        private void HideBECVoltageControls()
        {
            panelBEC.Visible = false;
        }


        // ActiveBrake
        private void ShowActiveBrakeControls()
        {
            this.trackBarActiveBrake.Visible = true;

            this.labelActiveBrake.Visible = true;
            this.labelActiveBrakeLED.Visible = true;
            this.upbuttonActiveBrake.Visible = true;
            this.downbuttonActiveBrake.Visible = true;
            labelDashActiveBrake.Visible = true;
        }

        /// <summary>
        /// Also hides checkBoxStockBrakes, which ShowActiveBrakeControls does not show.
        /// </summary>
        private void HideActiveBrakeControls()
        {
            this.trackBarActiveBrake.Visible = false;
            
            this.labelActiveBrake.Visible = false;
            this.labelActiveBrakeLED.Visible = false;
            this.upbuttonActiveBrake.Visible = false;
            this.downbuttonActiveBrake.Visible = false;
            labelDashActiveBrake.Visible = false;
            this.checkBoxStockBrakes.Visible = false;
        }

        private void ShowBrakeFrequencyControls()
        {
            comboBoxBrakeFrequency.Visible = true;
            labelBrakeFrequency.Visible = true;
        }

        /// <summary>
        /// Also hides brakeFrequencyTextBox, while ShowBrakeFrequencyControls shows only the combo
        /// box and its label.
        /// </summary>
        private void HideBrakeFrequencyControls()
        {
            comboBoxBrakeFrequency.Visible = false;
            brakeFrequencyTextBox.Visible = false;
            labelBrakeFrequency.Visible = false;
        }


        /// <summary>
        /// Shows only the brake frequency slope controls and hides the curve selector and the
        /// enable check box. ShowVariableBrakeFrequencyControls shows all three.
        /// </summary>
        private void ShowSimplifiedVariableBrakeFrequencyControls()
        {
            comboBoxBrakeFrequencyCurve.Visible = false;
            labelBrakeFrequencyCurve.Visible = false;
            checkBoxVariableBrakeEnable.Visible = false;

            trackBarBrakeFrequencySlope.Visible = true;
            labelBrakeFrequencySlope.Visible = true;
            labelBrakeFrequencySlopeLED.Visible = true;
            this.upbuttonBrakeFrequencySlope.Visible = true;
            this.downbuttonBrakeFrequencySlope.Visible = true;

        }

        private void ShowVariableBrakeFrequencyControls()
        {
            comboBoxBrakeFrequencyCurve.Visible = true;
            labelBrakeFrequencyCurve.Visible = true;
            checkBoxVariableBrakeEnable.Visible = true;

            trackBarBrakeFrequencySlope.Visible = true;
            labelBrakeFrequencySlope.Visible = true;
            labelBrakeFrequencySlopeLED.Visible = true;
            this.upbuttonBrakeFrequencySlope.Visible = true;
            this.downbuttonBrakeFrequencySlope.Visible = true;
        }

        private void HideVariableBrakeFrequencyControls()
        {
            comboBoxBrakeFrequencyCurve.Visible = false;
            labelBrakeFrequencyCurve.Visible = false;
            checkBoxVariableBrakeEnable.Visible = false;

            trackBarBrakeFrequencySlope.Visible = false;
            labelBrakeFrequencySlope.Visible = false;
            labelBrakeFrequencySlopeLED.Visible = false;
            this.upbuttonBrakeFrequencySlope.Visible = false;
            this.downbuttonBrakeFrequencySlope.Visible = false;
        }

        /* SPEC mode Control Start */
        private void ShowSpecModeControls()
        {
            checkBoxSpecMode.Visible = true;
            labelDashSpecMode.Visible = true;
        }

        /// <summary>
        /// Hides the dash spec label too, so any spec text written by the profile methods is not
        /// visible.
        /// </summary>
        private void HideSpecModeControls()
        {
            checkBoxSpecMode.Visible = false;
            labelDashSpecMode.Visible = false;
        }

        /* SPEC mode Control End */

        private void ShowStartEndRPMControls()
        {
            // This method shares groupBoxBoost with the boost controls. Whichever of this method
            // and ShowBoostControls runs last decides the box's title.
            groupBoxBoost.Visible = true;
            groupBoxBoost.Text = "RPM";
 
            labelEndRPM.Visible = true;
            textBoxEndRPM.Visible = true;
            buttonCalcRPM.Visible = true;
            labelStartRPM.Visible = true;
            listBoxStartRPM.Visible = true;

        }

        /// <summary>
        /// Leaves groupBoxBoost's visibility and title as they are.
        /// </summary>
        private void HideStartEndRPMControls()
        {
            labelEndRPM.Visible = false;
            textBoxEndRPM.Visible = false;
            buttonCalcRPM.Visible = false;
            labelStartRPM.Visible = false;
            listBoxStartRPM.Visible = false;

        }
        

        private void ShowThrottleFrequencyControls()
        {
            labelThrottleFrequency.Visible = true;
            comboBoxThrottleFrequency.Visible = true;
        }

        /// <summary>
        /// Also hides throttleFrequencyTextBox, which ShowThrottleFrequencyControls does not show.
        /// </summary>
        private void HideThrottleFrequencyControls()
        {
            throttleFrequencyTextBox.Visible = false;
            comboBoxThrottleFrequency.Visible = false;
            this.labelThrottleFrequency.Visible = false;
        }

       

        private void ShowMaxPowerIncrementControls()
        {
           this.labelMaxPowerIncrement.Visible = true;
           this.trackBarMaxPowerIncrement.Visible = true;
           this.upbuttonMaxPowerIncrement.Visible = true;
           this.downbuttonMaxPowerIncrement.Visible = true;
           this.labelMaxPowerIncrementLED.Visible = true;
           // The dash torque limit label is shown and hidden together with these controls.
           this.labelDashTorqueLimit.Visible = true;
        }

        private void HideMaxPowerIncrementControls()
        {
            this.labelMaxPowerIncrement.Visible = false;
            this.trackBarMaxPowerIncrement.Visible = false;
            this.upbuttonMaxPowerIncrement.Visible = false;
            this.downbuttonMaxPowerIncrement.Visible = false;
            this.labelMaxPowerIncrementLED.Visible = false;
            this.labelDashTorqueLimit.Visible = false;
        }

        private void ShowCurrentLimitControls()
        {
            this.labelCurrentLimit.Visible = true;
            this.trackBarCurrentLimit.Visible = true;
            this.upbuttonCurrentLimit.Visible = true;
            this.downbuttonCurrentLimit.Visible = true;
            this.labelCurrentLimitLED.Visible = true;
            this.labelDashCurrentLimit.Visible = true;
        }

        private void HideCurrentLimitControls()
        {
            this.labelCurrentLimit.Visible = false;
            this.trackBarCurrentLimit.Visible = false;
            this.upbuttonCurrentLimit.Visible = false;
            this.downbuttonCurrentLimit.Visible = false;
            this.labelCurrentLimitLED.Visible = false;
            this.labelDashCurrentLimit.Visible = false;
        }

        private void HideTimingAdvanceControls()
        {
            this.trackBarTimingAdvance.Visible = false;
            this.upbuttonTimingAdvance.Visible = false;
            this.downbuttonTimingAdvance.Visible = false;
            this.labelTimingAdvance.Visible = false;
            this.labelTimingAdvanceLED.Visible = false;
        }

        private void ShowTimingAdvanceControls()
        {
            this.trackBarTimingAdvance.Visible = true;
            this.upbuttonTimingAdvance.Visible = true;
            this.downbuttonTimingAdvance.Visible = true;
            this.labelTimingAdvance.Visible = true;
            this.labelTimingAdvanceLED.Visible = true;
        }

        /// <summary>
        /// Covers both drive-mode check boxes but not the dash drive-mode label.
        /// </summary>
        private void HideSensoredOnlyControls()
        {
            this.checkBoxSensoredOnly.Visible = false;
			checkBoxDualDriveMode.Visible = false;
        }

        private void ShowSensoredOnlyControls()
        {
            this.checkBoxSensoredOnly.Visible = true;
			checkBoxDualDriveMode.Visible = true;
        }

        /// <summary>
        /// The RX8 cutoff has its own trackbar, buttons and dash label, separate from the main
        /// cutoff set.
        /// </summary>
        private void HideVoltageCutoffControlsRX8()
        {
            this.trackBarVoltageCutoffRX8.Visible = false;
            this.upbuttonVoltageCutoffRX8.Visible = false;
            this.downbuttonVoltageCutoffRX8.Visible = false;
            this.labelDashVoltageCutoffRX8.Visible = false;
		
        }

        private void ShowVoltageCutoffControlsRX8()
        {
            this.trackBarVoltageCutoffRX8.Visible = true;
            this.upbuttonVoltageCutoffRX8.Visible = true;
            this.downbuttonVoltageCutoffRX8.Visible = true;
            this.labelDashVoltageCutoffRX8.Visible = true;
        }

        /// <summary>
        /// Neither this method nor ShowVoltageCutoffControls touches labelVoltageCutoff.
        /// </summary>
        private void HideVoltageCutoffControls()
        {
            this.trackBarVoltageCutoff.Visible = false;
			this.upbuttonVoltageCutoff.Visible = false;
            this.downbuttonVoltageCutoff.Visible = false;
            this.labelDashVoltageCutoff.Visible = false;
        }

        private void ShowVoltageCutoffControls()
        {
            this.trackBarVoltageCutoff.Visible = true;
			this.upbuttonVoltageCutoff.Visible = true;
            this.downbuttonVoltageCutoff.Visible = true;
            this.labelDashVoltageCutoff.Visible = true;
        }

        private void ShowThrottleMinimumControls()
        {
            this.trackBarThrottleMinimum.Visible = true;
            this.upbuttonThrottleMinimum.Visible = true;
            this.downbuttonThrottleMinimum.Visible = true;
            this.labelThrottleMinimumLED.Visible = true;
            this.labelThrottleMinimum.Visible = true;
            this.labelDashThrottleMinimum.Visible = true;
        }

        private void ShowBrakeMinimumControls()
        {
            this.trackBarBrakeMinimum.Visible = true;
            this.upbuttonBrakeMinimum.Visible = true;
            this.downbuttonBrakeMinimum.Visible = true;
            this.labelBrakeMinimumLED.Visible = true;
            this.labelBrakeMinimum.Visible = true;
            this.labelDashBrakeMinimum.Visible = true;
        }

        private void HideThrottleMinimumControls()
        {
            this.trackBarThrottleMinimum.Visible = false;
            this.upbuttonThrottleMinimum.Visible = false;
            this.downbuttonThrottleMinimum.Visible = false;
            this.labelThrottleMinimumLED.Visible = false;
            this.labelThrottleMinimum.Visible = false;
            this.labelDashThrottleMinimum.Visible = false;
        }

        private void HideBrakeMinimumControls()
        {
            this.trackBarBrakeMinimum.Visible = false;
            this.upbuttonBrakeMinimum.Visible = false;
            this.downbuttonBrakeMinimum.Visible = false;
            this.labelBrakeMinimumLED.Visible = false;
            this.labelBrakeMinimum.Visible = false;
            this.labelDashBrakeMinimum.Visible = false;
        }

        private void ShowLoggingButton()
        {
            this.buttonDataLog.Visible = true;
            
        }

        /// <summary>
        /// Makes the three info fields and their labels visible first, then reads the serial
        /// number, run time and date stamp from _commDev in that order. The reads are not wrapped
        /// in a try, so an exception goes to the caller and leaves later fields unfilled.
        /// </summary>
        private void ShowHiddenInfoMenu()
        {
            this.textBoxRunTime.Visible = true;
            this.textBoxBornOn.Visible = true;
            this.textBoxSerialNumber.Visible = true;

            this.labelBornOn.Visible = true;
            this.labelRunTime.Visible = true;
            this.labelSerialNumber.Visible = true;

            this.textBoxSerialNumber.Text = _commDev.GetSerialNumber();
            this.textBoxRunTime.Text = _commDev.GetOnTime();
            this.textBoxBornOn.Text = _commDev.GetDateStamp();
        }

		#endregion



	}
}
