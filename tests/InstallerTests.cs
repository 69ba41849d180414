/*
 * Runs the installer example's Main in-process against a temporary target directory seeded with a
 * shared hw.skf and one file per model, then checks which model files the chosen edition
 * overwrote. Install hooks Application.Idle to pick an edition in the two-button form and press
 * Next, while Ui answers other modal boxes. Parallel tests are off for the assembly, so one test
 * at a time drives the process-wide open forms and idle hook.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InstallerExpressOrFullVersion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InstallerTests : IDisposable
{
	static readonly string[] Models = { "b1", "mr", "fx", "rs", "r1", "rx8", "rx8g2", "rsx", "rsg2" };
	// Capitals in the path, which the install context must keep.
	readonly string dir = Path.Combine(Path.GetTempPath(), "Install." + Guid.NewGuid().ToString("N").ToUpper());

	public InstallerTests()
	{
		Directory.CreateDirectory(Path.Combine(dir, "skf"));
		File.WriteAllText(Path.Combine(dir, "skf", "hw.skf"), "shared");
		foreach (string m in Models)
			File.WriteAllText(Path.Combine(dir, "skf", m + ".skf"), "own " + m);
	}

	public void Dispose() { Directory.Delete(dir, true); }

	// Runs the example; once the dialog shows, picks the radio button and presses Next.
	void Install(string radioButton)
	{
		// Declared null first so the anonymous method can unsubscribe itself.
		EventHandler onIdle = null;
		onIdle = delegate
		{
			foreach (Form f in Application.OpenForms)
			{
				if (!(f is RadioButtonTwoButtonForm)) continue;
				// Unhooked before clicking, so the choice is made only once.
				Application.Idle -= onIdle;
				((RadioButton)f.Controls.Find(radioButton, false)[0]).Checked = true;
				((Button)f.Controls.Find("buttonNext", false)[0]).PerformClick();
				return;
			}
		};
		Application.Idle += onIdle;
		string[] args = { "link=http://localhost/help", "TARGETDIR=" + dir + "/" };
		Type example = Type.GetType("InstallerExpressOrFullVersion.Program, InstallExample");
		// Main is static and non-public, so it is invoked by reflection; Ui skips the choice form,
		// which the idle handler answers.
		using (new Ui { Leave = f => f is RadioButtonTwoButtonForm })
			example.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
	}

	[Fact]
	public void FullVersionReplacesEveryModelFileWithHwSkf()
	{
		Install("radioButtonFullVersion");
		foreach (string m in Models)
			Assert.Equal("shared", File.ReadAllText(Path.Combine(dir, "skf", m + ".skf")));
	}

	[Fact]
	public void ClassicVersionKeepsTheModelFiles()
	{
		Install("radioButtonClassicVersion");
		foreach (string m in Models)
			Assert.Equal("own " + m, File.ReadAllText(Path.Combine(dir, "skf", m + ".skf")));
	}
}
