/*
 * Scrolls a WinForms panel by adding a temporary one-pixel child at a target offset and asking the
 * panel to bring it into view; the using block then disposes the probe.
 */
using System.Windows.Forms;

namespace blCnhSystem.Extensions
{
    public static class PanelExtension
    {
        public static void ScrollDown(this Panel p, int pos)
        {
            // Top is in client coordinates, so with ClientSize.Height 300 and pos 50 the probe
            // sits at 350 and the view moves down by roughly 50 pixels.
            using (var ctl = new Control
            {
                Parent = p,
                Height = 1,
                Top = p.ClientSize.Height + pos
            }) p.ScrollControlIntoView(ctl);
        }

        public static void ScrollToPos(this Panel p, int pos)
        {
            // Because Top is relative to the current view, a pos that is already visible causes no
            // scrolling.
            using (var ctl = new Control
            {
                Parent = p,
                Height = 1,
                Top = pos
            }) p.ScrollControlIntoView(ctl);
        }
    }
}
