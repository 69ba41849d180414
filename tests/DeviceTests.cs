using System;
using System.IO;
using System.Linq;
using SelnoMex;
using Xunit;

// The device layer through CommDevice, on UsbCommDevice and the stand-in adapter
// (stubs/USBExpress), which answers from a temp copy of stubs/USBExpress/example.state.
public class DeviceTests : IDisposable
{
    readonly string state = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".state");

    public DeviceTests()
    {
        string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/USBExpress/example.state");
        File.Copy(example, state);
        Environment.SetEnvironmentVariable("USBEXPRESS_STATE", state);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("USBEXPRESS_STATE", null);
        File.Delete(state);
    }

    static CommDevice Device()
    {
        return CommDevice.GetDevices().Single();
    }

    // The bytes of one hex-valued key of the state file.
    byte[] StateBytes(string key)
    {
        return File.ReadAllLines(state).Where(l => l.StartsWith(key + " ="))
            .SelectMany(l => l.Substring(key.Length + 2).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            .Select(h => Convert.ToByte(h, 16)).ToArray();
    }

    [Fact]
    public void IdentifiesAdapterAndController()
    {
        CommDevice d = Device();
        Assert.Equal("USBXpress Device", d.GetName());
        Assert.Equal(3012, d.USBGetVersion());
        Assert.Equal("M2TM254", d.GetBootloaderVersion());
    }

    [Fact]
    public void WrittenSettingsBlockIsReadBack()
    {
        CommDevice d = Device();
        byte[] block = { 1, 2, 3, 4, 5, 6, 7, 8 };
        d.SetProgramValues(3, block, 0);
        Assert.Equal(block, d.GetProgramValues(3));
        Assert.Equal(StateBytes("settings").Skip(16).Take(8), d.GetProgramValues(2));
        // The controller keeps it for the run, also for a device found later.
        Assert.Equal(block, Device().GetProgramValues(3));
    }

    [Fact]
    public void DownloadsTheLoggedBytes()
    {
        CommDevice d = Device();
        int step = 0;
        byte[] log = d.GetLoggedData(d.GetLoggedDataLength(), null, ref step);
        Assert.Equal(StateBytes("log"), log);

        d.EraseLoggedData();
        Assert.Equal(0, d.GetLoggedDataLength());
    }

    [Fact]
    public void UnpluggedAdapterIsNoLongerConnected()
    {
        CommDevice d = Device();
        Assert.True(d.IsConnected(1));
        File.Delete(state);
        Assert.False(d.IsConnected(1));
        Assert.False(d.IsValid());
        Assert.Empty(CommDevice.GetDevices());
    }

    [Fact]
    public void AdapterAcceptsAScrambledFirmwareUpload()
    {
        HexRecord[] records = HexRecord.CreateHexRecords(
            ":020000040001F9\n:0A0000000102030405060708090ABF\n:00000001FF\n");
        Assert.Equal(0, records[1].Type);
        Assert.Equal((0x07 + 10 * 0x0d) & 0xFF, records[1].xor(0x07, 0x0d));
        Assert.Equal(new byte[] { 0x01 ^ 0x07, 0x02 ^ 0x14 }, records[1].Data.Take(2));

        CommDevice d = Device();
        d.USBEraseFlash();
        d.USBUploadHexRecords(records);
    }

    [Fact]
    public void HexTextWithABadChecksumIsRejected()
    {
        Assert.Throws<FormatException>(() => HexRecord.CreateHexRecords(":0400000001020304F1\n:00000001FF\n"));
    }
}
