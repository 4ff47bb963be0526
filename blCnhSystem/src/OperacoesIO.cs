/*
 * Writes byte arrays to files, reads a whole stream into bytes in 512-byte chunks, and tests
 * whether a file can be opened for writing. ReadAllStream wraps the list-based reader and returns
 * an array.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace blCnhSystem
{
    public static class OperacoesIO
    {
        public static void CriarArquivoBin(string FullPath, byte[] Conteudo)
        {
            // FileMode.Create replaces any existing file at that path.
            FileStream fs = new FileStream(FullPath, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(Conteudo);
            bw.Close();
            fs.Close();
        }

        public static byte[] ReadAllStream(Stream st)
        {
            return ReadAllStreamlst(st).ToArray();
        }

        public static List<byte> ReadAllStreamlst(Stream st)
        {
            int nBytes = 512;
            byte[] b = new byte[nBytes];

            List<byte> res = new List<byte>();

            int current_read = 0;
            int i = 0;

            while ((current_read = st.Read(b, 0, b.Length)) > 0)
            {
                // The whole buffer is appended first and the unfilled tail is trimmed next, for
                // example a 200-byte read adds 512 and removes 312.
                res.AddRange(b);

                i = nBytes - current_read;

                if (i > 0)
                {
                    res.RemoveRange(res.Count - i, i);
                }

            }

            return res;
        }


        public static bool IsFileOpen(string filePath)
        {
            bool isOpen = false;
            try
            {
                // File.OpenWrite creates the file when it does not exist; only IOException counts
                // as open, and other exceptions propagate.
                File.OpenWrite(filePath).Close();
            }
            catch (IOException e)
            {
                isOpen = true;
            }
            return isOpen;
        }

    }
}
