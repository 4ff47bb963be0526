/*
 * Drives the registration screens of several modules through their real forms and checks the rows
 * they write with direct SQL. The constructor switches the process to pt-BR and to user U, and
 * Limpa deletes every row marked by U, by the P prefix or by the test plates and numbers, both
 * before and after each case. Forms are opened, clicked and read through reflection on their
 * designer fields. Modal dialogs are answered by a polling timer or a DialogWatcher. Registra runs
 * the shared include, search, alter and delete cycle, and each case checks the stored rows between
 * its steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseForm;
using dbBase;
using ListaPesquisas;
using NorviTro;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The registration modules AgendaExames, ControleVeiculos (with its expense dialogs),
    /// Instrutores (with its contact dialog), LivroAta and Parametros2 (with its value
    /// history): each screen, run through its own control class against MariaDB, includes a record,
    /// finds it through the search, alters and deletes it, and refuses an empty required field with
    /// its message. The screens run for a user of their own (U), whose parameters they read.
    /// </summary>
    public class CadastrosUtilTests : IDisposable
    {
        /// <summary>
        /// User id stamped on every screen and on every seeded row. Limpa deletes by this id, so it
        /// must not belong to rows that should outlive the tests.
        /// </summary>
        private const int U = 990023;
        /// <summary>
        /// Prefix for seeded names and descriptions. Limpa matches them with like 'CadUtil %', so
        /// the trailing space is part of the match.
        /// </summary>
        private const string P = "CadUtil ";
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the id that was
        /// current before the constructor overwrites it with U.
        /// </summary>
        private readonly int usuarioAntes = MenuBase.VariaveisSistema.IdUsuarios;

        public CadastrosUtilTests()
        {
            // Makes the screens parse typed text such as "5,5" and day-first dates. It also makes
            // Linha format decimals with a comma, so 40 comes back as "40,00".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Set before any form opens, because the screens read the static user id. Dispose puts
            // back the value saved in usuarioAntes.
            MenuBase.VariaveisSistema.IdUsuarios = U;
            // Cleaning on entry as well removes rows left by a run that ended before Dispose.
            Limpa();
        }

        public void Dispose()
        {
            Limpa();
            MenuBase.VariaveisSistema.IdUsuarios = usuarioAntes;
        }

        private static void Limpa()
        {
            // Child rows are deleted before their parents: values before parameters, contacts
            // before collaborators, refuellings before vehicles, schedules before exams before
            // places, parcels before conditions, models before makers and segments. The joined
            // deletes reach child rows that carry no marker of their own.
            foreach (string sql in new[] {
                "delete from parametros_valores_tbl where id_usuarios = " + U,
                "delete from parametros_tbl where id_usuarios = " + U,
                "delete from colaboradores_contatos_tbl where id_usuarios = " + U,
                "delete from colaboradores_tbl where id_usuarios = " + U,
                "delete from base_cep_tbl where cep = '38099999'",
                "delete a from veiculos_abastecimentos_tbl a join veiculos_tbl v using (id_veiculos) where v.placa like 'CUT%'",
                "delete from veiculos_tbl where placa like 'CUT%'",
                "delete from titulos_tbl where id_usuarios = " + U,
                "delete from livros_ata_tbl where numero like '99002%'",
                "delete h from exames_horarios_tbl h join exames_tbl e using (id_exames) join exames_local_tbl l on l.id_exames_local = e.id_locais_exames where l.descricao like 'CadUtil %'",
                "delete e from exames_tbl e join exames_local_tbl l on l.id_exames_local = e.id_locais_exames where l.descricao like 'CadUtil %'",
                "delete from exames_local_tbl where descricao like 'CadUtil %'",
                "delete p from parcela_condicoes_pagamento_tbl p join condicoes_pagamento_tbl c using (id_condicoes_pagamento) where c.descricao like 'CadUtil %'",
                "delete from condicoes_pagamento_tbl where descricao like 'CadUtil %'",
                "delete from agentes_tbl where nome like 'CadUtil %'",
                "delete from funcoes_tbl where descricao like 'CadUtil %'",
                "delete from veiculos_modelos_tbl where descricao like 'CadUtil %'",
                "delete from veiculos_fabricantes_tbl where descricao like 'CadUtil %'",
                "delete from veiculos_segmentos_tbl where descricao like 'CadUtil %'",
                "delete from veiculos_combustiveis_tbl where descricao like 'CadUtil %'",
                "delete from criar_db.municipios_tbl where municipio like 'CadUtil %'" })
                SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        // ---- shared steps ----

        /// <summary>A field of a screen or dialog (the designers keep them internal or private).</summary>
        private static T F<T>(object o, string nome)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared on a base class. A missing name throws ArgumentException carrying
            // that name, and a field of another type fails the cast.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new ArgumentException(nome);
        }

        private static T Abre<T>() where T : frmBase, new()
        {
            // Every flag is set before Show, since the form is only shown afterwards.
            T frm = new T();
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm._id_usuario = U;
            // Show followed by DoEvents lets the Load handlers and queued messages run, so the
            // controls are filled before the case touches them.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static void Clica(object frm, string item)
        {
            object c = F<object>(frm, item);
            // Toolbar items and buttons are both clicked this way. Any other control type fails
            // the cast to IButtonControl.
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((IButtonControl)c).PerformClick();
        }

        /// <summary>Answers the modal dialog of type T the code opens: fills it through acao.</summary>
        private static System.Windows.Forms.Timer Responde<T>(Action<T> acao) where T : Form
        {
            // Polls every 50 ms on the UI thread. While the dialog runs modally, its message loop
            // keeps dispatching this Tick, so the callback finds the dialog even though the click
            // that opened it has not returned yet.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                // Stops before acting, so acao runs once. The caller disposes the timer, which
                // also ends the polling if the dialog never appeared.
                if (f != null) { t.Stop(); acao(f); }
            };
            t.Start();
            return t;
        }

        /// <summary>The message a field (or a field inside it) shows after a refused save.</summary>
        private static string Erro(Control campo)
        {
            // Searches the control and all its descendants for ToolTip fields or fields named _msg
            // or men. It returns the first non-empty text, or null when no field holds one.
            foreach (Control d in Todos(campo))
                foreach (FieldInfo f in d.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(ToolTip) || f.Name == "_msg" || f.Name == "men"))
                {
                    object v = f.GetValue(d);
                    // For a ToolTip, it takes the first non-empty tip set on any control under d.
                    // Other fields are taken directly as the string they hold.
                    string s = v is ToolTip ? Todos(d).Select(((ToolTip)v).GetToolTip).FirstOrDefault(x => !string.IsNullOrEmpty(x)) : (string)v;
                    if (!string.IsNullOrEmpty(s)) return s;
                }
            return null;
        }

        private static IEnumerable<Control> Todos(Control c)
        {
            // Pre-order walk: the control itself first, then each child's subtree. The sequence is
            // built lazily.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Todos));
        }

        private static string Linha(string sql)
        {
            DataTable dt = SingleConnect.ExecuteQueryLivreUnhandled(sql);
            // Null when nothing matches, which the delete checks rely on. A DBNull becomes an
            // empty piece, so a vehicle with model 5 and no notes gives "5|B|".
            return dt.Rows.Count == 0 ? null : string.Join("|", dt.Rows[0].ItemArray);
        }

        /// <summary>A row a case needs (parameterised SQL); its key.</summary>
        private static int Insere(string sql, params object[] pares)
        {
            // The key query runs in the same command, so last_insert_id returns the key of this
            // insert. For a multi-row insert it returns the first row's key.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            // The arguments come as name, value pairs. Int values are sent as Int and everything
            // else as VarChar, and an odd count runs past the end of the array.
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
        }

        private static int Municipio()
        {
            // Named with P so that Limpa's last delete removes it from the criar_db schema.
            return Insere("insert into criar_db.municipios_tbl (municipio, uf) values (@m, 'MG')", "@m", P + "Uberaba");
        }

        private static int Fornecedor()
        {
            // Marked both by P and by U, and Limpa removes it through the P prefix.
            return Insere("insert into agentes_tbl (nome, tipo_agente, id_usuarios) values (@n, 'F', @u)", "@n", P + "Posto Central", "@u", U);
        }

        /// <summary>
        /// Include (fill, save), back to the grid, find it through the search, edit (alter, save),
        /// delete; the caller checks the stored rows between the steps.
        /// </summary>
        private static void Registra(frmCadastroBaseNew frm, string busca, Action preenche, Action incluido, Action altera, Action alterado, Action excluido)
        {
            // Include, save and search run under a watcher built with No.
            using (new DialogWatcher(DialogResult.No))
            {
                Clica(frm, "novoTs");
                preenche();
                frm.btnSalvar.PerformClick();
                incluido();
                frm.btnFecharEditor.PerformClick();
                // Typing in the grid's filter narrows bsGrid. The assertion requires exactly one
                // row whose second column equals busca, so a leftover row with the same value
                // fails the case, which is why Limpa runs first.
                frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = busca;
                Assert.Equal(new[] { busca }, frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => r.Row[1].ToString()).ToArray());
                // Opens the found row. A visible editor panel shows that the row loaded.
                Clica(frm, "editarts");
                Assert.True(frm.pnlEditor.Visible);
            }
            // The change runs unwatched: a dialog it opens is the case's own to answer, and a
            // watcher's timer ticking before the case's would close it unanswered.
            altera();
            // Saving the change gets a fresh watcher, created only after altera has answered its
            // own dialogs.
            using (new DialogWatcher(DialogResult.No))
            {
                frm.btnSalvar.PerformClick();
                alterado();
            }
            // Delete is confirmed with Yes. excluido runs after the watcher is disposed.
            using (new DialogWatcher(DialogResult.Yes))
                frm.btnExcluir.PerformClick();
            excluido();
        }

        // ---- the modules ----

        [Fact]
        public void AgendaExamesIncluiComHorariosPesquisaAlteraExcluiEExigeMunicipio()
        {
            // The place of exams points at this municipality, and both are removed by Limpa
            // through the prefix.
            int municipio = Municipio();
            int local = Insere("insert into exames_local_tbl (descricao, id_municipios_local) values (@d, @m)", "@d", P + "Detran", "@m", municipio);
            using (AgendaExames.frmAgendaExames frm = Abre<AgendaExames.frmAgendaExames>())
            {
                CRIARMaskEdit hora = F<CRIARMaskEdit>(frm, "mskHorarioExame");
                LoaderForeignNew ldr = F<LoaderForeignNew>(frm, "loaderForeignNewMunicipios");
                // Each call types one time and clicks the add button, adding one schedule row.
                Action<string> horario = h => { hora.Text = h; Clica(frm, "btnNovoHorario"); };
                // One row per exam at this place, with its times sorted and comma-joined, so two
                // times read "08:00,10:30". The inner join drops an exam that has no times, and
                // Linha gives null once none remain.
                string sql = "select date_format(e.data_exame, '%d/%m/%Y'), e.tipo_exame, group_concat(time_format(h.hora_exame, '%H:%i') order by h.hora_exame) "
                    + "from exames_tbl e join exames_horarios_tbl h using (id_exames) where e.id_locais_exames = " + local + " group by e.id_exames";
                // The search text is the exam date, which the grid shows in its second column.
                Registra(frm, "17/03/2032",
                    () =>
                    {
                        F<CRIARMaskEdit>(frm, "mskDataExame").Text = "17/03/2032";
                        ldr.SetaValor(new MenuBase.MunicipiosControl().getById(municipio));
                        F<CRIARComboBoxNew>(frm, "cboLocalExame").Combo.SelectedValue = local;
                        horario("08:00");
                    },
                    () => Assert.Equal("17/03/2032|T|08:00", Linha(sql)),
                    () => { Assert.Equal(1, F<DataGridView>(frm, "dtgHorarios").Rows.Count); horario("10:30"); },
                    () => Assert.Equal("17/03/2032|T|08:00,10:30", Linha(sql)),
                    () => Assert.Null(Linha(sql)));

                // A new record with the municipality loader cleared must be refused. The message
                // is read from the loader control itself.
                Clica(frm, "novoTs");
                ldr.Clear();
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(ldr));
            }
        }

        [Fact]
        public void ControleVeiculosIncluiPesquisaAlteraExcluiEExigePlaca()
        {
            int fabricante = Insere("insert into veiculos_fabricantes_tbl (descricao) values (@d)", "@d", P + "Fiat");
            int segmento = Insere("insert into veiculos_segmentos_tbl (descricao) values (@d)", "@d", P + "Carro");
            // The model is tied to the maker and the segment, which lets the edit step check the
            // maker combo.
            int modelo = Insere("insert into veiculos_modelos_tbl (descricao, id_veiculos_fabricantes, id_veiculos_segmentos) values (@d, @f, @s)", "@d", P + "Uno", "@f", fabricante, "@s", segmento);
            using (ControleVeiculos.frmControleVeiculos frm = Abre<ControleVeiculos.frmControleVeiculos>())
            {
                CRIARMaskEdit placa = F<CRIARMaskEdit>(frm, "txtPlaca");
                CRIARTextBox obs = F<CRIARTextBox>(frm, "txtObs");
                // The data_hora_exclusao filter means the delete check passes whether the row is
                // removed or only stamped.
                string sql = "select id_veiculos_modelos, categoria, observacoes from veiculos_tbl where placa = 'CUT1234' and data_hora_exclusao is null";
                Registra(frm, "CUT1234",
                    () =>
                    {
                        placa.Text = "CUT1234";
                        F<CRIARComboBoxNew>(frm, "cmbModelo").Combo.SelectedValue = modelo;
                        F<CRIARComboBoxNew>(frm, "cmbCategoria").Combo.SelectedValue = UtilCNHSystem.Enums.CategoriasCNHIndividuais.B;
                    },
                    () => Assert.Equal(modelo + "|B|", Linha(sql)),
                    () => { Assert.Equal(fabricante, F<CRIARComboBoxNew>(frm, "cmbFabricante").Combo.SelectedValue); obs.Text = "Carro da frota"; },
                    () => Assert.Equal(modelo + "|B|Carro da frota", Linha(sql)),
                    () => Assert.Null(Linha(sql)));

                // An empty plate must be refused with the plate's own message.
                Clica(frm, "novoTs");
                frm.btnSalvar.PerformClick();
                Assert.Equal("Placa inválida ou sem preenchimento", Erro(placa));
            }
        }

        [Fact]
        public void AbastecimentoDoVeiculoGeraContaAPagarEExigeFornecedor()
        {
            // Clears the default flag on every condition, so the one inserted next is the only
            // default.
            SingleConnect.ExecuteCMDLivre("update condicoes_pagamento_tbl set padrao = 'N'");
            int condicao = Insere("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values (@d, 2, 'S')", "@d", P + "30/60");
            // Two parcels, at 30 and 60 days. The key returned by this multi-row insert is not
            // used.
            Insere("insert into parcela_condicoes_pagamento_tbl (id_condicoes_pagamento, numero_parcela, quantidade_dias) values (@c, 1, 30), (@c, 2, 60)", "@c", condicao);
            int combustivel = Insere("insert into veiculos_combustiveis_tbl (descricao) values (@d)", "@d", P + "Gasolina");
            int posto = Fornecedor();
            int id = Insere("insert into veiculos_tbl (placa, categoria, id_usuarios) values ('CUT9876', 'B', @u)", "@u", U);
            blCnhSystem.Veiculos veiculo = (blCnhSystem.Veiculos)new blCnhSystem.VeiculosControl().getById(id);
            // The screen is built but never shown and is only handed to the dialog's constructor.
            using (ControleVeiculos.frmControleVeiculos frm = new ControleVeiculos.frmControleVeiculos { _id_usuario = U })
            using (ControleVeiculos.dlgVeiculosAbastecimentos dlg = new ControleVeiculos.dlgVeiculosAbastecimentos(veiculo, 0, frm))
            {
                // Shown modelessly, so the case can fill it, click and then read its DialogResult.
                dlg.Show();
                F<CRIARMaskEdit>(dlg, "mskData").Text = "05/03/2031";
                F<CRIARComboBox>(dlg, "cmbCombustivel").Combo.SelectedValue = combustivel;
                F<CRIARTextBox>(dlg, "txtLitros").Text = "40";
                // Under pt-BR this reads as five and a half. 40 litres at that price equals the
                // 220 typed next.
                F<CRIARTextBox>(dlg, "txtValorLitro").Text = "5,5";
                F<CRIARTextBox>(dlg, "txtValor").Text = "220";
                LoaderForeignNew agente = F<LoaderForeignNew>(dlg, "ldrAgente");
                // Without a supplier the dialog is refused and no refuelling row is written.
                Clica(dlg, "btnConcluido");
                Assert.Equal("Campo obrigatório", Erro(agente));
                Assert.Null(Linha("select * from veiculos_abastecimentos_tbl where id_veiculos = " + id));

                agente.SetaValor(new BlModuloFinanceiro.AgentesControl().getById(posto));
                Clica(dlg, "btnConcluido");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // The dialog exposes the chosen supplier and the total after it closes.
                Assert.Equal(posto + "|220", dlg.ID_AGENTES + "|" + dlg.VALOR);
                string abastecimento = Linha("select id_veiculos_abastecimentos, quantidade_litros, valor_litro, valor from veiculos_abastecimentos_tbl where id_veiculos = " + id);
                // EndsWith skips the leading id. Decimals come back with two places and a comma.
                Assert.EndsWith("|40,00|5,50|220,00", abastecimento);
                // Bills to pay to the station for the whole value, keyed by the refuelling (two of 110
                // by the condition above, when it is the default one).
                Assert.Equal("P|220,00", Linha("select group_concat(distinct tipo), sum(valor_documento) from titulos_tbl where chave_origem = 'CVA' and id_origem = "
                    + abastecimento.Split('|')[0] + " and id_agentes = " + posto));
            }
        }

        [Fact]
        public void InstrutoresIncluiComContatoPesquisaAlteraExcluiEExigeNome()
        {
            int municipio = Municipio();
            int funcao = Insere("insert into funcoes_tbl (descricao) values (@d)", "@d", P + "Instrutor");
            // The first-run parameters the screen reads: the instructors' functions, the kind of
            // document that keeps a fingerprint.
            foreach (string chave in new[] { "ID_FUNCAO_INSTRUTOR_TEORICO", "ID_FUNCAO_INSTRUTOR_PRATICO", "ID_ARTEFATO_BIOMETRIA_INSTRUTOR" })
                Insere("insert into parametros_tbl (id_usuarios, chave, valor) values (@u, @c, @v)", "@u", U, "@c", chave, "@v", funcao.ToString());
            using (Instrutores.frmInstrutores frm = Abre<Instrutores.frmInstrutores>())
            {
                CRIARTextBox nome = F<CRIARTextBox>(frm, "txtNome"), apelido = F<CRIARTextBox>(frm, "txtApelido");
                UtilCNHSystem.CarregaEndereco endereco = F<UtilCNHSystem.CarregaEndereco>(frm, "crgEndereco");
                // Soft-deletion filter as in the vehicle case. The last two columns come from the
                // address part.
                string sql = "select inscricao, apelido, situacao, id_funcoes, cep, id_municipios, uf from colaboradores_tbl where nome = 'CadUtil Ana Souza' and data_hora_exclusao is null";
                Registra(frm, P + "Ana Souza",
                    () =>
                    {
                        // Typed as eleven digits. The check after saving expects it stored with
                        // dots and a hyphen.
                        F<CRIARMaskEdit>(frm, "mskInscricao").Text = "52998224725";
                        nome.Text = P + "Ana Souza";
                        apelido.Text = "Ana";
                        F<LoaderForeignNew>(frm, "ldrFuncao").SetaValor(new blCnhSystem.FuncoesControl().getById(funcao));
                        F<CRIARComboBox>(frm, "cmbSituacao").Combo.SelectedValue = UtilCNHSystem.Enums.Situacao.A;
                        F<CRIARMaskEdit>(frm, "mskDataAdm").Text = "01/02/2020";
                        // Limpa deletes the base_cep_tbl row for this CEP.
                        endereco.mskCEP.Text = "38099999";
                        endereco.txtLogradouro.Text = "Rua Alfa";
                        endereco.txtNumero.Text = "10";
                        endereco.txtBairro.Text = "Centro";
                        endereco.ldrMunicipio.SetaValor(new MenuBase.MunicipiosControl().getById(municipio));
                    },
                    () => Assert.Equal("529.982.247-25|Ana|A|" + funcao + "|38099999|" + municipio + "|MG", Linha(sql)),
                    () =>
                    {
                        // Changing only the nickname lets StartsWith check it without restating
                        // the other columns.
                        apelido.Text = "Aninha";
                        // A contact from its dialog, kept with the next save.
                        AdicionaEmail(frm, "ana@autoescola.com");
                    },
                    () =>
                    {
                        // The columns after the nickname are unchanged from the first save.
                        Assert.StartsWith("529.982.247-25|Aninha|", Linha(sql));
                        Assert.Equal("EM|ana@autoescola.com", Linha("select tipo, valor from colaboradores_contatos_tbl c join colaboradores_tbl using (id_colaboradores) where nome = 'CadUtil Ana Souza'"));
                    },
                    () => Assert.Null(Linha(sql)));

                // An empty name must be refused with the name field's message.
                Clica(frm, "novoTs");
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(nome));
            }
        }

        /// <summary>An e-mail contact added through the instructor's contact dialog.</summary>
        private static void AdicionaEmail(Instrutores.frmInstrutores frm, string email)
        {
            // The responder is armed before the click, since the click opens the contact dialog
            // modally and returns only after the timer has filled and saved it.
            using (Responde<Instrutores.frmColaboradoresContato>(d =>
            {
                F<CRIARComboBox>(d, "cmbTipo").Combo.SelectedValue = blCnhSystem.TiposContato.EM;
                F<CRIARMaskEdit>(d, "txtContato").Text = email;
                Clica(d, "btnSalvar");
            }))
            {
                // Selects the third page first. Button.PerformClick raises Click only when the
                // button can be selected, which a button on a hidden page cannot.
                F<TabControl>(frm, "tabControl1").SelectedIndex = 2;
                Clica(frm, "btnNovoContato");
            }
        }

        /// <summary>
        /// A contact added to one instructor, whose editor is then closed without saving, is not
        /// written to the instructor opened next.
        /// </summary>
        [Fact]
        public void InstrutoresContatoNaoSalvoNaoVaiParaOutroInstrutor()
        {
            int funcao = Insere("insert into funcoes_tbl (descricao) values (@d)", "@d", P + "Instrutor");
            foreach (string chave in new[] { "ID_FUNCAO_INSTRUTOR_TEORICO", "ID_FUNCAO_INSTRUTOR_PRATICO", "ID_ARTEFATO_BIOMETRIA_INSTRUTOR" })
                Insere("insert into parametros_tbl (id_usuarios, chave, valor) values (@u, @c, @v)", "@u", U, "@c", chave, "@v", funcao.ToString());
            // Both instructors are written directly, with the same function, and so appear in the
            // grid.
            foreach (string nome in new[] { "Carla Dias", "Davi Reis" })
                Insere("insert into colaboradores_tbl (nome, id_usuarios, situacao, id_funcoes) values (@n, @u, 'A', @f)", "@n", P + nome, "@u", U, "@f", funcao);
            using (Instrutores.frmInstrutores frm = Abre<Instrutores.frmInstrutores>())
            {
                // Filters by the full prefixed name, requires a single match and opens it in the
                // editor.
                Action<string> edita = nome =>
                {
                    frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = P + nome;
                    Assert.Equal(new[] { P + nome }, frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => r.Row[1].ToString()).ToArray());
                    Clica(frm, "editarts");
                };
                edita("Carla Dias");
                // The contact is added in the editor but never saved.
                AdicionaEmail(frm, "carla@autoescola.com");
                // Closing the editor is answered with No, then the second instructor is opened.
                using (new DialogWatcher(DialogResult.No))
                {
                    frm.btnFecharEditor.PerformClick();
                    edita("Davi Reis");
                }
                Assert.True(frm.pnlEditor.Visible);
                // No contact row exists for any prefixed instructor: neither the first nor the
                // second received the one added.
                Assert.Null(Linha("select c.valor from colaboradores_contatos_tbl c join colaboradores_tbl using (id_colaboradores) where nome like 'CadUtil %'"));
            }
        }

        [Fact]
        public void InstrutorLidoDoBancoTrazSeusContatosGravados()
        {
            int id = Insere("insert into colaboradores_tbl (nome, id_usuarios, situacao) values (@n, @u, 'A')", "@n", P + "Bruno Lima", "@u", U);
            Insere("insert into colaboradores_contatos_tbl (id_colaboradores, id_usuarios, tipo, valor, principal) values (@c, @u, 'EM', 'bruno@autoescola.com', 'S')", "@c", id, "@u", U);
            // getById loads the contacts with the collaborator. The check expects exactly the
            // single stored one.
            var colaborador = (blCnhSystem.Colaboradores)new blCnhSystem.ColaboradoresControl("", false).getById(id);
            Assert.Equal(new[] { "bruno@autoescola.com" }, colaborador.Contatos.Select(c => c.Valor).ToArray());
        }

        [Fact]
        public void LivroAtaIncluiPesquisaAlteraExcluiEExigeNumero()
        {
            using (LivroAta.frmLivroAta frm = Abre<LivroAta.frmLivroAta>())
            {
                CRIARTextBox numero = F<CRIARTextBox>(frm, "txtNumero");
                CRIARMaskEdit paginas = F<CRIARMaskEdit>(frm, "mkeQtdPaginas");
                // The number starts with 99002, which Limpa's like '99002%' matches.
                string sql = "select quantidade_paginas, quantidade_itens_pagina, date_format(data_abertura, '%d/%m/%Y') from livros_ata_tbl where numero = '990027'";
                Registra(frm, "990027",
                    () =>
                    {
                        numero.Text = "990027";
                        paginas.Text = "50";
                        F<CRIARMaskEdit>(frm, "mkeQtdItens").Text = "20";
                        F<CRIARMaskEdit>(frm, "mkeDataAbertura").Text = "10/01/2031";
                        F<CRIARMaskEdit>(frm, "mskNumeroInicial").Text = "1";
                        F<CRIARMaskEdit>(frm, "txtPaginaInicial").Text = "1";
                    },
                    () => Assert.Equal("50|20|10/01/2031", Linha(sql)),
                    () => { Assert.Equal("50", paginas.Text.Trim()); paginas.Text = "100"; },
                    () => Assert.Equal("100|20|10/01/2031", Linha(sql)),
                    () => Assert.Null(Linha(sql)));

                // An empty number must be refused with that field's message.
                Clica(frm, "novoTs");
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(numero));
            }
        }

        /// <summary>
        /// A parameter's latest value is deleted: the next save of a value makes the earlier one
        /// current again, not the deleted one.
        /// </summary>
        [Fact]
        public void Parametros2ValorExcluidoDeixaDeSerOAtual()
        {
            // The returned id ties the value rows below to this parameter.
            int id = new dbCnhSystem.dbParametros().dbWrite(new object[] { 0, U, "CAPACIDADE_MAPA_AULA_PRATICA", null, null, DateTime.Today });
            var valores = new dbCnhSystem.dbParametrosValores();
            // Two values with base dates two days and one day ago. The later one, 15, becomes
            // current.
            valores.dbWrite(new object[] { 0, id, "12", DateTime.Today.AddDays(-2), DateTime.Now, U, 7 });
            int excluido = valores.dbWrite(new object[] { 0, id, "15", DateTime.Today.AddDays(-1), DateTime.Now, U, 7 });
            Assert.Equal("15", Linha("select valor from parametros_tbl where id_parametros = " + id));

            // After deleting 15, the remaining values are 12 at two days ago and 20 at ten days
            // ahead. The check expects 12, the one whose base date has already arrived.
            new blCnhSystem.ParametrosValoresControl().DeleteById(excluido);
            valores.dbWrite(new object[] { 0, id, "20", DateTime.Today.AddDays(10), DateTime.Now, U, 7 });
            Assert.Equal("12", Linha("select valor from parametros_tbl where id_parametros = " + id));
        }

        [Fact]
        public void Parametros2GravaValorComHistoricoEExigeObrigatorio()
        {
            const string Chave = "CAPACIDADE_MAPA_AULA_PRATICA";
            Func<Parametros2.frmParametros2> abre = () =>
            {
                // Built directly rather than with Abre, since this screen also gets the operator
                // id.
                Parametros2.frmParametros2 f = new Parametros2.frmParametros2 { _id_usuario = U, _id_oper_logado = 7 };
                f.Show();
                Application.DoEvents();
                // Every other required parameter of the screen gets a value (a fresh user has none).
                foreach (ProjectControlsCnhSystem.ItemParametro i in Todos(f).OfType<ProjectControlsCnhSystem.ItemParametro>().Where(i => i.Obrigatorio && i.Chave != Chave))
                    if (i.ControlChild is LoaderForeignNew) ((LoaderForeignNew)i.ControlChild).SetaValor(new blCnhSystem.Funcoes { IDFuncoes = 1 });
                    else if (i.ControlChild is CRIARMaskEdit || i.ControlChild is CRIARTextBox) i.ControlChild.Text = "1";
                return f;
            };
            // Saves under a fresh watcher and asserts that it collected no text.
            Action<Form> salva = f => { using (DialogWatcher d = new DialogWatcher()) { Clica(f, "btnSalvar"); Assert.Empty(d.Textos); } };
            // All the parameter's values in base-date order, comma-joined. After the second save
            // it reads "12,15,20".
            string valores = "select group_concat(v.valor order by v.data_base) from parametros_valores_tbl v join parametros_tbl p using (id_parametros) where p.chave = '" + Chave + "' and p.id_usuarios = " + U;
            string atual = "select valor from parametros_tbl where chave = '" + Chave + "' and id_usuarios = " + U;
            using (Parametros2.frmParametros2 frm = abre())
            {
                ProjectControlsCnhSystem.ItemParametro item = F<ProjectControlsCnhSystem.ItemParametro>(frm, "itpCapMapaAula");
                salva(frm);
                // This screen's message ends with a period, unlike the others, and nothing is
                // stored after the refusal.
                Assert.Equal("Campo obrigatório.", Erro(item.ControlChild));
                Assert.Null(Linha(atual));

                item.ControlChild.Text = "12";
                salva(frm);
                Assert.Equal("12", Linha(atual));
            }
            using (Parametros2.frmParametros2 frm = abre())
            {
                ProjectControlsCnhSystem.ItemParametro item = F<ProjectControlsCnhSystem.ItemParametro>(frm, "itpCapMapaAula");
                // A freshly opened screen shows the stored current value.
                Assert.Equal("12", item.ControlChild.Text.Trim());
                item.ControlChild.Text = "15";
                // A value from a later base date, through the history dialog.
                using (Responde<Parametros2.dlgParametroHist>(d =>
                {
                    F<CRIARTextBox>(d, "txtValor").Text = "20";
                    F<CRIARMaskEdit>(d, "mskDataBase").Text = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy");
                    Clica(d, "btnConcluido");
                }))
                    F<LinkLabel>(item, "lnkHistorico").GetType().GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(F<LinkLabel>(item, "lnkHistorico"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                salva(frm);
                // 20 has a base date ten days ahead, so 15, typed on the screen, is current. The
                // history still holds all three values.
                Assert.Equal("15", Linha(atual));
                Assert.Equal("12,15,20", Linha(valores));
            }
        }
    }
}
