/*
 * The main window's jobs (FormHW) through its own timer and button handlers, on the
 * USBXpress stand-in (a temp copy of stubs/USBExpress/example.state per test) or with none.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoMex;
using SelnoMex.Servo;
using Xunit;

public class FormHWTests : IDisposable
{
	readonly string state = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".state");
	readonly Ui ui = new Ui();
	readonly FormHW hw = new FormHW();

	public void Dispose()
	{
		// Unplugging lets an open settings window close itself as the program does.
		File.Delete(state);
		Ui.WaitFor(() => Open<FormR1>() == null, 20);
		FormGraphMain graph = Open<FormGraphMain>();
		if (graph != null) graph.Close();
		// FormServoTest ends the process when it closes, so it is only disposed.
		FormServoTest servo = Open<FormServoTest>();
		if (servo != null) servo.Dispose();
		hw.Dispose();
		// The tick that closed the window (the adapter update) turns its timer on again after it:
		// the program ends there, but the tests go on.
		Ui.Field<Timer>(hw, "tmrLookForHotWire").Enabled = false;
		ui.Dispose();
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
	}

	// Plugs in the stand-in adapter, with the example controller behind it unless told otherwise.
	void Attach(string adapterVersion, bool controller)
	{
		string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state");
		File.WriteAllLines(state, File.ReadAllLines(example)
			.Where(l => controller || !l.StartsWith("controller_version"))
			.Select(l => l.StartsWith("adapter_version") ? "adapter_version = " + adapterVersion : l));
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", state);
	}

	static T Open<T>() where T : Form
	{
		return Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault();
	}

	void Tick()
	{
		Ui.Call(hw, "tmrLookForHotWire_Tick", null, EventArgs.Empty);
	}

	[Fact]
	public void DemoMode()
	{
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
		hw.Show();
		Tick();
		Assert.Contains("Demo Mode", Ui.Field<Label>(hw, "labelUpdateInfo").Text);
		Assert.True(ui.Saw("Unable to find the HotWire"));
		Assert.True(Ui.Field<Timer>(hw, "tmrLookForHotWire").Enabled);
	}

	[Fact]
	public void AttachedControllerOpensItsSettingsWindow()
	{
		Attach("T3x0012", true);
		hw.Show();
		Tick();
		Assert.True(Ui.WaitFor(() => Open<FormR1>() != null, 20));
		Assert.Equal("M2TM", Ui.Field<string>(Open<FormR1>(), "strdeviceType"));
		Assert.False(hw.Visible);
	}

	[Fact]
	public void UnpluggingClosesTheSettingsWindowAndLooksAgain()
	{
		Attach("T3x0012", true);
		hw.Show();
		Tick();
		Assert.True(Ui.WaitFor(() => Open<FormR1>() != null, 20));
		File.Delete(state);
		Assert.True(Ui.WaitFor(() => Open<FormR1>() == null, 20));
		Assert.True(hw.Visible);
		Assert.True(Ui.Field<Timer>(hw, "tmrLookForHotWire").Enabled);
	}

	[Fact]
	public void OlderAdapterIsUpdatedWithTheDatabasesFirmware()
	{
		Attach("T3x0010", false);
		hw.Show();
		Tick();
		Assert.True(ui.Saw("Your HotWire needs to be updated"));
		Assert.True(ui.Saw("HotWire update has completed successfully"));
		// The program shuts down, and the adapter now runs the database's gen-3 firmware.
		Assert.True(hw.IsDisposed);
		CommDevice adapter = CommDevice.GetDevices()[0];
		Assert.Equal(3012, adapter.USBGetVersion());
		adapter.Close();
	}

	[Fact]
	public void AdapterNotFoundAgainAfterTheUpdateIsReportedAsAFailure()
	{
		Attach("T3x0010", false);
		hw.Show();
		// Unplugged while the update runs, the adapter is looked for in vain for 40 s.
		System.Threading.Tasks.Task.Run(() =>
		{
			System.Threading.SpinWait.SpinUntil(() => ui.Saw("Performing HotWire Update"), 20000);
			File.Delete(state);
		});
		Tick();
		Assert.True(ui.Saw("HotWire update failed"));
		Assert.False(ui.Saw("completed successfully"));
		Assert.True(hw.IsDisposed);
	}

	[Fact]
	public void HelpShowsTheVersionFromTheDatabase()
	{
		hw.Show();
		Ui.Call(hw, "buttonHelp_Click", null, EventArgs.Empty);
		Assert.True(ui.Saw("Lanravan HotWire Version 13.48.0"));
		Assert.True(Ui.Field<Timer>(hw, "tmrLookForHotWire").Enabled);
	}

	[Fact]
	public void DataLogsOpensTheGraphWindow()
	{
		hw.Show();
		Ui.Call(hw, "buttonShowDataLogs_Click", null, EventArgs.Empty);
		Assert.NotNull(Open<FormGraphMain>());
		Assert.False(hw.Visible);
	}

	[Fact]
	public void ServoPortalShowsTheAdapterVersionAndOffersTheServoProgram()
	{
		Attach("T3x0012", false);
		hw.Show();
		Tick();
		Ui.Call(hw, "buttonStartServoPortal_Click", null, EventArgs.Empty);
		FormServoTest servo = Open<FormServoTest>();
		Assert.Equal("Current Firmware: 3012", Ui.Field<Label>(servo, "labelUpdateInfo").Text);
		// Cancel where the program offers the download page, so no browser is started.
		ui.Answer = DialogResult.Cancel;
		Ui.Call(servo, "buttonStartServoGui_Click", null, EventArgs.Empty);
		Assert.True(ui.Saw("Click OK to get the HotWire Servo App"));
	}
}
