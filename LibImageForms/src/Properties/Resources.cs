using System.IO;

namespace LibImageForms.Properties
{
    /// <summary>
    /// The panel's tool cursors (.cur data). Their art is missing, so each is the same placeholder:
    /// a black cross of 17 pixels, its hot spot in the middle.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] Rubber { get { return Cruz(); } }
        internal static byte[] PencilNew { get { return Cruz(); } }
        internal static byte[] EyeDrop { get { return Cruz(); } }

        /// <summary>A 32x32 two-colour cursor: directory, bitmap header, palette, colour and mask rows (bottom-up).</summary>
        private static byte[] Cruz()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((short)0); w.Write((short)2); w.Write((short)1);
            w.Write((byte)32); w.Write((byte)32); w.Write((byte)2); w.Write((byte)0);
            w.Write((short)16); w.Write((short)16); w.Write(40 + 8 + 128 + 128); w.Write(22);
            w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)1);
            w.Write(0); w.Write(256); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(0); w.Write(0x00FFFFFF);
            for (int y = 31; y >= 0; y--)
                w.Write(0);
            for (int y = 31; y >= 0; y--)
            {
                // Mask bit 0 = drawn (black, colour bit 0); bit 1 = transparent.
                uint linha = 0xFFFFFFFF;
                for (int x = 0; x < 32; x++)
                    if ((x == 16 && y >= 8 && y <= 24) || (y == 16 && x >= 8 && x <= 24))
                        linha &= ~(0x80000000u >> x);
                w.Write((byte)(linha >> 24)); w.Write((byte)(linha >> 16)); w.Write((byte)(linha >> 8)); w.Write((byte)linha);
            }
            return ms.ToArray();
        }
    }
}
