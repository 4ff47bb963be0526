/*
 * Sends a byte array over a TCP connection and returns everything the server sends back until it
 * closes its side. Comunica runs three stages: connect, write and read. Each stage has its own
 * failure message in Mensagem and returns null on failure, and the client is closed on every path.
 * The IP constants are not used by Comunica, because its IP parameter hides them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.IO;


namespace blCnhSystem
{
    public static class ConexaoSoquete
    {

        public const string IP = "203.0.113.10";
        public const string IPNewba = "203.0.113.20";
        public const string Local = "localhost";


        /// <summary>
        /// Porta is parsed with int.Parse inside the first try, so a non-numeric port reports the
        /// connection message.
        /// </summary>
        public static byte[] Comunica(byte[] Envio, out bool Sucesso, out string Mensagem, string IP = "localhost", string Porta = "3334")
        {
            TcpClient c = null;
            MemoryStream ms;
                       
            try
            {
                //conecta ao servidor
                c = new TcpClient();
                //Timeout de 6 minutos, para enviar/receber dados
                c.SendTimeout = 360000;
                c.ReceiveTimeout = 360000;
                c.Connect(IP, int.Parse(Porta));
                ms = new MemoryStream(Envio);
            }
            catch
            {
                Sucesso = false;
                if (c != null)
                    c.Close();
                Mensagem = "Não foi possível se conectar ao serviço de envio.";
                return null;
            }


            NetworkStream stream;
            try
            {
                stream = c.GetStream();
                //serealiza os dados para envio
                byte[] dadosEnvio = ms.ToArray();
                //escreve os dados
                stream.Write(dadosEnvio, 0, dadosEnvio.Length);
            }
            catch
            {
                Sucesso = false;
                c.Close();
                Mensagem = "Falha no envio";
                return null;
            }
            
            try
            {
                //declara o tamanho do buffer para obter o  clado 
                int tamanho_buffer = 512; //tamanho_buffer de 512 bytes
                byte[] buffer = new byte[tamanho_buffer];

                //stream de bytes para montar os dados retornados
                List<byte> saida = new List<byte>();

                int i = 0;
                int calculo_resto = 0;

                //le o quando é possível e adiciona ao byteArray
                while ((i = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The whole buffer is appended and the unused tail removed. If Read returns
                    // 200 bytes, 512 are added and the last 312 dropped, leaving 200.
                    saida.AddRange(buffer);
                    calculo_resto = tamanho_buffer - i;
                    if (calculo_resto > 0)
                        //tira o resto do buffer adicionado para append do arquivo final
                        saida.RemoveRange(saida.Count - calculo_resto, calculo_resto);
                }

                if (saida.Count > 0)
                {
                    Sucesso = true;
                    Mensagem = string.Empty;
                    return saida.ToArray();
                }
                else
                {
                    // A server that closes without sending anything counts as a failure.
                    Sucesso = false;
                    Mensagem = "Não obteve retorno";
                    return null;
                }
            }
            catch
            {
                Sucesso = false;
                Mensagem = "Falha na leitura do retorno";
                return null;
            }
            finally
            {
                c.Close();
            }

        }

    }
}
