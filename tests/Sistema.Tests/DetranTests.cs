/*
 * Drives the report and process screens against the socket service and checks the dialogs, grids
 * and database rows that result. The constructor rebuilds user 9718's world on each run: it
 * deletes that user's rows, recreates the user and operator, sets the static session ids, and
 * saves the parameters and a student. Tests that need the service to know the candidate call Dae
 * first. The screens do their socket calls in background work, so each test waits with Aguarda
 * before asserting on the texts DialogWatcher or Janelas caught. Because the session ids are
 * static and the rows are shared, tests that run concurrently would disturb each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using dbBase;
using MenuBase;
using Processos;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The jobs that ask the traffic department's socket service (its stand-in, stubs/SocketDetran,
    /// found through the parameter IP_SND_DETRAN of user 9718): report RelConsultaProdutividade's references and
    /// productivity, report RelControleFrequencia's attendance, Processos's exam query, LADV and DAE; and what each shows
    /// when nothing answers there.
    /// </summary>
    public class DetranTests
    {
        /// <summary>
        /// Usuario owns every row the tests create, and the constructor's deletes are keyed on it;
        /// Operador is the logged-in operator the forms receive.
        /// </summary>
        private const int Usuario = 9718, Operador = 971801;
        private readonly Clientes aluno;
        private readonly int itemLadv;

        public DetranTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Clearing processes, clients and parameters of this user first means a failed earlier
            // run leaves nothing behind that a later assertion could count.
            foreach (string t in new[] { "processos_tbl", "clientes_tbl", "parametros_tbl" })
                Executa("delete from " + t + " where id_usuarios = " + Usuario);
            Executa("delete from criar_db.usuarios_tbl where id_usuarios = " + Usuario);
            Executa("delete from criar_db.operadores_tbl where id_operadores = " + Operador);
            Executa("insert into criar_db.usuarios_tbl (id_usuarios, id_sistemas, nome, usuario, senha, dominio, uf) values (" + Usuario + ", 1, 'Detran Autoescola', 'DETRAN', 'x', 'DETRAN', 'MG')");
            Executa("insert into criar_db.operadores_tbl (id_operadores, id_usuarios, id_sistemas, nome, usuario, senha, desenvolvedor) values (" + Operador + ", " + Usuario + ", 1, 'Detran Atendente', 'atendente', 'x', 'N')");
            // These statics are read by code outside the forms, so they are set before any control
            // or screen is used.
            VariaveisSistema.IdUsuarios = Usuario;
            VariaveisSistema.idOperador = Operador;
            int tipoDoc = Insere("insert into tipos_itens_tbl (descricao) values ('Detran DOCUMENTOS')");
            itemLadv = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor, id_tipo_documento) values ('Detran LADV', " + tipoDoc + ", 0, 1)");
            // IP_SND_DETRAN is the address Dae and the screens read to reach the service. The item
            // and type ids tie the LADV document to the item the Ladv test looks for.
            foreach (var p in new Dictionary<string, object> { { "IP_SND_DETRAN", "127.0.0.1" }, { "ID_ARTEFATO_FOTO_CLIENTE", 0 }, { "ID_TIPO_ITENS_DOCUMENTOS", tipoDoc }, { "ID_TP_DOC_LADV", 1 }, { "ID_ITEM_LADV", itemLadv } })
                Executa(string.Format("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('{0}', '{1}', {2}, '2000-01-01')", p.Key, p.Value, Usuario));
            // A new municipality per run gives a new auto-increment id, and Cpf and the student's
            // name are built from it, so each run registers a CPF no earlier row holds.
            int municipio = Insere("insert into criar_db.municipios_tbl (municipio, uf) values ('Detran Uberaba', 'MG')");
            aluno = new Clientes
            {
                Nome = "Detran Aluno " + municipio, IDUsuarios = Usuario, Inscricao = Cpf(municipio), Nascimento = new DateTime(1995, 3, 4),
                Registro = "MG123", RegistroOrgao = "SSP", RegistroUf = "MG", RegistroData = new DateTime(2012, 1, 2), DataHoraInclusao = DateTime.Now,
                EndCompleto = new EnderecoCompleto { Cep = "38000000", Logradouro = "Rua A", Numero = "10", Bairro = "Centro", Uf = "MG", IDMunicipios = municipio }
            };
            aluno.IDClientes = new ClientesControl().write(aluno);
            // On failure, the message lists the fields ClientesControl rejected.
            Assert.True(aluno.IDClientes > 0, string.Join(", ", aluno.Validacoes.Select(v => v.Campo)));
        }

        private static void Executa(string sql)
        {
            SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        private static int Insere(string sql)
        {
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(sql + "; select last_insert_id()"));
        }

        /// <summary>A valid CPF made from n (a new one for each test).</summary>
        private static string Cpf(int n)
        {
            // The number is padded to nine digits, for example n = 1 gives 000000001; the two
            // check digits are appended in the loop below.
            var d = n.ToString("D9").Select(c => c - '0').ToList();
            for (int k = 0; k < 2; k++)
            {
                int soma = 0;
                // Weights run from Count + 1 down to 2 over the digits present. For n = 1, the
                // first pass gives soma = 1·2 = 2, so the check digit is 9. The second pass gives
                // 1·3 + 9·2 = 21, and 21 % 11 = 10, so the digit is 1: the result is 00000000191.
                for (int i = 0; i < d.Count; i++) soma += d[i] * (d.Count + 1 - i);
                // A remainder of 0 or 1 yields the check digit 0; any other remainder r yields 11
                // − r.
                d.Add(soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            return string.Concat(d);
        }

        /// <summary>The DAE of the student's first exam as dlgDAE's worker asks it (the service notes the candidate).</summary>
        private void Dae()
        {
            // The municipality goes as its id, the same value the productivity test later finds
            // among the Ciretran codes.
            var op = new Operacao3018 { Identidade = aluno.Registro, Orgao_Expedidor = "SSP", Uf_Expedicao = "MG", Nome = aluno.Nome, CPF = aluno.Inscricao, Municipio = aluno.EndCompleto.IDMunicipios.ToString() };
            bool ok;
            string msg;
            ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(new XmlControl().Write(new List<Operacao3018> { op })), out ok, out msg, new ParametrosControl().GetByChave("IP_SND_DETRAN", Usuario).Valor, "3334");
            // ok false means the exchange failed, and msg becomes the failure text.
            Assert.True(ok, msg);
        }

        /// <summary>Lets the screen's background work (the socket calls) finish.</summary>
        private static void Aguarda(Func<bool> pronto)
        {
            // Waits at most 200 × 50 ms, about ten seconds, and returns quietly on timeout; the
            // assertions that follow then report the failure.
            for (int i = 0; i < 200 && !pronto(); i++)
            {
                // Pending window messages are handled here, since the test thread blocks the
                // form's message loop while it waits.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static T Relatorio<T>() where T : PrintCnhSystem.frmRelatorioBase, new()
        {
            // Permissions and user are set before Show, so the form loads with printing allowed
            // for this user and operator.
            T frm = new T { _id_usuario = Usuario, _id_oper_logado = Operador, _Imprimir = true };
            frm.Show();
            return frm;
        }

        /// <summary>The process screen with a new process of the student (or a saved one of a service, opened).</summary>
        private frmProcessos Processo(bool salvo = false)
        {
            if (salvo)
            {
                // A new service row per call, so the process always points to a service that
                // exists.
                int servico = Insere("insert into servicos_tbl (descricao) values ('Detran 1ª habilitação')");
                Processo p = new Processo { IDUsuarios = Usuario, Cliente = aluno, IdCliente = aluno.IDClientes, IdServico = servico, Servico = (Servicos)new ServicosControl().getById(servico),
                    TpProc = TipoProcesso.P, SitProcEnum = SituacaoProcesso.Iniciado, CategoriaPretendida = "B" };
                Assert.True(new ProcessoControl().write(p) > 0);
            }
            frmProcessos frm = new frmProcessos { _id_usuario = Usuario, _id_oper_logado = Operador };
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm.Show();
            Application.DoEvents();
            if (salvo)
            {
                // The filter text narrows the list to the student's process, and editarts then
                // opens it in the editor.
                frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = aluno.Nome;
                ProcessosTests.F<ToolStripMenuItem>(frm, "editarts").PerformClick();
                return frm;
            }
            ProcessosTests.F<ToolStripMenuItem>(frm, "novoTs").PerformClick();
            // A new process only needs the student set in the name lookup; it is not saved.
            frm.ldrNome.SetaValor(aluno);
            return frm;
        }

        /// <summary>An item of the screen's Detran menu, as a click on it.</summary>
        private static void Detran(Control item)
        {
            // Control's OnClick is protected; calling it through reflection raises Click on any
            // Control type, with or without PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        // ---- one test per job ----

        [Fact]
        public void ConsultaProdutividade_lista_as_referencias_e_os_candidatos_do_mes()
        {
            // The productivity reply is only expected to contain a candidate the service has
            // already received through a DAE.
            Dae();
            string municipio = aluno.EndCompleto.IDMunicipios.ToString();
            using (var frm = Relatorio<RelConsultaProdutividade.frmRelConsultaProdutividade>())
            using (DialogWatcher d = new DialogWatcher())
            {
                frm.btnConsultarReferencias.PerformClick();
                Aguarda(() => d.Textos.Count > 0);
                Assert.Contains("Operação concluída com sucesso.", d.Textos.Single());
                Assert.Contains(municipio, frm.cboCiretran.Combo.Items.Cast<Retorno1020_1.Ciretran>().Select(c => c.CiretranCodigo));
                // The Ciretran combo is keyed by code, here the municipality id the DAE sent.
                frm.cboCiretran.Combo.SelectedValue = municipio;
                frm.cboMes.Combo.SelectedItem = DateTime.Today.ToString("MM");
                frm.cboAno.Combo.SelectedItem = DateTime.Today.Year.ToString();

                frm.btnConsultarProdutividade.PerformClick();
                Aguarda(() => d.Textos.Count > 1);
                Assert.Contains("Operação concluída com sucesso.", d.Textos[1]);
                // Exactly one row, with the student's name in the first cell, shows the month's
                // list holds only this candidate.
                Assert.Equal(new[] { aluno.Nome }, frm.dgvConsultas.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(6, frm.dgvConsultas.Columns.Count);
                Assert.True(frm.btnVisualizar.Enabled);
            }
        }

        [Fact]
        public void ControleFrequencia_traz_o_aluno_do_servico()
        {
            Dae();
            using (var frm = Relatorio<RelControleFrequencia.frmRelControleFrequencia>())
            using (DialogWatcher d = new DialogWatcher())
            {
                frm.ldrAluno.SetaValor(aluno);
                frm.btnConsultaFrequencia.PerformClick();
                // The group box being enabled again is the sign the query finished; no dialog is
                // expected on success.
                Aguarda(() => frm.groupBox1.Enabled);
                Assert.Empty(d.Textos);
                // The attendance the service gave is kept for the report: the student it knows.
                DataTable t = SingleConnect.ExecuteQueryLivreUnhandled("select nome, cpf from controle_frequencia_tbl where ip = '" + UtilCNHSystem.FuncoesDeRede.GetIP() + "'");
                Assert.Equal(aluno.Nome + "|" + aluno.Inscricao, t.Rows[0][0] + "|" + t.Rows[0][1]);
            }
        }

        [Fact]
        public void ConsultaExames_acha_o_candidato_so_depois_da_DAE()
        {
            using (frmProcessos frm = Processo())
            {
                // d is declared outside the using blocks so its texts can still be read after the
                // watcher is disposed.
                DialogWatcher d;
                using (d = new DialogWatcher())
                {
                    Detran(frm.btnConsultarExames);
                    Aguarda(() => d.Textos.Count > 0 && frm.pnlEditor.Enabled);
                }
                // Before any DAE, the service does not know the candidate, so the query returns
                // the not-found message.
                Assert.Contains("Não foram encontrada informações para a consulta.", d.Textos.Single());
                Dae();
                using (d = new DialogWatcher())
                {
                    Detran(frm.btnConsultarExames);
                    Aguarda(() => d.Textos.Count > 0 && frm.pnlEditor.Enabled);
                }
                Assert.Contains("Operação concluída com sucesso.", d.Textos.Single());
            }
        }

        [Fact]
        public void ConsultaExames_preenche_o_exame_pendente_e_acrescenta_a_nova_tentativa()
        {
            int medico = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor) values ('Detran Exame médico', 0, 0)");
            int teorico = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor) values ('Detran Exame teórico', 0, 0)");
            // ID_EXAME_MEDICO and ID_EXAME_TEORICO tell TrataExames which grid row is which exam.
            Executa(string.Format("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('ID_EXAME_MEDICO', '{0}', {2}, '2000-01-01'), ('ID_EXAME_TEORICO', '{1}', {2}, '2000-01-01')", medico, teorico, Usuario));
            using (frmProcessos frm = Processo())
            {
                // The medical exam not yet taken; the theory exam failed on 01/03.
                frm.dgvExames.DataSource = new BindingList<ProcessosExames>
                {
                    new ProcessosExames { IDItens = medico, Tentativa = 1 },
                    new ProcessosExames { IDItens = teorico, Tentativa = 1, DataHoraRealizacao = new DateTime(2024, 3, 1), Situacao = "R" }
                };
                // The reply of the exam query: medical exam passed on 01/02, theory exam passed on 01/04.
                object ctl = ProcessosTests.F<object>(frm, "ControlerForm");
                // TrataExames is private, so it is called on the form's controller through
                // reflection with a hand-built reply instead of a socket call.
                ctl.GetType().GetMethod("TrataExames", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[]
                {
                    new Retorno1000 { DtExameMedico = new DateTime(2024, 2, 1), ResultadoMedico = "Apto", DataExame = new DateTime(2024, 4, 1), ResultadoExame = "Aprovado" }
                });
                // Traced: the pending medical exam keeps attempt 1 and takes 01/02 with A; the
                // failed theory attempt is left as it was; the passed theory exam becomes a new
                // attempt 2 dated 01/04.
                Assert.Equal(new[] { "1 01/02/2024 A", "1 01/03/2024 R", "2 01/04/2024 A" },
                    ((BindingList<ProcessosExames>)frm.dgvExames.DataSource).Select(p => p.Tentativa + " " + p.DataHoraRealizacao.ToString("dd/MM/yyyy") + " " + p.Situacao));
                // A reply's occurrences are read into the list the caller is given.
                var lido = new Retorno1000();
                lido.Read("<operacao codigo=\"1000\"><ocorrencia><ordem>1</ordem><data>01/03/2024</data><texto>Reprovado</texto><descricao>Exame teórico</descricao></ocorrencia></operacao>");
                Assert.Equal(new[] { "1 01/03/2024 Reprovado Exame teórico" }, lido.Ocorrencias.Select(o => o.Ordem + " " + o.Data.ToString("dd/MM/yyyy") + " " + o.Texto + " " + o.Descricao));
            }
        }

        [Fact]
        public void Ladv_confirmada_entra_nos_documentos_do_processo()
        {
            using (frmProcessos frm = Processo())
            using (DialogWatcher d = new DialogWatcher(DialogResult.Yes))
            {
                Detran(frm.btnLadv);
                Aguarda(() => d.Textos.Count > 1 && frm.pnlEditor.Enabled);
                Assert.Contains("Confirme os dados para enviar a ladv", d.Textos[0]);
                Assert.Contains("CPF:" + aluno.Inscricao, d.Textos[0]);
                Assert.Contains("A LADV foi incluída nos documentos do processo.", d.Textos[1]);
                ProcessosDocumentos ladv = ((BindingList<ProcessosDocumentos>)frm.dgvDocumentos.DataSource).Single(p => p.IDItem == itemLadv);
                // The stored content must begin with the PDF signature %PDF.
                Assert.Equal("%PDF", Encoding.ASCII.GetString(ladv.Conteudo, 0, 4));
            }
        }

        [Fact]
        public void Dae_da_inscricao_para_exame_volta_do_servico_e_fecha_o_dialogo()
        {
            using (frmProcessos frm = Processo(true))
            {
                ProcessosTests.Janelas j;
                // Quando runs the handler when the dlgDAE shows, and Detran is called inside the
                // using so the handler is registered when the button opens the dialog.
                using (j = new ProcessosTests.Janelas().Quando<dlgDAE>(dlg =>
                {
                    // Selecting the exam registration type is enough for Concluir; the CPF is
                    // expected to be filled in from the saved process's student.
                    dlg.cboTpDae.Combo.SelectedValue = UtilCNHSystem.Enums.TipoDAE.inscricao_exame_habilitacao;
                    Assert.Equal(aluno.Inscricao, dlg.txtCPF.Text);
                    dlg.btnConcluirF.PerformClick();
                    // Without an answer the dialog stays open for a retry: closed later, the test fails.
                    var fim = new System.Windows.Forms.Timer { Interval = 15000 };
                    // Closing only after 15 s makes a missing reply show up as a missing PDF
                    // message, not as a test that never ends.
                    fim.Tick += delegate { fim.Dispose(); dlg.Close(); };
                    fim.Start();
                }))
                    Detran(frm.btnEmitirDAE);
                Assert.Contains("PDF aberto no navegador", j.Textos.Single());
            }
        }

        [Fact]
        public void Dae_sem_tipo_e_recusada_e_a_primeira_hora_livre_do_exame_e_marcada()
        {
            using (frmProcessos frm = Processo(true))
            {
                var j = new ProcessosTests.Janelas();
                using (j.Quando<dlgDAE>(dlg =>
                {
                    dlg.btnConcluirF.PerformClick();
                    // The combo's private error state is read through ProcessosTests.F, since the
                    // form shows it without a dialog.
                    Assert.True(ProcessosTests.F<bool>(dlg.cboTpDae, "_erro"));
                    Assert.Equal("Campo obrigatório", ProcessosTests.F<string>(dlg.cboTpDae, "_msg"));
                    dlg.cboTpDae.Combo.SelectedValue = UtilCNHSystem.Enums.TipoDAE.adicao_categoria;
                    dlg.txtCNH.Text = "MG" + aluno.IDClientes;
                    dlg.cmbCategoriaAtual.Combo.SelectedValue = UtilCNHSystem.Enums.CategoriasCNH.B;
                    dlg.mskDataNascimento.Text = "04/03/1995";
                    dlg.ldrMunicipio16.SetaValor(new MunicipiosControl().getById(aluno.EndCompleto.IDMunicipios));
                    dlg.mskDataDae16.Text = DateTime.Today.AddDays(7).ToString("dd/MM/yyyy");
                    // The date is a week ahead, giving the hour search a future day.
                    dlg.btnBuscarHorarios.PerformClick();
                    // Pressed again while the search still runs, the button does nothing.
                    dlg.btnBuscarHorarios.PerformClick();
                    // Once the E034 reply's message is answered, the day's first free hour is chosen and
                    // booked; a dialog still open after 15 s is closed and the test fails.
                    var passo = new System.Windows.Forms.Timer { Interval = 100 };
                    // n counts 100 ms ticks; after 150 of them, about 15 s, the dialog is closed.
                    int n = 0;
                    passo.Tick += delegate
                    {
                        // A single text with index 0 means the E034 message has been answered and
                        // the hours are loaded; 08:00 is then chosen and Concluir pressed once
                        // more.
                        if (++n > 150) dlg.Close();
                        else if (j.Textos.Count == 1 && dlg.cbHoras.Combo.SelectedIndex == 0)
                        {
                            dlg.cbHoras.Combo.SelectedValue = "08:00";
                            dlg.btnConcluirF.PerformClick();
                        }
                    };
                    // The timer is disposed with the dialog so no tick touches a closed form.
                    dlg.FormClosed += delegate { passo.Dispose(); };
                    passo.Start();
                }))
                    Detran(frm.btnEmitirDAE);
                // Two texts: the E034 message, then the PDF notice.
                Assert.Equal(2, j.Textos.Count);
                Assert.Contains("PDF aberto no navegador", j.Textos[1]);
            }
        }

        [Fact]
        public void Sem_o_servico_cada_tela_da_a_sua_mensagem()
        {
            // Another loopback address, where nothing answers, so every call fails to connect.
            Executa("update parametros_tbl set valor = '127.0.0.2' where chave = 'IP_SND_DETRAN' and id_usuarios = " + Usuario);
            using (DialogWatcher d = new DialogWatcher())
            {
                // RelConsultaProdutividade shows nothing: its dialog comes only with a reply.
                using (var frm = Relatorio<RelConsultaProdutividade.frmRelConsultaProdutividade>())
                {
                    // The worker is private; it is read through reflection because no dialog marks
                    // the end of this query.
                    var consulta = (BackgroundWorker)frm.RelControl.GetType()
                        .GetField("bgWorkDetranReferencias", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm.RelControl);
                    frm.btnConsultarReferencias.PerformClick();
                    Aguarda(() => !consulta.IsBusy);
                    // One more round of messages lets the completion handler run before the
                    // checks.
                    Application.DoEvents();
                    Assert.Empty(d.Textos);
                    // Without a reply, the combo keeps only the item it already had.
                    Assert.Equal(1, frm.cboCiretran.Combo.Items.Count);
                }
                using (var frm = Relatorio<RelControleFrequencia.frmRelControleFrequencia>())
                {
                    frm.ldrAluno.SetaValor(aluno);
                    frm.btnConsultaFrequencia.PerformClick();
                    Aguarda(() => d.Textos.Count > 0 && frm.groupBox1.Enabled);
                    Assert.Contains("Dado inválidos", d.Textos.Single());
                    Assert.Equal(0, frm.dgvConsultas.Rows.Count);
                }
                using (frmProcessos frm = Processo())
                {
                    foreach (Control item in new Control[] { frm.btnConsultarExames, frm.btnLadv })
                    {
                        // The count before each click lets the wait and the assertion look only at
                        // the new message.
                        int n = d.Textos.Count;
                        Detran(item);
                        Aguarda(() => d.Textos.Count > n && frm.pnlEditor.Enabled);
                        Assert.Contains("Não foi possível se conectar ao serviço de envio.", d.Textos.Last());
                    }
                }
            }
        }
    }
}
