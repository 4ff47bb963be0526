/*
 * Each test resets the shared static session state (culture, portal address, cookie, certificate
 * and socket string) in its constructor, then drives the integration classes against the portal
 * the class fixture provides and checks what the static Strings fields or the returned pages hold.
 * The registration tests first write a candidate straight into the client tables for one fixed
 * user id, then build the portal's request bodies from those rows, or post them in order: session,
 * certificate login, pre-inclusion, then confirmation. The last test runs the integration status
 * panel from a scratch working folder to see which running processes its restart ends.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using dbBase;
using Integracao;
using Integracao.Consultas;
using MenuBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Integracao: the traffic portal's session (cookie, certificate login over the raw socket)
    /// and the candidate registration pages, round-tripping through the local replacement of the
    /// portal (stubs/ServicosLocais, address from ServicosSet.Default.UrlPortal).
    /// </summary>
    public class IntegracaoTests : IClassFixture<ServicosLocaisFixture>
    {
        /// <summary>
        /// Every row the tests write carries this user id, so Candidato can delete exactly the rows
        /// of earlier runs before inserting new ones.
        /// </summary>
        private const int Usuario = 9756;
        /// <summary>
        /// The candidate's CPF; the tests expect it unchanged in the numcpf fields of the request
        /// bodies and of the pages the portal returns.
        /// </summary>
        private const string Cpf = "52998224725";

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the statics each test reads:
        /// the culture, which decides how dates are formatted, the portal address that one test
        /// points elsewhere, and the cookie, certificate and socket strings an earlier test may
        /// have filled.
        /// </summary>
        public IntegracaoTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Urls.UrlDetran = ServicosSet.Default.UrlPortal;
            Strings.Cookie = "";
            Strings.certificado = "";
            Strings.str_socket = "";
        }

        /// <summary>
        /// Runs the insert and select last_insert_id() as one scalar command and returns the new
        /// row's id. pares alternates parameter name and value, so it needs an even length.
        /// </summary>
        private static int Insere(string sql, params object[] pares)
        {
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            // Steps by two over the pairs: ("@cpf", Cpf, "@u", 9756) binds @cpf as VarChar,
            // because its value is a string, and @u as Int.
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
        }

        /// <summary>A candidate as the registration screen leaves it (phone stored as digits); with or without a phone.</summary>
        private static Processo Candidato(bool comTelefone)
        {
            // Contacts are deleted before clients because a contact row points at its client
            // through id_clientes; both deletes are limited to this test user.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from clientes_contatos_tbl where id_usuarios = " + Usuario, false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from clientes_tbl where id_usuarios = " + Usuario, false);
            int cliente = Insere("insert into clientes_tbl (nome, inscricao, registro, registro_orgao, registro_uf, nome_pai, nome_mae, nascionalidade, " +
                "uf_naturalidade, id_municipios_naturalidade, nascimento, sexo, endereco, numero, complemento, bairro, id_municipios, cep, id_usuarios) " +
                "values ('Ana Souza', @cpf, 'MG123', 'SSP', 'MG', 'Jose Souza', 'Maria Souza', 10, 'MG', 3106200, '2000-12-25', 'M', " +
                "'Rua A', '10', 'ap 1', 'Centro', 3106200, '30100000', @u)", "@cpf", Cpf, "@u", Usuario);
            // The phone is stored as the digits 31999990000; the request body splits it into
            // ddd=31 and telefone=999990000.
            if (comTelefone)
                Insere("insert into clientes_contatos_tbl (id_clientes, tipo, principal, valor, id_usuarios) values (@c, 'TL', 'S', '31999990000', @u)",
                    "@c", cliente, "@u", Usuario);
            // Only the client id and the category are set here; the tests expect the other request
            // fields to come from the rows just inserted.
            return new Processo { IdCliente = cliente, CategoriaPretendida = "B" };
        }

        [Fact]
        public void Portal_abre_sessao_e_a_envia_nas_paginas()
        {
            // CarregarCokie fills the static Strings.Cookie; GetPagina sends it, and the page
            // comes back with the path as its title and the cookie in its body, which is what is
            // checked.
            var site = new ConectarSite();
            site.CarregarCokie();
            Assert.Matches("^ASPSESSIONID=[0-9A-F]{32}$", Strings.Cookie);

            string pagina = site.GetPagina("/sdaf/paginas/siaex0999.asp", "GET");
            Assert.Contains("<title>/sdaf/paginas/siaex0999.asp</title>", pagina);
            Assert.Contains(Strings.Cookie, pagina);
        }

        [Fact]
        public void Login_por_certificado_no_socket_devolve_o_formulario_da_sessao()
        {
            // The certificate is a form-encoded string; as the expected value shows,
            // GetStringSocket sends its signature as dados and its content as Empresa, and it runs
            // after CarregarCokie, as in the full registration flow.
            Strings.certificado = "content=detran&signature=ASSINATURA123&sistema=&url_inicial=";
            var site = new ConectarSite();
            site.CarregarCokie();
            site.GetStringSocket();
            Assert.Equal("dados=ASSINATURA123&Empresa=detran&quantEmpresas=1&DataFinalValidade=&CPFResponsavel=&tipoCertificado=&cnpj=&mensErro358=",
                Strings.str_socket);
        }

        [Fact]
        public void Portal_fora_do_ar_responde_Falha_e_mantem_o_cookie()
        {
            // A cookie already set must survive a failed reconnection, so one is planted before
            // the address is pointed where no connection succeeds.
            Strings.Cookie = "ASPSESSIONID=ANTERIOR";
            Urls.UrlDetran = "http://127.0.0.1:9";
            var site = new ConectarSite();
            Assert.Equal("Falha", site.GetPagina("/sdaf/paginas/siaex0999.asp", "GET"));
            // The HTTP path and the raw socket both report the failure by returning the string
            // "Falha" instead of throwing.
            Assert.Equal("Falha", site.ConectarSocket("127.0.0.1", 9));
            site.CarregarCokie();
            Assert.Equal("ASPSESSIONID=ANTERIOR", Strings.Cookie);
        }

        [Fact]
        public void Envios_da_inclusao_seguem_o_cadastro_do_candidato()
        {
            // Payment type 1 with document 123456. strEnvio(n) returns the body of the n-th
            // request: 1 is the CPF lookup, 2 the full data, 3 the confirmation, and 4 is already
            // past the end, so it gives an empty string.
            var direto = new InclusaoCandidado(Candidato(true), 1, "123456");
            Assert.Equal("numcpf=" + Cpf, direto.strEnvio(1));

            string dados = direto.strEnvio(2);
            Assert.StartsWith("nomeCandidato=Ana+Souza&numcpf=" + Cpf + "&numidentidade=MG123&orgaoexp=SSP&ufexp=MG", dados);
            // The stored nationality 10 goes out as 2, sex 'M' as 1, and the birth date is sent as
            // day/month/year with its slashes encoded as %2F.
            Assert.Contains("&nacionalidade=2&ufNat=MG&naturalidade=3106200&datanasc=25%2F12%2F2000&sexo=1&categoria=B&clinica=N", dados);
            Assert.Contains("&ddd=31&telefone=999990000&", dados);   // stored as digits, shown as (31) 999990000
            Assert.EndsWith("&tipopagto=1&nrdae=123456&pagina=sdaf0401.asp", dados);
            Assert.StartsWith("nomeCandidatoconf=Ana+Souza&nomeMaeconf=Maria+Souza", direto.strEnvio(3));
            Assert.Equal("", direto.strEnvio(4));

            // With payment type 2, nrdae comes before tipopagto at the end of the body, so the
            // ending is checked for each type separately.
            var banco = new InclusaoCandidado(Candidato(true), 2, "654321");
            Assert.EndsWith("&nrdae=654321&tipopagto=2&pagina=sdaf0401.asp", banco.strEnvio(2));

            // A client without a phone row fails the lookup, and strEnvio(2) returns this message
            // in place of a body.
            Assert.Equal("Cliente não encontrado.", new InclusaoCandidado(Candidato(false), 1, "").strEnvio(2));
        }

        [Fact]
        public void Inclusao_do_candidato_percorre_o_portal_ate_a_confirmacao()
        {
            // The candidate row is written first, then the session is opened with the cookie and
            // the certificate login before any registration page is posted.
            var inclusao = new InclusaoCandidado(Candidato(true), 1, "123456");
            Strings.certificado = "content=detran&signature=ASSINATURA123&sistema=&url_inicial=";
            var site = new ConectarSite();
            site.CarregarCokie();
            site.GetStringSocket();

            // The pre-inclusion is answered with page sdaf0404, whose fields carry the CPF and the
            // payment document back.
            string preInclusao = inclusao.PreIncluirCandidato();
            Assert.Contains("<title>/sdaf/paginas/sdaf0404.asp</title>", preInclusao);
            Assert.Contains("name='numcpf' value='" + Cpf + "'", preInclusao);
            Assert.Contains("name='nrdae' value='123456'", preInclusao);

            // The confirmation follows the pre-inclusion and comes back on sdaf0402 with the
            // candidate's name decoded, with a space and not the '+' of the request body.
            string confirmacao = inclusao.ConfirmarInclusao();
            Assert.Contains("<title>/sdaf/paginas/sdaf0402.asp</title>", confirmacao);
            Assert.Contains("name='nomeCandidatoconf' value='Ana Souza'", confirmacao);
        }

        [Fact]
        public void Reinicio_da_integracao_encerra_so_o_java_do_servico()
        {
            // The restart looks for the service's files under a Windows path, which this machine
            // reads as one file name in the working folder (made with touch, as Mono's file
            // streams would turn the backslashes into folders).
            string pasta = Path.Combine(Path.GetTempPath(), "Integracao_javaw");
            Directory.CreateDirectory(pasta);
            string servico = @"C:\Program Files (x86)\Criar\SND-CNHSYSTEM\";
            // Both file names are quoted because the path holds spaces and parentheses;
            // WaitForExit makes sure the files exist before the status is built.
            Process.Start(new ProcessStartInfo("touch", "\"" + servico + "ECRV.jar\" \"" + servico + "sndsvc.exe\"") { UseShellExecute = false, WorkingDirectory = pasta }).WaitForExit();
            // Stand-ins (copies of tail, waiting on /dev/null): the service's javaw, run with its
            // jar, another Java program's javaw, and the service's sndsvc.
            string javaw = Path.Combine(pasta, "javaw"), sndsvc = Path.Combine(pasta, "sndsvc");
            // Copying tail under two names lets the restart tell the processes apart by name; tail
            // -f /dev/null runs until it is killed.
            File.Copy("/usr/bin/tail", javaw, true);
            File.Copy("/usr/bin/tail", sndsvc, true);
            // This javaw has no service jar among its arguments, so the restart must leave it
            // running, as the last assertion checks.
            Process outroJava = Process.Start(new ProcessStartInfo(javaw, "-f /dev/null") { UseShellExecute = false });
            Process servicoSnd = Process.Start(new ProcessStartInfo(sndsvc, "-f /dev/null") { UseShellExecute = false });
            Process doServico = null;
            // The working folder and the status bar panel are process-wide, so both are saved here
            // and restored in finally for the tests that follow.
            string pastaAntes = Environment.CurrentDirectory;
            Panel barraAntes = VariaveisSistema.PnlRightStatusBar;
            try
            {
                Environment.CurrentDirectory = pasta;
                // The status is read, then the services are restarted, when the status is first
                // built. Starting the service again fails here, as no Java service is installed
                // on this machine.
                VariaveisSistema.PnlRightStatusBar = new Panel();
                // Record.Exception swallows the failure to start the service again, so the
                // assertions below still run.
                Record.Exception(() => new StatusIntegracao());
                // The status reads Desativado, and the restart must have ended sndsvc within five
                // seconds.
                Assert.Contains(VariaveisSistema.PnlRightStatusBar.Controls.OfType<Label>(), l => l.Text == "Desativado");
                Assert.True(servicoSnd.WaitForExit(5000));

                // A javaw whose command line names the service's ECRV.jar; the second restart must
                // end this one within five seconds but not outroJava.
                doServico = Process.Start(new ProcessStartInfo(javaw, "-q -f /dev/null \"" + servico + "ECRV.jar\"") { UseShellExecute = false, WorkingDirectory = pasta });
                VariaveisSistema.PnlRightStatusBar = new Panel();
                Record.Exception(() => new StatusIntegracao());
                Assert.True(doServico.WaitForExit(5000));
                Assert.False(outroJava.HasExited);
            }
            finally
            {
                Environment.CurrentDirectory = pastaAntes;
                VariaveisSistema.PnlRightStatusBar = barraAntes;
                // Whatever is still running is killed so no copy of tail outlives the test;
                // doServico stays null when the test fails before starting it.
                foreach (Process p in new[] { doServico, outroJava, servicoSnd })
                    if (p != null && !p.HasExited) p.Kill();
            }
        }
    }
}
