/*
 * The settings windows that FormHW and StateManager open for particular controller families. Each
 * is the settings window FormR1 the program holds for a connected controller, made with the same
 * state manager.
 */
namespace SelnoMex
{
	public class FormRX4 : FormR1
	{
		public FormRX4(StateManager sm) : base(sm) {}
	}

	public class FormRS : FormR1
	{
		public FormRS(StateManager sm) : base(sm) {}
	}

	public class Form2 : FormR1
	{
		public Form2(StateManager sm) : base(sm) {}
	}

	public class FormFX : FormR1
	{
		public FormFX(StateManager sm) : base(sm) {}
	}

	public class FormMR : FormR1
	{
		public FormMR(StateManager sm) : base(sm) {}
	}
}
