/*
 * Exercises the business layer without forms: control classes get objects or rows, and the tests
 * read back the field names gathered in Validacoes. A vehicle search is built from its search
 * configuration and run on rows the test inserts, and requests built with XmlControl go through
 * ConexaoWsdl to the addresses ServicosSet holds. xUnit creates ServicosLocaisFixture once before
 * the class's tests and disposes it after; it starts a Python server only when nothing accepts a
 * TCP connection at UrlServidor1. Tests that add rows remove them in finally blocks, and tests
 * that change a ServicosSet address put it back there.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Starts the local replacement of the outside servers (stubs/ServicosLocais) when nothing
    /// answers at the address the settings give, and stops it afterwards.
    /// </summary>
    public sealed class ServicosLocaisFixture : IDisposable
    {
        /// <summary>
        /// Stays null when a server already answered, so Dispose then leaves that server alone.
        /// </summary>
        private readonly Process servidor;

        public ServicosLocaisFixture()
        {
            Uri url = new Uri(ServicosSet.Default.UrlServidor1);
            if (Responde(url)) return;
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "ServicosLocais", "servicos_locais.py");
            // The path is quoted so a folder with spaces stays one argument; with UseShellExecute
            // off, python3 is started directly, and the probed port is passed after the path.
            servidor = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + url.Port) { UseShellExecute = false });
            // Waits at most 50 × 100 ms, about 5 s, for the port to open; if it never does, the
            // constructor still returns and the tests fail at their own calls.
            for (int i = 0; i < 50 && !Responde(url); i++) System.Threading.Thread.Sleep(100);
        }

        private static bool Responde(Uri url)
        {
            try { using (new TcpClient(url.Host, url.Port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Kills only the process this fixture started, and skips it once it has exited, since
            // Kill would then throw.
            if (servidor != null && !servidor.HasExited) servidor.Kill();
        }
    }

    /// <summary>
    /// The rules the module screens rest on: the business classes' validations and delete checks,
    /// the custom query a search runs, and the integration calls answered by the local
    /// replacement of the outside servers.
    /// </summary>
    public class NegocioTests : IClassFixture<ServicosLocaisFixture>
    {
        // ---- helpers (parameterised SQL for the rows a case needs) ----

        internal static int Insere(string sql, params object[] pares)
        {
            // pares alternates names and values: ("@nome", "x", "@cpf", cpf) adds two parameters,
            // int values typed Int and any other value VarChar; the appended select returns the
            // new row's id.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
        }

        private static void Executa(string sql, string param, object valor)
        {
            IMyCommand cmd = dbUtil.GetMyCommand(sql);
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter(param, valor is int ? MyDbTypes.Int : MyDbTypes.VarChar, valor);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand());
        }

        /// <summary>
        /// The field names come in the order the rules added them; tests compare whole arrays, so
        /// that order is part of what they check.
        /// </summary>
        private static string[] Campos(busMaster obj)
        {
            return obj.Validacoes.Select(v => v.Campo).ToArray();
        }

        // ---- validations of the registration screens ----

        private static Clientes AlunoValido(string cpf)
        {
            // A record meant to pass: RG issued in 2008, after the 1990 birth, first licence in
            // 2010, licence valid until 2030.
            return new Clientes
            {
                Nome = "Aluno Teste Negócio",
                Inscricao = cpf,
                Nascimento = new DateTime(1990, 5, 10),
                Registro = "MG123",
                RegistroData = new DateTime(2008, 1, 2),
                CnhVencimento = new DateTime(2030, 1, 1),
                DataPrimeiraHabilitacao = new DateTime(2010, 1, 1)
            };
        }

        [Fact]
        public void CadastroDeAlunoRecusaCpfInvalidoDatasImpossiveisEAceitaOValido()
        {
            ClientesControl ctl = new ClientesControl();
            Clientes valido = AlunoValido("12345678909");
            Assert.True(ctl.isValidExterno(valido), string.Join(", ", Campos(valido)));

            Clientes ruim = AlunoValido("52998224700");
            // Several faults at once: an empty name, a birth date of tomorrow, an RG issued before
            // that birth, no licence expiry, and a responsible person's CPF that is checked even
            // though ResponsavelJuridico is false.
            ruim.Nome = "";
            ruim.Nascimento = DateTime.Today.AddDays(1);
            ruim.RegistroData = new DateTime(1980, 1, 1);
            ruim.CnhVencimento = null;
            ruim.ResponsavelJuridico = false;
            ruim.CPFResponsavel = "11111111111";
            // write returns 0 instead of an id when validation fails, and leaves the reasons in
            // Validacoes.
            Assert.Equal(0, ctl.write(ruim));
            // The field keys mix styles ("CPF", "DataNascimento", "cpf_responsavel") and must be
            // matched exactly.
            Assert.Contains(ruim.Validacoes, v => v.Campo == "CPF" && v.Mensagem == "CPF inválido");
            Assert.Contains(ruim.Validacoes, v => v.Campo == "DataNascimento" && v.Mensagem == "Data inválida.");
            Assert.Contains(ruim.Validacoes, v => v.Campo == "cpf_responsavel" && v.Mensagem == "CPF inválido");
            Assert.Contains("Nome", Campos(ruim));
            Assert.Contains("CnhVencimento", Campos(ruim));

            // An RG issued before the birth date is refused too.
            Clientes rg = AlunoValido("12345678909");
            rg.RegistroData = new DateTime(1985, 1, 1);
            Assert.False(ctl.isValidExterno(rg));
            // Exactly one field is named, so this date is the only rule the record breaks.
            Assert.Equal(new[] { "RegistroData" }, Campos(rg));
        }

        [Fact]
        public void CpfDeOutroAlunoERecusadoMasOProprioRegistroPassa()
        {
            const string cpf = "11144477735";
            // The row is written straight to the table, past validation, with only a name and the
            // CPF.
            int id = Insere("insert into clientes_tbl (nome, inscricao) values (@nome, @cpf)", "@nome", "Aluno Já Cadastrado", "@cpf", cpf);
            try
            {
                ClientesControl ctl = new ClientesControl();
                Clientes outro = AlunoValido(cpf);
                // A new record (IDClientes 0) with the same CPF hits the uniqueness rule.
                Assert.False(ctl.isValidExterno(outro));
                Assert.Contains(outro.Validacoes, v => v.Campo == "CPF" && v.Mensagem == "CPF já cadastrado");

                Clientes mesmo = AlunoValido(cpf);
                // With the existing row's id, the duplicate check skips that row and the record
                // passes.
                mesmo.IDClientes = id;
                Assert.True(ctl.isValidExterno(mesmo), string.Join(", ", Campos(mesmo)));
            }
            finally { Executa("delete from clientes_tbl where id_clientes = @id", "@id", id); }
        }

        [Fact]
        public void ProcessoSemClienteServicoOuTipoERecusado()
        {
            Processo p = new Processo();
            Assert.False(new ProcessoControl().isValidExterno(p));
            // An empty process fails three rules, reported in this order.
            Assert.Equal(new[] { "Cliente", "Servico", "TipoProcesso" }, Campos(p));

            // Any chosen kind of process (here under another name callers give it) passes that rule.
            p.TpProc = TipoProcesso.P;
            // PopulaValidacoes rebuilds the list rather than adding to it, as the two-element
            // result shows.
            new ProcessoControl().PopulaValidacoes(p);
            Assert.Equal(new[] { "Cliente", "Servico" }, Campos(p));
        }

        /// <summary>
        /// 'M' needs a municipality, and 0 counts as missing; 'E' needs a UF; no type at all is
        /// refused on the type itself.
        /// </summary>
        [Theory]
        [InlineData('M', "MG", 0, "municipio")]
        [InlineData('E', "", 3106200, "UF")]
        [InlineData('\0', "MG", 3106200, "tipo")]
        public void FeriadoSemOQueSeuTipoExigeNaoEGravado(char tipo, string uf, int municipio, string campo)
        {
            Feriados f = new Feriados { Descricao = "Feriado teste", Data = new DateTime(2020, 12, 25), Tipo = tipo, UF = uf, IDMunicipios = municipio };
            Assert.Equal(0, new FeriadosControl().write(f));
            Assert.Equal(new[] { campo }, Campos(f));
        }

        [Fact]
        public void TipoDeItemEmUsoNaoEExcluidoEOLivreE()
        {
            TipoItemControl ctl = new TipoItemControl();
            TipoItem tipo = new TipoItem { Descricao = "Tipo em uso (teste)" };
            tipo.ID = ctl.write(tipo);
            Assert.True(tipo.ID > 0);
            int item = Insere("insert into itens_tbl (id_tipos_itens, descricao, valor) values (@tipo, @d, 0)", "@tipo", tipo.ID, "@d", "Item do tipo em uso");
            // The type is also referenced from the ID_TIPO_ITENS_TAXA parameter, with its id
            // stored as text, for whatever user is current.
            int par = Insere("insert into parametros_tbl (chave, valor, id_usuarios) values (@c, @v, @u)",
                "@c", "ID_TIPO_ITENS_TAXA", "@v", tipo.ID.ToString(), "@u", MenuBase.VariaveisSistema.IdUsuarios);
            try
            {
                string msg;
                // Both uses block the delete; the message begins with the items and ends with the
                // parameter's description.
                Assert.False(ctl.delete(tipo, out msg));
                Assert.StartsWith("Impossível excluir.\r\nExistem Itens relacionadas a este Tipo!", msg);
                Assert.EndsWith("\r\nUtilizada no parâmetro: Tipo de item taxa", msg);

                // With both references gone, the delete succeeds and returns an empty message.
                Executa("delete from itens_tbl where id_itens = @id", "@id", item);
                Executa("delete from parametros_tbl where id_parametros = @id", "@id", par);
                Assert.True(ctl.delete(tipo, out msg));
                Assert.Equal("", msg);
            }
            finally
            {
                // These deletes run again after the try; deleting rows that are already gone
                // affects nothing, so the cleanup holds whether the test failed early or not.
                Executa("delete from itens_tbl where id_itens = @id", "@id", item);
                Executa("delete from parametros_tbl where id_parametros = @id", "@id", par);
                Executa("delete from tipos_itens_tbl where id_tipos_itens = @id", "@id", tipo.ID);
            }
        }

        // ---- the query a search runs ----

        [Fact]
        public void PesquisaDeVeiculosListaSoOsAtivosENaoExcluidos()
        {
            // The time-stamped prefix keeps this run's plates apart from other rows, and the like
            // filter below picks only them.
            string prefixo = "TST" + DateTime.Now.ToString("HHmmss");
            int ativo = Insere("insert into veiculos_tbl (placa, inativo) values (@p, 'N')", "@p", prefixo + "A");
            int semMarca = Insere("insert into veiculos_tbl (placa) values (@p)", "@p", prefixo + "B");
            int inativo = Insere("insert into veiculos_tbl (placa, inativo) values (@p, 'S')", "@p", prefixo + "C");
            int excluido = Insere("insert into veiculos_tbl (placa, inativo, data_hora_exclusao) values (@p, 'N', now())", "@p", prefixo + "D");
            try
            {
                ConfigPesqVeiculos cfg = new ConfigPesqVeiculos();
                ListaBuscaPesq busca = new ListaBuscaPesq(cfg.GetMQueryCustom());
                busca.ChangeMontaQuery(cfg.GetTpRestricao());
                string[] campos = cfg.GetFields().Select(c => c.NomeDaColunaNoBanco).ToArray();
                string filtro = "placa like '" + prefixo + "%'";

                DataTable dt = busca.ListaBuscaDtPagina(cfg.GetNomeTabela(), "placa", cfg.GetNomePk(), cfg.GetFieldInativacao(), campos, 12, 1, 0, 0, filtro, false);
                // Only A and B come back, in plate order: a row with inativo unset is listed like
                // an active one, while the inactive row and the one with a deletion time are left
                // out.
                Assert.Equal(new[] { prefixo + "A", prefixo + "B" }, dt.Rows.Cast<DataRow>().Select(r => r["placa"].ToString()).ToArray());
                Assert.Equal(2, busca.GetQtdRegistros(cfg.GetNomeTabela(), 12, 0, 0, cfg.GetFieldInativacao(), filtro));
            }
            finally
            {
                foreach (int id in new[] { ativo, semMarca, inativo, excluido })
                    Executa("delete from veiculos_tbl where id_veiculos = @id", "@id", id);
            }
        }

        // ---- integration calls through the local replacement ----

        private static string PedidoDeSistemas(string usuario, string senha)
        {
            List<SistemasIntranetsEnvio> pedido = new List<SistemasIntranetsEnvio>
            {
                new SistemasIntranetsEnvio { Uf = "MG", Usuario = usuario, Senha = senha, Versao = "1.0.0" }
            };
            // The result is the XML of a one-element list under the names given; the declaration
            // line is cut off, so only the elements are sent.
            return new XmlControl().Write<SistemasIntranetsEnvio>(pedido, "autenticacao", "login", "uf")
                .Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
        }

        [Fact]
        public void ListaDeSistemasVemDoServidorParaOLoginEnviado()
        {
            bool ok;
            string msg;
            string xml = ConexaoWsdl.Comunica(PedidoDeSistemas("ana@autoescola", "e10adc39"), out ok, out msg, "produtos", 1);
            Assert.True(ok, msg);

            Retorno ret;
            RetornoSistemasIntranets lidos = new XmlControl().Read<RetornoSistemasIntranets>(xml, out ret);
            Assert.Equal(Retorno.SUCESSO, ret);
            // Exactly one system comes back; the CpfCnpj it carries is the login that was sent,
            // and it has no small logo.
            RetornoSistemasIntranets.Sistemas s = Assert.Single(lidos.SistemasIntranets);
            Assert.Equal("Intranet MG", s.Produto);
            Assert.Equal("ana@autoescola", s.CpfCnpj);
            Assert.Empty(s.LogoPequeno);
        }

        [Fact]
        public void LoginSemSenhaVoltaComOCodigoDeRecusa()
        {
            bool ok;
            string msg, erro;
            // An empty password still gets a reply; the refusal is inside the XML, so ok stays
            // true.
            string xml = ConexaoWsdl.Comunica(PedidoDeSistemas("ana@autoescola", ""), out ok, out msg, "autenticacao", 2);
            Assert.True(ok, msg);

            Retorno ret;
            new XmlControl().Read<RetornoSistemasIntranets>(xml, out ret, out erro, false);
            Assert.Equal(Retorno.E005, ret);
            Assert.Equal("USUARIO_SENHA_INVALIDO", erro);
        }

        [Fact]
        public void ServidorForaDoArFalhaSemExcecao()
        {
            // ServicosSet.Default is shared by the whole process, so the address is put back in
            // finally.
            string antes = ServicosSet.Default.UrlServidor3;
            ServicosSet.Default["UrlServidor3"] = "http://127.0.0.1:1/servlet3/Integracao";
            try
            {
                bool ok;
                string msg;
                // With nothing listening at that address, the call returns an empty string, ok
                // false and a fixed message instead of throwing.
                Assert.Equal("", ConexaoWsdl.Comunica(PedidoDeSistemas("ana@autoescola", "x"), out ok, out msg, "sincronizacao", 3));
                Assert.False(ok);
                Assert.Equal("Falha na conexão", msg);
            }
            finally { ServicosSet.Default["UrlServidor3"] = antes; }
        }

        [Fact]
        public void RelogioConfereComOServicoDeHora()
        {
            // Within 59 seconds of the service's time (B000) the lesson may open, with no question.
            using (Form f = new Form())
            using (DialogWatcher d = new DialogWatcher(DialogResult.No))
            {
                // The form is the owner for any message; the watcher answers No, and an empty
                // Textos means no message was shown.
                Assert.True(new WindowsClock().VerificaHoraCorreta(f));
                Assert.Empty(d.Textos);
            }
        }

        [Fact]
        public void SemServicoDeHoraAAulaNaoAbre()
        {
            string antes = ServicosSet.Default.UrlHoraCorreta;
            ServicosSet.Default["UrlHoraCorreta"] = "http://127.0.0.1:1/HoraCorreta/Operacoes";
            // No signed-in user (an MG developer skips the check).
            MenuBase.VariaveisSistema.IdUsuarios = MenuBase.VariaveisSistema.idOperador = 0;
            try
            {
                using (Form f = new Form())
                using (DialogWatcher d = new DialogWatcher(DialogResult.No))
                {
                    Assert.False(new WindowsClock().VerificaHoraCorreta(f));
                    // The two sentences may come in one box or in two; each is checked on its own.
                    Assert.Contains(d.Textos, t => t.Contains("Não foi possível verificar o relógio do computador local."));
                    Assert.Contains(d.Textos, t => t.Contains("Impossível continuar com a abertura de aula."));
                }
            }
            finally { ServicosSet.Default["UrlHoraCorreta"] = antes; }
        }
    }
}
