using System;
using System.Windows.Forms;
using SelnoMex;
using Xunit;
public class FormHWTests
{
    [Fact]
    public void DemoMode()
    {
        Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
        using (Ui ui = new Ui())
        using (FormHW hw = new FormHW())
        {
            hw.Show();
            Ui.Call(hw, "tmrLookForHotWire_Tick", null, EventArgs.Empty);
            Assert.Contains("Demo Mode", Ui.Field<Label>(hw, "labelUpdateInfo").Text);
            Assert.True(ui.Saw("Unable to find the HotWire"));
        }
    }
}
