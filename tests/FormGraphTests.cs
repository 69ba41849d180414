/*
 * The data-log window's jobs (FormGraphMain), driven through its own handlers: on the
 * stand-in M2TM254 controller holding two logged runs, opened as the settings window's Data
 * Logging button opens it; and with no controller, opened by the main window's Data Logs button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraphLib;
using SelnoMex;
using SelnoMex.Data;
using Xunit;

/// <summary>
/// Each test opens the data-log window the way the program does and drives it through its private
/// handlers and fields, using Ui.Call and Ui.Field. The controller tests copy the example state
/// file into a per-test directory, optionally edit it, and point USBEXPRESS_STATE at it before the
/// device is enumerated. Download waits on the background download, and Drawn reads back the
/// samples of the active channels. Dispose closes every graph window first, then the settings
/// window and its pinger, then the main window, and finally clears the variable and deletes the
/// directory.
/// </summary>
public class FormGraphTests : IDisposable
{
	/// <summary>
	/// A fresh name for each test object, so no two tests share saved runs or state files; Dispose
	/// deletes the whole tree.
	/// </summary>
	readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	Ui ui = new Ui();
	/// <summary>
	/// These stay null unless a test opens them, and Dispose checks for null before closing each
	/// one.
	/// </summary>
	FormHW hw;
	FormR1 settings;
	FormGraphMain graph;

	public FormGraphTests()
	{
		Directory.CreateDirectory(dir);
		// Clears any value left by another test class, so no adapter is found until
		// OpenOnController sets the variable.
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
	}

	public void Dispose()
	{
		// The ToArray copy is needed because closing a form removes it from Application.OpenForms
		// while the loop walks it.
		foreach (Form f in Application.OpenForms.OfType<FormGraphMain>().ToArray())
		{
			f.Close();
			f.Dispose();
		}
		if (settings != null)
		{
			// The pinger is fetched before Close so it can still be awaited afterwards; waiting
			// for its disconnect box lets its completion handler finish before the next test
			// starts.
			System.ComponentModel.BackgroundWorker pinger = Ui.Field<System.ComponentModel.BackgroundWorker>(settings, "backgroundWorkerPinger");
			settings.Close();
			Ui.WaitFor(() => !pinger.IsBusy, 10);
			Ui.WaitFor(() => ui.Saw("ESC Disconnected"), 10);
			settings.Dispose();
		}
		// The main window is disposed after the settings window, which holds a reference to it
		// through its StateManager.
		if (hw != null) hw.Dispose();
		ui.Dispose();
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
		Directory.Delete(dir, true);
	}

	// The controller's settings window, then its Data Logging button; edit changes the example state's text.
	void OpenOnController(Func<string, string> edit = null)
	{
		string state = Path.Combine(dir, "controller.state");
		// Climbs four levels from the test output folder to the repository's stubs folder.
		string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state"));
		File.WriteAllText(state, edit == null ? text : edit(text));
		// Must be set before GetDevices, which reads the controller from this file.
		Environment.SetEnvironmentVariable("USBEXPRESS_STATE", state);
		// Single fails the test unless exactly one device is enumerated.
		StateManager sm = new StateManager(CommDevice.GetDevices().Single());
		hw = new FormHW();
		sm.AddFormReference(hw);
		settings = new FormR1(sm);
		settings.Show();
		// The handler is called with a null sender, and the window it opens is then read from the
		// settings window's frmGraph field.
		Ui.Call(settings, "buttonDataLog_Click", null, EventArgs.Empty);
		graph = settings.frmGraph;
		Assert.True(graph.Visible);
	}

	void Click(string handler)
	{
		Ui.Call(graph, handler, null, EventArgs.Empty);
	}

	void Download()
	{
		Click("downloadToolStripMenuItem_Click");
		ToolStripComboBox runs = Ui.Field<ToolStripComboBox>(graph, "toolStripComboBoxRuns");
		// The download runs in the background, so this polls for up to 20 until runs are listed
		// and the progress bar is hidden. A timeout makes the assertion fail.
		Assert.True(Ui.WaitFor(() => runs.Items.Count > 0 && !Ui.Field<ProgressBar>(graph, "progressBarDownload").Visible, 20));
	}

	PlotterDisplayEx Display { get { return Ui.Field<PlotterDisplayEx>(graph, "display"); } }

	Session[] Runs { get { return Ui.Field<Session[]>(graph, "_sessions"); } }

	// The samples each drawn channel shows.
	float[][] Drawn()
	{
		// Order follows DataSources, so with Throttle and Voltage active, index 1 holds the
		// voltage samples.
		return Display.DataSources.Where(s => s.Active).Select(s => s.Samples.Select(p => p.y).ToArray()).ToArray();
	}

	[Fact]
	public void DownloadListsTheRunsAndDrawsTheLast()
	{
		OpenOnController();
		Download();

		ToolStripComboBox runs = Ui.Field<ToolStripComboBox>(graph, "toolStripComboBoxRuns");
		Assert.Equal(2, runs.Items.Count);
		Assert.Equal("2 Runs Saved", runs.Text);
		// Index 1 is the second and last run, the one shown after a download.
		Assert.Equal(1, Ui.Field<int>(graph, "sessionIndex"));
		// the run logs throttle and voltage (mask 0x43C0): those two are drawn from its points
		Session last = Runs[1];
		Assert.Equal(new[] { "Throttle", "Voltage" }, Display.DataSources.Where(s => s.Active).Select(s => s.Name));
		Assert.Equal(last.GetDataPoints().Select(p => (float)p.Voltage), Drawn()[1]);
		Assert.Equal("RX8 Gen2", graph.Text);
		// and the curves are on the screen in their colours
		using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(Display.Width, Display.Height))
		{
			Display.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
			foreach (DataSource s in Display.DataSources.Where(s => s.Active))
				Assert.Contains(Enumerable.Range(0, shot.Width * shot.Height), i => shot.GetPixel(i % shot.Width, i / shot.Width).ToArgb() == s.GraphColor.ToArgb());
		}
	}

	[Fact]
	public void ChoosingARunAndChannelsRedraws()
	{
		OpenOnController();
		Download();
		DataSource before = Display.DataSources[0];

		// Setting SelectedIndex raises the combo's change event, which rebuilds the data sources;
		// that is why the first source is a new object.
		Ui.Field<ToolStripComboBox>(graph, "toolStripComboBoxRuns").SelectedIndex = 0;
		Assert.Equal(0, Ui.Field<int>(graph, "sessionIndex"));
		Assert.NotSame(before, Display.DataSources[0]);
		Assert.Equal(Runs[0].GetDataPoints().Select(p => (float)p.Voltage), Drawn()[1]);

		// Graph > Throttle off, Graph > PWM on
		Ui.Field<ToolStripMenuItem>(graph, "toolStripMenuItemThrottle").PerformClick();
		Ui.Field<ToolStripMenuItem>(graph, "toolStripMenuItemPWM").PerformClick();
		Assert.Equal(new[] { "PWM", "Voltage" }, Display.DataSources.Where(s => s.Active).Select(s => s.Name));
	}

	[Fact]
	public void SavedDataFileOpensToTheSameRuns()
	{
		// Run 2 logged without a cutoff, then a last run too short to keep.
		OpenOnController(s => s.Replace("43 C0 03 60", "43 C0 03 00")
			+ "log = 00 03 05 43 C0 01 60 C3 C0 7A 05 10 40 B0 C3 C0 7A 06 1C 48 AF C3 C0 7A 07 28 50 AE FF FF FF FF FF FF FF FF\n");
		Download();
		Session[] saved = Runs;
		Assert.Equal(2, saved.Length);
		// Rounded to two places because the saved file keeps only a few decimals.
		Func<Session, double> cutoff = r => Math.Round(Ui.Field<double>(r, "voltageCutoff"), 2);
		Assert.NotEqual(0, cutoff(saved[0]));
		Assert.Equal(0, cutoff(saved[1]));
		string file = Path.Combine(dir, "runs.tek");

		// ChooseFile answers the save dialog with this path while the handler runs.
		ui.ChooseFile(file, () => Click("saveDataToolStripMenuItem_Click"));
		Assert.True(File.Exists(file));
		ui.ChooseFile(file, () => Click("openFileToolStripMenuItem_Click"));

		// A different array shows that opening replaced the downloaded runs instead of keeping
		// them.
		Assert.NotSame(saved, Runs);
		Assert.Equal(saved.Select(s => s.ToString()), Runs.Select(s => s.ToString()));
		for (int i = 0; i < saved.Length; i++)
		{
			// the file keeps values to a few decimals
			Assert.Equal(saved[i].GetDataPoints().Select(p => new { T = Math.Round(p.Throttle, 2), V = Math.Round(p.Voltage, 2) }),
				Runs[i].GetDataPoints().Select(p => new { T = Math.Round(p.Throttle, 2), V = Math.Round(p.Voltage, 2) }));
			Assert.Equal(cutoff(saved[i]), cutoff(Runs[i]));
		}
		// The runs list is filled again from the opened file.
		Assert.Equal(2, Ui.Field<ToolStripComboBox>(graph, "toolStripComboBoxRuns").Items.Count);
	}

	[Fact]
	public void ExportWritesTheShownRunAsCsv()
	{
		OpenOnController();
		Download();
		string file = Path.Combine(dir, "run.csv");

		ui.ChooseFile(file, () => Click("exportDataToolStripMenuItem_Click"));

		string[] lines = File.ReadAllLines(file);
		Assert.StartsWith("Throttle", lines[0]);
		Assert.Equal(Runs[1].GetDataPoints().Length + 1, lines.Length);
		// The row after the header is the first point, with the voltage in column 1 formatted to
		// two places.
		Assert.Equal(Runs[1].GetDataPoints()[0].Voltage.ToString("0.00"), lines[1].Split(',')[1].Trim());
	}

	[Fact]
	public void SaveSettingsWritesTheLoggingBytes()
	{
		OpenOnController();
		// Logging > Sample Time > 1 s, Graph > Throttle, Logging > Remote Data Erase off, Save
		Click("every1SecondsToolStripMenuItem_Click");
		Ui.Field<ToolStripMenuItem>(graph, "toolStripMenuItemThrottle").PerformClick();
		Ui.Field<ToolStripMenuItem>(graph, "toolStripMenuItemDataAutoErase").PerformClick();
		Click("toolStripMenuItemLoggingTimeSaveSettings_Click");

		CommDevice controller = CommDevice.GetDevices().Single();
		// A 1 s sample time gives 0x32 (50) here; the 2 s choice in the next test gives 0x64
		// (100).
		Assert.Equal(0x32, controller.GetProgramValues(5)[7]);
		Assert.Equal(new byte[] { 0x00, 0x80 }, controller.GetProgramValues(6).Take(2));
		// Block 7, byte 2 is settings byte 58; with remote erase turned off it is written as 0x00.
		Assert.Equal(0x00, controller.GetProgramValues(7)[2]);
		// the rest of the settings go back as they were
		Assert.Equal(0xFD, controller.GetProgramValues(5)[0]);
	}

	[Fact]
	public void BelowFirmware254SaveSettingsWritesNoRemoteEraseByte()
	{
		OpenOnController(s => s.Replace("controller_version = M2TM254", "controller_version = M2TM250"));
		// Below firmware 254 the remote-erase item is hidden, not just disabled.
		Assert.False(Ui.Field<ToolStripMenuItem>(graph, "toolStripMenuItemDataAutoErase").Available);
		Click("every2SecondsToolStripMenuItem_Click");
		Click("toolStripMenuItemLoggingTimeSaveSettings_Click");

		CommDevice controller = CommDevice.GetDevices().Single();
		Assert.Equal(0x64, controller.GetProgramValues(5)[7]);
		Assert.Equal(new byte[] { 0x00, 0x00 }, controller.GetProgramValues(6).Take(2));
		// this firmware keeps seven settings blocks: the eighth, with byte 58, stays erased
		Assert.All(controller.GetProgramValues(7), b => Assert.Equal(0xFF, b));
	}

	[Fact]
	public void DownloadAfterEraseFindsNoRuns()
	{
		OpenOnController();
		// Answers the erase confirmation box with Yes.
		ui.Answer = DialogResult.Yes;
		Click("eraseDataToolStripMenuItem_Click");

		Click("downloadToolStripMenuItem_Click");
		// After the erase, the download reports that there is no data rather than that it is
		// corrupted.
		Assert.True(Ui.WaitFor(() => ui.Saw("No Data"), 20));
		Assert.True(Ui.WaitFor(() => !Ui.Field<ProgressBar>(graph, "progressBarDownload").Visible, 20));
		Assert.Empty(Ui.Field<ToolStripComboBox>(graph, "toolStripComboBoxRuns").Items);
		Assert.False(ui.Saw("Data Corrupted"));
		Assert.True(ui.Saw("Confirmation"));
		Assert.True(ui.Saw("Data Erased"));
		// The device itself reports an empty log, not only the window.
		Assert.Equal(0, CommDevice.GetDevices().Single().GetLoggedDataLength());
		// An erased log as the flash holds it, all FF, holds no run either.
		Assert.Empty(Session.ParseMultiSessionData(Enumerable.Repeat((byte)0xFF, 16).ToArray(), 0, 0.109, 3455, 10200, 3455, 10200, 3.3, 0));
	}

	[Fact]
	public void WithoutAControllerFilesViewerAndDisplayMenusWork()
	{
		// a run file made by the program's own writer from the example controller's log
		string file = Path.Combine(dir, "runs.tek");
		// Takes the hex bytes after the five-character "log =" prefix on each log line, joined in
		// file order.
		byte[] log = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state"))
			.Where(l => l.StartsWith("log ="))
			.SelectMany(l => l.Substring(5).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			.Select(h => Convert.ToByte(h, 16)).ToArray();
		using (StreamWriter w = new StreamWriter(file))
			Session.StoreEncryptedMultiSessionFile(w, Session.ParseMultiSessionData(log, 0, 0.109, 3455, 10200, 3455, 10200, 3.3, 0), "", "RX8 GEN2", 4, 1, 2400);

		hw = new FormHW();
		hw.Show();
		// With no state file, one tick finds no adapter and leaves the main window up.
		Ui.Call(hw, "tmrLookForHotWire_Tick", null, EventArgs.Empty);
		Ui.Call(hw, "buttonShowDataLogs_Click", null, EventArgs.Empty);
		// Single also asserts that exactly one graph window is open.
		graph = Application.OpenForms.OfType<FormGraphMain>().Single();
		// With no controller, downloading is disabled while the file menus still work.
		Assert.False(Ui.Field<ToolStripMenuItem>(graph, "downloadToolStripMenuItem").Enabled);

		ui.ChooseFile(file, () => Click("openFileToolStripMenuItem_Click"));
		Assert.Equal(2, Runs.Length);
		Assert.Equal(2, Drawn().Length);

		Click("stackedToolStripMenuItem_Click_1");
		Assert.Equal(PlotterGraphPaneEx.LayoutMode.STACKED, Display.PanelLayout);
		Click("tiledVerticalToolStripMenuItem_Click");
		Assert.Equal(PlotterGraphPaneEx.LayoutMode.TILES_VER, Display.PanelLayout);
		Click("overlaidAutoscaledToolStripMenuItem_Click");
		Assert.Equal(PlotterGraphPaneEx.LayoutMode.OVERLAID, Display.PanelLayout);

		// Data > New opens a viewer window, which reads the same file
		Click("newToolStripMenuItem_Click");
		// The new viewer is the graph window other than the first one; reassigning graph makes
		// Click, Runs and Drawn act on it.
		graph = Application.OpenForms.OfType<FormGraphMain>().Single(f => f != graph);
		Assert.True(graph.Visible);
		ui.ChooseFile(file, () => Click("openFileToolStripMenuItem_Click"));
		Assert.Equal(2, Runs.Length);
		Assert.Equal(2, Drawn().Length);
	}

	[Fact]
	public void AControllerTypeThatLogsNothingGetsNoDownload()
	{
		// An MSTM controller type leaves the download item disabled.
		OpenOnController(s => s.Replace("controller_version = M2TM254", "controller_version = MSTM254"));
		Assert.False(Ui.Field<ToolStripMenuItem>(graph, "downloadToolStripMenuItem").Enabled);
	}
}
