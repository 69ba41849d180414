/*
 * CommDevice for an SW2 adapter, made by StateManager.CreateDev. Nothing says how such an adapter
 * talks and none is reached here, so, as DemoDevice, every request fails with CommException.
 */
namespace SelnoMex
{
	public class SW2Device : DemoDevice
	{
		public SW2Device() : base("SW2")
		{
		}
	}
}
