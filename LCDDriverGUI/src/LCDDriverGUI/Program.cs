/*
 * Runs the Windows Forms message loop with a new MainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace LCDDriverGUI
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
