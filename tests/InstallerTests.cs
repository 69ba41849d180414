using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using InstallerExpressOrFullVersion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class InstallerTests : IDisposable
{
    static readonly string[] Models = { "b1", "mr", "fx", "rs", "r1", "rx8", "rx8g2", "rsx", "rsg2" };
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public InstallerTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "skf"));
        File.WriteAllText(Path.Combine(dir, "skf", "hw.skf"), "shared");
        foreach (string m in Models)
            File.WriteAllText(Path.Combine(dir, "skf", m + ".skf"), "own " + m);
    }

    public void Dispose() { Directory.Delete(dir, true); }

    // Runs the installer as the example does; once the dialog shows, picks the radio button and presses Next.
    void Install(string radioButton)
    {
        EventHandler onIdle = null;
        onIdle = delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!(f is RadioButtonTwoButtonForm)) continue;
                Application.Idle -= onIdle;
                ((RadioButton)f.Controls.Find(radioButton, false)[0]).Checked = true;
                ((Button)f.Controls.Find("buttonNext", false)[0]).PerformClick();
                return;
            }
        };
        Application.Idle += onIdle;
        VersionInstaller installer = new VersionInstaller();
        installer.Context = new InstallContext(null, new[] { "link=http://localhost/help", "TARGETDIR=" + dir + "/" });
        installer.Install(new Hashtable());
    }

    [Fact]
    public void FullVersionReplacesEveryModelFileWithHwSkf()
    {
        Install("radioButtonExpressVersion");
        foreach (string m in Models)
            Assert.Equal("shared", File.ReadAllText(Path.Combine(dir, "skf", m + ".skf")));
    }

    [Fact]
    public void ClassicVersionKeepsTheModelFiles()
    {
        Install("radioButtonFullVersion");
        foreach (string m in Models)
            Assert.Equal("own " + m, File.ReadAllText(Path.Combine(dir, "skf", m + ".skf")));
    }
}
