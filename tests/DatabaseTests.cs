/*
 * The program's own queries against the shipped database (lanravan3.esc, built from
 * 002_SelnoMex/lanravan3.sql beside the tests as beside the program), run through the FormR1
 * methods that issue them. FormHW's queries (CheckDBForHotWireVersion, GetHotWireFirmwareFromDB)
 * are covered by its Help and adapter-update jobs in FormHWTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoMex;
using Xunit;

public class DatabaseTests
{
	// Opening the settings window on the stand-in M2TM254 reads its firmware rows (254 and the
	// newer 260), the defaults of the running version and the list of versions to update to.
	[Fact]
	public void SettingsWindowReadsTheFirmwareRowsOfItsController()
	{
		string state = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".state");
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state"), state);
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", state);
		using (Ui ui = new Ui())
		using (FormHW hw = new FormHW())
		{
			StateManager sm = new StateManager(CommDevice.GetDevices().Single());
			sm.AddFormReference(hw);
			FormR1 form = new FormR1(sm);
			form.Show();
			Assert.Equal(1, Ui.Field<int>(form, "defaultkey"));
			byte[] defaults = Ui.Field<byte[]>(form, "defaultvalues");
			// Slot 59 is 0 in the defaults of 254 (1 in those of 260); all 64 slots are read.
			Assert.Equal(0, defaults[59]);
			Assert.Equal(255, defaults[63]);
			// The newest version heads the list offered for update.
			Assert.Equal("M2TM V260", Ui.Field<TextBox>(form, "textBoxUploadData").Text);
			File.Delete(state);
			Assert.True(Ui.WaitFor(() => form.IsDisposed, 20));
			Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
		}
	}

	// Below version 254 the M2TM settings image is seven blocks, so only 56 default slots are read.
	[Fact]
	public void DefaultsBelowVersion254StopAfterFiftySixSlots()
	{
		using (FormR1 form = new FormR1(new StateManager((CommDevice)null)))
		{
			typeof(FormR1).GetField("strdeviceType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, "M2TM");
			typeof(FormR1).GetField("strdeviceVersion", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, "240");
			byte[] values = (byte[])Ui.Call(form, "GetDefaultValuesForFirmwareVersion", 1);
			Assert.Equal(119, values[54]);
			Assert.Equal(0, values[56]);
		}
	}
}
