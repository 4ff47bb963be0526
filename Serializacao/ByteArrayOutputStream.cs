using System.IO;

namespace Serializacao.io
{
    /// <summary>
    /// Bytes written by a DataOutputStream, collected in memory.
    /// </summary>
    public class ByteArrayOutputStream
    {
        internal readonly MemoryStream dados = new MemoryStream();

        public byte[] toByteArray()
        {
            return dados.ToArray();
        }
    }
}
