using System;
using System.IO;

namespace Serializacao.io
{
    /// <summary>
    /// Writes values as bytes, big-endian: int 4 bytes, char 2 bytes, double 8 bytes (IEEE 754),
    /// boolean 1 byte, and a string as a 2-byte length followed by its modified UTF-8 bytes.
    /// DataInputStream reads them back in the same order.
    /// </summary>
    public class DataOutputStream
    {
        private readonly MemoryStream saida;

        public DataOutputStream(ByteArrayOutputStream saida)
        {
            this.saida = saida.dados;
        }

        public void write(byte[] b, int off, int len)
        {
            saida.Write(b, off, len);
        }

        public void writeBoolean(bool v)
        {
            saida.WriteByte((byte)(v ? 1 : 0));
        }

        public void writeChar(int v)
        {
            saida.WriteByte((byte)(v >> 8));
            saida.WriteByte((byte)v);
        }

        public void writeInt(int v)
        {
            saida.WriteByte((byte)(v >> 24));
            saida.WriteByte((byte)(v >> 16));
            saida.WriteByte((byte)(v >> 8));
            saida.WriteByte((byte)v);
        }

        public void writeDouble(double v)
        {
            long bits = BitConverter.DoubleToInt64Bits(v);
            writeInt((int)(bits >> 32));
            writeInt((int)bits);
        }

        /// <summary>
        /// A null string is written as an empty one, so it reads back as "". Each char takes 1
        /// byte (\u0001-\u007F), 2 bytes (\u0000 and \u0080-\u07FF) or 3 bytes (the rest); at
        /// most 65535 bytes fit.
        /// </summary>
        public void writeUTF(string str)
        {
            if (str == null)
                str = "";
            MemoryStream bytes = new MemoryStream();
            foreach (char c in str)
            {
                if (c >= 0x0001 && c <= 0x007F)
                    bytes.WriteByte((byte)c);
                else if (c <= 0x07FF)
                {
                    bytes.WriteByte((byte)(0xC0 | (c >> 6)));
                    bytes.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
                else
                {
                    bytes.WriteByte((byte)(0xE0 | (c >> 12)));
                    bytes.WriteByte((byte)(0x80 | ((c >> 6) & 0x3F)));
                    bytes.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
            }
            if (bytes.Length > 65535)
                throw new IOException("writeUTF: texto com mais de 65535 bytes.");
            saida.WriteByte((byte)(bytes.Length >> 8));
            saida.WriteByte((byte)bytes.Length);
            bytes.WriteTo(saida);
        }
    }
}
