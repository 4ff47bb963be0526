/*
 * Exercises the report screens end to end against the database. The constructor deletes everything
 * the test user owns, and the helpers then seed students, services, processes, exams, lessons and
 * bills through the business control classes or plain inserts. Each test opens a report form, sets
 * its filters and clicks Consultar and Visualizar. Visualiza exports the single open RptViewer to
 * a temporary PDF file and reads it back as text lines, and Coluna cuts one tab-separated column
 * out of the first table in those lines. Two tests swap the static signed-in user id and restore
 * it in finally blocks.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLBase;
using BlModuloFinanceiro;
using blCnhSystem;
using CrystalDecisions.Shared;
using dbBase;
using PrintCnhSystem;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The report modules 040-053: each screen's filters are set, Consultar lists the rows of
    /// user 9711 entered through the business classes, and Visualizar hands them to the report,
    /// whose stand-in listing is read back from the viewer.
    /// </summary>
    public class RelatoriosModulosTests
    {
        /// <summary>
        /// Every seeded row carries this id, and the constructor deletes by it, so rows left by an
        /// earlier run never reach the listings.
        /// </summary>
        private const int Usuario = 9711;

        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every test rather
        /// than once for the class.
        /// </summary>
        public RelatoriosModulosTests()
        {
            // Dates typed as dd/MM/yyyy, the "150,50" amount and the {0:c} balance strings all
            // depend on pt-BR. It is set on the test thread, the same thread that creates and runs
            // the forms.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Each table is cleared of the test user's rows, so a run starts from the same empty
            // state whatever a failed earlier run left behind.
            foreach (string t in new[] { "processos_tbl", "clientes_tbl", "agentes_tbl", "titulos_baixa_tbl", "titulos_tbl", "mapas_alunos_pratico_tbl", "mapas_aulas_pratico_tbl", "colaboradores_tbl", "veiculos_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + Usuario, false);
            // The multi-table delete removes each exam the user entered together with its bookings
            // in one statement. Because the join is left, exams with no booking are removed as
            // well.
            SingleConnect.ExecuteCMDLivreUnhandled("delete m, e from exames_tbl e left join exames_marcacao_tbl m on m.id_exames = e.id_exames where e.id_usuarios_inclusao = " + Usuario, false);
            // Services and receipts are matched by the "RelTest" prefix that every seeded
            // description in these tests starts with, not by user.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from servicos_tbl where descricao like 'RelTest%'", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from recibo_tbl where descricao like 'RelTest%'", false);
            // Operators sit in the criar_db schema, so they are cleared by the same name prefix.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.operadores_tbl where nome like 'RelTest%'", false);
            // The user's parameters that writing a student reads (the first-run rows of a user).
            foreach (string chave in new[] { "ID_ARTEFATO_FOTO_CLIENTE", "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE" })
                if (SingleConnect.ExecuteQueryLivre("select 1 from parametros_tbl where id_usuarios = " + Usuario + " and chave = '" + chave + "'").Rows.Count == 0)
                    Insere("insert into parametros_tbl (chave, valor, id_usuarios) values (@c, '1', @u)", "@c", chave, "@u", Usuario);
        }

        // ---- data entered through the business classes ----

        private static int Insere(string sql, params object[] pares)
        {
            // The appended select last_insert_id() makes the same round trip return the generated
            // key, which is then read from row 0, column 0.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            // pares alternates name and value. An int value gets an Int parameter and anything
            // else gets VarChar, so ("@c", chave, "@u", 9711) binds @c as VarChar and @u as Int.
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            // The id comes back as an object from the DataTable and is converted here.
            return Convert.ToInt32(SingleConnect.ExecuteQueryLivre(cmd.GetCommand()).Rows[0][0]);
        }

        /// <summary>
        /// A static counter shared by every Cpf call in the process, so two calls in the same clock
        /// tick still differ in the ninth digit.
        /// </summary>
        private static int cpfs;

        /// <summary>A valid CPF not used before in this run.</summary>
        private static string Cpf()
        {
            // Builds nine base digits from (TickCount mod 100000000) * 10 plus the counter's last
            // digit, left-padded to nine with D9. For example, a tick of 123456789 gives 23456789,
            // times 10 is 234567890, and counter 1 gives 234567891.
            var d = (Environment.TickCount % 100000000 * 10 + ++cpfs % 10).ToString("D9").Select(c => c - '0').ToList();
            // Appends two check digits by the mod-11 rule: the first pass weights nine digits 10
            // down to 2, and the second weights ten digits 11 down to 2. For nine ones the first
            // sum is 54, 54 % 11 = 10, so 11 - 10 = 1. Ten ones then sum to 65, 65 % 11 = 10,
            // giving 1 again, so the result is 11111111111.
            for (int k = 0; k < 2; k++)
            {
                int soma = 0;
                for (int i = 0; i < d.Count; i++) soma += d[i] * (d.Count + 1 - i);
                // A remainder of 0 or 1 gives check digit 0; any other remainder r gives 11 - r.
                d.Add(soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            // Joins the eleven digits into a string with no separators.
            return string.Concat(d);
        }

        /// <summary>
        /// Writes a student with fixed document and licence dates and an address in the given
        /// neighbourhood, which is how the CandidatosRegiao tests split students by bairro.
        /// </summary>
        private static Clientes Aluno(string nome, string bairro = "Centro")
        {
            Clientes c = new Clientes
            {
                Nome = nome, IDUsuarios = Usuario, Inscricao = Cpf(), Nascimento = new DateTime(1990, 5, 10),
                Registro = "MG123", RegistroData = new DateTime(2008, 1, 2), CnhVencimento = new DateTime(2030, 1, 1),
                DataPrimeiraHabilitacao = new DateTime(2010, 1, 1),
                EndCompleto = new EnderecoCompleto { Logradouro = "Rua A", Numero = "10", Bairro = bairro, Uf = "MG", IDMunicipios = 3106200 }
            };
            // write returns the new id. On failure the assertion message lists the field names
            // collected in Validacoes.
            c.IDClientes = new ClientesControl().write(c);
            Assert.True(c.IDClientes > 0, string.Join(", ", c.Validacoes.Select(v => v.Campo)));
            return c;
        }

        /// <summary>
        /// A nonzero cargaTeorica gives the service theoretical hours. In the LADV test, the
        /// process on the 45-hour service is the one expected to be missing from the listing.
        /// </summary>
        private static Servicos Servico(double cargaTeorica = 0)
        {
            Servicos s = new Servicos { Descricao = "RelTest 1ª habilitação", CargaHorariaTeorica = cargaTeorica };
            s.IDServicos = new ServicosControl().write(s);
            return s;
        }

        /// <summary>A process opened today (the program dates it when it is written).</summary>
        private static Processo Processo(Clientes aluno, Servicos servico, int cfc = 0, int vendedor = 0)
        {
            // Type P, situation Iniciado, category B. cfc and vendedor stay 0 unless a test passes
            // them, and the VendasProcessos test expects a process with vendedor 0 to be left out.
            Processo p = new Processo { IDUsuarios = Usuario, Cliente = aluno, IdCliente = aluno.IDClientes, Servico = servico, IdServico = servico.IDServicos,
                TpProc = TipoProcesso.P, SitProcEnum = SituacaoProcesso.Iniciado, CategoriaPretendida = "B", IdAgentesIndicacao = cfc, IdOperadoresVendedor = vendedor };
            // Only the success of write is checked. The caller keeps using the object it passed
            // in.
            Assert.True(new ProcessoControl().write(p) > 0, string.Join(", ", p.Validacoes.Select(v => v.Campo)));
            return p;
        }

        /// <summary>A registration row the report only names (CFC, instructor, vehicle).</summary>
        private static int Cadastro(string tabela, string campo, string valor)
        {
            // The table and column names are concatenated into the SQL, and only the value and the
            // user id are parameters. The row carries id_usuarios, so the constructor's cleanup
            // removes it.
            return Insere("insert into " + tabela + " (" + campo + ", id_usuarios) values (@v, @u)", "@v", valor, "@u", Usuario);
        }

        /// <summary>An exam of the day with its students booked (instructor, vehicle).</summary>
        private static void Exame(char tipo, int instrutor, int veiculo, params string[] alunos)
        {
            // The exam is dated today, with category B and fixed location ids, so the report
            // screens can find it by today's date.
            blCnhSystem.AgendaExames exame = new blCnhSystem.AgendaExames { DataExame = DateTime.Today, TipoExame = tipo, Categoria = "B", IDMunicipiosLocaisExames = 3106200, IDLocaisExames = 1, IDUsuariosInclusao = Usuario, DataHoraInclusao = DateTime.Now };
            exame.IDExames = new AgendaExamesControl().write(exame);
            // Each booked name is written as a new student through Aluno, and the instructor is
            // loaded back by id and cast before the booking is written.
            foreach (string aluno in alunos)
                Assert.True(new ExamesMarcacaoControl().write(new ExamesMarcacao { IDExames = exame.IDExames, IDClientes = Aluno(aluno).IDClientes, IDVeiculos = veiculo,
                    Instrutor = (Colaboradores)new ColaboradoresControl().getById(instrutor) }) > 0);
        }

        private static Titulos Titulo(int agente, char tipo, double valor, bool pago)
        {
            // The number comes from GetProxNum(0). Both dates are today, so the daily cash-flow
            // screen, which opens on today, picks the bill up.
            Titulos t = new Titulos { IDUsuarios = Usuario, IDAgentes = agente, Numero = new TitulosControl().GetProxNum(0), Tipo = tipo,
                DataEmissao = DateTime.Today, DataVencimento = DateTime.Today, ValorDocumento = valor, ChaveOrigem = "TST", IdOrigem = 1 };
            // A paid bill gets situation P and a Baixa for its full value dated today. An unpaid
            // one has no Baixa. In FluxoCaixaDiario the paid 80 shows in TotalPago, the unpaid 50
            // only adds to TotalPagar (130), and the balance is 300 - 80 = 220.
            if (pago)
            {
                t.Situacao = 'P';
                t.Baixa = new TitulosBaixa { IDUsuarios = Usuario, IDAgentes = agente, IDLocaisBaixa = 1, Data = DateTime.Today, Valor = valor };
            }
            Assert.True(new TitulosControl().write(t) > 0);
            return t;
        }

        // ---- the screen ----

        private static T Tela<T>() where T : frmRelatorioBase, new()
        {
            // The user id and _Imprimir are set before Show, so they are already in place when the
            // form's Load runs.
            T frm = new T { _id_usuario = Usuario, _Imprimir = true };
            frm.Show();
            return frm;
        }

        /// <summary>Clicks Visualizar and returns the lines of the listing the viewer shows.</summary>
        internal static string[] Visualiza(frmRelatorioBase frm)
        {
            // The screens tested here leave Visualizar disabled when Consultar finds nothing, so
            // this check fails early instead of waiting for a viewer that never opens.
            Assert.True(frm.btnVisualizar.Enabled);
            frm.btnVisualizar.PerformClick();
            // Single throws unless exactly one viewer is open. The Close in finally keeps that
            // true for the next call in the same test.
            RptViewer vw = Application.OpenForms.OfType<RptViewer>().Single();
            // GetTempFileName creates an empty file, which the export then overwrites with the
            // listing.
            string arq = Path.GetTempFileName();
            try
            {
                vw.ExportToDisk(ExportFormatType.PortableDocFormat, arq);
                // Carriage returns are removed so the split on LF leaves no trailing CR. The blank
                // lines it keeps are what Coluna treats as the end of a table.
                return File.ReadAllText(arq).Replace("\r", "").Split('\n');
            }
            finally
            {
                // The viewer is closed and the file deleted even when export or reading throws, so
                // a failure does not leave a viewer open for the next Visualiza.
                vw.Close();
                File.Delete(arq);
            }
        }

        /// <summary>The values of a column in the rows of the listing's first table.</summary>
        internal static string[] Coluna(string[] linhas, string coluna)
        {
            // The header is the line right after the first "Tabela: " line. If there is none,
            // FindIndex gives -1, cab becomes 0, and the assertion below reports the first line.
            int cab = Array.FindIndex(linhas, l => l.StartsWith("Tabela: ")) + 1;
            int ix = Array.IndexOf(linhas[cab].Split('\t'), coluna);
            Assert.True(ix >= 0, coluna + " not in " + linhas[cab]);
            // Rows run until a blank line or the next "Tabela: " line. Each row is split on tabs
            // and the header's column index is taken.
            return linhas.Skip(cab + 1).TakeWhile(l => l.Length > 0 && !l.StartsWith("Tabela: ")).Select(l => l.Split('\t')[ix]).ToArray();
        }

        // ---- one test per report ----

        [Fact]
        public void ClientesLadvNaoEmitida_lista_os_processos_do_periodo_com_teorico_concluido()
        {
            // Two processes use a service with no theoretical hours and one uses a 45-hour
            // service; only the first two are expected in the listing.
            Servicos semTeoria = Servico();
            Processo(Aluno("RelTest Ana"), semTeoria);
            Processo(Aluno("RelTest Bruno"), semTeoria);
            Processo(Aluno("RelTest Sem Teórico"), Servico(45));
            using (var frm = Tela<RelClientesLadvNaoEmitida.frmRelClientesLadvNaoEmitida>())
            {
                // The same date for start and end limits the period to today, the date Processo
                // gets when it is written.
                frm.mskDataInicioProcesso.Text = frm.mskDataFimProcesso.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.chkAulasPraticasCompradas.Checked = false;
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                // Report parameters appear in the listing as lines indented by two spaces, in the
                // form "name = value".
                Assert.Contains("  data_inicio_processo = " + DateTime.Today.ToString("dd/MM/yyyy"), rel);
                Assert.Contains("  somente_teoricos_concluido = S", rel);
                // The listing's row order is not relied on, so names are sorted before comparing.
                Assert.Equal(new[] { "RelTest Ana", "RelTest Bruno" }, Coluna(rel, "nome").OrderBy(n => n));
                Assert.All(Coluna(rel, "teorico_concluido_descricao"), v => Assert.Equal("Sim", v));

                // A period with no process lists nothing, and Visualizar stays off.
                frm.mskDataInicioProcesso.Text = frm.mskDataFimProcesso.Text = "01/01/2000";
                frm.btnConsultar.PerformClick();
                Assert.False(frm.btnVisualizar.Enabled);
            }
        }

        [Fact]
        public void ComissaoCFC_lista_os_processos_do_cfc_escolhido()
        {
            // Two CFCs are created. The third student's process goes to the other one and must not
            // be listed.
            int cfc = Cadastro("agentes_tbl", "nome", "RelTest CFC Centro");
            int outro = Cadastro("agentes_tbl", "nome", "RelTest CFC Bairro");
            Servicos s = Servico();
            Processo(Aluno("RelTest Carla"), s, cfc);
            Processo(Aluno("RelTest Davi"), s, cfc);
            Processo(Aluno("RelTest Outro CFC"), s, outro);
            using (var frm = Tela<RelComissaoCFC.frmRelComissaoCFC>())
            {
                frm.ldrCFC.SetaValor(new AgentesControl().getById(cfc));
                frm.dtInicio.Text = frm.dtConclusao.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("  id_cfc = " + cfc, rel);
                // The nome column carries the CFC's name, repeated once per process row, each with
                // a total of 1.
                Assert.Equal(new[] { "RelTest CFC Centro", "RelTest CFC Centro" }, Coluna(rel, "nome"));
                Assert.Equal(new[] { "1", "1" }, Coluna(rel, "total_de_processos"));
            }
        }

        [Fact]
        public void FluxoCaixaDiario_totaliza_o_dia_e_o_saldo()
        {
            // One agent gets a paid receipt of 300, a paid payment of 80 and an unpaid payment of
            // 50.
            int ag = Cadastro("agentes_tbl", "nome", "RelTest Aluno Caixa");
            Titulo(ag, 'R', 300, true);
            Titulo(ag, 'P', 80, true);
            Titulo(ag, 'P', 50, false);
            using (var frm = Tela<RelFluxoCaixaDiario.frmRelFluxoCaixaDiario>())
            {
                // The screen opens with today already in its start date.
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), frm.mskDtIni.Text);
                frm.rdbDetalhado.Checked = true;
                frm.btnConsultar.PerformClick();
                // 300 received minus 80 paid gives 220, formatted in pt-BR currency. The unpaid 50
                // does not move the balance.
                Assert.Equal(string.Format("{0:c}", 220), frm.lblSaldo.Text);
                string[] rel = Visualiza(frm);
                // Choosing Detalhado selects the RelFlxCaixaCompleto report and its header text.
                Assert.Contains("Relatório: RelFlxCaixaCompleto", rel);
                Assert.Contains("  CabecalhoRelatorio = Fluxo de caixa diário detalhado", rel);
                Assert.Equal(new[] { "300" }, Coluna(rel, "TotalRecebido"));
                Assert.Equal(new[] { "130" }, Coluna(rel, "TotalPagar"));
                Assert.Equal(new[] { "80" }, Coluna(rel, "TotalPago"));
            }
        }

        [Fact]
        public void MapaMarcacaoExame_exige_instrutor_e_data_e_lista_os_alunos_dele()
        {
            // Two instructors share one vehicle. Gil, booked with the other instructor, must be
            // left out.
            int instrutor = Cadastro("colaboradores_tbl", "nome", "RelTest Instrutor Exame");
            int outro = Cadastro("colaboradores_tbl", "nome", "RelTest Outro Instrutor");
            int veiculo = Cadastro("veiculos_tbl", "placa", "RTE1234");
            Exame('P', instrutor, veiculo, "RelTest Elisa", "RelTest Fábio");
            Exame('P', outro, veiculo, "RelTest Gil");
            using (var frm = Tela<RelMapaMarcacaoExame.frmRelMapaMarcacaoExame>())
            {
                // Without instructor and date the search is refused.
                frm.btnConsultar.PerformClick();
                // No instructor and no date means no rows are counted.
                Assert.Equal(0, frm.grpVisualizacao.QtdRegistros);
                Assert.False(frm.btnVisualizar.Enabled);

                frm.ldrColaborador.SetaValor(new ColaboradoresControl().getById(instrutor));
                frm.mskDataExame.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("  id_colaboradores = " + instrutor, rel);
                // Only the chosen instructor's two students are listed, and the shared plate comes
                // through in every row.
                Assert.Equal(new[] { "RelTest Elisa", "RelTest Fábio" }, Coluna(rel, "nome_cliente").OrderBy(n => n));
                Assert.All(Coluna(rel, "placa"), p => Assert.Equal("RTE1234", p));
            }
        }

        [Fact]
        public void ProcessosInativos_lista_os_processos_parados_desde_a_data()
        {
            // Both processes are written today under the test user.
            Servicos s = Servico();
            Processo(Aluno("RelTest Helena"), s);
            Processo(Aluno("RelTest Igor"), s);
            // The screen lists the signed-in user's processes.
            int usuario = MenuBase.VariaveisSistema.IdUsuarios;
            MenuBase.VariaveisSistema.IdUsuarios = Usuario;
            try
            {
                using (var frm = Tela<RelProcessosInativos.frmRelProcessosInativos>())
                {
                    // Changed up to yesterday: none of today's processes.
                    frm.mskInativoDesde.Text = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
                    frm.btnConsultar.PerformClick();
                    // The grid is empty because both processes were changed today, after the
                    // cutoff.
                    Assert.Equal(0, frm.dtgProcessos.Rows.Count);

                    // With a cutoff of tomorrow, both of today's processes count as inactive since
                    // then.
                    frm.mskInativoDesde.Text = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                    frm.btnConsultar.PerformClick();
                    string[] rel = Visualiza(frm);
                    // The chosen report's name reaches the listing as the RPT parameter.
                    Assert.Contains("  RPT = RelProcessosInativos", rel);
                    Assert.Equal(new[] { "RelTest Helena", "RelTest Igor" }, Coluna(rel, "cliente").OrderBy(n => n));
                    Assert.All(Coluna(rel, "servico"), v => Assert.Equal("RelTest 1ª habilitação", v));
                }
            }
            finally
            {
                MenuBase.VariaveisSistema.IdUsuarios = usuario;
            }
        }

        [Fact]
        public void ResAulasPraticas_recusa_data_invalida_e_lista_as_aulas_do_instrutor()
        {
            // The instructor and vehicle are loaded back after the plain inserts so the objects
            // carry their ids and the plate.
            Colaboradores instrutor = (Colaboradores)new ColaboradoresControl().getById(Cadastro("colaboradores_tbl", "nome", "RelTest Instrutor Prático"));
            Veiculos veiculo = (Veiculos)new VeiculosControl().getById(Cadastro("veiculos_tbl", "placa", "RTP5678"));
            // Two lessons are written today, and Replace turns 08:00 into 08:50 and 09:00 into
            // 09:50 for the end times.
            foreach (string hora in new[] { "08:00", "09:00" })
                Assert.True(new MapasAulasPraticoControl().write(new MapasAulasPratico { IDUsuarios = Usuario, Instrutor = instrutor, Veiculo = veiculo, Placa = veiculo.Placa,
                    Data = DateTime.Today, HoraInicio = hora, HoraFim = hora.Replace(":00", ":50") }) > 0);
            using (var frm = Tela<RelResAulasPraticas.frmRelResAulasPraticas>())
            {
                // 31 February is not a real date, so the search is refused and nothing is counted.
                frm.mskDataInicioProc.Text = "31/02/2020";
                frm.btnConsultar.PerformClick();
                Assert.Equal(0, frm.grpVisualizacao.QtdRegistros);

                // Start and end are both today, matching the lessons' date.
                frm.mskDataInicioProc.Text = frm.mskDataConclusaoProc.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.ldrInstrutor.SetaValor(instrutor);
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("  id_colaboradores = " + instrutor.IDColaboradores, rel);
                // The start times are sorted, so only the set of two lessons is checked, not their
                // order.
                Assert.Equal(new[] { "08:00", "09:00" }, Coluna(rel, "hora_programada_inicio").OrderBy(h => h));
                Assert.All(Coluna(rel, "placa"), p => Assert.Equal("RTP5678", p));
            }
        }

        [Fact]
        public void Recibo_exige_aluno_descricao_e_valor_e_mostra_o_recibo_gerado()
        {
            Clientes aluno = Aluno("RelTest Recibo");
            // Counts receipts by description prefix, since recibo_tbl is cleared by that prefix
            // rather than by user.
            Func<int> recibos = () => Convert.ToInt32(SingleConnect.ExecuteQueryLivre("select count(*) from recibo_tbl where descricao like 'RelTest%'").Rows[0][0]);
            // Removing the user's receipt configuration makes the form start without saved page
            // settings.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from configuracoes_recibo_tbl where id_usuarios = " + Usuario, false);
            // The school the letterhead receipt names.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.usuarios_tbl where id_usuarios = " + Usuario, false);
            // A user row with the test user's fixed id is inserted in criar_db, after the delete
            // above, so the insert does not meet an existing row.
            SingleConnect.ExecuteCMDLivreUnhandled("insert into criar_db.usuarios_tbl (id_usuarios, id_sistemas, nome, usuario, dominio, endereco, numero, bairro, cep, uf) values (" + Usuario + ", 1, 'RelTest Autoescola', 'RELTEST', 'RELTEST', 'Rua B', '20', 'Centro', '30130000', 'MG')", false);
            using (var frm = Tela<RelRecibo.frmRelRecibo>())
            {
                // Nothing filled: refused, nothing written and no viewer.
                frm.btnVisualizar.PerformClick();
                Assert.Equal(0, recibos());
                // A refused click must open no viewer either.
                Assert.Empty(Application.OpenForms.OfType<RptViewer>());

                frm.ldrCliente.SetaValor(aluno);
                frm.txtDescricao.Text = "RelTest aulas extras";
                // The comma is the pt-BR decimal separator, matching the culture set in the
                // constructor.
                frm.mskValor.Text = "150,50";
                string[] rel = Visualiza(frm);
                // Visualizar writes the receipt before the report opens, so the count is already 1
                // once the listing is read.
                Assert.Equal(1, recibos());
                Assert.Contains("Relatório: RelReciboNew", rel);
                Assert.Contains("  descricao = RelTest aulas extras", rel);
                Assert.Contains("  valor = 150,50", rel);
                Assert.Equal(new[] { "RelTest Recibo" }, Coluna(rel, "nome"));
                // The decimal separator is normalised so the value compares the same whichever
                // separator the listing uses.
                Assert.Equal(new[] { "150.50" }, Coluna(rel, "valor").Select(v => v.Replace(",", ".")));

                // On letterhead paper with no page size or margins: refused twice, and no receipt written.
                frm.chkImprimePapelTimbrado.Checked = true;
                frm.btnVisualizar.PerformClick();
                frm.btnVisualizar.PerformClick();
                // Two refused clicks still leave the count at the one receipt written earlier.
                Assert.Equal(1, recibos());
                // Filled in: the receipt is written once and opens in its own window.
                frm.mskLarguraFolha.Text = "210";
                frm.mskAlturaFolha.Text = "297";
                // The four margins are set in one chained assignment.
                frm.txtTop.Text = frm.txtBot.Text = frm.txtEsquerda.Text = frm.txtDireita.Text = "10";
                frm.mskItensLinha.Text = "1";
                frm.mskEspacoHorizontal.Text = frm.mskEspacoVertical.Text = "5";
                // This click writes the second receipt.
                frm.btnVisualizar.PerformClick();
                Assert.Equal(2, recibos());
                // The letterhead path opens frmGeraRecibo instead of RptViewer. That window is
                // closed explicitly because the using block only disposes frm.
                Assert.Empty(Application.OpenForms.OfType<RptViewer>());
                Application.OpenForms.OfType<RelRecibo.frmGeraRecibo>().Single().Close();
            }
        }

        [Fact]
        public void CandidatosRegiao_lista_os_alunos_do_bairro()
        {
            // Centro A has one process, Centro B has none, and the Savassi student lives in
            // another bairro and must be left out.
            Processo(Aluno("RelTest Centro A"), Servico());
            Aluno("RelTest Centro B");
            Aluno("RelTest Savassi", "Savassi");
            using (var frm = Tela<RelCandidatosRegiao.frmRelCandidatosRegiao>())
            {
                frm.txtBairro.Text = "Centro";
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("  Bairro = Centro", rel);
                string[] nomes = Coluna(rel, "nome");
                Assert.Equal(new[] { "RelTest Centro A", "RelTest Centro B" }, nomes.OrderBy(n => n));
                // nomes is kept in listing order, so its index lines up with the same row of
                // quantidade_processos.
                Assert.Equal("1", Coluna(rel, "quantidade_processos")[Array.IndexOf(nomes, "RelTest Centro A")]);
            }
        }

        [Fact]
        public void CandidatosRegiao_filtra_pelo_estado_escolhido()
        {
            Aluno("RelTest Centro MG");
            using (var frm = Tela<RelCandidatosRegiao.frmRelCandidatosRegiao>())
            {
                // Every student from Aluno is in MG, so choosing SP finds nothing and Visualizar
                // stays off.
                frm.cmbUF.Combo.SelectedItem = "SP";
                frm.btnConsultar.PerformClick();
                Assert.False(frm.btnVisualizar.Enabled);

                frm.cmbUF.Combo.SelectedItem = "MG";
                frm.btnConsultar.PerformClick();
                // Choosing MG lists the single student seeded in this test.
                Assert.Equal(new[] { "RelTest Centro MG" }, Coluna(Visualiza(frm), "nome"));
            }
        }

        [Fact]
        public void FluxoCaixa_lista_os_movimentos_do_cliente_e_o_saldo()
        {
            // The other client's received 50 must appear neither in the rows nor in the balance.
            int ag = Cadastro("agentes_tbl", "nome", "RelTest Cliente Fluxo");
            Titulo(ag, 'R', 300, true);
            Titulo(ag, 'P', 80, true);
            Titulo(Cadastro("agentes_tbl", "nome", "RelTest Outro Cliente"), 'R', 50, true);
            using (var frm = Tela<RelFluxoCaixa.frmRelFluxoCaixa>())
            {
                frm.mskDtIni.Text = frm.mskDtFin.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.ldrAgente.SetaValor(new AgentesControl().getById(ag));
                frm.btnConsultar.PerformClick();
                // 300 received minus 80 paid, for the chosen client only.
                Assert.Equal(string.Format("{0:c}", 220), frm.lblSaldo.Text);
                string[] rel = Visualiza(frm);
                Assert.Contains("  id_agentes = " + ag, rel);
                Assert.Equal(new[] { "RelTest Cliente Fluxo", "RelTest Cliente Fluxo" }, Coluna(rel, "cli_nome"));
                // Each bill is one row. The receipt has 300 entered and the payment 0, and sorting
                // as text puts "0.00" first.
                Assert.Equal(new[] { "0.00", "300.00" }, Coluna(rel, "entrada").Select(v => v.Replace(",", ".")).OrderBy(v => v));
            }
        }

        [Fact]
        public void MarcacaoExames_lista_os_exames_praticos_do_dia()
        {
            int instrutor = Cadastro("colaboradores_tbl", "nome", "RelTest Instrutor Marcação");
            int veiculo = Cadastro("veiculos_tbl", "placa", "RTM9012");
            // The theoretical exam on the same day must be dropped once Prático is chosen.
            Exame('P', instrutor, veiculo, "RelTest João", "RelTest Karen");
            Exame('T', instrutor, veiculo, "RelTest Teórico");
            using (var frm = Tela<RelMarcacaoExames.frmRelMarcacaoExames>())
            {
                frm.mskDataInicioProc.Text = frm.mskDataConclusaoProc.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.rdbPratico.Checked = true;
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("  tipo_exame = P", rel);
                Assert.Equal(new[] { "RelTest João", "RelTest Karen" }, Coluna(rel, "nome").OrderBy(n => n));
            }
        }

        [Fact]
        public void VendasProcessos_lista_as_vendas_do_vendedor()
        {
            // The seller is inserted straight into criar_db.operadores_tbl and removed by its name
            // prefix in the constructor.
            int vendedor = Insere("insert into criar_db.operadores_tbl (nome, usuario, desenvolvedor, id_usuarios) values ('RelTest Vendedor', 'reltestvend', 'N', @u)", "@u", Usuario);
            Servicos s = Servico();
            Processo(Aluno("RelTest Luana"), s, 0, vendedor);
            Processo(Aluno("RelTest Mário"), s, 0, vendedor);
            Processo(Aluno("RelTest Sem Vendedor"), s);
            using (var frm = Tela<RelVendasProcessos.frmRelVendasProcessos>())
            {
                // On this screen the lookup named ldrCFC takes the operator loaded by id.
                frm.ldrCFC.SetaValor(new MenuBase.OperadoresControl().getById(vendedor));
                // Only the start date is set.
                frm.dtInicio.Text = DateTime.Today.ToString("dd/MM/yyyy");
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("Relatório: RelVendasProcessosResumido", rel);
                Assert.Contains("  id_operadores = " + vendedor, rel);
                Assert.Equal(new[] { "RelTest Luana", "RelTest Mário" }, Coluna(rel, "nome").OrderBy(n => n));
            }
        }

        [Fact]
        public void ValeAula_nominal_exige_o_aluno_e_lista_as_aulas_dele()
        {
            Colaboradores instrutor = (Colaboradores)new ColaboradoresControl().getById(Cadastro("colaboradores_tbl", "nome", "RelTest Instrutor Vale"));
            Veiculos veiculo = (Veiculos)new VeiculosControl().getById(Cadastro("veiculos_tbl", "placa", "RTV3456"));
            Clientes aluno = Aluno("RelTest Vale");
            // For i = 1 and 2, the string built from 7 + i gives lessons at 08:00 and 09:00, each
            // booked for the student with voucher numbers 1 and 2.
            for (int i = 1; i <= 2; i++)
            {
                MapasAulasPratico aula = new MapasAulasPratico { IDUsuarios = Usuario, Instrutor = instrutor, Veiculo = veiculo, Placa = veiculo.Placa,
                    Data = DateTime.Today, HoraInicio = "0" + (7 + i) + ":00", HoraFim = "0" + (7 + i) + ":50" };
                aula.IDMapasAulasPratico = new MapasAulasPraticoControl().write(aula);
                Assert.True(new MapasAlunosPraticoControl().write(new MapasAlunosPratico { IDUsuarios = Usuario, IDMapasAulasPratico = aula.IDMapasAulasPratico,
                    IDClientes = aluno.IDClientes, NumValeAula = i }) > 0);
            }
            // The booklet number the nominal vouchers count (a parameter of the signed-in user).
            int usuario = MenuBase.VariaveisSistema.IdUsuarios;
            MenuBase.VariaveisSistema.IdUsuarios = Usuario;
            // When GetByChave finds no NUMERO_CARNE_VALE_AULA parameter (key 0), the inner Insere
            // creates it first, and its new id becomes @p for the value row.
            if (new ParametrosControl().GetByChave("NUMERO_CARNE_VALE_AULA", Usuario).GetPK() == 0)
                Insere("insert into parametros_valores_tbl (id_parametros, id_usuarios, data_base, valor) values (@p, @u, '2000-01-01', '0')",
                    "@p", Insere("insert into parametros_tbl (chave, id_usuarios, data_base) values ('NUMERO_CARNE_VALE_AULA', @u, '2000-01-01')", "@u", Usuario), "@u", Usuario);
            // The finally runs inside the using block, so the user id is restored before the form
            // is disposed.
            using (var frm = Tela<RelValeAula.frmRelValeAula>())
            try
            {
                // Nominal vouchers without a student: refused.
                frm.rdbNominal.Checked = true;
                frm.btnConsultar.PerformClick();
                // With Nominal chosen and no student set, nothing is counted.
                Assert.Equal(0, frm.grVisualizacao.QtdRegistros);

                frm.ldrAluno.SetaValor(aluno);
                // With completed lessons included, both of today's lessons are listed.
                frm.chkAulasRealizadas.Checked = true;
                // The summary goes through the report; the vouchers themselves are drawn by frmGeraValeAula.
                frm.chkResumido.Checked = true;
                frm.btnConsultar.PerformClick();
                string[] rel = Visualiza(frm);
                Assert.Contains("Relatório: RelValeAulaAlunoResumido", rel);
                Assert.Equal(new[] { "08:00", "09:00" }, Coluna(rel, "hora_inicio").OrderBy(h => h));
                Assert.Equal(new[] { "1", "2" }, Coluna(rel, "num_vale_aula").OrderBy(n => n));
            }
            finally
            {
                MenuBase.VariaveisSistema.IdUsuarios = usuario;
            }
        }

        [Fact]
        public void ValeAula_sem_vales_imprime_uma_pagina_e_para()
        {
            // Loose vouchers, quantity 0: an A4 page with 10 mm margins, two vouchers a row.
            using (var frm = new RelValeAula.frmGeraValeAula(0, Usuario, 2, 5, 297, 210, 10, 10, 10, 10, 1, 5, "AV", 0, false, false, string.Empty))
            using (var bmp = new System.Drawing.Bitmap(827, 1169))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                // Show runs the form's Load before its page handler is called directly.
                frm.Show();
                // The bitmap's Graphics stands in for the printer, with the same rectangle for
                // margins and page and no PageSettings.
                var pagina = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Rectangle(0, 0, 827, 1169), null);
                // prtDoc_PrintPage is private, so it is found by reflection and invoked with the
                // form as sender.
                typeof(RelValeAula.frmGeraValeAula).GetMethod("prtDoc_PrintPage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { frm, pagina });
                // With no vouchers to draw, the handler must end the job after this page instead
                // of asking for more.
                Assert.False(pagina.HasMorePages);
            }
        }
    }
}
