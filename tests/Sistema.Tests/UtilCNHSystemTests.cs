/*
 * Exercises the UtilCNHSystem helpers and screens with xUnit. Most tests build a control directly
 * and read its properties. The last tests write a lesson map to the database and drive the lesson
 * dialog against it. Small builders (Item, Alunos, Insere, MapaComAula, Dialogo) prepare the
 * input, so each test sets only what it checks. Both database tests reset and reuse the rows of
 * one user id, and dialog messages are asserted through the texts that DialogWatcher gathers while
 * it is in scope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using dbBase;
using UtilCNHSystem;
using UtilCNHSystem.Enums;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// UtilCNHSystem: the rules the lesson-map and exam screens rest on (the map item's lock,
    /// colours, texts and capacity; the exam item's type/category rules; the lesson-time dialog),
    /// the text and validation helpers, the certificate status, and the lesson opening/closing
    /// dialog writing to MariaDB.
    /// </summary>
    public class UtilCNHSystemTests : IClassFixture<ServicosLocaisFixture>
    {
        /// <summary>
        /// Every row the database tests insert or delete carries this user id, so the cleanup in
        /// MapaComAula reaches only these rows, apart from the subject, which is removed by
        /// description.
        /// </summary>
        private const int Usuario = 9755;

        public UtilCNHSystemTests()
        {
            // xUnit builds a new instance for each test, so this puts pt-BR on the running thread
            // before every test; the dd/MM/yyyy dates parsed below depend on it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        private static T Controle<T>(Control pai, string nome) where T : Control
        {
            // The true argument searches nested controls too, so controls inside panels are found;
            // First throws when no control has that name, and the test fails at the lookup.
            return (T)pai.Controls.Find(nome, true).First();
        }

        // ---- text and validation helpers ----

        [Fact]
        public void Tratamentos_extraiDado_de_campo_ausente_da_pagina_e_vazio()
        {
            // The field's marker is absent from the page, and the expected result is an empty
            // string rather than null or an exception.
            Assert.Equal("", Tratamentos.extraiDado("<input name='cnpj' value='12345678000199'>", "name='mensErro358' ", "value='", "'>"));
        }

        [Fact]
        public void Tratamentos_extraem_dados_e_convertem_horas_e_dias()
        {
            // The markers are used in order: field marker, then value marker, then the closing
            // marker that ends the returned text, so 42 comes back without quotes.
            Assert.Equal("42", Tratamentos.extraiDado("<td name='x' value='42'>", "name='x' ", "value='", "'>"));
            Assert.Equal("", Tratamentos.extraiDado("<td>", "name='y' ", "value='", "'>"));
            // Other text between the field's name and its value.
            Assert.Equal("42", Tratamentos.extraiDado("<td name='x'  value='42'>", "name='x' ", "value='", "'>"));
            Assert.Equal("42", Tratamentos.extraiDado("<td name='x' id='x' value='42'>", "name='x' ", "value='", "'>"));

            // 0.77 h × 60 = 46.2 min, kept as 46 minutes.
            Assert.Equal(new TimeSpan(18, 46, 0), Tratamentos.HoraFracionadaToTimeSpam(18.77));
            // 0.995 h × 60 = 59.7 min rounds to 60, which carries into the hour and gives 2:00
            // rather than 1:60.
            Assert.Equal(new TimeSpan(2, 0, 0), Tratamentos.HoraFracionadaToTimeSpam(1.995));

            // The empty masked text (only spaces and separators) counts as no date and gives
            // DateTime.MinValue. An impossible date such as 31 February gives null, so the two
            // cases stay distinct.
            Assert.Equal(DateTime.MinValue, Tratamentos.TrataDataNaoObrigatoria("  /  /"));
            Assert.Null(Tratamentos.TrataDataNaoObrigatoria("31/02/2020"));
            // A valid day read as dd/MM/yyyy under the culture set in the constructor.
            Assert.Equal(new DateTime(2020, 12, 25), Tratamentos.TrataDataNaoObrigatoria("25/12/2020"));

            // The order 023/030 sort instructor hours by: Sunday first, holidays after Saturday,
            // the groupings before every single day.
            var dias = new[] { DiasDaSemana.FE, DiasDaSemana.SA, DiasDaSemana.SS, DiasDaSemana.DM, DiasDaSemana.SD, DiasDaSemana.SE };
            Assert.Equal(new[] { DiasDaSemana.SD, DiasDaSemana.SS, DiasDaSemana.DM, DiasDaSemana.SE, DiasDaSemana.SA, DiasDaSemana.FE },
                dias.OrderBy(Tratamentos.AtribuiValorDiaSemana).ToArray());
        }

        [Fact]
        public void Validacoes_de_email_hora_e_tamanho()
        {
            // Several addresses separated by semicolons pass when each is valid; a trailing
            // semicolon makes the whole text invalid, as does an address without @.
            Assert.True(Validacoes.ValidaEmail("ana@escola.com;bia@escola.com.br"));
            Assert.False(Validacoes.ValidaEmail("ana@escola.com;"));
            Assert.False(Validacoes.ValidaEmail("ana.escola.com"));

            // Hour 24 with zero minutes passes; minute 60 and a missing hour part are rejected.
            Assert.True(Validacoes.ValidarHora("24:00"));
            Assert.False(Validacoes.ValidarHora("00:00"));
            Assert.False(Validacoes.ValidarHora("12:60"));
            Assert.False(Validacoes.ValidarHora(":30"));

            string msg;
            // The limit is inclusive: exactly TamanhoMaximoImagens bytes passes, one more byte
            // fails, and the reason comes back in msg.
            Assert.True(Validacoes.ValidarTamanhoArquivo(new byte[Constants.TamanhoMaximoImagens], out msg));
            Assert.False(Validacoes.ValidarTamanhoArquivo(new byte[Constants.TamanhoMaximoImagens + 1], out msg));
            Assert.Contains("superior ao máximo permitido(1 megabytes)", msg);
        }

        [Fact]
        public void Verificacao_de_conexao_vai_ao_servidor_das_configuracoes()
        {
            // Round trip to the biometrics server's root given by ServicosSet (the local replacement).
            Assert.True(Validacoes.VerificaInternet());
        }

        // ---- biometrics capture dialog ----

        [Fact]
        public void Captura_de_biometria_encerra_so_o_java_do_programa()
        {
            // Two stand-ins named java (copies of tail, waiting on /dev/null): one started by the
            // program itself, as its browser starts the page's applet, and one started by another
            // program (a shell that stays its parent).
            string pasta = Path.Combine(Path.GetTempPath(), "UtilCNH_java");
            Directory.CreateDirectory(pasta);
            string java = Path.Combine(pasta, "java");
            // tail is copied under the name java so the lookup by process name finds it; -f
            // /dev/null keeps it waiting until killed.
            File.Copy("/usr/bin/tail", java, true);
            // Started directly, so its parent is the test process itself.
            Process doPrograma = Process.Start(new ProcessStartInfo(java, "-f /dev/null") { UseShellExecute = false });
            // Started through sh, and the trailing true keeps the shell alive as the parent of
            // this java copy instead of being replaced by it.
            Process outroPrograma = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"'" + java + "' -f /dev/null; true\"") { UseShellExecute = false });
            Process javaAlheio = null;
            // Polls for up to 50 × 100 ms = 5 s until the shell's copy appears, since it starts
            // only after sh itself does.
            for (int i = 0; i < 50 && javaAlheio == null; i++)
            {
                Thread.Sleep(100);
                javaAlheio = Process.GetProcessesByName("java").FirstOrDefault(p => p.Id != doPrograma.Id);
            }
            try
            {
                Assert.NotNull(javaAlheio);
                using (var dlg = new dlgCapturaBiometria())
                {
                    // The control object is built over dlg and not kept; only the dialog is used
                    // afterwards.
                    new dlgCapturaBiometriaControl("Biometria", new Clientes(), new ClientesControl(), "Incluindo", Color.LightGray, dlg);
                    dlg.Show();
                    Application.DoEvents();
                    // Showing the dialog is expected to end the java started by this program
                    // within 5 s, while the copy whose parent is the shell must still be listed.
                    Assert.True(doPrograma.WaitForExit(5000));
                    Assert.Contains(javaAlheio.Id, Process.GetProcessesByName("java").Select(p => p.Id));
                    // Closed before any page has loaded.
                    dlg.Close();
                }
            }
            finally
            {
                // Runs even when an assertion fails; killing the shell's java lets sh reach true
                // and exit, which the last wait allows 5 s for.
                if (!doPrograma.HasExited) doPrograma.Kill();
                if (javaAlheio != null && Process.GetProcessesByName("java").Any(p => p.Id == javaAlheio.Id)) javaAlheio.Kill();
                outroPrograma.WaitForExit(5000);
            }
        }

        // ---- lesson map item (ItemMapaAula) ----

        private static ItemMapaAula Item(string tipo, int capacidade, DateTime data, string inicio, string fim, DateTime agora)
        {
            // The lesson type letter and capacity are set in the initializer, before the date and
            // times are assigned.
            var item = new ItemMapaAula(new ContextMenuStrip(), 50, 50, 5) { tipo_aula = tipo, Capacidade = capacidade };
            // Sets the reference time that the lock test varies, so lock decisions compare against
            // agora rather than the real clock.
            item._DataAtualCarregamento = agora;
            item.Data = data;
            item.HoraInicio = inicio;
            item.HoraFim = fim;
            return item;
        }

        private static List<AlunoParaMapaAula> Alunos(params string[] nomes)
        {
            // Ids start at 900 and follow list position, so the second student gets 901, which the
            // removal test asserts.
            return nomes.Select((n, i) => new AlunoParaMapaAula { IDClientes = 900 + i, Nome = n }).ToList();
        }

        [Fact]
        public void Item_do_mapa_trava_fora_da_janela_da_aula()
        {
            DateTime aula = new DateTime(2020, 12, 25, 8, 0, 0);
            // For the lesson 08:00–08:50: at 08:30 it is open, at 09:05 (15 minutes after the end)
            // it is locked, and an hour before the start it is not locked yet.
            Assert.False(Item("T", 4, aula, "08:00", "08:50", aula.AddMinutes(30)).Travado);
            Assert.True(Item("T", 4, aula, "08:00", "08:50", aula.AddMinutes(65)).Travado);
            Assert.False(Item("T", 4, aula, "08:00", "08:50", aula.AddMinutes(-60)).Travado);
            // A date without time (a cleared tile) never locks.
            Assert.False(Item("T", 4, aula.Date, "08:00", "08:50", aula.AddDays(3)).Travado);
        }

        [Fact]
        public void Cor_do_item_segue_ocupacao_feriado_e_horario_passado()
        {
            // Tomorrow at 08:00, so the item is neither past nor locked whatever time the test
            // runs.
            DateTime amanha = DateTime.Today.AddDays(1).AddHours(8);
            var item = Item("T", 4, amanha, "08:00", "08:50", DateTime.Now);
            item.Alunos = Alunos("Ana");
            // With capacity 4, one student gives the lightest blue, three give the middle blue,
            // and four (full) give the darkest.
            Assert.Equal(Color.FromArgb(143, 211, 248).ToArgb(), item.BackColor.ToArgb());
            item.Alunos = Alunos("Ana", "Bia", "Caio");
            Assert.Equal(Color.FromArgb(106, 173, 255).ToArgb(), item.BackColor.ToArgb());
            item.Alunos = Alunos("Ana", "Bia", "Caio", "Davi");
            Assert.Equal(Color.FromArgb(9, 137, 208).ToArgb(), item.BackColor.ToArgb());

            var pratica = Item("P", 1, amanha, "08:00", "08:50", DateTime.Now);
            pratica.Alunos = Alunos("Ana");
            // A practical lesson with its single seat taken shows IndianRed instead of a blue
            // shade.
            Assert.Equal(Color.IndianRed.ToArgb(), pratica.BackColor.ToArgb());

            var passada = Item("T", 4, DateTime.Today.AddDays(-1).AddHours(8), "08:00", "08:50", DateTime.Now);
            passada.Alunos = Alunos("Ana");
            // A lesson dated yesterday turns gray even with free seats.
            Assert.Equal(Color.Gray.ToArgb(), passada.BackColor.ToArgb());

            var feriado = Item("T", 4, amanha, "08:00", "08:50", DateTime.Now);
            feriado.feriados = new List<DateTime> { amanha.Date };
            // AtualizaFundo is called after assigning the holiday list and before the colour is
            // read; PowderBlue marks a lesson on a holiday.
            feriado.AtualizaFundo();
            Assert.Equal(Color.PowderBlue.ToArgb(), feriado.BackColor.ToArgb());
        }

        [Fact]
        public void Item_do_mapa_limita_alunos_a_capacidade()
        {
            DateTime amanha = DateTime.Today.AddDays(1).AddHours(8);
            var item = Item("T", 2, amanha, "08:00", "08:50", DateTime.Now);
            using (DialogWatcher d = new DialogWatcher())
            {
                // Three students for two seats: the first two in list order are kept, and the text
                // counts 2 of 2.
                item.SetAlunos(Alunos("Ana", "Bia", "Caio"));
                Assert.Equal(new[] { "Ana", "Bia" }, item.Alunos.Select(a => a.Nome).ToArray());
                Assert.Equal("Alunos: 2 de 2", item.txtAluno);

                // Adding to a full item keeps the count at 2. Both the over-capacity message
                // naming the first 2 kept and the full-slot message are expected among the
                // captured texts.
                item.SetAlunos(Alunos("Davi"));
                Assert.Equal(2, item.Alunos.Count);
                Assert.Contains(d.Textos, t => t.Contains("excede a capacidade") && t.Contains("2 primeiro(s)"));
                Assert.Contains(d.Textos, t => t.Contains("O horário escolhido está lotado."));
            }

            var individual = Item("P", 1, amanha, "08:00", "08:50", DateTime.Now);
            // "Aluno: Ana " is 11 characters and the next word would pass 12, so the name breaks
            // after its first word; every line ends with CRLF, the last one too.
            individual.MaxLetras = 12;
            individual.Aluno = Alunos("Ana Maria Souza")[0];
            Assert.Equal("Aluno: Ana \r\nMaria Souza\r\n", individual.txtAluno);
        }

        [Fact]
        public void Remocao_de_alunos_do_mapa_devolve_removidos_e_faltas()
        {
            var alunos = Alunos("Ana", "Bia", "Caio");
            using (var dlg = new frmRemoveAlunoMapasAulas(alunos))
            {
                dlg.Show();
                // Column 1 marks a student for removal and column 2 marks an absence; rows follow
                // the order of the list passed in.
                var grade = Controle<DataGridView>(dlg, "dgvAlunos");
                grade.Rows[1].Cells[1].Value = true;   // Bia sai da aula
                grade.Rows[2].Cells[2].Value = true;   // Caio faltou
                ((IButtonControl)Controle<Control>(dlg, "btnConcluido")).PerformClick();

                // Removed students come back both as objects and by client id and leave Alunos;
                // absent students stay in Alunos with Faltou set.
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(new[] { "Bia" }, dlg.AlunosRemove.Select(a => a.Nome).ToArray());
                Assert.Equal(new[] { 901 }, dlg.AlunosRemoveByIdCliente.ToArray());
                Assert.Equal(new[] { "Ana", "Caio" }, dlg.Alunos.Select(a => a.Nome).ToArray());
                Assert.Equal(new[] { false, true }, dlg.Alunos.Select(a => a.Faltou).ToArray());
            }
        }

        // ---- exam item (ItemExamesMarcacao) and lesson-time dialog ----

        [Fact]
        public void Exame_teorico_recusa_categoria_e_pratico_monta_o_texto()
        {
            using (var tela = new Form())
            using (DialogWatcher d = new DialogWatcher())
            {
                // The maximums are set first; choosing the practical type then gives a capacity of
                // 3, taken from _MAX_ALUNO_EXAME_PRATICO.
                var exame = new ItemExamesMarcacao { _MAX_ALUNO_EXAME_PRATICO = 3, _MAX_ALUNO_EXAME_TEORICO = 20 };
                tela.Controls.Add(exame);
                exame.Tipo_aula = TipoAulaExame.Pr;
                exame.Categoria = CategoriasCNHIndividuais.B;
                exame.Instrutor = new Colaboradores { Nome = "Ana" };
                Assert.Equal(3, exame.Capacidade);
                // The text starts with the type name, the category and the instructor, joined by "
                // - ".
                Assert.StartsWith("Prático - B - Ana", exame.txtCategoria);

                // Switching to theory while a category is set is refused: the type stays practical
                // and a message is shown.
                exame.Tipo_aula = TipoAulaExame.Te;
                Assert.Equal(TipoAulaExame.Pr, exame.Tipo_aula);
                Assert.Contains(d.Textos, t => t.Contains("Não é possível adicionar o tipo teórico se informado uma categoria."));
            }
        }

        [Fact]
        public void Horario_da_aula_calcula_quantidade_e_fim()
        {
            using (var dlg = new dlgHorarioAula("08:00", "09:10", 50, 45, 5, 'P'))
            {
                // 70 minutes of 45-minute lessons round up to 2; the end follows the count.
                Assert.Equal(2, dlg.numQtdadeAulas.Value);
                // 08:00 to 09:10 is 70 minutes, and 70 / 45 ≈ 1.56 rounds up to 2 lessons; the end
                // is the start plus 2 × 45 = 90 minutes, 09:30.
                Assert.Equal("09:30", dlg.hrFechamento.Text);
                dlg.numQtdadeAulas.Value = 3;
                // Changing the count recomputes the end: 3 × 45 = 135 minutes after 08:00 is
                // 10:15.
                Assert.Equal("10:15", dlg.hrFechamento.Text);
            }
            // A type letter other than the accepted ones is rejected with ArgumentException at
            // construction.
            Assert.Throws<ArgumentException>(() => new dlgHorarioAula("08:00", "09:00", 50, 50, 5, 'X'));
        }

        // ---- certificate status ----

        [Fact]
        public void Situacao_do_certificado_no_texto_e_no_cursor()
        {
            using (var status = new StatusCertificado())
            {
                // The status sentence is read from the first label of this type inside the
                // control.
                var rotulo = status.Controls.OfType<NorviTro.CRIARLabel>().First();
                status.NomeCertificado = "Prático";
                status.NumeroCertificado = "123";
                status.SitCertificado = SituacaoCertificado.Impresso;
                Assert.Equal("Certificado Prático, Número:123 Emitido.", rotulo.Text);
                // Without a click handler and a certificate, the cursor stays an arrow.
                Assert.Equal(Cursors.Arrow, status.Cursor);

                // Once a handler is attached and a certificate assigned, the cursor turns into a
                // hand.
                status.StatusCert_Clik += delegate { };
                status.Certificado = new ProcessosCertificados();
                Assert.Equal(Cursors.Hand, status.Cursor);

                // The pending sentence keeps the name but drops the number; the no-certificate
                // sentence uses neither.
                status.SitCertificado = SituacaoCertificado.Pendente;
                Assert.Equal("Certificado Prático não emitido.", rotulo.Text);
                status.SitCertificado = SituacaoCertificado.SemCertificado;
                Assert.Equal("Não é emitido certificado para esse serviço.", rotulo.Text);
            }
        }

        // ---- lesson opening and closing (frmManutAula) ----

        private static int Insere(string sql, params object[] pares)
        {
            // Appends a query for the last generated id, so the scalar returned is the key of the
            // row just inserted by the same command.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            // pares alternates parameter name and value; int values are sent as Int and every
            // other value as VarChar.
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
        }

        private static object Valor(string sql)
        {
            return SingleConnect.ExecuteCMDLivreEscalar(sql);
        }

        /// <summary>A theory lesson of the map with an instructor, a subject and two students.</summary>
        private static int MapaComAula(out int[] clientes)
        {
            // Deletes this user's rows from every table the builder fills, listed from lesson
            // students down to rooms, so each test starts from the same state.
            foreach (string t in new[] { "aulas_alunos_tbl", "aulas_tbl", "mapas_alunos_tbl", "mapas_aulas_tbl", "mapas_tbl", "clientes_tbl", "colaboradores_tbl", "salas_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + Usuario, false);
            // Subjects are removed by description because the insert below does not tag them with
            // the user id.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from disciplinas_tbl where descricao = 'UtilCNH Legislação'", false);
            int sala = Insere("insert into salas_tbl (descricao, id_usuarios, quantidade_vagas) values ('UtilCNH Sala', @u, 10)", "@u", Usuario);
            // The map spans only the current date, like the lesson below.
            int mapa = Insere("insert into mapas_tbl (id_salas, id_usuarios, data_inicio, data_fim) values (@s, @u, curdate(), curdate())", "@s", sala, "@u", Usuario);
            int instrutor = Insere("insert into colaboradores_tbl (nome, situacao, id_usuarios) values ('UtilCNH Instrutor', 'A', @u)", "@u", Usuario);
            int disciplina = Insere("insert into disciplinas_tbl (descricao, carga_horaria) values ('UtilCNH Legislação', 10)");
            clientes = new[] { "UtilCNH Ana", "UtilCNH Bia" }
                .Select(n => Insere("insert into clientes_tbl (nome, id_usuarios) values (@n, @u)", "@n", n, "@u", Usuario)).ToArray();
            // One 08:00–08:50 lesson with a lesson count of 1, tied to the instructor and subject
            // just created.
            int mapaAula = Insere("insert into mapas_aulas_tbl (id_mapas, data, hora_inicio, hora_fim, id_colaboradores_instrutor, id_disciplinas, id_usuarios, qtd_aulas) " +
                "values (@m, curdate(), '08:00', '08:50', @i, @d, @u, 1)", "@m", mapa, "@i", instrutor, "@d", disciplina, "@u", Usuario);
            // Both clients join the lesson under process 77, not marked absent; later asserts
            // check that 77 reaches the lesson's attendance rows.
            foreach (int c in clientes)
                Insere("insert into mapas_alunos_tbl (id_mapas, id_mapas_aulas, id_clientes, id_disciplinas, id_processos, faltou, id_usuarios) values (@m, @a, @c, @d, 77, 'N', @u)",
                    "@m", mapa, "@a", mapaAula, "@c", c, "@d", disciplina, "@u", Usuario);
            return mapaAula;
        }

        /// <summary>
        /// The map's lesson as the screen hands it over (read piece by piece: MapasAulasControl.getById
        /// needs a servico_disc column that mapas_aulas_completos_com_alunos_vw lacks).
        /// </summary>
        private static frmManutAula Dialogo(int mapaAula)
        {
            // Reads the row straight from the table and parses it; the instructor and subject are
            // then filled in with the names the builder inserted.
            DataRow linha = SingleConnect.ExecuteQueryLivre("select * from mapas_aulas_tbl where id_mapas_aulas = " + mapaAula).Rows[0];
            var mapa = (MapasAulas)new MapasAulasControl().ParseSingleRowDataTable(linha);
            mapa.Instrutor = new Colaboradores { IDColaboradores = Convert.ToInt32(linha["id_colaboradores_instrutor"]), Nome = "UtilCNH Instrutor" };
            mapa.Disciplina = new Disciplinas { IDDisciplinas = Convert.ToInt32(linha["id_disciplinas"]), Descricao = "UtilCNH Legislação" };
            // The students come from the map's student rows, and those same rows give the client
            // list passed as the dialog's second argument.
            mapa.mpAlunos = new MapasAlunosControl().GetMapasAlunosByIdMapasAulas(mapaAula);
            var alunos = mapa.mpAlunos.Select(m => m.Cliente).ToList();
            // The lesson's date and end time are passed again separately, along with the user id
            // that owns the rows.
            return new frmManutAula(mapa, alunos, mapa.mpAlunos, mapa.Data, mapa.HoraFim, Usuario);
        }

        [Fact]
        public void Aula_do_mapa_abre_com_a_chamada_e_depois_fecha()
        {
            int[] clientes;
            int mapaAula = MapaComAula(out clientes);

            using (var dlg = Dialogo(mapaAula))
            {
                dlg.Show();
                var grade = Controle<DataGridView>(dlg, "dgvAlunos");
                // One row per map student. Column 1 is presence, and the first row is expected
                // present without being touched, so only the second row is cleared.
                Assert.Equal(2, grade.Rows.Count);
                grade.Rows[1].Cells[1].Value = false;   // Bia não veio
                ((IButtonControl)Controle<Control>(dlg, "btnConcluido")).PerformClick();
                // Confirming the roll call creates the lesson record.
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            var aula = new AulasControl().GetAulasByIdMapaAulas(mapaAula);
            Assert.True(aula.IDAulas > 0);
            // The first opening stores a theory lesson with an opening time and no closing time
            // (MinValue), with attendance only for the student left checked, carrying process 77.
            Assert.Equal('T', aula.Tipo);
            Assert.NotEqual(DateTime.MinValue, aula.DataHoraAbertura);
            Assert.Equal(DateTime.MinValue, aula.DataHoraFechamento);
            var aulasAlunos = new AulasAlunosControl().GetAulasAlunosByIdAulasList(aula.IDAulas);
            Assert.Equal(new[] { clientes[0] }, aulasAlunos.Select(a => a.IDClientes).ToArray());
            Assert.Equal(77, aulasAlunos[0].IDProcessos);
            // The student's info form counts the lessons of the student's own process.
            using (var info = new frmInfoAlunos(new List<Clientes> { new Clientes { IDClientes = clientes[0], Nome = "UtilCNH Ana", IdProcesso = 77 } }))
                Assert.Contains(DialogWatcher.Todos(info).OfType<Label>(), l => l.Text == "O aluno realizou 1 aulas de 15.");

            // Opening the same lesson again finds it open: the button now closes it, and the grid
            // lists only the student recorded as present.
            using (var dlg = Dialogo(mapaAula))
            {
                dlg.Show();
                Assert.Equal("Fechar aula", Controle<Control>(dlg, "btnConcluido").Text);
                Assert.Equal(1, Controle<DataGridView>(dlg, "dgvAlunos").Rows.Count);
                ((IButtonControl)Controle<Control>(dlg, "btnConcluido")).PerformClick();
            }
            // Closing stamps a closing time on the lesson and on the student's attendance row.
            aula = new AulasControl().GetAulasByIdMapaAulas(mapaAula);
            Assert.NotEqual(DateTime.MinValue, aula.DataHoraFechamento);
            Assert.NotEqual(DateTime.MinValue, new AulasAlunosControl().GetAulasAlunosByIdAulasList(aula.IDAulas)[0].DataHoraFechamento);

            // A closed lesson opens with the confirm button disabled, so it can be neither opened
            // nor closed again.
            using (var dlg = Dialogo(mapaAula))
            {
                dlg.Show();
                Assert.False(Controle<Control>(dlg, "btnConcluido").Enabled);
            }
        }

        [Fact]
        public void Aula_sem_aluno_presente_nao_abre()
        {
            int[] clientes;
            int mapaAula = MapaComAula(out clientes);
            using (var dlg = Dialogo(mapaAula))
            using (DialogWatcher d = new DialogWatcher())
            {
                dlg.Show();
                var grade = Controle<DataGridView>(dlg, "dgvAlunos");
                // Clearing presence on every row must block the opening.
                foreach (DataGridViewRow linha in grade.Rows)
                    linha.Cells[1].Value = false;
                ((IButtonControl)Controle<Control>(dlg, "btnConcluido")).PerformClick();
                Assert.Contains(d.Textos, t => t.Contains("Marque ao menos um aluno presente."));
                // The dialog does not confirm, and the check below expects no lesson row for this
                // map lesson.
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Null(new AulasControl().GetAulasByIdMapaAulas(mapaAula));
        }
    }
}
