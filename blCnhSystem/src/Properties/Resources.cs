// The button icons are not in the repository: blank placeholder images stand in for them.
using System.Drawing;

namespace blCnhSystem.Properties
{
    internal static class Resources
    {
        internal static Bitmap atualizar2 { get { return new Bitmap(16, 16); } }
        internal static Bitmap repeat { get { return new Bitmap(16, 16); } }
    }
}
