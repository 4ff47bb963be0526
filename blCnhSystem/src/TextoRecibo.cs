/*
 * Builds plain-text receipts and lesson vouchers, each returned as one string with CRLF line
 * breaks. Each public method first loads the issuing user by id through UsuariosControl, then that
 * user's municipality through MunicipiosControl. It then writes a shared header of name, street
 * address, postal code, city, state and phone, and appends the content for its own document type.
 * The user must be fetched first because the municipality lookup needs the user's ID_MUNICIPIOS.
 * The receipt prints the settlement date passed in, while both voucher methods print the current
 * date.
 */
using System;
using System.Collections.Generic;
using MenuBase;

namespace blCnhSystem
{
    public class TextoRecibo
    {
        public static string Texto(string Valor, string Aluno, string Descricao, int id_usuario, DateTime data_baixa)
        {
            // Every header line comes from this user record, so the same id always produces the
            // same header.
            Usuarios usuario = new UsuariosControl().GetUsuariosById(id_usuario);
            // getById's result is cast to Municipios, so the city and state printed here depend on
            // the user's ID_MUNICIPIOS.
            Municipios municipios = (Municipios)new MunicipiosControl().getById(usuario.ID_MUNICIPIOS);
            string texto = "";
            texto += "==================RECIBO==================";
            texto += PulaLinha();
            texto += usuario.NOME;
            texto += PulaLinha();
            texto += usuario.ENDERECO + ", " + usuario.NUMERO + ", " + usuario.BAIRRO;
            texto += PulaLinha();
            texto += "CEP: " + usuario.CEP + ", " + municipios.Municipio + " - " + municipios.Uf;
            texto += PulaLinha();
            texto += usuario.TELEFONE;
            texto += PulaLinha();
            texto += PulaLinha();
            texto += "Recibo";
            texto += PulaLinha();
            // ToShortDateString follows the current culture's short date pattern, so the printed
            // format depends on the machine's culture settings.
            texto += "Data: " + data_baixa.ToShortDateString();
            texto += PulaLinha();
            // Valor is inserted exactly as received, so the caller must format the amount, for
            // example "150,00".
            texto += "Recebi a importancia de: R$ " + Valor;
            texto += PulaLinha();
            texto += "referente a " + Descricao;
            texto += PulaLinha();
            texto += "Do aluno " + Aluno;
            texto += PulaLinha();
            texto += "==========================================";
            texto += PulaLinha();

            return texto;
        }
        public static string TextoValeAula(string aula, string total, string Aluno, int id_usuario, bool avulso)
        {
            Usuarios usuario = new UsuariosControl().GetUsuariosById(id_usuario);
            Municipios municipios = (Municipios)new MunicipiosControl().getById(usuario.ID_MUNICIPIOS);
            string texto = "";
            texto += "==================VALE AULA================";
            texto += PulaLinha();
            texto += usuario.NOME;
            texto += PulaLinha();
            texto += usuario.ENDERECO + ", " + usuario.NUMERO + ", " + usuario.BAIRRO;
            texto += PulaLinha();
            texto += "CEP: " + usuario.CEP + ", " + municipios.Municipio + " - " + municipios.Uf;
            texto += PulaLinha();
            texto += usuario.TELEFONE;
            texto += PulaLinha();
            texto += PulaLinha();
            texto += "Vale aula";
            texto += PulaLinha();
            // The issue date is the moment of generation, not a parameter, so reprinting a voucher
            // later shows a different date.
            texto += "Data emissão: " + DateTime.Now.ToShortDateString();
            texto += PulaLinha();
            // aula and total are strings inserted as received, giving lines such as "Aula: 5 Qtde:
            // 10".
            texto += "Aula: " + aula + " Qtde: " + total;
            texto += PulaLinha();

            texto += PulaLinha();
            texto += "Do aluno: " + Aluno;
            texto += PulaLinha();
            texto += "==========================================";
            texto += PulaLinha();

            return texto;
        }

        public static string TextoValeAulaResumido(string Aluno, List<MapasAulasPratico> lstAulas ,int id_usuario)
        {
            Usuarios usuario = new UsuariosControl().GetUsuariosById(id_usuario);
            Municipios municipios = (Municipios)new MunicipiosControl().getById(usuario.ID_MUNICIPIOS);
            // Counter for the numbered lesson lines, starting at 1 and incremented once per list
            // entry.
            int i = 1;
            string texto = "";
            texto += "==================VALE AULA==============";
            texto += PulaLinha();
            texto += usuario.NOME;
            texto += PulaLinha();
            texto += usuario.ENDERECO + ", " + usuario.NUMERO + ", " + usuario.BAIRRO;
            texto += PulaLinha();
            texto += "CEP: " + usuario.CEP + ", " + municipios.Municipio + " - " + municipios.Uf;
            texto += PulaLinha();
            texto += usuario.TELEFONE;
            texto += PulaLinha();
            texto += "Data de emissão: " + DateTime.Now.ToShortDateString();
            texto += PulaLinha();
            texto += PulaLinha();
            texto += "Aluno: " + Aluno;
            texto += PulaLinha();
            // The instructor is read only from the first lesson, so an empty list throws
            // ArgumentOutOfRangeException here.
            texto += "Instrutor: " + lstAulas[0].Instrutor.Nome;
            texto += PulaLinha();
            // Tabs align this column header with the date and start-time values written in the
            // loop.
            texto += "    Data \t Horário \t";
            texto += PulaLinha();
            foreach(MapasAulasPratico mapa in lstAulas)
            {
                // Lessons dated now or later are marked with " *** ". The comparison includes the
                // time of day, so a lesson stored as today at 00:00 already counts as past once
                // midnight has passed and is left unmarked.
                if (DateTime.Now <= mapa.Data)
                {
                    texto += i + " " + mapa.Data.ToShortDateString() + "\t" + mapa.HoraInicio + " *** ";
                }
                else
                {
                    texto += i + " " + mapa.Data.ToShortDateString() + "\t" + mapa.HoraInicio;
                }
                texto += PulaLinha();
                i++;
            }

            texto += PulaLinha();
            texto += PulaLinha();
            texto += "========================================";
            texto += PulaLinha();

            return texto;
        }

        /// <summary>
        /// Returns a Windows-style CRLF, which every method uses as its only line separator.
        /// </summary>
        private static string PulaLinha()
        {
            return "\r\n";
        }
    }
}
