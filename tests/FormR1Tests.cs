/*
 * The settings window's jobs (FormR1) on the stand-in M2TM254 controller (stubs/USBExpress,
 * example.state), opened as FormHW opens it and driven through its own handlers. The throttle
 * minimum is the field followed: settings byte 7, three raw steps a slider step (example.state: 9,
 * slider 3; the Defaults row of firmware 254 in lanravan3.sql: 0).
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelnoMex;
using Xunit;

public class FormR1Tests : IDisposable
{
	readonly string state = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".state");
	readonly Ui ui = new Ui();
	readonly FormHW hw = new FormHW();
	readonly CommDevice device;
	readonly FormR1 form;

	public FormR1Tests()
	{
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state"), state);
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", state);
		device = CommDevice.GetDevices().Single();
		StateManager sm = new StateManager(device);
		sm.AddFormReference(hw);
		form = new FormR1(sm);
		form.Show();
	}

	public void Dispose()
	{
		BackgroundWorker pinger = Ui.Field<BackgroundWorker>(form, "backgroundWorkerPinger");
		form.Close();
		// The pinger ends once the closed form drops its device; its completion box is answered
		// here, so that its handler runs before the next test.
		Ui.WaitFor(() => !pinger.IsBusy, 10);
		Ui.WaitFor(() => ui.Saw("ESC Disconnected"), 10);
		form.Dispose();
		// Disposed, the main window's timer no longer looks for adapters in later tests.
		hw.Dispose();
		ui.Dispose();
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
		File.Delete(state);
	}

	T Get<T>(string name) { return Ui.Field<T>(form, name); }
	void Click(string handler) { Ui.Call(form, handler, null, EventArgs.Empty); }
	int ThrottleMinimum { get { return Get<TrackBar>("trackBarThrottleMinimum").Value; } }

	byte[] Settings() { return Enumerable.Range(0, 8).SelectMany(i => device.GetProgramValues(i)).ToArray(); }

	// The controller holds these bytes from now on (index, value pairs).
	void Store(params int[] pairs)
	{
		byte[] b = Settings();
		for (int i = 0; i < pairs.Length; i += 2) b[pairs[i]] = (byte)pairs[i + 1];
		for (int block = 0; block < 8; block++) device.SetProgramValues(block, b.Skip(block * 8).Take(8).ToArray(), 0);
	}

	[Fact]
	public void OpeningShowsTheControllersSettings()
	{
		Assert.False(ui.Saw("ENABLED: Adjustments"));
		Assert.Equal("RX8 Gen 2", form.Text);
		Assert.Equal(3, ThrottleMinimum);
		Assert.Equal("3", Get<Label>("labelThrottleMinimumLED").Text);
		Assert.Equal("Throttle Minimum: 3", Get<Label>("labelDashThrottleMinimum").Text);
		// From the database: the defaults of the running 254, all 64 slots (slot 59 is 0 for 254,
		// 1 for 260), and the newest version heading the list offered for update.
		Assert.Equal(1, Get<int>("defaultkey"));
		Assert.Equal(0, Get<byte[]>("defaultvalues")[59]);
		Assert.Equal(255, Get<byte[]>("defaultvalues")[63]);
		Assert.Equal("M2TM V260", Get<TextBox>("textBoxUploadData").Text);
	}

	[Fact]
	public void AppliedSliderIsWrittenAndReadBack()
	{
		byte[] before = Settings();
		Click("upbuttonThrottleMinimum_Click");
		Click("buttonUpdateUserSettings_Click");
		Assert.True(ui.Saw("Settings Saved!"));
		byte[] after = Settings();
		Assert.Equal(12, after[7]);
		// Fields whose conversion is exact come back as they were: brake strength and type, active
		// brake, brake minimum, reverse strength, direction, motor type, throttle profile, neutral
		// width, push control, one-cell mode, timing profile.
		foreach (int i in new[] { 3, 4, 5, 6, 8, 11, 14, 17, 23, 24, 26, 27 })
			Assert.True(before[i] == after[i], "settings byte " + i);
		// The throttle page's chosen curve is the one the controller now holds.
		SettingComponent page = Get<SettingComponent>("guiComp");
		byte[] curve = Enumerable.Range(0, 8).SelectMany(i => device.GetThrottleValues(i)).ToArray();
		Assert.Equal(page.ThrottleData().Skip((page.GetCurrentTP() - 1) * 64).Take(64), curve);

		Click("downbuttonThrottleMinimum_Click");
		Click("buttonGetCurrentValues_Click");
		Assert.Equal(4, ThrottleMinimum);
	}

	[Fact]
	public void SendCarriesTheSetupAndTimingControlsAsShown()
	{
		// The Setup tab shows only the cell controls that M2TM's read and write paths use.
		Get<TabControl>("tabControlPublicFeatures").SelectedTab = Get<TabPage>("tabPageSetup");
		Assert.False(Get<TrackBar>("trackBarNumberOfCells").Visible);
		Assert.True(Get<TrackBar>("trackBarNumberOfCellsRX8G2").Visible);
		Get<NumericUpDown>("numericUpDownVoltagePerCellRX8G2").Value = 3.5m;
		Click("upButtonNumberOfCellsRX8G2_Click");
		Get<RadioButton>("radioButtonFanTempAuto").Checked = true;
		// Straight after connecting, the timing profile steps from 1 to 2.
		Click("upbuttonTimingProfile_Click");
		// Pressed past M2TM's top of 20, the throttle minimum stays there.
		for (int i = 0; i < 20; i++) Click("upbuttonThrottleMinimum_Click");
		Assert.Equal(20, ThrottleMinimum);
		Click("buttonUpdateUserSettings_Click");
		byte[] sent = Settings();
		Assert.Equal(3, sent[2]);
		Assert.Equal(130, sent[54]);
		Assert.Equal(74, sent[50]);
		Assert.Equal(2, sent[27]);
		Assert.Equal(60, sent[7]);
	}

	[Fact]
	public void AnUnprogrammedRpmRangeLeavesTheRestShown()
	{
		// Timing profile 6 (the first custom one, byte 27) with its RPM range (32) unprogrammed.
		Store(27, 6, 32, 255);
		Click("buttonGetCurrentValues_Click");
		// The engage end falls back to its default period, 765: 15312500 / 765 RPM.
		Assert.Equal("20016", Get<TextBox>("textBoxEndRPM").Text);
		Assert.Equal(3, ThrottleMinimum);
	}

	[Fact]
	public void LinkErrorDuringSendLeavesTheConnectionWatcherOn()
	{
		File.Delete(state);
		Assert.ThrowsAny<Exception>(() => Ui.Call(form, "SendFormattedSettingsToESC", new byte[100]));
		Assert.True(Get<bool>("checkConnection"));
	}

	[Fact]
	public void DefaultsShowTheDatabaseRow()
	{
		Click("buttonDisplayDefaults_Click");
		Assert.Equal(0, ThrottleMinimum);
		Assert.Equal("Drag Brake: Off", Get<Label>("labelDashDragBrake").Text);
		Assert.False(ui.Saw("Unable"));
	}

	[Fact]
	public void SavedProfileIsLoadedBack()
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rx2");
		try
		{
			Get<TextBox>("textBoxSetupDriver").Text = "Sam";
			Click("upbuttonThrottleMinimum_Click");
			ui.ChooseFile(file, () => Click("buttonSaveProfile_Click"));
			Assert.True(File.Exists(file));

			Click("buttonDisplayDefaults_Click");
			Get<TextBox>("textBoxSetupDriver").Text = "";
			ui.ChooseFile(file, () => Click("buttonLoadUserProfile_Click"));
			Assert.Equal(4, ThrottleMinimum);
			Assert.Equal("Sam", Get<TextBox>("textBoxSetupDriver").Text);
			Assert.DoesNotContain(ui.Seen, s => s.Contains("Unable") || s.Contains("Error"));

		}
		finally { File.Delete(file); }
	}

	[Fact]
	public void FirmwareUpdateInstallsTheChosenRelease()
	{
		// The versions list and the update's text boxes follow one position.
		ListBox versions = Get<ListBox>("listBoxFirmwareVersions");
		Assert.Equal(new[] { "V260", "V254" }, versions.Items.Cast<object>().Select(versions.GetItemText));
		versions.SelectedIndex = 1;
		Assert.Equal("1", Get<TextBox>("textBoxDefaultKey").Text);
		Assert.StartsWith(":0800000041484F565D646B722C", Get<TextBox>("textBoxData1").Text);
		versions.SelectedIndex = 0;
		Click("buttonDoUpdate_Click");
		Assert.True(ui.Saw("Software Update Complete!"));
		Assert.True(ui.Saw("Settings Saved, OK To Disconnect"));
		Assert.Equal(0, Settings()[7]);
		Assert.Equal(0, ThrottleMinimum);
		// The controller now runs V260, and no newer version is offered.
		Assert.Equal("260", Get<TextBox>("textBoxCurrentVersion").Text);
		Assert.False((bool)Ui.Call(form, "CompareDBToCurrentVersion"));
	}

	[Fact]
	public void UpdateWithAnUnusableDefaultKeyLeavesTheSettingsAlone()
	{
		byte[] before = Settings();
		Get<ListBox>("listBoxFirmwareVersions").SelectedIndex = 0;
		Get<TextBox>("textBoxDefaultKey").Text = "40000";
		Click("buttonDoUpdate_Click");
		Assert.True(ui.Saw("Communication to ESC failed after"));
		Assert.Equal(before, Settings());
	}

	[Fact]
	public void RpmCalculatorListsStartRpmsAndRefusesBelow800()
	{
		TextBox end = Get<TextBox>("textBoxEndRPM");
		ListBox starts = Get<ListBox>("listBoxStartRPM");
		end.Text = "5000";
		Click("buttonCalcRPM_Click");
		Assert.Equal(new[] { "4898", "4800", "4615", "4284", "3748", "2997", "2139", "1361", "787" }, starts.Items.Cast<string>());
		Assert.True(ui.Saw("Now choose a Start RPM"));

		end.Text = "799";
		Click("buttonCalcRPM_Click");
		Assert.True(ui.Saw("Invalid value for End RPM"));
		Assert.Equal("4898", starts.Items[0]);
	}
}
