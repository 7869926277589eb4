/*
 * Lists the supported demo boards, plus None for no board.
 */
using System.Windows.Forms;

namespace LCDDriverGUI
{
	public enum TDemoboard
	{
		/// <summary>
		/// Zero, so an uninitialised value reads as None.
		/// </summary>
		None = 0,
		OM13506 = 1,
		OM13502 = 2
	}
}
