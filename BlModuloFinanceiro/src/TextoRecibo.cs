/*
 * Builds a plain-text receipt for a payment. The issuing user's name, address, postcode with city
 * and state, and phone form the header, followed by the date, amount, description and student
 * name, with every line ending in CRLF.
 */
using MenuBase;
using System;

namespace BlModuloFinanceiro
{
    public class TextoRecibo
    {
        public static string Texto(string Valor, string Aluno, string Descricao, int id_usuario, DateTime data_baixa)
        {
            // The user record supplies the header, and its ID_MUNICIPIOS then selects the city and
            // state, so the user lookup has to run first.
            MenuBase.Usuarios cUsuario = new UsuariosControl().GetUsuariosById(id_usuario);
            MenuBase.Municipios cMunicipios = (Municipios)new MunicipiosControl().getById(cUsuario.ID_MUNICIPIOS);
            string Recibo = "";
            Recibo += "==================RECIBO==================";
            Recibo += PulaLinha();
            Recibo += cUsuario.NOME;
            Recibo += PulaLinha();
            Recibo += cUsuario.ENDERECO + ", " + cUsuario.NUMERO + ", " + cUsuario.BAIRRO;
            Recibo += PulaLinha();
            Recibo += "CEP: " + cUsuario.CEP + ", " + cMunicipios.Municipio + " - " + cMunicipios.Uf;
            Recibo += PulaLinha();
            Recibo += cUsuario.TELEFONE;
            Recibo += PulaLinha();
            Recibo += PulaLinha();
            Recibo += "Recibo";
            Recibo += PulaLinha();
            // ToShortDateString follows the current culture, so the date layout depends on the
            // machine's regional settings.
            Recibo += "Data: " + data_baixa.ToShortDateString();
            Recibo += PulaLinha();
            // Valor is inserted exactly as received, so the caller must format it beforehand; for
            // example "150,00" prints as "R$ 150,00".
            Recibo += "Recebi a importancia de: R$ " + Valor;
            Recibo += PulaLinha();
            Recibo += "referente a " + Descricao;
            Recibo += PulaLinha();
            Recibo += "Do aluno " + Aluno;
            Recibo += PulaLinha();
            Recibo += "==========================================";
            Recibo += PulaLinha();

            return Recibo;
        }

        private static string PulaLinha()
        {
            return "\r\n";
        }
    }
}
