/*
 * Drives the sales and office screens end to end against MariaDB, each opened as Abre opens it,
 * with modal dialogs answered on the UI thread by Respostas. The class fixture keeps a local SMTP
 * receiver running for the whole class, so sent mail can be read back from files. Before each test
 * the constructor resets the test user, its two operators and its parameters, deletes every row
 * the tests create (found by user or by the "Vendas " prefix), and points the shared MenuBase
 * variables at them. Helpers insert rows, reach private fields by reflection, read field error
 * texts and wait on background work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLBase;
using BlModuloFinanceiro;
using blCnhSystem;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Starts the local replacement of the mail server (stubs/SmtpLocal) on 127.0.0.1:2525 unless
    /// one already answers there; it writes each message it takes to /tmp/smtp_local.
    /// </summary>
    public sealed class SmtpLocalFixture : IDisposable
    {
        /// <summary>
        /// The port the receiver listens on. The sender account in the e-mail test is created with
        /// this port, so that test's mail reaches it.
        /// </summary>
        public const int Porta = 2525;
        public const string Pasta = "/tmp/smtp_local";
        private readonly Process servidor;

        public SmtpLocalFixture()
        {
            // When something already answers on the port it is reused, no process is started, and
            // servidor stays null.
            if (Responde()) return;
            // The script path is resolved from the test binaries folder, and the port and output
            // folder go to it as arguments.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "SmtpLocal", "smtp_local.py");
            servidor = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + Porta + " " + Pasta) { UseShellExecute = false });
            // Polls every 100 ms, for up to 50 tries (about 5 s), until the port accepts
            // connections. Tests that send mail start only after the constructor returns.
            for (int i = 0; i < 50 && !Responde(); i++) Thread.Sleep(100);
        }

        private static bool Responde()
        {
            // A successful TCP connect counts as the receiver being up; the client is disposed
            // right away.
            try { using (new TcpClient("127.0.0.1", Porta)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Only a process this fixture started is killed, so a receiver that was already
            // running is left alone.
            if (servidor != null && !servidor.HasExited) servidor.Kill();
        }
    }

    /// <summary>
    /// The sales and office screens, each run through its own control class against MariaDB as the
    /// menu opens it for user 9735: Orcamentos a quote with three items saved and e-mailed (received by the
    /// local mail replacement), OrdemServicos a service order, BaixaLote two receivables settled in one batch with
    /// their receipts, GeradorDocumentos a document filled for a student through the Word stand-in, GeradorRelatorioDinamico a dynamic
    /// report listed with its filters; then the rules and error paths these rest on.
    /// </summary>
    public class VendasTests : IClassFixture<SmtpLocalFixture>
    {
        /// <summary>
        /// The first operator is stored as a developer ('S') and the second as a regular one ('N');
        /// the service-order rights test opens the screen as the second.
        /// </summary>
        private const int Usuario = 9735, Operador = 9735, OperadorComum = 9736;
        /// <summary>
        /// The prefix on every description and name the tests insert, which the constructor's
        /// deletes match with like 'Vendas %'.
        /// </summary>
        private const string P = "Vendas ";

        public VendasTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // The user row is deleted and inserted again, so its name and address are always what
            // the generated document expects.
            Sql("delete from criar_db.usuarios_tbl where id_usuarios = " + Usuario);
            Sql("insert into criar_db.usuarios_tbl (id_usuarios, id_sistemas, nome, usuario, dominio, endereco, numero, bairro, cep, uf, telefone) values (" + Usuario + ", 1, 'Vendas Autoescola', 'VENDAS', 'VENDAS', 'Av. Central', '100', 'Centro', '38400000', 'MG', '3432221100')");
            Sql("delete from criar_db.operadores_tbl where id_operadores in (" + Operador + ", " + OperadorComum + ")");
            Sql("insert into criar_db.operadores_tbl (id_operadores, id_usuarios, id_sistemas, nome, desenvolvedor) values (" + Operador + ", " + Usuario + ", 1, 'Vendas Gerente', 'S'), (" + OperadorComum + ", " + Usuario + ", 1, 'Vendas Atendente', 'N')");
            Sql("delete from parametros_tbl where id_usuarios = " + Usuario);
            Sql("insert into parametros_tbl (chave, valor, id_usuarios) values ('ID_ARTEFATO_FOTO_CLIENTE', '1', " + Usuario + "), ('ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE', '1', " + Usuario + "), ('IMPRIMIR_RECIBO_AUTOMATICO', 'S', " + Usuario + "), ('TIPO_IMPRESSAO_RECIBO', 'P', " + Usuario + ")");
            foreach (string t in new[] { "clientes_tbl", "agentes_tbl", "veiculos_tbl", "colaboradores_tbl", "contas_tbl", "locais_baixa_tbl", "configuracoes_recibo_tbl", "email_tbl" })
                Sql("delete from " + t + " where id_usuarios = " + Usuario);
            // Settlements are deleted before their bills because they are found through the bills'
            // ids, which would be gone otherwise.
            Sql("delete from titulos_baixa_tbl where id_titulos in (select id_titulos from titulos_tbl where id_usuarios = " + Usuario + ")");
            Sql("delete from titulos_tbl where id_usuarios = " + Usuario);
            // A multi-table delete with left joins removes a quote together with any items and
            // delivery records, even when it has none of either.
            Sql("delete i, e, o from orcamentos_tbl o left join orcamentos_itens_tbl i using (id_orcamentos) left join entrega_orcamentos_tbl e using (id_orcamentos) where o.id_usuarios = " + Usuario);
            Sql("delete from ordem_servicos_tbl where id_operadores in (" + Operador + ", " + OperadorComum + ")");
            foreach (string t in new[] { "itens_tbl", "tipos_itens_tbl", "servicos_tbl", "formas_pagamento_tbl" })
                Sql("delete from " + t + " where descricao like 'Vendas %'");
            Sql("delete p, c from condicoes_pagamento_tbl c left join parcela_condicoes_pagamento_tbl p using (id_condicoes_pagamento) where c.descricao like '%Vendas%'");
            Sql("delete p, m from modelo_tbl m left join parametros_modelos_tbl p on p.id_modelos = m.id_modelo where m.caminho_modelo like 'Vendas%'");
            Sql("delete c, f, r from relatorio_dinamico_tbl r left join relatorio_dinamico_campos_tbl c using (id_relatorio_dinamico) left join relatorio_dinamico_filtros_tbl f using (id_relatorio_dinamico) where r.nome like 'Vendas %'");
            Sql("delete from criar_db.municipios_tbl where municipio like 'Vendas %'");
            // These shared values are set last, after the rows they point to exist.
            MenuBase.VariaveisSistema.IdUsuarios = Usuario;
            MenuBase.VariaveisSistema.idOperador = Operador;
            MenuBase.VariaveisSistema.IdSistemas = 1;
        }

        // ---- shared steps ----

        private static void Sql(string sql)
        {
            SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        private static DataTable Linhas(string sql)
        {
            return SingleConnect.ExecuteQueryLivreUnhandled(sql);
        }

        /// <summary>A row a case needs (parameterised SQL); its key.</summary>
        private static int Insere(string sql, params object[] pares)
        {
            // The insert and "select last_insert_id()" go as one batch on the same connection, so
            // the query returns the key of this insert.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            // Arguments come in name/value pairs: an int maps to Int, a double to Double, and
            // anything else to VarChar.
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : pares[i + 1] is double ? MyDbTypes.Double : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteQueryLivre(cmd.GetCommand()).Rows[0][0]);
        }

        /// <summary>A field of a screen or dialog (the designers keep most of them private).</summary>
        private static T F<T>(object o, string nome)
        {
            // GetField on a derived type does not return private fields declared in its base
            // classes, so each class up the chain is searched in turn.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            // The field name is the exception message, so a failing test shows which field was
            // missing.
            throw new ArgumentException(nome);
        }

        private static void Clica(object o, string botao)
        {
            ((IButtonControl)F<object>(o, botao)).PerformClick();
        }

        private static IEnumerable<Control> Todos(Control c)
        {
            // Depth-first list of every descendant control: each child comes before its own
            // children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Todos(x)));
        }

        /// <summary>The message a field shows after a refused action: its tip, or the hint a combo keeps.</summary>
        private static string Erro(Control campo)
        {
            // Looks at the field and all its descendants for a ToolTip field or a string field
            // named _msg or men, and returns the first non-empty text found; null when there is
            // none.
            foreach (Control d in new[] { campo }.Concat(Todos(campo)))
                foreach (FieldInfo f in d.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(ToolTip) || f.Name == "_msg" || f.Name == "men"))
                {
                    object v = f.GetValue(d);
                    // For a ToolTip, the first non-empty tip set on the control or any descendant
                    // is used, since the tip may sit on an inner control rather than the outer
                    // one.
                    string s = v is ToolTip ? new[] { d }.Concat(Todos(d)).Select(((ToolTip)v).GetToolTip).FirstOrDefault(t => !string.IsNullOrEmpty(t)) : (string)v;
                    if (!string.IsNullOrEmpty(s)) return s;
                }
            return null;
        }

        /// <summary>Lets the screen's background work and posted events run until the condition holds (up to 20 s: on a loaded
        /// machine the batch settlement test once ran out of 10 s).</summary>
        private static void Espera(Func<bool> condicao)
        {
            // Up to 400 rounds of 50 ms (20 s), pumping messages each round so background work
            // that posts back to the UI thread can finish.
            for (int i = 0; i < 400 && !condicao(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more after the loop, so a timeout fails the test here instead of later.
            Assert.True(condicao());
        }

        /// <summary>The screen as the menu opens it for the user's operator, with every right.</summary>
        private static T Abre<T>(int operador = Operador, string parametro = null) where T : BaseForm.frmBase, new()
        {
            // The shared operator variable and the form's own field are set to the same operator
            // before the form is built and shown.
            MenuBase.VariaveisSistema.idOperador = operador;
            T frm = new T { _id_usuario = Usuario, _id_oper_logado = operador, id_programa = 1, parametro = parametro };
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm.Show();
            // Lets the load handlers and any posted messages run before the test starts using the
            // screen.
            Application.DoEvents();
            return frm;
        }

        private static int cpfs;

        /// <summary>A valid CPF not used before in this run.</summary>
        private static string Cpf()
        {
            // Eight digits come from the tick count and a ninth from a call counter taken modulo
            // 10, so calls in the same tick still differ; D9 pads to nine digits.
            var d = (Environment.TickCount % 100000000 * 10 + ++cpfs % 10).ToString("D9").Select(c => c - '0').ToList();
            for (int k = 0; k < 2; k++)
            {
                int soma = 0;
                // Standard CPF check digits: the first pass weighs the nine digits 10 down to 2,
                // the second weighs ten digits 11 down to 2, and a remainder below 2 gives 0. For
                // 529982247 the sums are 295 (remainder 9, digit 2) and 347 (remainder 6, digit
                // 5), giving 52998224725.
                for (int i = 0; i < d.Count; i++) soma += d[i] * (d.Count + 1 - i);
                d.Add(soma % 11 < 2 ? 0 : 11 - soma % 11);
            }
            return string.Concat(d);
        }

        private static Clientes Aluno(string nome, DateTime nascimento, char estadoCivil = 'S', int municipio = 0)
        {
            Clientes c = new Clientes
            {
                Nome = nome, IDUsuarios = Usuario, Inscricao = Cpf(), Registro = "MG-12.345.678", Nascimento = nascimento, EstadoCivil = estadoCivil,
                NomeMae = "Maria", RegistroData = new DateTime(2008, 1, 2), CnhVencimento = new DateTime(2030, 1, 1), DataPrimeiraHabilitacao = new DateTime(2010, 1, 1),
                EndCompleto = new EnderecoCompleto { Logradouro = "Rua das Acácias", Numero = "250", Bairro = "Centro", Uf = "MG", IDMunicipios = municipio }
            };
            // write returns the new key. When it is not positive, the assertion message lists the
            // fields that failed validation.
            c.IDClientes = new ClientesControl().write(c);
            Assert.True(c.IDClientes > 0, string.Join(", ", c.Validacoes.Select(v => v.Campo)));
            return c;
        }

        /// <summary>
        /// Answers the modal dialogs the code opens, each once: a dialog with an action of its own is
        /// handed to it (it fills the dialog and clicks), any other one has its text recorded and is
        /// closed with OK. A thread posts the check to the screen's thread, so it also runs inside
        /// dialogs that the actions open.
        /// </summary>
        private sealed class Respostas : IDisposable
        {
            /// <summary>
            /// Text of each dialog closed without an action: its title followed by the text of
            /// every control in it.
            /// </summary>
            public readonly List<string> Textos = new List<string>();
            private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> acoes = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            private readonly HashSet<Form> vistos = new HashSet<Form>();
            /// <summary>
            /// A control created on the test thread is the target for BeginInvoke, so Verifica
            /// always runs on the UI thread.
            /// </summary>
            private readonly Control alvo = new Control();
            private volatile bool fim;

            public Respostas()
            {
                alvo.CreateControl();
                // Reading Handle forces the window handle to exist; BeginInvoke on a control
                // without a handle throws.
                IntPtr h = alvo.Handle;
                // Every 100 ms the background thread posts a check. Modal dialogs run their own
                // message loop on the same thread, so the check also runs while the code under
                // test waits inside ShowDialog. After Dispose the post throws, and that exception
                // is swallowed.
                new Thread(() => { while (!fim) { Thread.Sleep(100); try { alvo.BeginInvoke((Action)Verifica); } catch (InvalidOperationException) { } } }) { IsBackground = true }.Start();
            }

            public Respostas Em(Func<Form, bool> qual, Action<Form> acao)
            {
                // Actions are tried in the order added, and the first whose test matches a dialog
                // handles it.
                acoes.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(qual, acao));
                return this;
            }

            public Respostas Em(string tipo, Action<Form> acao)
            {
                // Matches dialogs by the short name of their class.
                return Em(f => f.GetType().Name == tipo, acao);
            }

            private void Verifica()
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !vistos.Contains(f)).ToList())
                {
                    // A dialog is marked as seen before it is handled, so a check posted while the
                    // action runs does not handle it again.
                    vistos.Add(f);
                    var acao = acoes.FirstOrDefault(a => a.Key(f)).Value;
                    if (acao != null)
                        acao(f);
                    else
                    {
                        Textos.Add(string.Join(" ", new[] { f.Text }.Concat(Todos(f).Select(c => c.Text)).Where(s => !string.IsNullOrEmpty(s))));
                        // Setting OK before closing ends the dialog's ShowDialog with an OK
                        // result.
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                }
            }

            public void Dispose()
            {
                // The flag stops the polling loop; a post already in flight after alvo is disposed
                // fails with an exception that the loop swallows.
                fim = true;
                alvo.Dispose();
            }
        }

        // ---- Orcamentos quotes ----

        private int Servico()
        {
            // Sets up a service offered in categories A and B, two item types, three priced items,
            // a three-installment condition due at 0, 30 and 60 days, and a payment form; returns
            // the service id.
            int servico = Insere("insert into servicos_tbl (descricao) values (@d)", "@d", P + "Primeira habilitação");
            Sql("insert into servicos_categorias_tbl (categoria, id_servicos) values ('A', " + servico + "), ('B', " + servico + ")");
            int aulas = Insere("insert into tipos_itens_tbl (descricao, descricao_regulamentada) values (@d, 'AULA')", "@d", P + "Aulas");
            int taxas = Insere("insert into tipos_itens_tbl (descricao, descricao_regulamentada) values (@d, 'TAXA')", "@d", P + "Taxas");
            // Unit price 85 with minimum 70. With quantity 20 this line totals 1700, the largest
            // item in the save test.
            Insere("insert into itens_tbl (descricao, descricao_regulamentada, id_tipos_itens, valor, valor_minimo) values (@d, 'AULA PRÁTICA', @t, 85, 70)", "@d", P + "Aula prática", "@t", aulas);
            Insere("insert into itens_tbl (descricao, descricao_regulamentada, id_tipos_itens, valor, valor_minimo) values (@d, 'CURSO DE LEGISLAÇÃO', @t, 350, 0)", "@d", P + "Curso teórico", "@t", aulas);
            Insere("insert into itens_tbl (descricao, descricao_regulamentada, id_tipos_itens, valor, valor_minimo) values (@d, 'TAXA', @t, 150, 0)", "@d", P + "Taxa do exame", "@t", taxas);
            int cond = Insere("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values (@d, 3, 'N')", "@d", "3x Vendas (entrada + 30/60)");
            Sql("insert into parcela_condicoes_pagamento_tbl (id_condicoes_pagamento, numero_parcela, quantidade_dias) values (" + cond + ", 1, 0), (" + cond + ", 2, 30), (" + cond + ", 3, 60)");
            Insere("insert into formas_pagamento_tbl (descricao) values (@d)", "@d", P + "Pix");
            return servico;
        }

        /// <summary>The sender account: the program's setting for its mail server.</summary>
        private static int Remetente(int porta)
        {
            return Insere("insert into email_tbl (email, usuario, senha, nome_envio, smtp_servidor, porta, id_usuarios, permite_ssl) values (@e, 'vendas', '', 'Vendas Autoescola', '127.0.0.1', @p, @u, 'N')",
                "@e", "vendas" + porta + "@autoescola.local", "@p", porta, "@u", Usuario);
        }

        /// <summary>Drops the named items on the quote's grid, as dragging them from the item list does.</summary>
        private static void Solta(Orcamentos.frmOrcamentos frm, params string[] itens)
        {
            // Builds one row per named item at quantity 1 and list price, as the drag source
            // would.
            var linhas = new ItemControl().GetItens().Where(i => itens.Contains(i.Descricao)).Select(i => new ValoresItensRes(i, 1, i.Valor, 0, 0, i.IdPacotesItens)).ToList();
            object ctl = F<object>(frm, "ControlerForm");
            // The form's drop handler is private on its controller, so it is invoked by
            // reflection. The rows go in a DataObject whose format is the list type's full name.
            ctl.GetType().GetMethod("dtgItem_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { frm.tblGrid,
                new DragEventArgs(new DataObject(typeof(List<ValoresItensRes>).FullName, linhas), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        private static void Seleciona<T>(ComboBox cmb, Func<T, bool> qual)
        {
            // If no entry matches, FindIndex gives -1, and setting it clears the selection instead
            // of failing.
            cmb.SelectedIndex = cmb.Items.Cast<T>().ToList().FindIndex(x => qual(x));
        }

        /// <summary>A new quote for Ana with 20 practical lessons, the course and the exam fee, paid in 3x.</summary>
        private static void PreencheOrcamento(Orcamentos.frmOrcamentos frm, int servico, bool comCondicao = true)
        {
            // Starts a new record first, so the fields are editable and a save inserts a new
            // quote.
            F<ToolStripMenuItem>(frm, "novoTs").PerformClick();
            frm.txtNome.Text = P + "Ana Paula";
            frm.txtEmail.Text = "ana.paula@exemplo.com.br";
            frm.txtTelefone.Text = "34999887766";
            frm.mskDtNasc.Text = "14/03/1998";
            frm.ldrServico.SetaValor(new ServicosControl().getById(servico));
            Seleciona<ServicosCategorias>(frm.cmbCategoria.Combo, c => c.Categoria == "B");
            Solta(frm, P + "Aula prática", P + "Curso teórico", P + "Taxa do exame");
            // The first text box inside the grid takes "20"; the save test expects that quantity
            // on the practical lessons line.
            Todos(frm.tblGrid).First(c => c.GetType() == typeof(NorviTro.CRIARTextBox)).Text = "20";
            Seleciona<FormasPagamento>(frm.cmbFormaPag.Combo, f => f.Descricao == P + "Pix");
            if (comCondicao)
                Seleciona<CondicoesPagamento>(frm.cmbCondPag.Combo, c => c.Descricao.Contains("Vendas"));
        }

        [Fact]
        public void OrcamentoComTresItensESalvoEEnviadoPorEmailAoServidorLocal()
        {
            int servico = Servico();
            Remetente(SmtpLocalFixture.Porta);
            using (Orcamentos.frmOrcamentos frm = Abre<Orcamentos.frmOrcamentos>(parametro: "Normal"))
            {
                PreencheOrcamento(frm, servico);
                frm.btnSalvar.PerformClick();
                DataTable orc = Linhas("select o.id_orcamentos, o.valor, o.categoria_pretendida, i.quantidade, i.valor_total from orcamentos_tbl o join orcamentos_itens_tbl i using (id_orcamentos) where o.id_usuarios = " + Usuario + " order by i.valor_total desc");
                // Totals by line: 20 × 85 = 1700, plus 350 and 150, so the quote is 2200. Lines
                // are sorted by total, highest first, and decimals print with a comma under pt-BR.
                Assert.Equal(new[] { "2200,00|B|20,00|1700,00", "2200,00|B|1,00|350,00", "2200,00|B|1,00|150,00" },
                    orc.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Skip(1))).ToArray());
                int id = Convert.ToInt32(orc.Rows[0][0]);

                string assunto = null;
                // The sending dialog is left open with an empty action. The mail dialog gets its
                // subject read, the sender chosen by its port-specific account, and a two-line
                // message before Send is clicked.
                using (var r = new Respostas().Em("dlgEnviando", d => { }).Em("dlgEnviaEmail", d =>
                {
                    assunto = F<NorviTro.CRIARTextBox>(d, "txtAssunto").Text;
                    Seleciona<EmailCad>(F<NorviTro.CRIARComboBox>(d, "cbRemetente").Combo, c => c.Email == "vendas2525@autoescola.local");
                    ((UtilCNHSystem.HtmlEditorControl)F<object>(d, "htmlMensagem")).InnerText = "Olá, Ana!\r\nSegue o orçamento.";
                    Clica(d, "btnEnviar");
                }))
                {
                    frm.btnEnviarEmail.PerformClick();
                    // The success message comes from a dialog closed with OK, so it ends up in
                    // Textos.
                    Assert.Contains("Email enviado com sucesso.", string.Join(" ", r.Textos));
                }
                Assert.Equal("Orçamento, " + P + "Primeira habilitação", assunto);
                // Message files in the receiver folder are ordered by write time, and the newest
                // one from this test's sender is taken, so files from earlier runs do not count.
                string mensagem = Directory.GetFiles(SmtpLocalFixture.Pasta, "*.txt").OrderBy(File.GetLastWriteTimeUtc).Select(File.ReadAllText).Last(t => t.Contains("Envelope-From: vendas2525@autoescola.local"));
                Assert.Contains("Envelope-To: ana.paula@exemplo.com.br", mensagem);
                Assert.Contains("Subject: " + assunto, mensagem);
                // The message body arrives as HTML: the line break became <br> and accented
                // letters became numeric character references.
                Assert.Contains("Ol&#225;, Ana!<br>Segue o or&#231;amento.", mensagem);
                Assert.Contains("arquivo AnexoEmail.pdf", mensagem);
                Assert.Contains("id_orcamento = " + id, mensagem);
                // A successful send records a delivery of type "E" for the quote.
                Assert.Equal("E", Linhas("select tipo from entrega_orcamentos_tbl where id_orcamentos = " + id).Rows[0][0]);
            }
        }

        [Fact]
        public void OrcamentoSemCondicaoDePagamentoNaoESalvo()
        {
            int servico = Servico();
            using (Orcamentos.frmOrcamentos frm = Abre<Orcamentos.frmOrcamentos>(parametro: "Normal"))
            {
                PreencheOrcamento(frm, servico, comCondicao: false);
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(frm.cmbCondPag));
                Assert.Equal(0, Linhas("select * from orcamentos_tbl where id_usuarios = " + Usuario).Rows.Count);
            }
        }

        [Fact]
        public void EmailRecusaEnderecoInvalidoENaoRegistraEntregaQuandoOServidorNaoResponde()
        {
            // The sender account points to a port the fixture does not serve, so the second send
            // attempt fails.
            Remetente(2599);
            int orc = Insere("insert into orcamentos_tbl (nome, id_usuarios) values (@n, @u)", "@n", P + "Ana Paula", "@u", Usuario);
            string anexo = Path.GetTempFileName();
            using (var dlg = new Orcamentos.dlgEnviaEmail(anexo, Usuario, P + "Primeira habilitação", orc, "ana.paula.exemplo.com.br"))
            using (var r = new Respostas().Em("dlgEnviando", d => { }))
            {
                dlg.Show();
                Application.DoEvents();
                ((UtilCNHSystem.HtmlEditorControl)F<object>(dlg, "htmlMensagem")).InnerText = "Segue o orçamento.";
                Seleciona<EmailCad>(F<NorviTro.CRIARComboBox>(dlg, "cbRemetente").Combo, c => c.Email == "vendas2599@autoescola.local");
                // An address without "@" is refused on the field itself, with no dialog; Textos
                // staying empty shows that nothing was sent.
                Clica(dlg, "btnEnviar");
                Assert.Equal("Email inválido", Erro(F<Control>(dlg, "txtDestinatario")));
                Assert.Empty(r.Textos);

                F<NorviTro.CRIARTextBox>(dlg, "txtDestinatario").Text = "ana.paula@exemplo.com.br";
                Clica(dlg, "btnEnviar");
                // The failure message appears only after the send attempt gives up, so the test
                // waits for it.
                Espera(() => r.Textos.Count > 0);
                Assert.Contains("Email não enviado. Verifique as configurações utilizadas e a conexão com a internet.", r.Textos[0]);
                // When sending fails, the dialog ends with Retry and no delivery row is written.
                Assert.Equal(DialogResult.Retry, dlg.DialogResult);
            }
            File.Delete(anexo);
            Assert.Equal(0, Linhas("select * from entrega_orcamentos_tbl where id_orcamentos = " + orc).Rows.Count);
        }

        // ---- OrdemServicos service orders ----

        private static int[] VeiculoInstrutorFornecedor()
        {
            // Returns the vehicle, instructor and supplier ids, in that order; the tests index
            // this array the same way.
            return new[]
            {
                Insere("insert into veiculos_tbl (placa, id_usuarios) values ('VND1A23', @u)", "@u", Usuario),
                Insere("insert into colaboradores_tbl (nome, id_usuarios) values (@n, @u)", "@n", P + "Carlos Souza", "@u", Usuario),
                Insere("insert into agentes_tbl (nome, tipo_agente, tipo, id_usuarios) values (@n, 'F', 'J', @u)", "@n", P + "Oficina Boa Roda", "@u", Usuario)
            };
        }

        [Fact]
        public void OrdemDeServicoRegistradaPendenteComUrgenciaEOperador()
        {
            int[] ids = VeiculoInstrutorFornecedor();
            using (OrdemServicos.frmOrdemServicos frm = Abre<OrdemServicos.frmOrdemServicos>())
            {
                F<ToolStripMenuItem>(frm, "novoTs").PerformClick();
                // A new order is filled with the operator the screen was opened for.
                Assert.Equal("Vendas Gerente", frm.txtOperador.Text);
                frm.ldrVeiculo.SetaValor(new VeiculosControl("").getById(ids[0]));
                frm.ldrInstrutor.SetaValor(new ColaboradoresControl("", true).getById(ids[1]));
                frm.txtDescricao.Text = P + "Troca de pastilhas de freio";
                frm.rdbMedia.Checked = true;
                frm.btnSalvar.PerformClick();
                // The supplier is required: the first save is refused with this tip on the
                // supplier field.
                Assert.Equal("Campo obrigatório", Erro(frm.ldrFornecedor));

                frm.ldrFornecedor.SetaValor(new AgentesControl().getById(ids[2]));
                frm.btnSalvar.PerformClick();
                DataTable os = Linhas("select id_veiculos, id_colaboradores, descricao, data_abertura, situacao, urgencia, id_operadores, id_agentes from ordem_servicos_tbl where descricao like 'Vendas %'");
                // The saved row is compared as one joined string: today's opening date, situation
                // P, urgency M from the medium option, and the logged-in operator.
                Assert.Equal(string.Join("|", ids[0], ids[1], P + "Troca de pastilhas de freio", DateTime.Today, "P", "M", Operador, ids[2]), string.Join("|", os.Rows[0].ItemArray));
            }
        }

        [Fact]
        public void AtendenteSoPassaUmaOrdemAprovadaParaFinalizada()
        {
            int[] ids = VeiculoInstrutorFornecedor();
            // The order is created already in situation A, so the regular operator opens it for
            // editing in that state.
            int id = new OrdemServicosControl().write(new blCnhSystem.OrdemServicos { IDVeiculos = ids[0], IDAgentes = ids[2], Descricao = P + "Revisão", DataAbertura = DateTime.Today, Situacao = "A", Urgencia = "B", IDOperadores = Operador });
            using (OrdemServicos.frmOrdemServicos frm = Abre<OrdemServicos.frmOrdemServicos>(OperadorComum))
            {
                frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = id.ToString();
                F<ToolStripMenuItem>(frm, "editarts").PerformClick();
                ComboBox situacao = frm.cmbSituacao.Combo;
                // For this operator the situation combo and order print stay enabled, while the
                // urgency group is disabled.
                Assert.True(frm.cmbSituacao.Enabled && frm.btnImprimirOS.Enabled && !frm.grpUrgencia.Enabled);
                using (var r = new Respostas())
                {
                    // Choosing R is refused: a warning dialog appears and the combo goes back to
                    // A, which the next check confirms.
                    situacao.SelectedValue = UtilCNHSystem.Enums.SituacaoOrdemServico.R;
                    Espera(() => r.Textos.Count > 0);
                    Assert.Contains("Usuário só tem permissão para alterar a situação para \"Finalizado\"", r.Textos[0]);
                }
                Assert.Equal("A", situacao.SelectedValue.ToString());
                // F is the one change this operator may make, and saving stores it.
                situacao.SelectedValue = UtilCNHSystem.Enums.SituacaoOrdemServico.F;
                frm.btnSalvar.PerformClick();
                Assert.Equal("F", Linhas("select situacao from ordem_servicos_tbl where id_ordem_servicos = " + id).Rows[0][0]);
            }
        }

        // ---- BaixaLote batch settlement ----

        /// <summary>Carla's two receivables (450,00 and 380,50, issued 20 days ago) and the cash desk where they are paid.</summary>
        private static int[] TitulosDaCarla(out int localBaixa)
        {
            // The agent row uses the same CPF as the client record, formatted.
            Clientes carla = Aluno(P + "Carla Mendes", new DateTime(1995, 7, 20));
            int agente = Insere("insert into agentes_tbl (nome, tipo_agente, tipo, id_usuarios, cnpj_cpf) values (@n, 'C', 'F', @u, @c)", "@n", P + "Carla Mendes", "@u", Usuario, "@c", Util.Formatacoes.FormataCpf(carla.Inscricao));
            int conta = Insere("insert into contas_tbl (descricao, id_usuarios, tipodaconta) values (@d, @u, 'C')", "@d", P + "Caixa", "@u", Usuario);
            localBaixa = Insere("insert into locais_baixa_tbl (descricao, tipo, caixa, id_contas, id_usuarios) values (@d, 'C', 'S', @c, @u)", "@d", P + "Caixa da secretaria", "@c", conta, "@u", Usuario);
            TitulosControl tc = new TitulosControl();
            // Two receivables in situation A for the agent, issued 20 days ago and due in 10 and
            // 40 days.
            return new[] { 450.0, 380.5 }.Select((v, i) => tc.write(new Titulos
            {
                Numero = tc.GetProxNum(0), Tipo = 'R', Situacao = 'A', IDAgentes = agente, IDUsuarios = Usuario, Parcela = i + 1, ValorDocumento = v,
                DataEmissao = DateTime.Today.AddDays(-20), DataVencimento = DateTime.Today.AddDays(10 + 30 * i), Historico = P + "Mensalidade", Gerado = 'N', Imprimir = 'N'
            })).ToArray();
        }

        [Fact]
        public void DoisTitulosBaixadosNumLoteComOsRecibos()
        {
            int local;
            int[] titulos = TitulosDaCarla(out local);
            // Receipt settings for the user are written before settling, and the test then expects
            // a receipt form for each settled bill.
            new ConfiguracoesReciboControl().write(new ConfiguracoesRecibo { IDUsuarios = Usuario, Altura = 297, Largura = 210, MargemSuperior = 10, MargemInferior = 10, MargemEsquerda = 10, MargemDireita = 10, QtdeItensLinha = 1, EspacoHorizontal = 5, EspacoVertical = 5, TamanhoFonte = 1, ImprimeCabecalho = "S", PapelTimbrado = "N" });
            using (BaixaLote.frmBaixaLote frm = Abre<BaixaLote.frmBaixaLote>())
            using (var r = new Respostas().Em("dlgRealizarBaixa", d =>
            {
                F<NorviTro.CRIARMaskEdit>(d, "mskDtBaixa").Text = DateTime.Today.ToString("dd/MM/yyyy");
                // The settlement dialog gets today's date and the cash desk, then its settle
                // button is clicked.
                F<ListaPesquisas.LoaderForeignNew>(d, "ldrLocalBaixa").SetaValor(new LocaisBaixaControl().getById(local));
                Clica(d, "btnBaixa");
            }))
            {
                DataGridView grid = F<DataGridView>(frm, "dtgTitulosBaixar");
                F<ListaPesquisas.LoaderForeignNew>(frm, "ldrAgente").SetaValor(new AgentesControl().getById(Convert.ToInt32(Linhas("select id_agentes from titulos_tbl where id_titulos = " + titulos[0]).Rows[0][0])));
                Clica(frm, "btnPesquisar");
                // The search runs in the background and the screen is disabled while it does, so
                // the test waits for it to be enabled again with both bills listed.
                Espera(() => frm.Enabled && grid.Rows.Count == 2);
                Clica(frm, "btnBaixarSelecionados");
                Espera(() => r.Textos.Count == 1);
                // Settling with nothing selected only shows this warning.
                Assert.Contains("Nenhum título selecionado", r.Textos[0]);

                Clica(frm, "btnSelecionarTodos");
                Clica(frm, "btnBaixarSelecionados");
                // Waits for both the success message and the two receipt forms, since they can
                // appear in either order.
                Espera(() => r.Textos.Count == 2 && Application.OpenForms.Cast<Form>().Count(f => f is RelRecibo.frmGeraRecibo) == 2);
                Assert.Contains("Todos os títulos foram baixados com sucesso", r.Textos[1]);
                // Both bills become situation P, each with one settlement for its full amount at
                // the chosen cash desk.
                Assert.Equal(new[] { "P|450,00|" + local, "P|380,50|" + local }, Linhas("select t.situacao, b.valor, b.id_locais_baixa from titulos_tbl t join titulos_baixa_tbl b using (id_titulos) where t.id_usuarios = " + Usuario + " order by t.id_titulos")
                    .Rows.Cast<DataRow>().Select(l => string.Join("|", l.ItemArray)).ToArray());
                var recibos = Application.OpenForms.Cast<Form>().OfType<RelRecibo.frmGeraRecibo>().ToList();
                // Each receipt names the bill id padded to six digits. For example, id 57 gives
                // "Título 000057". The value prints as a pt-BR double, so 380.5 shows as "380,5"
                // and 450 as "450".
                Assert.Equal(new[] { "Título " + titulos[0].ToString("D6") + " 450", "Título " + titulos[1].ToString("D6") + " 380,5" },
                    recibos.Select(f => F<Recibo>(f, "recibo")).Select(x => x.Descricao + " " + x.Valor).OrderBy(s => s).ToArray());
                recibos.ForEach(f => f.Close());
                // After the receipts close, the screen searches again and finds nothing left open.
                Espera(() => frm.Enabled && grid.Rows.Count == 0);
            }
        }

        [Fact]
        public void BaixaExigeLocalENaoAceitaDataAnteriorAEmissao()
        {
            // The dialog gets the earliest issue date of the bills, 20 days ago.
            using (var dlg = new BaixaLote.dlgRealizarBaixa(DateTime.Today.AddDays(-20)))
            {
                dlg.Show();
                Application.DoEvents();
                // One day earlier than the issue date, with no cash desk chosen, so both checks
                // fail in one click.
                F<NorviTro.CRIARMaskEdit>(dlg, "mskDtBaixa").Text = DateTime.Today.AddDays(-21).ToString("dd/MM/yyyy");
                Clica(dlg, "btnBaixa");
                Assert.Equal("Campo obrigatório", Erro(F<Control>(dlg, "ldrLocalBaixa")));
                Assert.Equal("Data da baixa anterior à menor data de emissão", Erro(F<Control>(dlg, "mskDtBaixa")));
                // A refused settlement leaves the dialog open.
                Assert.True(dlg.Visible);
            }
        }

        // ---- GeradorDocumentos documents ----

        private static readonly string Modelos = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Modelos");

        /// <summary>A template (plain text, as the Word stand-in reads it) with standard and own parameters.</summary>
        private static int Modelo()
        {
            // Writes the template file the generator reads, with @_ placeholders, and registers it
            // with one parameter row per placeholder name.
            Directory.CreateDirectory(Modelos);
            File.WriteAllText(Path.Combine(Modelos, "Vendas declaracao.doc"), "Declaramos que @_nome, CPF @_cpf, nascido(a) em @_data_nascimento, estado civil @_estado_civil, residente em @_endereco_aluno, @_cidade - @_end_estado, é aluno(a) da @_auto_escola.\r\nFinalidade: @_finalidade\r\n");
            int modelo = Insere("insert into modelo_tbl (caminho_modelo, tipo, padrao) values (@c, 'G', 0)", "@c", "Vendas declaracao.doc");
            foreach (string p in new[] { "nome", "cpf", "data_nascimento", "estado_civil", "endereco_aluno", "cidade", "end_estado", "auto_escola", "finalidade" })
                Insere("insert into parametros_modelos_tbl (id_modelos, nome_parametro) values (@m, @p)", "@m", modelo, "@p", p);
            return modelo;
        }

        [Fact]
        public void DocumentoGeradoComOsDadosDoAlunoEOParametroPreenchido()
        {
            Modelo();
            int cidade = Insere("insert into criar_db.municipios_tbl (municipio, uf) values (@m, 'MG')", "@m", P + "Uberlândia");
            Clientes ana = Aluno(P + "Ana Paula", new DateTime(1998, 3, 14), 'S', cidade);
            string saida = Path.Combine(Path.GetTempPath(), "vendas-declaracao.doc");
            File.Delete(saida);
            using (GeradorDocumentos.frmGeradorDocumentos frm = Abre<GeradorDocumentos.frmGeradorDocumentos>())
            using (var r = new Respostas().Em("frmTemplateParametros", d =>
            {
                // The purpose is not part of the student record, so the parameter screen asks for
                // it; its text box is named after the parameter.
                Todos(d).First(c => c.Name == "_txtfinalidade").Text = "Apresentação ao empregador";
                Clica(d, "btnFechar");
            }))
            {
                frm.ldrAluno.SetaValor(ana);
                frm.txtCaminho.Text = saida;
                // Choosing a template after the output path is set keeps the path the test wants.
                Seleciona<Modelos>(frm.cmbModelo.Combo, m => m.CaminhoModelo == "Vendas declaracao.doc");
                Clica(frm, "btnGerar");
            }
            // The template is removed before the output is checked; the generated document was
            // written to the temp path.
            File.Delete(Path.Combine(Modelos, "Vendas declaracao.doc"));
            // The marital status code S comes out as its word, the state code as the full state
            // name, and the CPF as stored, without a mask.
            Assert.Equal("Declaramos que " + P + "Ana Paula, CPF " + ana.Inscricao + ", nascido(a) em 14/03/1998, estado civil Solteiro, residente em Rua das Acácias 250, " + P + "Uberlândia - Minas Gerais, é aluno(a) da Vendas Autoescola.\r\nFinalidade: Apresentação ao empregador\r\n",
                File.ReadAllText(saida));
        }

        [Fact]
        public void SemModeloAvisaENomeDoArquivoSegueOAlunoEOFormato()
        {
            Clientes bruno = Aluno(P + "Bruno Costa", new DateTime(1985, 11, 2), 'C');
            string pasta = Path.Combine(Path.GetTempPath(), "vendas-docs");
            using (GeradorDocumentos.frmGeradorDocumentos frm = Abre<GeradorDocumentos.frmGeradorDocumentos>())
            using (var r = new Respostas())
            {
                frm.txtCaminho.Text = Path.Combine(pasta, "declaracao.doc");
                frm.ldrAluno.SetaValor(bruno);
                // Picking a student replaces the file name with the student's name and keeps the
                // folder.
                Assert.Equal(Path.Combine(pasta, P + "Bruno Costa.doc"), frm.txtCaminho.Text);
                frm.rdbPDF.Checked = true;
                // Switching the format changes only the extension of the file name.
                Assert.Equal(Path.Combine(pasta, P + "Bruno Costa.pdf"), frm.txtCaminho.Text);

                Clica(frm, "btnGerar");
                // With no template chosen, the only dialog is this warning, and no file is
                // written.
                Assert.Contains("O arquivo do modelo não existe no local indicado na configuração de modelos.", r.Textos.Single());
                Assert.False(File.Exists(frm.txtCaminho.Text));
            }
        }

        // ---- GeradorRelatorioDinamico dynamic reports ----

        private static RelatorioDinamico Relatorio(bool comCampos = true)
        {
            // A report over the client table with two filters: user id equal to a value, and birth
            // date before a value.
            var rel = new RelatorioDinamico
            {
                Nome = P + "Alunos matriculados", Visao = "clientes_tbl", Orientacao = 'R', DataCadastro = DateTime.Now, IDOperadorCadastro = Operador, IdSistemas = 1,
                Filtros = new List<RelatorioDinamicoFiltros>
                {
                    new RelatorioDinamicoFiltros { Campo = "id_usuarios", Descricao = "Autoescola", TipoCampo = "int", TipoFiltro = '=', Pesquisa = "", ValorFixo = "", Ordem = 1 },
                    new RelatorioDinamicoFiltros { Campo = "nascimento", Descricao = "Nascidos antes de", TipoCampo = "datetime", TipoFiltro = '<', Pesquisa = "", ValorFixo = "", Ordem = 2 }
                }
            };
            if (comCampos)
                rel.Campos = new List<RelatorioDinamicoCampos>
                {
                    new RelatorioDinamicoCampos { Campo = "nome", Descricao = "Aluno", TipoCampo = "varchar", Largura = 60, Ordem = 1 },
                    new RelatorioDinamicoCampos { Campo = "nascimento", Descricao = "Nascimento", TipoCampo = "datetime", Largura = 40, Ordem = 2 }
                };
            // write returns a positive key when it succeeds. The first test then expects each
            // field and filter to carry its own id and the report's id.
            Assert.True(new RelatorioDinamicoControl().write(rel) > 0);
            return rel;
        }

        /// <summary>Picks the report and shows its filter screen; the action fills it in and closes it.</summary>
        private static List<string> Exibe(GeradorRelatorioDinamico.frmGeradorRelatorioDinamico frm, Action<Form> naTelaDeFiltros)
        {
            Seleciona<RelatorioDinamico>(frm.cmbRelatorio.Combo, x => x.Nome == P + "Alunos matriculados");
            // The filter screen is recognised by its title, which is the report name; the action
            // fills it in and closes it.
            using (var r = new Respostas().Em(f => f.Text == P + "Alunos matriculados", naTelaDeFiltros))
            {
                frm.btnExibir.PerformClick();
                // Holds the texts of any other dialogs closed during the run, such as warnings.
                return r.Textos;
            }
        }

        private static void Gera(Form filtros)
        {
            ((IButtonControl)Todos(filtros).First(c => c.Text == "Gerar")).PerformClick();
        }

        [Fact]
        public void RelatorioDinamicoGravadoDaACadaCampoEFiltroOSeuProprioId()
        {
            RelatorioDinamico rel = Relatorio();
            foreach (RelatorioDinamicoCampos c in rel.Campos)
                Assert.Equal(c.Campo, Assert.Single(Linhas("select campo from relatorio_dinamico_campos_tbl where id_relatorio_dinamico_campos = "
                    + c.IDRelatorioDinamicoCampos + " and id_relatorio_dinamico = " + c.IDRelatorioDinamico).Rows.Cast<DataRow>())[0]);
            foreach (RelatorioDinamicoFiltros f in rel.Filtros)
                Assert.Equal(f.Campo, Assert.Single(Linhas("select campo from relatorio_dinamico_filtros_tbl where id_relatorio_dinamico_filtros = "
                    + f.IDRelatorioDinamicoFiltros + " and id_relatorio_dinamico = " + f.IDRelatorioDinamico).Rows.Cast<DataRow>())[0]);
        }

        [Fact]
        public void RelatorioDinamicoListaOsAlunosDosFiltros()
        {
            Relatorio();
            Aluno(P + "Ana Paula", new DateTime(1998, 3, 14));
            Aluno(P + "Bruno Costa", new DateTime(1985, 11, 2));
            Aluno(P + "Clara Dias", new DateTime(2005, 1, 9));
            string[] listados = null;
            using (GeradorRelatorioDinamico.frmGeradorRelatorioDinamico frm = Abre<GeradorRelatorioDinamico.frmGeradorRelatorioDinamico>())
                Exibe(frm, d =>
                {
                    // The first text box takes the user id for the equality filter, and the first
                    // date mask takes the upper bound for birth dates.
                    Todos(d).OfType<NorviTro.CRIARTextBox>().First().Text = Usuario.ToString();
                    Todos(d).OfType<NorviTro.CRIARMaskEdit>().First().Text = "01/01/2000";
                    Gera(d);
                    // The listing is taken to be the most recently opened form.
                    Form rel = Application.OpenForms.Cast<Form>().Last();
                    // Rows are read as their formatted cells joined by spaces and sorted, so the
                    // comparison does not depend on row order.
                    listados = F<DataGridView>(rel, "dtgLista").Rows.Cast<DataGridViewRow>().Select(l => string.Join(" ", l.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).OrderBy(s => s).ToArray();
                    rel.Close();
                    d.Close();
                });
            // Only the two students born before the filter date are listed; the third, born later,
            // is left out.
            Assert.Equal(new[] { P + "Ana Paula 14/03/1998", P + "Bruno Costa 02/11/1985" }, listados);
        }

        [Fact]
        public void RelatorioDinamicoExigeEscolhaEAvisaQuandoNaoTemCampos()
        {
            Relatorio(comCampos: false);
            using (GeradorRelatorioDinamico.frmGeradorRelatorioDinamico frm = Abre<GeradorRelatorioDinamico.frmGeradorRelatorioDinamico>())
            {
                frm.btnExibir.PerformClick();
                // Showing with no report chosen marks the combo as required.
                Assert.Equal("Campo obrigatório", Erro(frm.cmbRelatorio));

                List<string> avisos = Exibe(frm, d => { Gera(d); d.Close(); });
                // A report with no fields gives exactly one warning when generated.
                Assert.Contains("Impossível gerar um relatório que não possui campos", avisos.Single());
            }
        }
    }
}
