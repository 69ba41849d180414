/*
 * Runs a dialog during installation that decides what happens to the per-model .skf settings
 * files. InstallUtil calls VersionInstaller.Install, which reads the help link and target folder
 * from the install context and passes them into RadioButtonTwoButtonForm. The form's radio buttons
 * set a shared classicChecked flag. The Next button reads that flag to decide whether to overwrite
 * the settings files, then optionally launches the servo program.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;
using System;
// The RunInstaller attribute indicates whether the installer type (VersionInstaller)
// will be run by the installation utility, InstallUtil.

namespace InstallerExpressOrFullVersion
{
    /// <summary>
    /// Marks the class so the install utility creates it and calls its Install method.
    /// </summary>
    [RunInstaller(true)]
    public class VersionInstaller : Installer
    {
        // Override the methods in the base class.
        public VersionInstaller():
            base() 
            {
            }
        /// <summary>
        /// The base installation runs first. The dialog is shown after it, and ShowDialog blocks
        /// until the user closes the form.
        /// </summary>
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
            // The "file" parameter is read but never passed on; only "link" and "TARGETDIR" reach
            // the form.
            string file = this.Context.Parameters["file"];
		   	string helpLink = this.Context.Parameters["link"];
			string installDir = this.Context.Parameters["TARGETDIR"];
			using (RadioButtonTwoButtonForm form = new RadioButtonTwoButtonForm(helpLink, installDir))
				form.ShowDialog();
        }
		/// <summary>
		/// Returns everything before the last backslash, for example "C:\\a\\b.exe" gives "C:\\a".
		/// Null or empty input returns null.
		/// </summary>
		private string StripDir(string fullPath)
		{
			string strDirOnly = null; 
			if (fullPath != null && fullPath != string.Empty && fullPath != null && fullPath != string.Empty )
			{
				strDirOnly = fullPath.Substring(0, fullPath.LastIndexOf("\\"));
			}
			return strDirOnly;
		}
        
    }

    public partial class RadioButtonTwoButtonForm : Form
    {
		/// <summary>
		/// Both fields are set only by the two-argument constructor and stay null with the
		/// parameterless one.
		/// </summary>
		string HelpLink;
		string InstallDirectory;
		
		public RadioButtonTwoButtonForm()
        {
            this.InitializeComponent();
        }

		public RadioButtonTwoButtonForm( string link, string installdir)
        {
			HelpLink = link;
			InstallDirectory=installdir;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only when classicChecked is false. Each model file is deleted and then recreated as
        /// a copy of the shared hw.skf.
        /// </summary>
        private void ReplaceFilesIfFullVersion()
        {
			if (!this.classicChecked)
            {
                try
                {
                    // With overwrite set to true, Copy replaces a target that still exists. The
                    // first exception stops the remaining files, and those already replaced stay
                    // replaced.
                    bool overwrite = true;
                    // Each model file is deleted before its copy is made, so a missing shared file stops here.
                    if (!System.IO.File.Exists(InstallDirectory + "\\skf\\hw.skf")) throw new System.IO.FileNotFoundException("hw.skf is missing");
                    System.IO.File.Delete(InstallDirectory + "\\skf\\b1.skf");
                    System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\b1.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\mr.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\mr.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\fx.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\fx.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\rs.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\rs.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\r1.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\r1.skf", overwrite);

                    System.IO.File.Delete(InstallDirectory + "\\skf\\rx8.skf");
                    System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\rx8.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\rx8g2.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\rx8g2.skf", overwrite);

					System.IO.File.Delete(InstallDirectory + "\\skf\\rsx.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\rsx.skf", overwrite);
					
					System.IO.File.Delete(InstallDirectory + "\\skf\\rsg2.skf");
					System.IO.File.Copy(InstallDirectory + "\\skf\\hw.skf", InstallDirectory + "\\skf\\rsg2.skf", overwrite);
                

                }
                catch (Exception e)
                {
                    Console.WriteLine("Could not install full version. {0}", e);
                    MessageBox.Show("Couldn't Install Full Version! \nPerforming Classic Version Install");
                    Close();
                }
            }
        }

        private void runServoInstaller()
        {
            try
            {
                // Starts the program through the shell and does not wait for it to exit.
                System.Diagnostics.Process.Start(InstallDirectory + "Lanravan_Servo.EXE");
            }
            catch (Exception e)
            {
                Console.WriteLine("Could not show help page. {0}", e);
                MessageBox.Show("Couldn't Show Page " + HelpLink);
            }


        }

        /// <summary>
        /// Starts as false, which matches the full version radio button being checked by default in the
        /// designer.
        /// </summary>
        bool classicChecked = false;
        private void radioButtonClassicVersion_CheckedChanged(object sender, EventArgs e)
        {
            classicChecked = true;
        }

        private void radioButtonFullVersion_CheckedChanged(object sender, EventArgs e)
        {
            classicChecked = false;
        }

        private void linkLabelViewOnlineHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // HelpLink is passed to the browser as its command-line argument.
                System.Diagnostics.Process.Start("IExplore.exe", HelpLink);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Could not show help page. {0}", ex);
                MessageBox.Show("Couldn't Show Page " + HelpLink);
            }
        }

       
    }
}
