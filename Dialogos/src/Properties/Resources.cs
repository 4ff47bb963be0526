// The dialog icons are not in the repository: blank placeholder images stand in for them.
using System.Drawing;

namespace Dialogos.Properties
{
    internal static class Resources
    {
        internal static Bitmap baloon { get { return new Bitmap(32, 32); } }
        internal static Bitmap info { get { return new Bitmap(32, 32); } }
        internal static Bitmap alert { get { return new Bitmap(32, 32); } }
        internal static Bitmap erro { get { return new Bitmap(32, 32); } }
    }
}
