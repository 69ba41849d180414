using System;
using SelnoMex;
using Xunit;

// HexRecord's parsing of the firmware text that the database holds.
public class DeviceTests
{
	[Fact]
	public void HexTextWithABadChecksumIsRejected()
	{
		Assert.Throws<FormatException>(() => HexRecord.CreateHexRecords(":0400000001020304F1\n:00000001FF\n"));
	}
}
