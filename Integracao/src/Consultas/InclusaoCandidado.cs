/*
 * Registers one process's candidate on the portal. CarregarCertificado runs first and fills the
 * static certificate, cookie and socket-form strings in that order, because the socket request
 * embeds the first two. PreIncluirCandidato then runs a fixed series of page requests on that
 * session, posting the socket form, then the CPF, then the full candidate data, and returns the
 * last page. ConfirmarInclusao posts the confirmation fields. strEnvio builds every form body from
 * the client record loaded by _Procatual.IdCliente.
 */
using System;
using System.Windows;
using blCnhSystem;
using UtilCNHSystem;
using System.Web;
using System.Linq;

namespace Integracao.Consultas
{
    public class InclusaoCandidado
    {
        private Processo _Procatual;
        /// <summary>
        /// Sent as tipopagto, and it decides the order of the payment fields.
        /// </summary>
        private int _tipo;
        private string _numero_dae;
        /// <summary>
        /// Shared by the strEnvio calls; pages 2 and 3 overwrite it before appending.
        /// </summary>
        private string envio = "";
      
        public InclusaoCandidado(Processo process_atual, int tipo, string numero_dae)
        {
            _Procatual = process_atual;
            _tipo = tipo;
            _numero_dae = numero_dae;
        }

        /// <summary>
        /// The order matters: GetStringSocket sends Strings.strEnvio(), which reads the certificate
        /// and the cookie set by the two calls before it. Each ConectarSite instance holds no
        /// session state itself, because that state lives in Strings.
        /// </summary>
        public void CarregarCertificado()
        {
            ConectarSite consulta = new ConectarSite();
            consulta.GetStringCertificado();
            consulta.CarregarCokie();
            consulta.GetStringSocket();
        }

        public string PreIncluirCandidato()
        {
            // Only the last page is returned, and the earlier results are discarded. Every request
            // carries the cookie loaded by CarregarCertificado, so that method must have run
            // first.
            ConectarSite consulta = new ConectarSite();
            consulta.GetPagina("/sdaf/paginas/siaex0998.asp", "POST", "application/x-www-form-urlencoded", Strings.str_socket);
            consulta.GetPagina("/sdaf/paginas/siaex0999.asp", "GET");
            consulta.GetPagina("/sdaf/paginas/siaexcabec.asp", "GET");
            consulta.GetPagina("/sdaf/paginas/sdaf3512.asp?masp=0000000", "GET");
            consulta.GetPagina("/sdaf/paginas/sdaf0390.asp", "GET");
            consulta.GetPagina("/sdaf/paginas/sdaf0401.asp", "POST", "application/x-www-form-urlencoded", strEnvio(1));
            return consulta.GetPagina("/sdaf/paginas/sdaf0404.asp", "POST", "application/x-www-form-urlencoded", strEnvio(2)) ;
        }

        public string ConfirmarInclusao()
        {
            ConectarSite consulta = new ConectarSite();
            return consulta.GetPagina("/sdaf/paginas/sdaf0402.asp", "POST", "application/x-www-form-urlencoded", strEnvio(3));
        }

        /// <summary>
        /// Returns the form body for page 1 (CPF), page 2 (full candidate data) or page 3
        /// (confirmation), and "" for any other number. If the client has no contacts, it returns
        /// the text "Cliente não encontrado." in place of a body.
        /// </summary>
        public string strEnvio(int pagina)
        {
            var cli = new ClientesControl().Get(_Procatual.IdCliente);
            if (cli.Contatos.Count == 0)
            {
                return "Cliente não encontrado.";
            }
            // Puts the main "TL" contact first, then any other "TL" contact. The DDD is taken from
            // characters 1–2 and the number from index 5 onwards, which assumes a "(DD) number"
            // layout. For "(31) 99999-0000" this gives ddd "31" and telefone "99999-0000".
            var contatoTel =
                    cli.Contatos
                       .OrderByDescending(c => c.Tipo.ToString().Equals("TL") && c.Principal.Equals("S"))
                       .ThenByDescending(c => c.Tipo.ToString().Equals("TL"))
                       .FirstOrDefault();
            // A length above 5 keeps both Substring calls in range. Without a usable "TL" contact,
            // ddd and telefone are sent empty.
            bool temTel = contatoTel != null
                       && contatoTel.Tipo.ToString().Equals("TL")
                       && contatoTel.Valor != null && contatoTel.Valor.Length > 5;

            var telCelular = temTel ? contatoTel.Valor.Substring(1, 2) : "";

            var telefone = temTel ? contatoTel.Valor.Substring(5) : "";
            if (pagina == 1)
            {
                return "numcpf=" + cli.Inscricao;
            }
            else if (pagina == 2)
            {
                // Names are URL-encoded, while CPF, identity number and issuer are inserted
                // unescaped.
                envio   = string.Format("nomeCandidato={0}&numcpf={1}&numidentidade={2}&orgaoexp={3}",
                            HttpUtility.UrlEncode(cli.Nome),
                            cli.Inscricao,
                            cli.Registro,
                            cli.RegistroOrgao);

                // nacionalidade is "2" when IDNacionalidade equals 10, and "EX" otherwise.
                envio  += string.Format("&ufexp={0}&nomePai={1}&nomeMae={2}&nacionalidade={3}&ufNat={4}&naturalidade={5}",
                            cli.RegistroUf,
                            HttpUtility.UrlEncode(cli.NomePai),
                            HttpUtility.UrlEncode(cli.NomeMae),
                            cli.IDNacionalidade.Equals(10) ? "2":"EX",
                            cli.UfNaturalidade,
                            cli.IDMunicipiosNaturalidade);
                // The date uses the current culture's short format. UrlEncode writes lowercase
                // escapes, and ToUpper turns a '/' escaped as %2f into %2F. sexo is 1 for 'M' and
                // 3 for anything else.
                envio  += string.Format("&datanasc={0}&sexo={1}&categoria={2}&clinica={3}&endereco={4}&numero={5}",
                            HttpUtility.UrlEncode(cli.Nascimento.ToShortDateString()).ToUpper(),
                            cli.Sexo.Equals('M') ? 1 : 3, 
                            _Procatual.CategoriaPretendida, 
                            "N", //Clinica Teórica para todos Candidatos
                            HttpUtility.UrlEncode(cli.EndCompleto.Logradouro),
                            cli.EndCompleto.Numero);
                envio   += string.Format("&complemento={0}&bairro={1}&municipio={2}&cep={3}&ddd={4}&telefone={5}",
                            cli.EndCompleto.Complemento,
                            HttpUtility.UrlEncode(cli.EndCompleto.Bairro),
                            cli.EndCompleto.IDMunicipios,
                            cli.EndCompleto.Cep,
                            telCelular,
                            telefone); 
                // Both branches send the same pairs; only the order of tipopagto and nrdae
                // differs.
                if (_tipo == 1)//DAE DIRETO
                {
                    envio  += string.Format("&tipopagto={0}&nrdae={1}&pagina=sdaf0401.asp",
                                _tipo,
                                _numero_dae);
                }
                else {
                    envio  += string.Format("&nrdae={1}&tipopagto={0}&pagina=sdaf0401.asp",
                                _tipo,
                                _numero_dae);
                }
                return envio;
            }
            else if (pagina == 3)
            {
                // Repeats name, mother's name, nationality, birth state, birthplace and birth date
                // under "conf" names, encoded the same way as on page 2.
                envio = string.Format("nomeCandidatoconf={0}&nomeMaeconf={1}&nacionalidadeconf={2}&ufNatconf={3}&naturalidadeconf={4}&datanascconf={5}&pagina=sdaf0404.asp",
                            HttpUtility.UrlEncode(cli.Nome),
                            HttpUtility.UrlEncode(cli.NomeMae),
                            cli.IDNacionalidade.Equals(10) ? "2":"EX",
                            cli.UfNaturalidade,
                            cli.IDMunicipiosNaturalidade,
                            HttpUtility.UrlEncode(cli.Nascimento.ToShortDateString()).ToUpper()
                            );
                return envio;
            }
            return "";
        }
    }
}
