/*
 * Exercises the Processos screen and the students' registration against the database as user 9739,
 * with the rows the tests need built in the constructor. The constructor first deletes that user's
 * bills, process child rows, processes, clients, agents and parameters, plus every row described
 * with the 'Processos ' prefix. It then inserts item types, items, a service with its items and
 * category, a two-instalment payment term, a payment form and the candidate. Tests open screens
 * through Abre or NovoAluno, reach controls by reflection with F and move between process steps
 * with Etapa. Each click that opens modal windows is wrapped in a Janelas, which answers them and
 * fails the test if a prepared step throws or never runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseForm;
using blCnhSystem;
using dbBase;
using MenuBase;
using Processos;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Processos: a candidate's process opened on the screen, its items (with their bills),
    /// fees and documents added through the screen's dialogs, saved and found again; the rules the
    /// job rests on (client and service before items, items below the service's minimum, a fee the
    /// service requires, an exam that depends on another); and the students' registration
    /// (Clientes) the process's student lookup names. Against MariaDB, with the rows a process
    /// needs (item types, items, a service, a payment term) inserted as their registrations would.
    /// </summary>
    public class ProcessosTests
    {
        /// <summary>
        /// A user of the tests' own, so cleanup by id_usuarios reaches only these rows.
        /// </summary>
        private const int Usuario = 9739;
        /// <summary>
        /// Prefix of names and descriptions; cleanup deletes rows by it.
        /// </summary>
        private const string P = "Processos ";
        /// <summary>
        /// Ids of the rows the constructor inserts, fresh for each test because xUnit creates a new
        /// instance per test.
        /// </summary>
        private int tipoTaxa, tipoDoc, itemAula, itemTaxa, itemTaxa2, itemDoc, exameMedico, examePratico, servico, condicao, forma;
        private blCnhSystem.Clientes aluno;

        public ProcessosTests()
        {
            // pt-BR, so dates typed in dd/MM/yyyy and the screens' number formats follow Brazilian
            // rules.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            VariaveisSistema.IdUsuarios = Usuario;
            // Cleanup runs children before parents: bills, the process child tables, processes and
            // the user's other rows, then service links and instalments before the services, items
            // and terms.
            Executa("delete from titulos_tbl where id_usuarios = " + Usuario);
            foreach (string t in new[] { "processos_itens_tbl", "processos_itens_agrupamento_tbl", "processos_documentos_tbl", "processos_taxas_tbl", "processos_exames_tbl", "processos_complementares_tbl", "processos_aulas_adicionais_tbl" })
                Executa("delete from " + t + " where id_processos in (select id_processos from processos_tbl where id_usuarios = " + Usuario + ")");
            foreach (string t in new[] { "processos_tbl", "clientes_contatos_tbl", "clientes_tbl", "agentes_tbl", "parametros_tbl" })
                Executa("delete from " + t + " where id_usuarios = " + Usuario);
            Executa("delete from servicos_itens_tbl where id_servico in (select id_servicos from servicos_tbl where descricao like 'Processos %')");
            Executa("delete from servicos_categorias_tbl where id_servicos in (select id_servicos from servicos_tbl where descricao like 'Processos %')");
            Executa("delete from parcela_condicoes_pagamento_tbl where id_condicoes_pagamento in (select id_condicoes_pagamento from condicoes_pagamento_tbl where descricao like 'Processos %')");
            // The 'TAXA' type has no prefix and is only reached through its items, so this delete
            // must run before the items go.
            Executa("delete from tipos_itens_tbl where id_tipos_itens in (select id_tipos_itens from itens_tbl where descricao like 'Processos %')");
            foreach (string t in new[] { "servicos_tbl", "itens_tbl", "tipos_itens_tbl", "condicoes_pagamento_tbl", "formas_pagamento_tbl" })
                Executa("delete from " + t + " where descricao like 'Processos %'");

            // What the registrations of item types, items, services and payment terms give.
            tipoTaxa = Insere("insert into tipos_itens_tbl (descricao) values ('TAXA')");
            tipoDoc = Insere("insert into tipos_itens_tbl (descricao) values ('Processos DOCUMENTOS')");
            int tipoAula = Insere("insert into tipos_itens_tbl (descricao) values ('Processos AULA')");
            // These parameters tell the screens which item types are fees, documents, lessons and
            // exams.
            Parametro("ID_TIPO_ITENS_TAXA", tipoTaxa);
            Parametro("ID_TIPO_ITENS_DOCUMENTOS", tipoDoc);
            Parametro("ID_TIPO_ITENS_AULA", tipoAula);
            Parametro("ID_ARTEFATO_FOTO_CLIENTE", 0);
            // The supplier named as the default on both fee items.
            int fornecedor = Insere("insert into agentes_tbl (nome, cnpj_cpf, id_usuarios, tipo, tipo_agente) values ('Processos Detran', '', " + Usuario + ", 'J', 'T')");
            itemAula = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor) values ('Processos Aula prática', " + tipoAula + ", 80)");
            itemTaxa = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor, id_fornecedor, regulamentado) values ('Processos Taxa de exame', " + tipoTaxa + ", 100, " + fornecedor + ", 'S')");
            itemTaxa2 = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor, id_fornecedor) values ('Processos Taxa de LADV', " + tipoTaxa + ", 45, " + fornecedor + ")");
            int tipoExame = Insere("insert into tipos_itens_tbl (descricao) values ('Processos EXAMES')");
            Parametro("ID_TIPO_ITENS_EXAMES", tipoExame);
            exameMedico = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor) values ('Processos Exame médico', " + tipoExame + ", 0)");
            // id_itens_dependente ties the practical exam to the medical one, which the exam test
            // relies on.
            examePratico = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor, id_itens_dependente) values ('Processos Exame prático', " + tipoExame + ", 0, " + exameMedico + ")");
            itemDoc = Insere("insert into itens_tbl (descricao, id_tipos_itens, valor, id_tipo_documento) values ('Processos Identidade', " + tipoDoc + ", 0, 1)");
            servico = Insere("insert into servicos_tbl (descricao, carga_horaria_pratica, carga_horaria_teorica, emite_certificado, emite_contrato) values ('Processos 1ª habilitação', 20, 0, 'N', 'N')");
            Executa("insert into servicos_categorias_tbl (id_servicos, categoria) values (" + servico + ", 'B')");
            // The service asks for 2 lessons, 1 exam fee and 1 document. These quantities are the
            // minimums the save checks, and the exam fee becomes the fee that cannot be removed.
            foreach (int[] it in new[] { new[] { itemAula, 2 }, new[] { itemTaxa, 1 }, new[] { itemDoc, 1 } })
                Executa("insert into servicos_itens_tbl (id_servico, id_item, quantidade, pago_pelo_cliente) values (" + servico + ", " + it[0] + ", " + it[1] + ", 0)");
            // Two instalments, the first due after 0 days and the second after 30.
            condicao = Insere("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values ('Processos 2x', 2, 'N')");
            Executa("insert into parcela_condicoes_pagamento_tbl (id_condicoes_pagamento, numero_parcela, quantidade_dias) values (" + condicao + ", 1, 0), (" + condicao + ", 2, 30)");
            forma = Insere("insert into formas_pagamento_tbl (descricao) values ('Processos Dinheiro')");

            // The candidate, and the financial agent of type 'C' that the bills of the process name
            // (the students' registration records both; here they are the rows it leaves).
            aluno = new blCnhSystem.Clientes
            {
                Nome = P + "Carla", IDUsuarios = Usuario, Inscricao = "39710429027", Nascimento = new DateTime(1995, 3, 4),
                Registro = "MG123", RegistroData = new DateTime(2012, 1, 2), DataHoraInclusao = DateTime.Now,
                EndCompleto = new EnderecoCompleto { Cep = "38000000", Logradouro = "Rua A", Numero = "10", Bairro = "Centro", Uf = "MG", IDMunicipios = 3170107 }
            };
            // write returns the new id; when validation fails, the assertion message lists the
            // fields in Validacoes.
            aluno.IDClientes = new ClientesControl().write(aluno);
            Assert.True(aluno.IDClientes > 0, string.Join(", ", aluno.Validacoes.Select(v => v.Campo)));
            // Uses the same document number as the client's inscricao.
            Executa("insert into agentes_tbl (nome, cnpj_cpf, id_usuarios, tipo, tipo_agente) values ('Processos Carla', '39710429027', " + Usuario + ", 'F', 'C')");
        }

        // ---- shared steps ----

        private static void Executa(string sql)
        {
            SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        private static int Insere(string sql)
        {
            // Appends select last_insert_id(), so one command both inserts and returns the new
            // auto-increment id.
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(sql + "; select last_insert_id()"));
        }

        private static void Parametro(string chave, object valor)
        {
            // The value is formatted inside quotes, so numbers such as ids are stored as text.
            Executa(string.Format("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('{0}', '{1}', {2}, '2000-01-01')", chave, valor, Usuario));
        }

        private static DataTable Linhas(string sql)
        {
            return SingleConnect.ExecuteQueryLivreUnhandled(sql);
        }

        /// <summary>A field of a screen or dialog (the designers keep them internal).</summary>
        internal static T F<T>(object frm, string nome)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type t = frm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(frm);
            }
            // An unknown name throws with that name, so a renamed control fails the test in a
            // readable way.
            throw new ArgumentException(nome);
        }

        private frmProcessos Abre()
        {
            frmProcessos frm = new frmProcessos();
            // All four permission flags are set before Show, so they are in place while the screen
            // loads.
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm._id_usuario = Usuario;
            // DoEvents lets the load handlers finish before the test touches controls.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static void Clica(frmCadastroBaseNew frm, string item)
        {
            F<ToolStripMenuItem>(frm, item).PerformClick();
        }

        /// <summary>Clicks a step of the process on the left, which shows its page.</summary>
        private static void Etapa(Control etapa)
        {
            // The step controls react to Click, but OnClick is protected, so it is invoked by
            // reflection; DoEvents lets the page switch complete.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(etapa, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>A new process of the candidate on the open screen: client, service, category B, practical.</summary>
        private void Novo(frmProcessos frm)
        {
            Clica(frm, "novoTs");
            frm.ldrNome.SetaValor(aluno);
            // Single throws unless the combo's list holds the constructor's service exactly once.
            frm.cmbServico.Combo.SelectedItem = ((IEnumerable<Servicos>)frm.cmbServico.Combo.DataSource).Single(s => s.IDServicos == servico);
            frm.cmbCategoria.Combo.SelectedIndex = 1;
            // TipoProcesso.P is the practical process type the summary names.
            frm.cmbTipoProcesso.Combo.SelectedValue = TipoProcesso.P;
        }

        /// <summary>The items dialog with the given items (quantity 1 each), paid in 2.</summary>
        private Action<dlgAdicaoItens> Itens(params int[] itens)
        {
            // Returns the step instead of running it, so Janelas.Quando can run it once the modal
            // dialog appears.
            return dlg =>
            {
                Solta(dlg, itens.Select(Item).ToArray());
                // The item is taken from the combo's own DataSource, so SelectedItem is an
                // instance the combo holds.
                dlg.ctlTit.cmbCondPag.Combo.SelectedItem = ((IEnumerable<BlModuloFinanceiro.CondicoesPagamento>)dlg.ctlTit.cmbCondPag.Combo.DataSource).Single(c => c.IDCondicoesPagamento == condicao);
                dlg.ctlTit.cmbFrmPag.Combo.SelectedItem = ((IEnumerable<BlModuloFinanceiro.FormasPagamento>)dlg.ctlTit.cmbFrmPag.Combo.DataSource).Single(f => f.IDFormasPagamento == forma);
                dlg.btnConcluir.PerformClick();
            };
        }

        /// <summary>Drops items on the item dialog's grid, as dragging them from its lists does.</summary>
        private static void Solta(dlgAdicaoItens dlg, params Item[] itens)
        {
            // Each dropped line has quantity 1 at the item's own price, with FlagAlteracao set.
            var lst = itens.Select(i => new LinhaGridItem(i, 1, i.Valor, 0) { FlagAlteracao = true }).ToList();
            // Wrapped in a DataObject with Copy as both the allowed and the chosen effect, as a
            // drag from the dialog's lists would carry it.
            var e = new DragEventArgs(new DataObject(lst), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // OnDragDrop is protected; invoking it raises the grid's DragDrop event directly.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg.tblGrid, new object[] { e });
        }

        private static Item Item(int id)
        {
            // getById returns an object, and the cast throws if the id does not load as an Item.
            return (Item)new ItemControl().getById(id);
        }

        /// <summary>
        /// Answers the modal windows the screen opens: a dialog of a type given a step gets that step
        /// (which closes it); any other (the messages) is recorded in Textos and closed with Yes.
        /// </summary>
        internal sealed class Janelas : IDisposable
        {
            /// <summary>
            /// For every unprepared modal, the texts of all its controls joined by spaces, in the
            /// order the windows were closed.
            /// </summary>
            public readonly List<string> Textos = new List<string>();
            /// <summary>
            /// Holds at most one step per dialog type; a second Quando with the same type replaces
            /// the first.
            /// </summary>
            private readonly Dictionary<Type, Action<Form>> passos = new Dictionary<Type, Action<Form>>();
            /// <summary>
            /// Forms already handled, so a form still listed as visible on a later tick is not
            /// answered twice.
            /// </summary>
            private readonly HashSet<Form> atendidos = new HashSet<Form>();
            /// <summary>
            /// Only the first failure is kept.
            /// </summary>
            private Exception erro;
            /// <summary>
            /// A WinForms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
            /// message loop and can act on that dialog.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Janelas()
            {
                timer.Tick += delegate
                {
                    // ToList copies the open forms first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !atendidos.Contains(f)).ToList())
                    {
                        atendidos.Add(f);
                        Action<Form> passo;
                        if (passos.TryGetValue(f.GetType(), out passo))
                        {
                            // Each step is used once: it is removed before it runs, so a second
                            // dialog of that type is treated as a message, and Dispose can see the
                            // step was reached.
                            passos.Remove(f.GetType());
                            // A failing step closes its dialog so the blocked click returns; the
                            // exception is rethrown by Dispose.
                            try { passo(f); }
                            catch (Exception e) { erro = erro ?? e; f.Close(); }
                            continue;
                        }
                        // Message windows hold their text in child controls, gathered here from
                        // all descendants.
                        Textos.Add(string.Join(" ", Todos(f).Select(c => c.Text)));
                        // Yes accepts confirmation questions; a plain message only needs to close.
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                };
                timer.Start();
            }

            public Janelas Quando<T>(Action<T> passo) where T : Form
            {
                // Wraps the typed step so one dictionary can hold steps for different dialog
                // types.
                passos[typeof(T)] = f => passo((T)f);
                return this;
            }


            private static IEnumerable<Control> Todos(Control c)
            {
                return c.Controls.Cast<Control>().SelectMany(f => new[] { f }.Concat(Todos(f)));
            }

            /// <summary>A step that failed fails the test; a step never reached too.</summary>
            public void Dispose()
            {
                // The timer stops before the checks, so no later tick acts on any window.
                timer.Dispose();
                // A failed step is thrown wrapped at the end of the using block; otherwise a step
                // still in passos means its dialog never opened.
                if (erro != null) throw new Exception("Passo do diálogo", erro);
                Assert.Empty(passos.Keys);
            }
        }

        // ---- the job ----

        [Fact]
        public void AbreProcessoComItensTaxasEDocumentosSalvaEAchaDeNovo()
        {
            using (frmProcessos frm = Abre())
            {
                Clica(frm, "novoTs");
                // A harmless mistake: items before the client and the service are refused.
                Etapa(frm.etapaServico);
                // Declared outside the using, so Textos can be read after Dispose has run its
                // checks.
                Janelas d;
                using (d = new Janelas())
                    frm.btnNovoItem.PerformClick();
                // Single also proves that exactly one message appeared.
                Assert.Contains("É necessário preencher o cliente e o serviço para inclusão de Itens.", d.Textos.Single());

                Novo(frm);
                Etapa(frm.etapaServico);

                // Items: two practical lessons and the exam fee, paid in 2 (down payment now, 30 days).
                using (d = new Janelas().Quando<dlgAdicaoItens>(dlg =>
                {
                    Solta(dlg, Item(itemAula), Item(itemTaxa));
                    ((NorviTro.CRIARTextBox)dlg.tblGrid.Controls[7]).Text = "2";
                    dlg.ctlTit.cmbCondPag.Combo.SelectedItem = ((IEnumerable<BlModuloFinanceiro.CondicoesPagamento>)dlg.ctlTit.cmbCondPag.Combo.DataSource).Single(c => c.IDCondicoesPagamento == condicao);
                    dlg.ctlTit.cmbFrmPag.Combo.SelectedItem = ((IEnumerable<BlModuloFinanceiro.FormasPagamento>)dlg.ctlTit.cmbFrmPag.Combo.DataSource).Single(f => f.IDFormasPagamento == forma);
                    // The term's two instalments appear as two bill rows before the dialog
                    // concludes.
                    Assert.Equal(2, dlg.ctlTit.dgvTitulos.Rows.Count);
                    dlg.btnConcluir.PerformClick();
                }))
                    frm.btnNovoItem.PerformClick();
                Assert.Contains(d.Textos, t => t.Contains("A(s) taxa(s) serão inserida(s) na etapa 5."));
                var grupo = ((BindingList<ProcessosItensAgrupamento>)frm.dgvDados.DataSource).Single();
                // Two lessons at 80 plus the fee at 100 gives 2 x 80 + 100 = 260, which the
                // two-instalment term splits into 130 + 130.
                Assert.Equal(260, grupo.ValorTotal);
                Assert.Equal(new[] { 130.0, 130.0 }, grupo.titAgr.Select(t => t.ValorDocumento));

                // A second fee, paid by the client.
                Etapa(frm.etapaTaxas);
                // The exam fee is already listed from the items; itemTaxa2 is added here through
                // dlgTaxa.
                using (new Janelas().Quando<dlgTaxa>(dlg =>
                {
                    dlg.ldrTaxa.SetaValor(Item(itemTaxa2));
                    dlg.chkPagaPeloCliente.Checked = true;
                    dlg.btnConcluir.PerformClick();
                }))
                    frm.btnAddTaxa.PerformClick();
                // The fee from the items comes first, then the one added here.
                Assert.Equal(new[] { itemTaxa, itemTaxa2 }, ((BindingList<ProcessosTaxas>)frm.dgvTaxas.DataSource).Select(t => t.IDItens));
                // Opened again, the fee the client pays takes no supplier (its item's default is not kept).
                frm.dgvTaxas.Rows[1].Selected = true;
                // btnEntregarTaxa opens the same dlgTaxa for the selected row; concluding it
                // unchanged is enough.
                using (new Janelas().Quando<dlgTaxa>(dlg => dlg.btnConcluir.PerformClick()))
                    frm.btnEntregarTaxa.PerformClick();
                Assert.Equal(0, ((BindingList<ProcessosTaxas>)frm.dgvTaxas.DataSource).Single(t => t.IDItens == itemTaxa2).IDAgentes);

                // A save with no prepared step: any message it raises is answered Yes.
                using (new Janelas())
                    frm.btnSalvar.PerformClick();
                // The constructor cleared this user's processes, so the first row is the one just
                // saved.
                int id = Convert.ToInt32(Linhas("select id_processos from processos_tbl where id_usuarios = " + Usuario).Rows[0][0]);

                // The saved process lists the documents its service asks for: one is delivered.
                Etapa(frm.etapaDocumentos);
                // Row 0 is the document the service asks for, itemDoc.
                frm.dgvDocumentos.Rows[0].Selected = true;
                using (new Janelas().Quando<dlgEntregaDocumentos>(dlg =>
                {
                    dlg.btnScanear.PerformClick();
                    dlg.mskDtEntrega.Text = DateTime.Today.ToString("dd/MM/yyyy");
                    dlg.btnConcluirF.PerformClick();
                }))
                    frm.btnAnexarDocumentos.PerformClick();
                using (new Janelas())
                    frm.btnSalvar.PerformClick();
                // Closing the editor returns to the grid page whose filter is used next.
                frm.btnFecharEditor.PerformClick();

                // Typing in the filter box narrows bsGrid to this candidate's processes.
                frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = P + "Carla";
                Assert.Equal(new[] { P + "Carla" }, frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => r.Row["nome"].ToString()));
                Clica(frm, "editarts");
                // The label shows the id padded to ten digits, so 42 would read 0000000042.
                Assert.Equal(id.ToString().PadLeft(10, '0'), frm.lblNrProcesso.Text);
                // Ordered by item id: the lesson, inserted before the fee, has quantity 2 and the
                // fee 1.
                Assert.Equal(new[] { 2, 1 }, ((BindingList<ProcessosItensAgrupamento>)frm.dgvDados.DataSource).Single().Itens.OrderBy(i => i.IDItens).Select(i => i.Quantidade));
                // At 2% a month, the chosen term's two instalments add 2 x 5.20 to the 260.
                ProcessosItensAgrupamento salvo = ((BindingList<ProcessosItensAgrupamento>)frm.dgvDados.DataSource).Single();
                salvo.JurosMes = 2;
                // Each 5.20 is 2% of the 260 total, and 260 + 10.40 = 270.4.
                Assert.Equal(270.4, salvo.ValorFinal);
                Assert.Equal(2, ((BindingList<ProcessosTaxas>)frm.dgvTaxas.DataSource).Count);
                // DataEntrega stays DateTime.MinValue until a delivery, so any other value shows
                // the delivery was saved.
                Assert.NotEqual(DateTime.MinValue, ((BindingList<ProcessosDocumentos>)frm.dgvDocumentos.DataSource).Single(p => p.IDItem == itemDoc).DataEntrega);
                // Bills of processes carry chave_origem 'prc'; their sum is the items' 260,
                // without the interest set only in memory above.
                Assert.Equal(260m, Convert.ToDecimal(Linhas("select sum(valor_documento) from titulos_tbl where chave_origem = 'prc' and id_usuarios = " + Usuario).Rows[0][0]));
            }
        }

        // ---- the rules the job rests on ----

        [Fact]
        public void ItensAbaixoDoMinimoSaoAvisadosETaxaExigidaPeloServicoNaoSai()
        {
            using (frmProcessos frm = Abre())
            {
                Novo(frm);
                Etapa(frm.etapaServico);
                // Quando infers the dialog type from the step that Itens returns.
                using (new Janelas().Quando(Itens(itemAula, itemTaxa)))
                    frm.btnNovoItem.PerformClick();
                Etapa(frm.etapaTaxas);
                // A second fee, this time not marked as paid by the client.
                using (new Janelas().Quando<dlgTaxa>(dlg => { dlg.ldrTaxa.SetaValor(Item(itemTaxa2)); dlg.btnConcluir.PerformClick(); }))
                    frm.btnAddTaxa.PerformClick();

                // One lesson of the two the service asks for: the save warns and lists the item.
                string[] faltando = null;
                // Reused for two Janelas, and each one's Textos is read after its block.
                Janelas d;
                using (d = new Janelas().Quando<dlgInfItens>(dlg =>
                {
                    // Each row reads as description, required quantity and current quantity, so
                    // 'Aula prática 2/1' means two required and one present.
                    faltando = dlg.dgvItens.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["clnDescricao"].Value + " " + r.Cells["clnQtdNecessaria"].Value + "/" + r.Cells["clnQtdAtual"].Value).ToArray();
                    dlg.Close();
                }))
                    frm.btnSalvar.PerformClick();
                Assert.Contains(d.Textos, t => t.Contains("Existem taxas para pagamento que não se encontram nos itens do processo."));
                Assert.Contains(d.Textos, t => t.Contains("Existem itens com a quantidade inferior ao mínimo exigido pelo serviço."));
                Assert.Equal(new[] { P + "Aula prática 2/1" }, faltando);
                // In progress (the service asks no contract), not concluded: the required fee is unpaid.
                Assert.Equal("I", Linhas("select situacao from processos_tbl where id_usuarios = " + Usuario).Rows[0][0]);

                // The exam fee is the one the service requires: it stays; the other one goes.
                Etapa(frm.etapaTaxas);
                // Kept to pick rows by IDItens and to check what remains after the removals.
                BindingList<ProcessosTaxas> taxas = (BindingList<ProcessosTaxas>)frm.dgvTaxas.DataSource;
                frm.dgvTaxas.Rows[taxas.IndexOf(taxas.Single(t => t.IDItens == itemTaxa))].Selected = true;
                using (d = new Janelas())
                    frm.btnRemoverTaxa.PerformClick();
                // Removing the fee the service lists is refused with a single message, and the fee
                // stays.
                Assert.Contains("A taxa é obrigatória no serviço.", d.Textos.Single());
                frm.dgvTaxas.Rows[taxas.IndexOf(taxas.Single(t => t.IDItens == itemTaxa2))].Selected = true;
                using (new Janelas())
                    frm.btnRemoverTaxa.PerformClick();
                // Only the fee the service requires is left.
                Assert.Equal(new[] { itemTaxa }, taxas.Select(t => t.IDItens));
            }
        }

        [Fact]
        public void ProcessoNovoComAulasAindaNaoDadasFicaIniciado()
        {
            // The service asks two day lessons in category B; the student has had none yet.
            Executa("update itens_tbl set cnh_categoria = 'B', simulador = 'N' where id_itens = " + itemAula);
            // The day-lesson minimum is set on the service's lesson link only.
            Executa("update servicos_itens_tbl set qtd_minima_diurna = 2 where id_item = " + itemAula);
            using (frmProcessos frm = Abre())
            {
                Novo(frm);
                Etapa(frm.etapaServico);
                // A single lesson is dropped, fewer than the two the service asks for.
                using (new Janelas().Quando(Itens(itemAula)))
                    frm.btnNovoItem.PerformClick();
                // The missing-items dialog is closed and the other messages are answered Yes.
                using (new Janelas().Quando<dlgInfItens>(dlg => dlg.Close()))
                    frm.btnSalvar.PerformClick();
                Assert.Equal("I", Linhas("select situacao from processos_tbl where id_usuarios = " + Usuario).Rows[0][0]);
            }
        }

        [Fact]
        public void ExameSoEntraComODoQualDependeAprovado()
        {
            using (frmProcessos frm = Abre())
            {
                Novo(frm);
                Etapa(frm.etapaExames);
                // Adds one exam through dlgExames with today's date and the given situation, and
                // returns the messages shown meanwhile.
                Func<int, string, List<string>> inclui = (exame, resultado) =>
                {
                    Janelas d;
                    using (d = new Janelas().Quando<dlgExames>(dlg =>
                    {
                        dlg.ldrExame.SetaValor(Item(exame));
                        dlg.mskData.Text = DateTime.Today.ToString("dd/MM/yyyy");
                        dlg.cmbSituacao.Combo.SelectedValue = resultado;
                        // btnConcluido is reached through F, as the test has no direct access to
                        // it.
                        F<NorviTro.CRIARButton>(dlg, "btnConcluido").PerformClick();
                    }))
                        frm.btnIncluirExame.PerformClick();
                    return d.Textos;
                };
                // The practical exam is refused while the list holds no approved medical exam, and
                // nothing is added.
                Assert.Contains("O exame 'Processos Exame médico' precisa estar aprovado.", inclui(examePratico, "A").Single());
                Assert.Empty(((BindingList<ProcessosExames>)frm.dgvExames.DataSource));

                // A failed attempt and then a passing one: Tentativa counts attempts per exam, 1
                // and then 2.
                inclui(exameMedico, "R");
                inclui(exameMedico, "A");
                inclui(examePratico, "A");
                Assert.Equal(new[] { "Processos Exame médico 1 R", "Processos Exame médico 2 A", "Processos Exame prático 1 A" },
                    ((BindingList<ProcessosExames>)frm.dgvExames.DataSource).Select(e => e.Descricao + " " + e.Tentativa + " " + e.Situacao));
            }
        }

        [Fact]
        public void AlunoIncluidoNoCadastroDeAlunosExigeCpfValido()
        {
            // Removes leftovers of this CPF under any user, since the constructor cleans only by
            // user id.
            Executa("delete from clientes_tbl where inscricao = '39710429108'");
            Executa("delete from agentes_tbl where cnpj_cpf = '39710429108'");
            using (frmCadastroBaseNew cad = NovoAluno(Usuario))
            {
                F<NorviTro.CRIARTextBox>(cad, "txtNome").Text = P + "Davi";
                NorviTro.CRIARMaskEdit cpf = F<NorviTro.CRIARMaskEdit>(cad, "mskCPF");
                // A number that fails the CPF check, so the save stops with the field's message.
                cpf.Text = "39710429100";
                cad.btnSalvar.PerformClick();
                // men is the mask edit's message field; F finds it even when it is declared on a
                // base type.
                Assert.Equal("CPF inválido", F<string>(cpf, "men"));
                cpf.Text = "39710429108";
                F<NorviTro.CRIARMaskEdit>(cad, "mskCep").Text = "38010000";
                F<NorviTro.CRIARTextBox>(cad, "txtLogradouro").Text = "Rua Alaor Prata";
                F<NorviTro.CRIARTextBox>(cad, "txtNumero").Text = "12";
                F<NorviTro.CRIARTextBox>(cad, "txtBairro").Text = "Centro";
                F<ListaPesquisas.LoaderForeignNew>(cad, "ldrMunicipio").SetaValor(new MunicipiosControl().getById(3106200)); // the seed's
                cad.btnSalvar.PerformClick();
                Assert.Equal(P + "Davi", Linhas("select nome from clientes_tbl where inscricao = '39710429108' and id_usuarios = " + Usuario).Rows[0][0]);
                // The student is also the financial agent the bills of the student's processes name.
                Assert.Equal(P + "Davi", Linhas("select nome from agentes_tbl where cnpj_cpf = '39710429108' and tipo_agente = 'C' and id_usuarios = " + Usuario).Rows[0][0]);
                // Closing the editor returns to the grid, where the filter finds the new student.
                cad.btnFecharEditor.PerformClick();
                cad.grpagBase.Controls.Find("txtFiltro", true)[0].Text = P + "Davi";
                Assert.Equal(new[] { P + "Davi" }, cad.grpagBase.bsGrid.Cast<DataRowView>().Select(r => r.Row["nome"].ToString()));
            }
        }

        [Fact]
        public void ComCamposObrigatoriosAlunoSemNacionalidadeERecusadoECompletoESalvo()
        {
            Parametro("CAMPOS_OBRIGATORIOS_PROCESSO", "N"); // "Obrigatórios apenas para conclusão": Não
            // Leftovers are cleared by CPF so the count of zero rows below means nothing was
            // saved.
            Executa("delete from clientes_tbl where inscricao = '24681357928'");
            using (frmCadastroBaseNew cad = NovoAluno(Usuario))
            {
                PreencheAluno(cad, P + "Lia", "24681357928");
                NorviTro.CRIARComboBox nacionalidade = F<NorviTro.CRIARComboBox>(cad, "cmbNacionalidade");
                cad.btnSalvar.PerformClick();
                // _erro and _msg hold the combo's validation state, set by the save.
                Assert.True(F<bool>(nacionalidade, "_erro"));
                Assert.Equal("Campo obrigatório", F<string>(nacionalidade, "_msg"));
                // No client row is written while the combo is in error.
                Assert.Equal(0, Linhas("select id_clientes from clientes_tbl where inscricao = '24681357928'").Rows.Count);

                nacionalidade.Combo.SelectedValue = 10; // Brasileira, the seed's
                cad.btnSalvar.PerformClick();
                // The saved columns joined into one string, with the phone taken from the main TL
                // contact; 'M' comes from sex index 0 set in PreencheAluno.
                Assert.Equal("10 M Jose Lima SSP MG 3106200 MG 31988887777", string.Join(" ", Linhas("select c.nascionalidade, c.sexo, c.nome_pai, c.registro_orgao, c.registro_uf, " +
                    "c.id_municipios_naturalidade, c.uf_naturalidade, t.valor from clientes_tbl c join clientes_contatos_tbl t on t.id_clientes = c.id_clientes and t.tipo = 'TL' and t.principal = 'S' " +
                    "where c.inscricao = '24681357928'").Rows[0].ItemArray));
                // Shown again as saved, the phone read back from the student's contact.
                Assert.Equal("31988887777", F<NorviTro.CRIARMaskEdit>(cad, "mskTelefone").Text);
            }
        }

        /// <summary>The students' registration, named as the student lookups and the menu name it, on a new student.</summary>
        internal static frmCadastroBaseNew NovoAluno(int usuario)
        {
            // Created by type name from the Clientes assembly; GetType with true throws if the
            // type cannot be loaded.
            frmCadastroBaseNew cad = (frmCadastroBaseNew)Activator.CreateInstance(Type.GetType("Clientes.frmClientes,Clientes", true));
            cad._Incluir = cad._Alterar = cad._Excluir = cad._Imprimir = true;
            cad._id_usuario = usuario;
            cad.Show();
            Application.DoEvents();
            // Leaves the screen on a new record, ready to be filled.
            Clica(cad, "novoTs");
            return cad;
        }

        /// <summary>Fills every field of the students' registration but the nationality (a man born and living in the seed's municipality).</summary>
        internal static void PreencheAluno(frmCadastroBaseNew cad, string nome, string cpf)
        {
            F<NorviTro.CRIARTextBox>(cad, "txtNome").Text = nome;
            F<NorviTro.CRIARMaskEdit>(cad, "mskCPF").Text = cpf;
            // Typed as digits only; the mask supplies the separators.
            F<NorviTro.CRIARMaskEdit>(cad, "mskNascimento").Text = "06052001";
            F<NorviTro.CRIARTextBox>(cad, "txtRG").Text = "MG1234567";
            F<NorviTro.CRIARTextBox>(cad, "txtRegistroOrgao").Text = "SSP";
            F<NorviTro.CRIARTextBox>(cad, "txtRegistroUf").Text = "MG";
            F<NorviTro.CRIARComboBox>(cad, "cmbSexo").Combo.SelectedIndex = 0; // Masculino
            F<NorviTro.CRIARTextBox>(cad, "txtNomePai").Text = "Jose Lima";
            F<NorviTro.CRIARTextBox>(cad, "txtNomeMae").Text = "Rita Lima";
            F<NorviTro.CRIARMaskEdit>(cad, "mskCep").Text = "30130000";
            F<NorviTro.CRIARTextBox>(cad, "txtLogradouro").Text = "Rua Bahia";
            F<NorviTro.CRIARTextBox>(cad, "txtNumero").Text = "100";
            F<NorviTro.CRIARTextBox>(cad, "txtBairro").Text = "Centro";
            F<ListaPesquisas.LoaderForeignNew>(cad, "ldrMunicipio").SetaValor(new MunicipiosControl().getById(3106200));
            F<ListaPesquisas.LoaderForeignNew>(cad, "ldrNaturalidade").SetaValor(new MunicipiosControl().getById(3106200));
            // Saved as the client's main TL contact, which the nationality test reads back.
            F<NorviTro.CRIARMaskEdit>(cad, "mskTelefone").Text = "31988887777";
        }
    }
}
