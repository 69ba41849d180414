/*
 * A rule of the settings window's defaults query against the shipped database (lanravan3.esc,
 * built from SelnoMex/lanravan3.sql beside the tests as beside the program). The windows'
 * tests cover the other queries through their jobs.
 */
using SelnoMex;
using Xunit;

public class DatabaseTests
{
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
