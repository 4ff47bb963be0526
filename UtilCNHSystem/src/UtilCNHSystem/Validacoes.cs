using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

using Elegant.Ui;

using CsLibImag;

namespace UtilCNHSystem
{
    public static class Validacoes
    {
        /// <summary>
        /// Valida email
        /// </summary>
        /// <param name="Email">Email a ser verificado</param>
        /// <returns>retorna um valor se email é valido ou não</returns>
        public static bool ValidaEmail(string Email)
        {
            // Every ';'-separated entry must match, so an empty entry from a trailing ';' fails
            // the whole string. A null Email throws.
            foreach (string item in Email.Split(';'))
            {

                if (!Regex.IsMatch(item, @"[A-Za-z0-9\._-]+@[A-Za-z]+\.[A-Za-z]+"))
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Valida a placa do veiculo
        /// </summary>
        /// <param name="placa"> Numero da placa</param>
        public static bool ValidaPlaca(string placa)
        {
            // Only the length is checked: exactly 7 characters, of any kind.
            if (placa.Length != 7)
                return false;
            return true;
        }

        /// <summary>
        /// Valida uma hora no formato horas:minutos
        /// </summary>
        /// <param name="Hora">Hora a ser verificada</param>
        public static bool ValidarHora(string Hora)
        {
            // Input must contain ':' with numeric parts, or Split indexing or int.Parse throws.
            // Hours up to 24 and minutes up to 59 pass. Only 0:00 is rejected as zero.
            string[] partes = Hora.Split(char.Parse(":"));
            if (partes[0] == string.Empty || partes[1] == string.Empty)
                return false;
            if (int.Parse(partes[0]) > 24 || (int.Parse(partes[0]) == 0 && int.Parse(partes[1]) == 0) || int.Parse(partes[1]) > 59)
                return false;
            return true;
        }

        /// <summary>
        /// Verifica se determinada imagem não é muito grande para ser gravada no banco.
        /// </summary>
        public static bool ValidarTamanhoImagem(Image img, out string msg)
        {
            msg = "";
            // The limit is 1,000,000 bytes. A size equal to the limit passes.
            if (ImgMngr.ParseByteArrayJpg(img, 100).Length > Constants.TamanhoMaximoImagens)
            {
                // The megabyte figure is the literal 1, so it must be edited alongside
                // Constants.TamanhoMaximoImagens.
                msg = string.Format("O tamanho da imagem é superior ao máximo permitido({0} megabytes).\r\nPor favor reduza a qualidade e ou o tamanho para salvar."
                    , Math.Round(1M, 0));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verifica se determinada arquivo não é muito grande para ser gravada no banco.
        /// </summary>
        public static bool ValidarTamanhoArquivo(byte[] dados, out string msg)
        {
            msg = "";
            // Files share the image byte limit.
            if (dados.Length > Constants.TamanhoMaximoImagens)
            {
                msg = string.Format("O tamanho do arquivo é superior ao máximo permitido({0} megabytes).\r\nPor favor escolha outro arquvo."
                    , Math.Round(1M, 0));
                return false;
            }
            return true;
        }

        /// <summary>
        /// valida se a internet esta conectada para teste.
        /// </summary>
        public static bool VerificaInternet()
        {
            // Any failure (DNS, timeout, proxy) returns false. The call is synchronous and blocks
            // the calling thread while it waits.
            try
            {
                using (var client = new System.Net.WebClient())
                using (client.OpenRead(new Uri(blCnhSystem.ServicosSet.Default.UrlBiometria).GetLeftPart(UriPartial.Authority)))
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
