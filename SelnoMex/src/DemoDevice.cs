/*
 * A CommDevice with no adapter behind it, made by StateManager.CreateDev for demo mode. Every
 * request fails with CommException as it would with the adapter unplugged, and IsValid is false.
 * SW2Device and ST4Device are the same for their adapters, of which nothing is reached here.
 */
namespace SelnoMex
{
	public class DemoDevice : CommDevice
	{
		private string _name;

		public DemoDevice() : this("Demo")
		{
		}

		protected DemoDevice(string name)
		{
			_name = name;
		}

		private CommException NotAttached()
		{
			return new CommException(_name + " adapter is not attached.");
		}

		protected override void WritePacket(Packet p)
		{
			throw NotAttached();
		}

		protected override Packet ReadPacket()
		{
			throw NotAttached();
		}

		public override void Flush()
		{
			throw NotAttached();
		}

		public override void Close()
		{
			throw NotAttached();
		}

		public override void Open()
		{
			throw NotAttached();
		}

		public override string GetName()
		{
			return _name;
		}

		protected override bool AbsIsValid()
		{
			return false;
		}
	}
}
