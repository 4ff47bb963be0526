/*
 * Each test builds its records through the business control classes or raw SQL, all tagged with
 * one fixed user id. It then opens a screen in-process and sets its private fields by reflection
 * through F. Protected handlers are raised through Chama, and the message loop is pumped so timers
 * and validation run. Modais answers or closes the dialogs the screen opens, and the test ends by
 * checking rows in the database. The constructor runs before every test: it deletes the previous
 * rows for that user id, recreates the instructor functions and the parameter rows, and switches
 * the global user. Dispose restores the global user and operator but leaves the rows for the next
 * constructor to delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using dbBase;
using MenuBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The lesson screens against MariaDB, on instructors, vehicles and students entered
    /// through the business classes: CriacaoGradeAulas builds an instructor's grid of practical lessons for a
    /// vehicle, MapaAulasNovo books a student into the practical map, moves and removes the lesson, MarcacaoAutomatica books
    /// a student's lessons automatically, VisualizacaoGradeAula shows the day's lessons per vehicle.
    /// </summary>
    public class AulasTests : IClassFixture<ServicosLocaisFixture>, IDisposable
    {
        /// <summary>
        /// Every row written here carries this id in id_usuarios, and Limpa deletes by it. Rows
        /// from an earlier run or an earlier test are therefore gone before each test starts.
        /// </summary>
        private const int Usuario = 9729;
        /// <summary>
        /// Prefix for names and descriptions. Limpa deletes models, manufacturers, services, items
        /// and disciplines whose description starts with it, because those inserts set no user
        /// column.
        /// </summary>
        private const string P = "Aulas ";
        /// <summary>
        /// Reaches private and protected instance members; F uses it to read form fields and Chama
        /// uses it to invoke protected On... handlers.
        /// </summary>
        private const BindingFlags Campos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Monday of the week after next: every lesson of the tests lies in the future.</summary>
        private static readonly DateTime Segunda = Enumerable.Range(8, 7).Select(d => DateTime.Today.AddDays(d)).First(d => d.DayOfWeek == DayOfWeek.Monday);

        /// <summary>
        /// Ids of the practical and theory instructor functions created in the constructor. They
        /// are also written into the parameters as ID_FUNCAO_INSTRUTOR_PRATICO and
        /// ID_FUNCAO_INSTRUTOR_TEORICO.
        /// </summary>
        private int funcaoPratico, funcaoTeorico;
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the global user and
        /// operator before they are overwritten, and Dispose puts them back.
        /// </summary>
        private readonly int usuarioAntes = VariaveisSistema.IdUsuarios, operadorAntes = VariaveisSistema.idOperador;

        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup and seeding runs before every
        /// test rather than once.
        /// </summary>
        public AulasTests()
        {
            // Date strings typed into the masked fields as dd/MM/yyyy and the times parsed by the
            // screens are read with this thread's culture, so it is fixed to the day-first format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            VariaveisSistema.IdUsuarios = Usuario;
            VariaveisSistema.idOperador = 0;
            // Cleaning must come first: the functions and parameters written next would otherwise
            // sit beside the previous run's rows with the same keys.
            Limpa();
            funcaoPratico = Funcao(P + "Instrutor prático");
            funcaoTeorico = Funcao(P + "Instrutor teórico");
            // The director functions are only needed as parameter values; one test reads
            // ID_FUNCAO_DIRETOR_GERAL back to build an instructor whose function does not teach
            // practical lessons.
            int geral = Funcao(P + "Diretor geral"), ensino = Funcao(P + "Diretor de ensino");
            // The rows a fresh install gets from db/seed.sql (the parameters screen sets most of them).
            var parametros = new Dictionary<string, object>
            {
                { "TEMPO_AULA_PRATICA", "50" }, { "TEMPO_AULA_TEORICA", "50" }, { "TEMPO_AULA_SIMULADOR", "30" },
                { "PERMITIR_AULAS_DOMINGOS", "N" }, { "PERMITIR_AULAS_FERIADOS", "N" }, { "INSTRUTOR_AULA_MESMO_TEMPO", "N" },
                { "HORARIO_PRIMEIRA_AULA_MAPAS", "07" }, { "CAPACIDADE_MAPA_AULA_PRATICA", "1" }, { "FILTRARINSTRUTOR", "N" },
                { "ID_FUNCAO_INSTRUTOR_PRATICO", funcaoPratico }, { "ID_FUNCAO_INSTRUTOR_TEORICO", funcaoTeorico },
                { "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", 0 }, { "ID_FUNCAO_DIRETOR_GERAL", geral }, { "ID_FUNCAO_DIRETOR_ENSINO", ensino },
                { "ID_TIPO_ITENS_AULA", "1" }, { "ID_ARTEFATO_FOTO_CLIENTE", "1" }, { "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE", "1" }
            };
            // Every value is stored as text through ToString, so the ids become their decimal
            // strings. Because the value is then a string, Executa binds it as VarChar.
            foreach (var p in parametros)
                Executa("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values (@c, @v, @u, now())", "@c", p.Key, "@v", p.Value.ToString(), "@u", Usuario);
        }

        /// <summary>
        /// Rows written by the test are not deleted here; they remain until the next constructor's
        /// Limpa.
        /// </summary>
        public void Dispose()
        {
            VariaveisSistema.IdUsuarios = usuarioAntes;
            VariaveisSistema.idOperador = operadorAntes;
        }

        // ---- rows and records the cases need ----

        private static object Executa(string sql, params object[] pares)
        {
            // Builds a plain-text command; the parameters are added to it before it runs.
            IMyCommand cmd = dbUtil.GetMyCommand(sql);
            cmd.ChangeCommandType(CommandType.Text);
            // The params are name/value pairs: ("@u", 9729) binds an Int because the value is an
            // int, while ("@d", "Aulas Fiat") binds a VarChar. An odd count fails at pares[i + 1].
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            // The result is the scalar of the batch. Insere depends on that scalar being the value
            // of the select that follows the insert.
            return SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand());
        }

        private static int Insere(string sql, params object[] pares)
        {
            // The id query runs in the same command as the insert, so last_insert_id() reads the
            // id of that insert. Convert.ToInt32 turns the returned value into the new key.
            return Convert.ToInt32(Executa(sql + "; select last_insert_id()", pares));
        }

        private static DataTable Linhas(string sql)
        {
            return SingleConnect.ExecuteQueryLivreUnhandled(sql);
        }

        private static void Limpa()
        {
            // Child tables are listed before the tables they refer to: pupils before lessons
            // before maps. Each is deleted only for this test user id.
            foreach (string t in new[] { "mapas_alunos_pratico_tbl", "mapas_aulas_pratico_tbl", "mapas_pratico_tbl", "mapas_alunos_tbl", "mapas_aulas_tbl", "mapas_tbl", "salas_tbl", "parametros_tbl", "colaboradores_tbl", "veiculos_tbl", "clientes_tbl", "processos_tbl", "funcoes_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + Usuario, false);
            // Schedule rows have no user column. They are removed once their collaborator is gone,
            // so this must follow the colaboradores_tbl delete above.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from colaboradores_horarios_tbl where id_colaboradores not in (select id_colaboradores from colaboradores_tbl)", false);
            // The model and manufacturer rows are inserted by Veiculo without a user, so they are
            // matched by the description prefix instead.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from veiculos_modelos_tbl where descricao like 'Aulas %'", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from veiculos_fabricantes_tbl where descricao like 'Aulas %'", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from servicos_tbl where descricao like 'Aulas %'", false);
            // Process items and service items go only after their process or service rows are
            // deleted, by keeping those whose parent no longer exists.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from processos_itens_tbl where id_processos not in (select id_processos from processos_tbl)", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from servicos_itens_tbl where id_servico not in (select id_servicos from servicos_tbl)", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from itens_tbl where descricao like 'Aulas %'", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from disciplinas_tbl where descricao like 'Aulas %'", false);
        }

        private static int Funcao(string descricao)
        {
            // A function is a job role; the id returned by write is asserted positive, so a
            // refused record stops the test during setup.
            var f = new blCnhSystem.Funcoes { Descricao = descricao, IDUsuarios = Usuario };
            int id = new FuncoesControl().write(f);
            Assert.True(id > 0);
            return id;
        }

        /// <summary>
        /// Static, so it is shared by every instance and test in the run. Consecutive calls get a
        /// different last base digit.
        /// </summary>
        private static int cpfs;

        /// <summary>A valid CPF not used before in this run.</summary>
        private static string Cpf()
        {
            // Nine base digits: the tick count cut to eight digits, times ten, plus the counter's
            // last digit, padded with D9. The two digits after that are check digits from weighted
            // sums, with weights 10 down to 2 and then 11 down to 2 (d.Count + 1 - i). A remainder
            // under 2 gives 0, otherwise 11 minus the remainder. For base 123456789 the first sum
            // is 210, and 210 % 11 = 1 gives 0. The second sum is 255, and 255 % 11 = 2 gives 9,
            // so the result is 12345678909.
            var d = (Environment.TickCount % 100000000 * 10 + ++cpfs % 10).ToString("D9").Select(c => c - '0').ToList();
            for (int k = 0; k < 2; k++)
            {
                int soma = 0;
                for (int i = 0; i < d.Count; i++) soma += d[i] * (d.Count + 1 - i);
                d.Add(soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            return string.Concat(d);
        }

        private static EnderecoCompleto Endereco()
        {
            // The same fixed address is given to every instructor and student the tests create.
            return new EnderecoCompleto { Cep = "38000000", Logradouro = "Rua A", Numero = "10", Bairro = "Centro", Uf = "MG", IDMunicipios = 3170107 };
        }

        /// <summary>An instructor of the given function, working the given windows ("SE 08:00 12:00").</summary>
        private Colaboradores Instrutor(string nome, int funcao, params string[] horarios)
        {
            // The admission date and the registration expiry are fixed dates, so the record's
            // dates are independent of the day the test runs.
            var c = new Colaboradores
            {
                Nome = P + nome, IDUsuarios = Usuario, Inscricao = Cpf(), IDFuncoes = funcao, DataAdmissao = new DateTime(2015, 1, 5),
                Situacao = 'A', EndCompleto = Endereco(), RegistroInstrutorVencimento = new DateTime(2030, 1, 1)
            };
            foreach (string h in horarios)
            {
                // The window string splits on spaces into the day name, start and end. "SE 08:00
                // 10:00" gives DiasDaSemana.SE, "08:00" and "10:00". An unknown day name makes
                // Enum.Parse throw.
                string[] x = h.Split(' ');
                c.HorariosColaboradores.Add(new ColaboradoresHorarios { Frequencia = (DiasDaSemana)Enum.Parse(typeof(DiasDaSemana), x[0]), HoraInicio = x[1], HoraFim = x[2] });
            }
            // write returns the new key. On refusal the assertion message lists the fields named
            // in Validacoes.
            c.IDColaboradores = new ColaboradoresControl().write(c);
            Assert.True(c.IDColaboradores > 0, string.Join(", ", c.Validacoes.Select(v => v.Campo)));
            // The record is read back so the caller holds it as stored, with its schedule, rather
            // than the object that was written.
            return (Colaboradores)new ColaboradoresControl("", true).getById(c.IDColaboradores);
        }

        private static Veiculos Veiculo(string placa)
        {
            // Each vehicle gets its own manufacturer and model rows. Calling this twice creates
            // two pairs with the same descriptions.
            int fab = Insere("insert into veiculos_fabricantes_tbl (descricao) values (@d)", "@d", P + "Fiat");
            int mod = Insere("insert into veiculos_modelos_tbl (descricao, id_veiculos_fabricantes) values (@d, @f)", "@d", P + "Uno", "@f", fab);
            // An empty list of optional equipment is passed so the vehicle is written without
            // optional rows.
            var v = new Veiculos { Placa = placa, IDVeiculosModelos = mod, Categoria = "B", Simulador = "N", Inativo = "N", IDUsuarios = Usuario, Opcionais = new List<VeiculosOpcCad>() };
            v.IDVeiculos = new VeiculosControl("").write(v);
            Assert.True(v.IDVeiculos > 0, string.Join(", ", v.Validacoes.Select(x => x.Campo)));
            return (Veiculos)new VeiculosControl("").getById(v.IDVeiculos);
        }


        /// <summary>
        /// A student is a client with a started process of the given type. The process is for a
        /// service with 20 practical hours, in category B.
        /// </summary>
        private static Clientes Aluno(string nome, TipoProcesso tipo = TipoProcesso.P)
        {
            Clientes c = new Clientes
            {
                Nome = P + nome, IDUsuarios = Usuario, Inscricao = Cpf(), Nascimento = new DateTime(1990, 5, 10),
                Registro = "MG123", RegistroData = new DateTime(2008, 1, 2), CnhVencimento = new DateTime(2030, 1, 1),
                DataPrimeiraHabilitacao = new DateTime(2010, 1, 1), EndCompleto = Endereco()
            };
            c.IDClientes = new ClientesControl().write(c);
            Assert.True(c.IDClientes > 0, string.Join(", ", c.Validacoes.Select(v => v.Campo)));
            // A new service row is written on each call, so two students never share a service;
            // the theory-lesson test relies on this when it adds an item to one student's service.
            Servicos s = new Servicos { Descricao = P + "1ª habilitação", CargaHorariaPratica = 20, CargaHorariaTeorica = 0 };
            s.IDServicos = new ServicosControl().write(s);
            Processo pr = new Processo { IDUsuarios = Usuario, Cliente = c, IdCliente = c.IDClientes, Servico = s, IdServico = s.IDServicos, TpProc = tipo, SitProcEnum = SituacaoProcesso.Iniciado, CategoriaPretendida = "B" };
            Assert.True(new ProcessoControl().write(pr) > 0, string.Join(", ", pr.Validacoes.Select(v => v.Campo)));
            // The practical lessons bought with the process: an item of the lesson type.
            int item = Insere("insert into itens_tbl (descricao, cnh_categoria, id_tipos_itens, simulador) values (@d, 'B', 1, 'N')", "@d", P + "Aula prática");
            // Ten lessons of that item are attached to the process just written, through a raw
            // insert into processos_itens_tbl.
            Executa("insert into processos_itens_tbl (id_processos, id_itens, quantidade) values (@p, @i, 10)", "@p", pr.IDProcesso, "@i", item);
            // Read back so the caller holds the stored client.
            return (Clientes)new ClientesControl().getById(c.IDClientes);
        }


        /// <summary>Free practical lessons of the instructor in the vehicle on a day (as the grid creation writes them).</summary>
        private static void Horarios(Colaboradores instrutor, Veiculos veiculo, DateTime dia, params string[] inicios)
        {
            // Lessons hang on a week map of the vehicle. This looks for the map from Segunda to
            // Segunda + 5 whatever day is passed, so every day given must lie in that week.
            var capas = new MapasPraticoControl();
            var capa = capas.GetByIdEntidadePeriodo(veiculo.IDVeiculos, Segunda, Segunda.AddDays(5));
            // A key of 0 means no map exists yet. One is created and its new key stored, so
            // repeated calls for the same vehicle reuse it.
            if (capa.GetPK() == 0)
            {
                capa.IDUsuarios = Usuario; capa.EntidadeCapa = veiculo; capa.DataInicio = Segunda; capa.DataFim = Segunda.AddDays(5); capa.DataHoraInclusao = DateTime.Now;
                capa.SetPK(capas.write(capa));
            }
            // Each start becomes a 50-minute lesson: "09:00" gives HoraFim "09:50", formatted
            // hh':'mm. Every write must return a positive key.
            foreach (string h in inicios)
                Assert.True(new MapasAulasPraticoControl().write(new MapasAulasPratico
                {
                    Data = dia, HoraInicio = h, HoraFim = TimeSpan.Parse(h).Add(TimeSpan.FromMinutes(50)).ToString("hh':'mm"), IDUsuarios = Usuario,
                    IDVeiculos = veiculo.IDVeiculos, Instrutor = instrutor, Placa = veiculo.Placa, IDMapasPratico = capa.GetPK()
                }) > 0);
        }

        // ---- driving the screens ----

        private static T F<T>(object frm, string nome)
        {
            // GetField does not return private fields declared in a base class, so the search
            // walks the base types. A wrong name throws ArgumentException, and a wrong T fails at
            // the cast.
            for (Type t = frm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, Campos);
                if (f != null) return (T)f.GetValue(frm);
            }
            throw new ArgumentException(nome);
        }

        private static void Pump(Func<bool> pronto, int segundos = 60)
        {
            // Timers, including Modais' timer and the screens' save timers, tick only while
            // messages are pumped. The condition is checked after each DoEvents until it holds or
            // the time runs out. A timeout does not fail by itself; the assertion that follows
            // reports it.
            DateTime fim = DateTime.Now.AddSeconds(segundos);
            do Application.DoEvents(); while (!pronto() && DateTime.Now < fim);
        }

        /// <summary>
        /// While alive, each modal window the code opens is handed to the given action (which may
        /// click its buttons and return true); the others are closed with OK. Their texts are kept.
        /// </summary>
        private sealed class Modais : IDisposable
        {
            /// <summary>
            /// One entry per dialog: its type name, its caption and the text of every control
            /// inside it. Tests search these entries for the program's messages.
            /// </summary>
            public readonly List<string> Textos = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, and also inside the message loop of a
            /// dialog shown modally from a button click. That lets it answer dialogs whose
            /// ShowDialog would otherwise block the test.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// A dialog is handled once. One the action leaves open is not handed to it again on
            /// the next tick.
            /// </summary>
            private readonly HashSet<Form> tratados = new HashSet<Form>();

            public Modais(Func<Form, bool> acao = null)
            {
                timer.Tick += delegate
                {
                    // The matching forms are copied with ToList because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !tratados.Contains(f)).ToList())
                    {
                        tratados.Add(f);
                        Textos.Add(f.GetType().Name + ": " + f.Text + ": " + string.Join(" ", Todos(f).Select(c => c.Text)));
                        // When there is no action, or it returns false, the dialog is accepted
                        // with OK and closed. Returning true means the action has dealt with the
                        // dialog itself.
                        if (acao == null || !acao(f))
                        {
                            f.DialogResult = DialogResult.OK;
                            f.Close();
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Depth-first: each child is yielded before its own children, so the texts follow the
            /// control tree.
            /// </summary>
            private static IEnumerable<Control> Todos(Control c)
            {
                foreach (Control filho in c.Controls)
                {
                    yield return filho;
                    foreach (Control neto in Todos(filho)) yield return neto;
                }
            }

            public void Dispose()
            {
                // Disposing the timer stops it, so dialogs opened after the using block ends are
                // left alone.
                timer.Dispose();
            }
        }

        /// <summary>The message a field shows after a refusal (a lookup's box tip, or a masked field's text).</summary>
        private static string Erro(Control campo)
        {
            // A lookup shows its error as the tooltip of the inner text box of its box control.
            // Masked fields keep a flag and a message instead; null means no error is flagged.
            if (campo is ListaPesquisas.LoaderForeignNew)
            {
                var caixa = F<NorviTro.CRIARTextBox>(campo, "ctxt");
                return F<ToolTip>(caixa, "tip").GetToolTip(F<TextBox>(caixa, "txt"));
            }
            return F<bool>(campo, "_Erro") ? F<string>(campo, "men") : null;
        }

        // ---- CriacaoGradeAulas ----

        private static CriacaoGradeAulas.frmCriacaoGradeAulas Grade(Colaboradores instrutor, Veiculos veiculo, DateTime ini, DateTime fim)
        {
            // Opened with inclusion allowed. DoEvents runs the messages queued by showing the form
            // before its controls are filled.
            var frm = new CriacaoGradeAulas.frmCriacaoGradeAulas { _id_usuario = Usuario, _Incluir = true };
            frm.Show();
            Application.DoEvents();
            F<RadioButton>(frm, "rdbPratica").Checked = true;
            F<ListaPesquisas.LoaderForeignNew>(frm, "ldrInstrutorPreferencial").SetaValor(instrutor);
            F<ListaPesquisas.LoaderForeignNew>(frm, "ldrVeiculoPreferencial").SetaValor(veiculo);
            F<NorviTro.CRIARMaskEdit>(frm, "mskDtIni").Text = ini.ToString("dd/MM/yyyy");
            F<NorviTro.CRIARMaskEdit>(frm, "mskDtFim").Text = fim.ToString("dd/MM/yyyy");
            // Ten minutes between lessons. With 50-minute lessons this puts starts an hour apart.
            F<NorviTro.CRIARMaskEdit>(frm, "mskIntervaloAulas").Text = "10";
            // Double and triple lessons are off, so every lesson proposed is a single 50-minute
            // one.
            F<CheckBox>(frm, "chkDupla").Checked = F<CheckBox>(frm, "chkTripla").Checked = false;
            return frm;
        }

        [Fact]
        public void Criacao_da_grade_cria_as_aulas_do_instrutor_no_veiculo()
        {
            // Windows on Monday and Tuesday, both 08:00 to 10:00.
            var instrutor = Instrutor("Carlos", funcaoPratico, "SE 08:00 10:00", "TE 08:00 10:00");
            var veiculo = Veiculo("AUL1A11");
            using (var frm = Grade(instrutor, veiculo, Segunda, Segunda.AddDays(1)))
            using (var modais = new Modais(f =>
            {
                // Only the grid dialog is handled here. Its proposal for Monday is checked:
                // 08:00-08:50, then 09:00 after the break. A third lesson would run 10:00-10:50,
                // past the window's end.
                if (!(f is CriacaoGradeAulas.dlgGradeAula)) return false;
                Assert.Equal(new[] { "08:00", "09:00" }, ((CriacaoGradeAulas.dlgGradeAula)f).GetlstGridAulas().Where(l => l.Data == Segunda).Select(l => l.HoraInicio).ToArray());
                // Clicking "mark lessons" writes the proposed grid. Returning true keeps Modais
                // from closing the dialog with OK.
                F<NorviTro.CRIARButton>(f, "btnMarcarAulas").PerformClick();
                return true;
            }))
            {
                F<NorviTro.CRIARButton>(frm, "btnGerarMapa").PerformClick();
                // Writing happens after the dialog, so the loop is pumped until the success
                // message appears, for up to 60 seconds.
                Pump(() => modais.Textos.Any(t => t.Contains("Aulas criadas com sucesso")));
                Assert.Contains(modais.Textos, t => t.Contains("Aulas criadas com sucesso"));
            }
            // Two 50-minute lessons a day with a 10-minute break fit in 08:00-10:00 on Monday and Tuesday.
            DataTable aulas = Linhas("select date_format(data, '%d/%m'), hora_inicio, hora_fim from mapas_aulas_pratico_tbl where id_colaboradores_instrutor = " + instrutor.IDColaboradores + " order by data, hora_inicio");
            Assert.Equal(new[] { "08:00-08:50", "09:00-09:50", "08:00-08:50", "09:00-09:50" }, aulas.Rows.Cast<DataRow>().Select(r => r[1] + "-" + r[2]).ToArray());
            // Both days fall in one week, so a single week map is created for the vehicle.
            Assert.Equal("1", Linhas("select count(*) from mapas_pratico_tbl where id_veiculos = " + veiculo.IDVeiculos).Rows[0][0].ToString());

            // Asked again for the same days, every window is taken by those lessons: none is proposed.
            using (var frm = Grade(instrutor, veiculo, Segunda, Segunda.AddDays(1)))
            using (var modais = new Modais())
            {
                F<NorviTro.CRIARButton>(frm, "btnGerarMapa").PerformClick();
                Pump(() => modais.Textos.Count > 0);
                // Exactly one dialog is shown, and it says no lesson was created.
                Assert.Contains("Nenhuma aula criada.", Assert.Single(modais.Textos));
            }
            // The second attempt wrote nothing, so the four lessons from the first run remain.
            Assert.Equal(4, Linhas("select * from mapas_aulas_pratico_tbl where id_colaboradores_instrutor = " + instrutor.IDColaboradores).Rows.Count);
        }

        [Fact]
        public void Criacao_da_grade_recusa_instrutor_sem_horario_e_periodo_invertido()
        {
            // No schedule windows are passed, so the instructor has no working hours.
            var semHorario = Instrutor("Hugo", funcaoPratico);
            var veiculo = Veiculo("AUL7G77");
            using (var modais = new Modais())
            using (var frm = Grade(semHorario, veiculo, Segunda.AddDays(2), Segunda))
            {
                F<NorviTro.CRIARButton>(frm, "btnGerarMapa").PerformClick();
                // One pump lets the validation mark the fields.
                Application.DoEvents();
                Assert.Equal("Instrutor sem carga horária", Erro(F<Control>(frm, "ldrInstrutorPreferencial")));
                Assert.Equal("Período inválido", Erro(F<Control>(frm, "mskDtIni")));
                // The refusals are shown on the fields themselves, with no dialog, and the form
                // stays usable.
                Assert.True(frm.Enabled);
                Assert.Empty(modais.Textos);

                // An instructor whose function does not teach practical lessons (the general
                // director) leaves only the theory lesson to choose.
                var diretor = Instrutor("Iara", Convert.ToInt32(Linhas("select valor from parametros_tbl where chave = 'ID_FUNCAO_DIRETOR_GERAL' and id_usuarios = " + Usuario).Rows[0][0]), "SE 08:00 10:00");
                F<ListaPesquisas.LoaderForeignNew>(frm, "ldrInstrutorPreferencial").SetaValor(diretor);
                Assert.False(F<RadioButton>(frm, "rdbPratica").Enabled);
                Assert.True(F<RadioButton>(frm, "rdbTeorica").Checked);
            }
            // Neither refusal wrote any practical lesson for this user.
            Assert.Equal(0, Linhas("select * from mapas_aulas_pratico_tbl where id_usuarios = " + Usuario).Rows.Count);
        }

        // ---- MapaAulasNovo (practical map) ----

        /// <summary>The practical map of a vehicle, or the theory map ("Teórico") of a room.</summary>
        private static MapaAulasNovo.frmMapaAulasNovo Mapa(BLBase.busMaster entidade, string parametro = "Prático")
        {
            // All rights are granted, and the special permissions start empty; one test adds a
            // permission later.
            var frm = new MapaAulasNovo.frmMapaAulasNovo { parametro = parametro, _id_usuario = Usuario, _Incluir = true, _Alterar = true, _Excluir = true, PermissoesEspeciais = new List<KeyValuePair<string, bool>>() };
            frm.Show();
            Application.DoEvents();
            // The map opens on the week of Segunda.
            frm.sldDtSemana.CurrentDate = Segunda;
            ComboBox cmb = frm.cmbEntidade.Combo;
            // The combo holds its own instances loaded from the database, so the entry is found by
            // type and key rather than by reference. First throws if the record is not listed.
            cmb.SelectedItem = cmb.Items.Cast<BLBase.busMaster>().First(v => v.GetType() == entidade.GetType() && v.GetPK() == entidade.GetPK());
            Application.DoEvents();
            return frm;
        }

        private static object Chama(object alvo, string metodo, params object[] args)
        {
            for (Type t = alvo.GetType(); t != null; t = t.BaseType)
            {
                // The first method with that name and that number of parameters is taken,
                // searching up the base types, so protected Control handlers such as OnDragEnter
                // are reachable. Among overloads with the same count, the first one found wins.
                MethodInfo m = t.GetMethods(Campos).FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(alvo, args);
            }
            throw new ArgumentException(metodo);
        }

        /// <summary>A click on a menu item (the menu's ItemClicked, as the mouse raises it).</summary>
        private static void Clica(ToolStripDropDown menu, string item)
        {
            // The item is looked up by its name in the menu's Items.
            Chama(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item]));
            // The menu is closed and messages pumped, since the click is raised without the menu
            // ever being shown.
            menu.Close();
            Application.DoEvents();
        }

        /// <summary>Point of the map (client) for a day of the week and a time (the grid starts at 07:00).</summary>
        private static System.Drawing.Point Ponto(MapaAulasNovo.ctlMapa mapa, int dia, string hora)
        {
            // The map's cells, each with a column, a range of row values and a drawing area.
            var pos = F<List<MapaAulasNovo.MapPosition>>(mapa, "_MapPositions");
            // Minutes since 07:00: "08:00" gives 60, and "10:00" gives 180.
            float valor = (float)(TimeSpan.Parse(hora).TotalMinutes - 7 * 60);
            // Picks the cell in that day's column whose range holds the value, with the start
            // inclusive and the end exclusive. It throws if the time is off the grid.
            var p = pos.First(x => x.ColumnIndex == dia && x.RowValueIni <= valor && x.RowValueFin > valor);
            // X is 5 pixels inside the cell. Y is the cell top plus the value's share of the
            // cell's range, scaled to its height, rounded up so the point does not fall above the
            // intended time.
            return new System.Drawing.Point((int)p.Area.X + 5, (int)Math.Ceiling(p.Area.Y + (valor - p.RowValueIni) * p.Area.Height / p.RowValueByPosition));
        }

        /// <summary>Drags data over the map and drops it at the point, as the mouse does.</summary>
        private static void Solta(MapaAulasNovo.ctlMapa mapa, object dados, System.Drawing.Point ponto)
        {
            // DragEventArgs carry screen coordinates, so the client point is converted first.
            var tela = mapa.PointToScreen(ponto);
            // Key state 1 is the left button down. Every effect is allowed and Move is proposed.
            var e = new DragEventArgs(new DataObject(dados), 1, tela.X, tela.Y, DragDropEffects.All, DragDropEffects.Move);
            Chama(mapa, "OnDragEnter", e);
            // The system repeats DragOver while the mouse rests over the target.
            Chama(mapa, "OnDragOver", e);
            Chama(mapa, "OnDragOver", e);
            // The drop is raised only when DragOver left an effect other than None, as a real drag
            // over a refusing target would end without a drop.
            if (e.Effect != DragDropEffects.None)
                Chama(mapa, "OnDragDrop", e);
            Application.DoEvents();
        }

        private static string[] Aulas(Veiculos veiculo)
        {
            // One line per lesson of the vehicle that is not excluded, ordered by start:
            // "08:00-08:50 " followed by its students' names joined by commas. A lesson without
            // students ends after the space.
            return Linhas("select concat(hora_inicio, '-', hora_fim, ' ', coalesce(group_concat(c.nome), '')) from mapas_aulas_pratico_tbl a left join mapas_alunos_pratico_tbl m using (id_mapas_aulas_pratico) left join clientes_tbl c using (id_clientes)"
                + " where a.id_veiculos = " + veiculo.IDVeiculos + " and a.data_hora_exclusao is null group by a.id_mapas_aulas_pratico order by a.hora_inicio").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void Mapa_pratico_marca_move_e_remove_a_aula_do_aluno_e_recusa_horario_em_conflito()
        {
            var veiculo = Veiculo("AUL2B22");
            var ana = Aluno("Ana");
            var bia = Aluno("Bia");
            using (var modais = new Modais())
            using (var frm = Mapa(veiculo))
            {
                // ctlMapa21 is the map control that receives the drops.
                var mapa = frm.ctlMapa21;
                // The student appears in the map's list of students before being dragged onto the
                // map.
                Assert.Contains(frm.dtgClientes.Rows.Cast<DataGridViewRow>(), r => ((Clientes)r.DataBoundItem).IDClientes == ana.IDClientes);

                // Ana dropped on Monday at 08:00: a 50-minute lesson with her, written by the save timer.
                Solta(mapa, new List<Clientes> { ana }, Ponto(mapa, 0, "08:00"));
                // The lesson is written by the screen's save timer, not at the drop, so messages
                // are pumped for up to 10 seconds.
                Pump(() => Aulas(veiculo).Length == 1, 10);
                Assert.Equal(new[] { "08:00-08:50 Aulas Ana" }, Aulas(veiculo));

                // Moved to 10:00 (dragged by its top).
                var aula = (MapaAulasNovo.MapaPraticoContent)mapa.lstData.Single();
                Solta(mapa, new object[] { aula, 0 }, Ponto(mapa, 0, "10:00"));
                Pump(() => Aulas(veiculo)[0].StartsWith("10:00"), 10);
                Assert.Equal(new[] { "10:00-10:50 Aulas Ana" }, Aulas(veiculo));

                // Bia at 09:30 would overlap Ana's lesson: refused with the program's message.
                Solta(mapa, new List<Clientes> { bia }, Ponto(mapa, 0, "09:30"));
                Assert.Contains(modais.Textos, t => t.Contains("O horário conflita com um já adicionado no mapa e não será adicionado."));
                // The refused drop added nothing to the map.
                Assert.Single(mapa.lstData);

                // Removed through the lesson's menu.
                Chama(mapa, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, (int)aula.AreaHold.X + 5, (int)aula.AreaHold.Y + 5, 0));
                Clica(frm.cntMenuMapa, "cntMenuItExcluirAula");
                // Closing the screen writes what its save timer still holds.
                frm.Close();
                Assert.Empty(Aulas(veiculo));
                Assert.Empty(mapa.lstData);
                // The only dialog across the whole test was the conflict refusal.
                Assert.Single(modais.Textos);
            }
        }

        [Fact]
        public void Mapa_pratico_pede_administrador_para_marcar_em_horario_passado()
        {
            var veiculo = Veiculo("AUL6F66");
            var gabi = Aluno("Gabi");
            // Segunda is 8 to 14 days ahead, so three weeks earlier is 7 to 13 days in the past.
            DateTime passada = Segunda.AddDays(-21);
            using (var modais = new Modais(f =>
            {
                // The administrator login is cancelled; any other dialog is closed with OK.
                if (!(f is MenuDinamico.dlgLoginAdministrador)) return false;
                F<NorviTro.CRIARButton>(f, "btnCancelar").PerformClick();
                return true;
            }))
            using (var frm = Mapa(veiculo))
            {
                frm.sldDtSemana.CurrentDate = passada;
                // Refused at the administrator's login: nothing is booked.
                Solta(frm.ctlMapa21, new List<Clientes> { gabi }, Ponto(frm.ctlMapa21, 0, "08:00"));
                Assert.Contains(modais.Textos, t => t.StartsWith("dlgLoginAdministrador"));
                Assert.Empty(frm.ctlMapa21.lstData);

                // With the screen's special permission it is booked without asking.
                int perguntas = modais.Textos.Count;
                frm.PermissoesEspeciais.Add(new KeyValuePair<string, bool>("Marcar Aula em Horário Fechado", true));
                Solta(frm.ctlMapa21, new List<Clientes> { gabi }, Ponto(frm.ctlMapa21, 0, "08:00"));
                // Closed before leaving the using block so the save timer writes the booking that
                // is checked below.
                frm.Close();
                Assert.Equal(perguntas, modais.Textos.Count);
            }
            Assert.Equal(new[] { "08:00-08:50 Aulas Gabi" }, Aulas(veiculo));
        }

        // ---- MarcacaoAutomatica ----

        /// <summary>Answers the lesson-grid dialog of the automatic booking with "Marcar aulas".</summary>
        private static Modais MarcaAulasNaGrade()
        {
            // Any other dialog, such as the final result message, is closed with OK and its text
            // kept.
            return new Modais(f =>
            {
                if (!(f is MarcacaoAutomatica.dlgGradeAula)) return false;
                F<NorviTro.CRIARButton>(f, "btnMarcarAulas").PerformClick();
                return true;
            });
        }

        /// <summary>The automatic booking screen, opened with the student, its process and category B.</summary>
        private static MarcacaoAutomatica.frmMarcacaoAutomatica Marcacao(Clientes aluno)
        {
            // Inclusion is allowed. The student and process lookups are set directly, and category
            // B matches the category of the processes Aluno creates.
            var frm = new MarcacaoAutomatica.frmMarcacaoAutomatica { _id_usuario = Usuario, _Incluir = true };
            frm.Show();
            Application.DoEvents();
            frm.ldrAluno.SetaValor(aluno);
            // Single holds because each student made by Aluno has exactly one process.
            frm.ldrProcesso.SetaValor(new ProcessoControl().GetProcessosNaoCanceladosByClienteList(aluno.IDClientes).Single());
            frm.cmbCategoria.Combo.SelectedValue = UtilCNHSystem.Enums.CategoriasCNHIndividuais.B;
            return frm;
        }

        [Fact]
        public void Marcacao_automatica_marca_as_aulas_do_aluno_na_disponibilidade()
        {
            var instrutor = Instrutor("Davi", funcaoPratico, "SE 08:00 12:00");
            var veiculo = Veiculo("AUL3C33");
            // Four free Monday lessons from 08:00 to 11:50, and one on Tuesday at 08:00.
            Horarios(instrutor, veiculo, Segunda, "08:00", "09:00", "10:00", "11:00");
            Horarios(instrutor, veiculo, Segunda.AddDays(1), "08:00");
            var eva = Aluno("Eva");
            using (var modais = MarcaAulasNaGrade())
            using (var frm = Marcacao(eva))
            {
                Assert.True(frm.rdbPratica.Checked);
                frm.mskDtInicio.Text = Segunda.ToString("dd/MM/yyyy");
                frm.mskDtFinal.Text = Segunda.AddDays(5).ToString("dd/MM/yyyy");

                // Eva is free on Mondays from 09:00 to 11:00; an end before the start is refused.
                frm.cmbFrequencia.Combo.SelectedValue = DiasDaSemana.SE;
                // Start after end is rejected when the window is added.
                frm.mskInicio.Text = "11:00"; frm.mskFinal.Text = "09:00";
                frm.btnAddCargaHoraria.PerformClick();
                Assert.Contains(modais.Textos, t => t.Contains("A hora início deve ser menor que a hora término."));
                frm.cmbFrequencia.Combo.SelectedValue = DiasDaSemana.SE;
                frm.mskInicio.Text = "09:00"; frm.mskFinal.Text = "11:00";
                frm.btnAddCargaHoraria.PerformClick();
                // Only the valid window was added to the availability grid.
                Assert.Equal(1, frm.dtgHorarios.Rows.Count);

                frm.btnGerarGradeDeAulas.PerformClick();
                // Waits for the full or the partial message, so a partial result does not take the
                // whole 60 seconds; the assertion then requires the full one.
                Pump(() => modais.Textos.Any(t => t.Contains("foram marcados corretamente") || t.Contains("Nem todos")));
                Assert.Contains(modais.Textos, t => t.Contains("Todos os horários do aluno foram marcados corretamente."));
            }
            // Booked into the Monday lessons inside her window (09:00-09:50 and 10:00-10:50).
            Assert.Equal(new[] { "09:00", "10:00" }, Linhas("select a.hora_inicio from mapas_alunos_pratico_tbl m join mapas_aulas_pratico_tbl a using (id_mapas_aulas_pratico) where m.id_clientes = " + eva.IDClientes + " order by 1")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void Marcacao_automatica_exige_aluno_processo_e_disponibilidade()
        {
            // Nothing is filled in before asking for the grid.
            using (var modais = new Modais())
            using (var frm = new MarcacaoAutomatica.frmMarcacaoAutomatica { _id_usuario = Usuario, _Incluir = true })
            {
                frm.Show();
                Application.DoEvents();
                frm.btnGerarGradeDeAulas.PerformClick();
                // Assert.Single also proves that only one dialog was shown.
                Assert.Contains("É necessário informar a disponibilidade do aluno.\r\nE preencher os campos obrigatórios", Assert.Single(modais.Textos));
                Assert.Equal("Campo obrigatório", Erro(frm.ldrAluno));
                Assert.Equal("Campo obrigatório", Erro(frm.mskDtInicio));
                // The process is asked for only once a student is chosen.
                Assert.False(frm.ldrProcesso.Enabled);
                frm.ldrAluno.SetaValor(Aluno("Joana"));
                // Choosing a student enables the process lookup and makes it required.
                Assert.True(frm.ldrProcesso.Enabled && frm.ldrProcesso.Obrigatorio);
            }
        }

        // ---- VisualizacaoGradeAula ----

        [Fact]
        public void Visualizacao_da_grade_mostra_as_aulas_do_dia_por_veiculo()
        {
            var instrutor = Instrutor("Edu", funcaoPratico, "SE 08:00 12:00");
            var uno = Veiculo("AUL4D44");
            var gol = Veiculo("AUL5E55");
            DateTime terca = Segunda.AddDays(1);
            // Two lessons of one vehicle and one of the other, all on Tuesday.
            Horarios(instrutor, uno, terca, "08:00", "09:00");
            Horarios(instrutor, gol, terca, "10:00");
            var fabi = Aluno("Fabi");
            // The second vehicle has a single lesson, so Rows[0] is that lesson and the map it
            // belongs to.
            DataRow aula = Linhas("select id_mapas_aulas_pratico, id_mapas_pratico from mapas_aulas_pratico_tbl where id_veiculos = " + gol.IDVeiculos).Rows[0];
            // The student is booked into it by writing the pupil row directly, without a screen.
            Assert.True(new MapasAlunosPraticoControl().write(new MapasAlunosPratico
            {
                IDClientes = fabi.IDClientes, IDMapasAulasPratico = Convert.ToInt32(aula[0]), IDMapasPratico = Convert.ToInt32(aula[1]), IDVeiculos = gol.IDVeiculos,
                IDUsuarios = Usuario, DataHoraInclusao = DateTime.Now
            }) > 0);

            using (var frm = new VisualizacaoGradeAula.frmVisualizacaoGradeAula { _id_usuario = Usuario, _Imprimir = true })
            {
                frm.Show();
                Application.DoEvents();
                F<MapaAulasNovo.SliderDate>(frm, "sldSemana").CurrentDate = terca;
                Application.DoEvents();
                var mapa = frm.ctlMapa21;
                // One column per vehicle with lessons that day, named by plate, in this order.
                Assert.Equal(new[] { "AUL4D44", "AUL5E55" }, mapa.Columns.ToArray());
                var blocos = mapa.lstData.Cast<VisualizacaoGradeAula.MapVisuContent>().OrderBy(b => b.ValueColumn).ThenBy(b => b.ValueRow).ToList();
                // Column index, then the times: both lessons of the first vehicle in column 0, the
                // other vehicle's lesson in column 1.
                Assert.Equal(new[] { "0 08:00-08:50", "0 09:00-09:50", "1 10:00-10:50" }, blocos.Select(b => b.ValueColumn + " " + b.HoraInicio + "-" + b.HoraFim).ToArray());
                // Fabi's lesson is occupied (blue), the others free (white).
                Assert.Equal(new[] { 255, 255, 106 }, blocos.Select(b => (int)b.BackColor.R).ToArray());
                // A day without lessons keeps one empty column.
                F<MapaAulasNovo.SliderDate>(frm, "sldSemana").CurrentDate = terca.AddDays(1);
                Assert.Equal(new[] { "Sem informações" }, mapa.Columns.ToArray());
                Assert.Empty(mapa.lstData);
            }

            // A map of gol whose id is no vehicle's: its lessons, and each alone, carry gol's plate.
            // Gol's open lessons are those of later days and today's still to end.
            Executa("insert into mapas_pratico_tbl (id_mapas_pratico, id_usuarios, id_veiculos) values (972901, @u, @v)", "@u", Usuario, "@v", gol.IDVeiculos);
            // Two minutes ahead, so the first lesson has not ended yet when checked.
            DateTime logo = DateTime.Now.AddMinutes(2);
            // Each entry is "yyyy-MM-dd HH:mm", the lesson day and its end time. They are: today
            // ending in two minutes, today ending at 00:00, tomorrow ending at 00:10, and
            // yesterday ending at 23:59.
            var dias = new[] { logo.ToString("yyyy-MM-dd ") + logo.ToString("HH:mm"), DateTime.Today.ToString("yyyy-MM-dd ") + "00:00", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd ") + "00:10", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd ") + "23:59" };
            int ultima = 0;
            // Substring(0, 10) is the date and Substring(11) the end; every start is 00:00. ultima
            // keeps the key of the last insert, yesterday's lesson.
            foreach (string d in dias)
                ultima = Insere("insert into mapas_aulas_pratico_tbl (id_usuarios, id_mapas_pratico, id_veiculos, id_colaboradores_instrutor, data, hora_inicio, hora_fim) values (@u, 972901, @v, @i, @d, '00:00', @h)",
                    "@u", Usuario, "@v", gol.IDVeiculos, "@i", instrutor.IDColaboradores, "@d", d.Substring(0, 10), "@h", d.Substring(11));
            // All four lessons of that map report the second vehicle's plate.
            Assert.Equal(Enumerable.Repeat("AUL5E55", 4), dbCnhSystem.dbMapasAulasPratico.dbGetMapasAulasBydIdMapas(972901).Rows.Cast<DataRow>().Select(r => r["descricao1"].ToString()));
            Assert.Equal("AUL5E55", dbCnhSystem.dbMapasAulasPratico.dbGetMapasAulasBydIdMapaAula(ultima).Rows.Cast<DataRow>().Single()["descricao1"].ToString());
            // Open means not yet ended. Today's ongoing lesson, tomorrow's, and Tuesday's
            // 10:00-10:50 lesson from Horarios qualify. Today's 00:00 end and yesterday's lesson
            // are excluded, so three remain, compared after sorting.
            Assert.Equal(new[] { dias[0], dias[2], terca.ToString("yyyy-MM-dd ") + "10:50" },
                new MapasAulasPraticoControl().GetAulasAbertasByIdVeiculos(gol.IDVeiculos).Select(a => a.Data.ToString("yyyy-MM-dd ") + a.HoraFim).OrderBy(a => a).ToArray());
        }

        // ---- lessons dated with a time, a moved theory lesson ----

        [Fact]
        public void Aula_marcada_e_movida_no_mapa_pratico_aparece_na_visualizacao_do_dia()
        {
            var veiculo = Veiculo("AUL8H88");
            DateTime terca = Segunda.AddDays(1);
            using (new Modais())
            using (var frm = Mapa(veiculo))
            {
                // Booked on Tuesday at 08:00 (the map keeps the time in the lesson's date), moved to 10:00.
                Solta(frm.ctlMapa21, new List<Clientes> { Aluno("Ivo") }, Ponto(frm.ctlMapa21, 1, "08:00"));
                // Waits for the save timer to write the booking before the move is dragged.
                Pump(() => Aulas(veiculo).Length == 1, 10);
                Solta(frm.ctlMapa21, new object[] { frm.ctlMapa21.lstData.Single(), 0 }, Ponto(frm.ctlMapa21, 1, "10:00"));
                // Closing writes the pending move.
                frm.Close();
            }
            using (var frm = new VisualizacaoGradeAula.frmVisualizacaoGradeAula { _id_usuario = Usuario, _Imprimir = true })
            {
                frm.Show();
                Application.DoEvents();
                F<MapaAulasNovo.SliderDate>(frm, "sldSemana").CurrentDate = terca;
                // The visualization lists the vehicle once, with the lesson at its moved time.
                Assert.Equal(new[] { "AUL8H88" }, frm.ctlMapa21.Columns.ToArray());
                Assert.Equal(new[] { "10:00-10:50" }, frm.ctlMapa21.lstData.Cast<VisualizacaoGradeAula.MapVisuContent>().Select(b => b.HoraInicio + "-" + b.HoraFim).ToArray());
            }
        }

        [Fact]
        public void Marcacao_automatica_oferece_aula_livre_com_horario_no_ultimo_dia()
        {
            var instrutor = Instrutor("Lia", funcaoPratico, "SE 08:00 12:00");
            var veiculo = Veiculo("AUL9J99");
            // A free lesson as the map's "Adicionar horário" writes it: its day plus its start time.
            Horarios(instrutor, veiculo, Segunda.AddHours(9), "09:00");
            var joao = Aluno("João");
            using (var modais = MarcaAulasNaGrade())
            using (var frm = Marcacao(joao))
            {
                // The period ends on the lesson's day.
                frm.mskDtInicio.Text = frm.mskDtFinal.Text = Segunda.ToString("dd/MM/yyyy");
                frm.cmbFrequencia.Combo.SelectedValue = DiasDaSemana.SE;
                frm.mskInicio.Text = "09:00"; frm.mskFinal.Text = "11:00";
                frm.btnAddCargaHoraria.PerformClick();
                frm.btnGerarGradeDeAulas.PerformClick();
                Pump(() => modais.Textos.Any(t => t.Contains("foram marcados corretamente") || t.Contains("Nem todos")));
            }
            // The student is booked into that lesson even though its date carries a time.
            Assert.Equal(new[] { "09:00" }, Linhas("select a.hora_inicio from mapas_alunos_pratico_tbl m join mapas_aulas_pratico_tbl a using (id_mapas_aulas_pratico) where m.id_clientes = " + joao.IDClientes)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void Aula_teorica_movida_no_mapa_fica_no_novo_horario_ao_reabrir()
        {
            // A room with 20 places, which the theory map is then opened on.
            var sala = new Salas { IDSalas = Insere("insert into salas_tbl (descricao, id_usuarios, quantidade_vagas) values (@d, @u, 20)", "@d", P + "Sala 1", "@u", Usuario) };
            // A discipline with 18 hours, created raw and read back through its control; dropping
            // it on the map creates a theory lesson.
            var legislacao = new DisciplinasControl("").getById(Insere("insert into disciplinas_tbl (descricao, carga_horaria) values (@d, 18)", "@d", P + "Legislação"));
            // Start times of this user's theory lessons that are not excluded.
            Func<string[]> aulas = () => Linhas("select hora_inicio from mapas_aulas_tbl where data_hora_exclusao is null and id_usuarios = " + Usuario).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            // The theory lesson item allows one lesson a day in Ana's service.
            var ana = Aluno("Ana teórica");
            // The theory-lesson item gets type 1 and is named in the ID_ITENS_AULA_TEORICA
            // parameter.
            int teorica = Insere("insert into itens_tbl (descricao, id_tipos_itens) values (@d, 1)", "@d", P + "Aula teórica");
            Executa("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('ID_ITENS_AULA_TEORICA', @v, @u, now())", "@v", teorica.ToString(), "@u", Usuario);
            // The item is linked to the service of the student's process with a limit of one
            // lesson a day.
            Executa("insert into servicos_itens_tbl (id_servico, id_item, qtd_limite_aulas_dia) select id_servicos, @i, 1 from processos_tbl where id_clientes = @c", "@i", teorica, "@c", ana.IDClientes);
            Func<string[]> aulasAna = () => Linhas("select a.hora_inicio from mapas_alunos_tbl m join mapas_aulas_tbl a using (id_mapas_aulas) where m.id_clientes = " + ana.IDClientes).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            // The end time the add-slot dialog computes, captured by the handler below.
            string fimSlot = null;
            using (var modais = new Modais(f =>
            {
                // Only the add-slot dialog is handled: start 08:00, quantity index 1, and the
                // computed end is read before the dialog is cancelled, so no slot is written.
                if (!(f is MapaAulasNovo.dlgAddHorarioMapa)) return false;
                // One lesson from 08:00 ends after the lesson time.
                F<NorviTro.CRIARMaskEdit>(f, "mskHoraInício").Text = "08:00";
                F<NorviTro.CRIARComboBox>(f, "cmbQtdadeAula").Combo.SelectedIndex = 1;
                fimSlot = F<NorviTro.CRIARMaskEdit>(f, "mskHoraFim").Text;
                F<NorviTro.CRIARButton>(f, "btnCancelar").PerformClick();
                return true;
            }))
            {
                using (var frm = Mapa(sala, "Teórico"))
                {
                    Solta(frm.ctlMapa21, legislacao, Ponto(frm.ctlMapa21, 0, "08:00"));
                    // The save timer writes the new lesson, so messages are pumped until it
                    // exists.
                    Pump(() => aulas().Length == 1, 10);
                    // Dragging the map's only lesson moves it to 10:00.
                    Solta(frm.ctlMapa21, new object[] { frm.ctlMapa21.lstData.Single(), 0 }, Ponto(frm.ctlMapa21, 0, "10:00"));
                    frm.Close();
                }
                // The reopened map and the database both hold the moved time.
                Assert.Equal(new[] { "10:00" }, aulas());
                using (var frm = Mapa(sala, "Teórico"))
                {
                    Assert.Equal("10:00", ((MapaAulasNovo.MapaTeoricoContent)frm.ctlMapa21.lstData.Single()).objData.HoraInicio);

                    // Ana's first lesson of the day is booked, a second one the same day is over her daily limit.
                    Solta(frm.ctlMapa21, new List<Clientes> { ana }, Ponto(frm.ctlMapa21, 0, "10:00"));
                    // Her first booking is written by the save timer.
                    Pump(() => aulasAna().Length == 1, 10);
                    // The second drop is refused by the daily limit of one and writes nothing.
                    Solta(frm.ctlMapa21, new List<Clientes> { ana }, Ponto(frm.ctlMapa21, 0, "08:00"));
                    frm.Close();
                }
                Assert.Contains(modais.Textos, t => t.Contains("O aluno Aulas Ana teórica já atingiu o limite de aulas diárias."));
                Assert.Equal(new[] { "10:00" }, aulasAna());

                // Without a theory lesson time the new slot's dialog takes 50 minutes, as the map does.
                Executa("delete from parametros_tbl where chave = 'TEMPO_AULA_TEORICA' and id_usuarios = @u", "@u", Usuario);
                using (var frm = Mapa(sala, "Teórico"))
                {
                    // The button opens the add-slot dialog, which the handler above fills and
                    // cancels.
                    frm.btnAddHorario.PerformClick();
                    frm.Close();
                }
                // 08:00 plus 50 minutes.
                Assert.Equal("08:50", fimSlot);
            }
        }

        [Fact]
        public void Instrutor_com_aula_dentro_do_novo_horario_tem_conflito()
        {
            Colaboradores instrutor = Instrutor("Teórico conflito", funcaoTeorico, "SE 07:00 12:00");
            // An existing theory lesson from 08:30 to 09:30 on Monday.
            Insere("insert into mapas_aulas_tbl (id_usuarios, id_colaboradores_instrutor, data, hora_inicio, hora_fim) values (@u, @i, @d, '08:30', '09:30')",
                "@u", Usuario, "@i", instrutor.IDColaboradores, "@d", Segunda.ToString("yyyy-MM-dd"));
            // It lies inside the asked 08:00-10:00 window, so one conflicting row is returned.
            Assert.Equal(1, new MapasAulasControl().GetVerificaColaboradorAula(instrutor.IDColaboradores, "08:00", "10:00", Segunda, 0).Rows.Count);
        }

        [Fact]
        public void Filtro_de_alunos_do_mapa_mantem_a_data_gravada_ao_filtrar()
        {
            // The operator's saved filters: processes started from 01/02/2030, with a contract.
            VariaveisSistema.idOperador = Usuario;
            // The operator's earlier filter rows are removed so only the one written next exists.
            Executa("delete from mapas_configuracoes_tbl where id_operadores = @o", "@o", Usuario);
            // The theory-map filter (type TR) is saved with a start date of 01/02/2030 and "with
            // contract" ticked.
            new MapasConfiguracoesControl().write(new MapasConfiguracoes { IDOperadores = Usuario, TipoMapa = "TR", FAlunosDataInicioProc = new DateTime(2030, 2, 1), FAlunosComContrato = true });
            using (var dlg = new MapaAulasNovo.dlgFiltrosAlunoTeorico())
            {
                dlg.Show();
                Application.DoEvents();
                // Filtering writes the filters back from the dialog's fields.
                F<NorviTro.CRIARButton>(dlg, "btnFiltrar").PerformClick();
            }
            // The saved date and the contract flag 'S' survive the dialog's write unchanged.
            Assert.Equal("01/02/2030|S", Linhas("select concat(date_format(f_alunos_data_inicio_proc, '%d/%m/%Y'), '|', f_alunos_com_contrato) from mapas_configuracoes_tbl where tipo_mapa = 'TR' and id_operadores = " + Usuario).Rows[0][0].ToString());
        }
    }
}
