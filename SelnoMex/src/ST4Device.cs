/*
 * CommDevice for an ST4 adapter, made by StateManager.CreateDev. Nothing says how such an adapter
 * talks and none is reached here, so, as DemoDevice, every request fails with CommException.
 */
namespace SelnoMex
{
	public class ST4Device : DemoDevice
	{
		public ST4Device() : base("ST4")
		{
		}
	}
}
