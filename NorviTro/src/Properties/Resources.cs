// The notification icons are not in the repository: blank placeholder images stand in for them.
using System.Drawing;

namespace NorviTro.Properties
{
    internal static class Resources
    {
        internal static Bitmap img_error { get { return new Bitmap(16, 16); } }
        internal static Bitmap img_success { get { return new Bitmap(16, 16); } }
    }
}
