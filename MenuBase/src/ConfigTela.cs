/*
 * Holds a window's state, its top and left position, and a first-time flag.
 */
using System.Windows.Forms;

namespace MenuBase
{
	internal struct ConfigTela
	{
		public FormWindowState State;
		public int Top;
		public int Left;
		public bool FirstTime;

	}
}
