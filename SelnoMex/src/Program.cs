/*
 * Starts the program on its main window, which looks for the HotWire adapter.
 */
using System;
using System.Windows.Forms;

namespace SelnoMex
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FormHW());
		}
	}
}
