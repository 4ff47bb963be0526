using System.IO;

namespace Serializacao.io
{
    /// <summary>
    /// Bytes to be read by a DataInputStream, from the start of the array.
    /// </summary>
    public class ByteArrayInputStream
    {
        internal readonly MemoryStream dados;

        public ByteArrayInputStream(byte[] buf)
        {
            dados = new MemoryStream(buf, false);
        }
    }
}
