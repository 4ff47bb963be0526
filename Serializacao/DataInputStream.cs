using System;
using System.IO;
using System.Text;

namespace Serializacao.io
{
    /// <summary>
    /// Reads back the values a DataOutputStream wrote, in the same order. Reading past the end
    /// throws EndOfStreamException.
    /// </summary>
    public class DataInputStream
    {
        private readonly MemoryStream entrada;

        public DataInputStream(ByteArrayInputStream entrada)
        {
            this.entrada = entrada.dados;
        }

        /// <summary>
        /// Reads up to len bytes into b from off; returns how many were read, or -1 when the
        /// stream is already at its end (and len is not 0).
        /// </summary>
        public int read(byte[] b, int off, int len)
        {
            if (len == 0)
                return 0;
            int lidos = entrada.Read(b, off, len);
            return lidos == 0 ? -1 : lidos;
        }

        private int lerByte()
        {
            int b = entrada.ReadByte();
            if (b < 0)
                throw new EndOfStreamException();
            return b;
        }

        public bool readBoolean()
        {
            return lerByte() != 0;
        }

        public char readChar()
        {
            return (char)((lerByte() << 8) | lerByte());
        }

        public int readInt()
        {
            return (lerByte() << 24) | (lerByte() << 16) | (lerByte() << 8) | lerByte();
        }

        public double readDouble()
        {
            long alto = (uint)readInt();
            long baixo = (uint)readInt();
            return BitConverter.Int64BitsToDouble((alto << 32) | baixo);
        }

        public string readUTF()
        {
            int tamanho = (lerByte() << 8) | lerByte();
            StringBuilder texto = new StringBuilder(tamanho);
            int lidos = 0;
            while (lidos < tamanho)
            {
                int a = lerByte();
                lidos++;
                if (a < 0x80)
                    texto.Append((char)a);
                else if ((a & 0xE0) == 0xC0)
                {
                    texto.Append((char)(((a & 0x1F) << 6) | (lerByte() & 0x3F)));
                    lidos++;
                }
                else
                {
                    int b = lerByte();
                    texto.Append((char)(((a & 0x0F) << 12) | ((b & 0x3F) << 6) | (lerByte() & 0x3F)));
                    lidos += 2;
                }
            }
            return texto.ToString();
        }
    }
}
