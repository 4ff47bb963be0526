/*
 * Runs each registration screen through its toolbar and buttons against the database and checks
 * the stored rows after every step. Abre opens a screen with every permission granted. Registra
 * walks through include, search, alter and delete while DialogWatcher answers the prompts. Erro
 * finds the validation message that a field shows. Test rows are recognised by the 'Cadastros '
 * prefix; the constructor, which xUnit runs before each test, deletes them from every table
 * touched, so leftovers from a failed run do not upset the row counts.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseForm;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The registration modules (CFC, CondicoesPagto, Funcoes, LocaisExames,
    /// VeiculosModelos): each screen, run through its own control class against MariaDB,
    /// includes a record, finds it through the grid's search, alters and deletes it, and refuses
    /// an empty required field with its message. Also TemplateParametros's parameter fill-in of a template and
    /// SistemasIntranets's list of intranet systems (from the local replacement of the outside servers).
    /// </summary>
    public class CadastrosTests : IClassFixture<ServicosLocaisFixture>
    {
        /// <summary>
        /// This prefix marks every row these tests create; the cleanup and the searches match it
        /// with like 'Cadastros %'.
        /// </summary>
        private const string P = "Cadastros ";

        public CadastrosTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            foreach (string t in new[] { "condicoes_pagamento_tbl", "funcoes_tbl", "veiculos_modelos_tbl", "veiculos_fabricantes_tbl", "veiculos_segmentos_tbl", "exames_local_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where descricao like 'Cadastros %'", false);
            // Driving schools are stored as agents, matched by nome instead of descricao.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from agentes_tbl where nome like 'Cadastros %'", false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.municipios_tbl where municipio like 'Cadastros %'", false);
        }

        // ---- shared steps of a registration screen ----

        /// <summary>A field of the screen (the designers keep them internal).</summary>
        private static T F<T>(object frm, string nome)
        {
            // The loop walks up through the base types because GetField does not return private
            // fields declared on a base class; the first match, nearest to the form's own type,
            // wins.
            for (Type t = frm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(frm);
            }
            // The exception names the missing field, so a renamed designer field is obvious in the
            // failure.
            throw new ArgumentException(nome);
        }

        private static T Abre<T>() where T : frmCadastroBaseNew, new()
        {
            T frm = new T();
            // All four permissions are granted before Show, so that no step below is blocked by a
            // missing right.
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm.Show();
            // DoEvents lets the screen finish its pending load work before the test touches it.
            Application.DoEvents();
            return frm;
        }

        private static void Clica(frmCadastroBaseNew frm, string item)
        {
            F<ToolStripMenuItem>(frm, item).PerformClick();
        }

        /// <summary>Types text into the grid's search box and returns the first column listed (after the key).</summary>
        private static string[] Pesquisa(frmCadastroBaseNew frm, string texto)
        {
            // Controls.Find searches nested controls, and [0] throws if the grid has no txtFiltro.
            // bsGrid is read right after Text is set, so the filter must apply synchronously for a
            // match to appear.
            frm.grpagBase.Controls.Find("txtFiltro", true)[0].Text = texto;
            return frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => r.Row[1].ToString()).ToArray();
        }

        /// <summary>The message a field (or a field inside it) shows after a refused save: its tip, or the hint a combo keeps.</summary>
        private static string Erro(Control campo)
        {
            BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
            foreach (Control d in Todos(campo))
                foreach (FieldInfo f in d.GetType().GetFields(bf).Where(f => f.FieldType == typeof(ToolTip) || f.Name == "_msg"))
                {
                    object v = f.GetValue(d);
                    // A ToolTip field is checked against the field and all of its children, since
                    // the tip may sit on an inner control; a _msg field holds the message text
                    // itself.
                    string s = v is ToolTip ? Todos(d).Select(((ToolTip)v).GetToolTip).FirstOrDefault(t => !string.IsNullOrEmpty(t)) : (string)v;
                    if (!string.IsNullOrEmpty(s)) return s;
                }
            return null;
        }

        private static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            // Depth-first order: the control itself, then each child's whole subtree in turn.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Todos));
        }

        private static DataTable Linhas(string sql)
        {
            return SingleConnect.ExecuteQueryLivreUnhandled(sql);
        }

        /// <summary>A row a case needs (parameterised SQL); its key.</summary>
        private static int Insere(string sql, params object[] pares)
        {
            // last_insert_id() is appended so that the same command returns the new key as a
            // scalar.
            IMyCommand cmd = dbUtil.GetMyCommand(sql + "; select last_insert_id()");
            cmd.ChangeCommandType(CommandType.Text);
            for (int i = 0; i < pares.Length; i += 2)
                cmd.AddParameter((string)pares[i], pares[i + 1] is int ? MyDbTypes.Int : MyDbTypes.VarChar, pares[i + 1]);
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
        }

        private static MenuBase.Municipios Municipio()
        {
            int id = Insere("insert into criar_db.municipios_tbl (municipio, uf) values (@m, 'MG')", "@m", P + "Uberaba");
            // The new row is reloaded as the Municipios object that the loaders' SetaValor takes.
            return (MenuBase.Municipios)new MenuBase.MunicipiosControl().getById(id);
        }

        private static string Linha(string sql)
        {
            DataTable dt = Linhas(sql);
            // The first row's columns are joined with '|', for example 'Cadastros Detran|42'. The
            // result is null when the query finds nothing, which is how the delete steps are
            // checked.
            return dt.Rows.Count == 0 ? null : string.Join("|", dt.Rows[0].ItemArray);
        }

        /// <summary>
        /// Include (fill, save), back to the grid, find it through the search, edit (alter, save),
        /// delete; the caller checks the stored rows between the steps.
        /// </summary>
        private static void Registra(frmCadastroBaseNew frm, string busca, Action preenche, Action incluido, Action altera, Action alterado, Action excluido)
        {
            // Prompts shown while including and altering are answered No; only the delete
            // confirmation below gets Yes.
            using (new DialogWatcher(DialogResult.No))
            {
                Clica(frm, "novoTs");
                preenche();
                frm.btnSalvar.PerformClick();
                incluido();
                // Closing the editor returns to the grid, so the search sees the saved record.
                frm.btnFecharEditor.PerformClick();
                // Exactly one match is expected: the search must find the new record and nothing
                // else with the same text.
                Assert.Equal(new[] { busca }, Pesquisa(frm, busca));
                Clica(frm, "editarts");
                // The editor must reopen with the found record before the alter step runs.
                Assert.True(frm.pnlEditor.Visible);
                altera();
                frm.btnSalvar.PerformClick();
                alterado();
            }
            using (new DialogWatcher(DialogResult.Yes))
                frm.btnExcluir.PerformClick();
            excluido();
        }

        // ---- the modules ----

        [Fact]
        public void FuncoesIncluiPesquisaAlteraExcluiEExigeDescricao()
        {
            using (Funcoes.frmFuncoes frm = Abre<Funcoes.frmFuncoes>())
            {
                NorviTro.CRIARTextBox txt = F<NorviTro.CRIARTextBox>(frm, "criarTxtDescricao");
                Registra(frm, P + "Instrutor",
                    () => txt.Text = P + "Instrutor",
                    () => Assert.Equal(1, Linhas("select * from funcoes_tbl where descricao = 'Cadastros Instrutor'").Rows.Count),
                    () => { Assert.Equal(P + "Instrutor", txt.Text); txt.Text = P + "Instrutora"; },
                    () => Assert.Equal(1, Linhas("select * from funcoes_tbl where descricao = 'Cadastros Instrutora'").Rows.Count),
                    () => Assert.Equal(0, Linhas("select * from funcoes_tbl where descricao like 'Cadastros %'").Rows.Count));

                // A new blank record saved at once must be refused, with the required-field
                // message on the description.
                Clica(frm, "novoTs");
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(txt));
            }
        }

        [Fact]
        public void VeiculosModelosIncluiPesquisaAlteraExcluiEExigeFabricante()
        {
            int fiat = Insere("insert into veiculos_fabricantes_tbl (descricao) values (@d)", "@d", P + "Fiat");
            int vw = Insere("insert into veiculos_fabricantes_tbl (descricao) values (@d)", "@d", P + "Volkswagen");
            int carro = Insere("insert into veiculos_segmentos_tbl (descricao) values (@d)", "@d", P + "Carro");
            using (VeiculosModelos.frmVeiculosModelos frm = Abre<VeiculosModelos.frmVeiculosModelos>())
            {
                NorviTro.CRIARTextBox txt = F<NorviTro.CRIARTextBox>(frm, "txtDescricao");
                // The combos inside the CRIARComboBoxNew wrappers take the inserted ids directly
                // through SelectedValue.
                ComboBox marca = F<NorviTro.CRIARComboBoxNew>(frm, "cmbMarca").Combo, segmento = F<NorviTro.CRIARComboBoxNew>(frm, "cmbSegmento").Combo;
                // The query also filters on the segment, so the row read is the one this test
                // saved.
                string sql = "select id_veiculos_fabricantes from veiculos_modelos_tbl where descricao = 'Cadastros Uno' and id_veiculos_segmentos = " + carro;
                Registra(frm, P + "Uno",
                    () => { txt.Text = P + "Uno"; marca.SelectedValue = fiat; segmento.SelectedValue = carro; },
                    () => Assert.Equal(fiat, Linhas(sql).Rows[0][0]),
                    () => { Assert.Equal(fiat, marca.SelectedValue); marca.SelectedValue = vw; },
                    () => Assert.Equal(vw, Linhas(sql).Rows[0][0]),
                    () => Assert.Equal(0, Linhas(sql).Rows.Count));

                Clica(frm, "novoTs");
                txt.Text = P + "Gol";
                segmento.SelectedValue = carro;
                frm.btnSalvar.PerformClick();
                // The message is looked for on the wrapper, because Erro searches the wrapper's
                // inner controls as well.
                Assert.Equal("Campo obrigatório", Erro(F<NorviTro.CRIARComboBoxNew>(frm, "cmbMarca")));
                // A refused save must leave nothing stored.
                Assert.Equal(0, Linhas("select * from veiculos_modelos_tbl where descricao = 'Cadastros Gol'").Rows.Count);
            }
        }

        [Fact]
        public void CondicoesPagtoIncluiComParcelasPesquisaAlteraExcluiEExigeParcela()
        {
            using (CondicoesPagto.frmCondicoesPagto frm = Abre<CondicoesPagto.frmCondicoesPagto>())
            {
                NorviTro.CRIARTextBox txt = F<NorviTro.CRIARTextBox>(frm, "txtDescricao");
                NorviTro.CRIARMaskEdit dias = F<NorviTro.CRIARMaskEdit>(frm, "mskDiasParaPagamento");
                Button add = F<Button>(frm, "btnAddParcela");
                // The parameter lookup the program's start gives the financial layer.
                BlModuloFinanceiro.VariaveisFinanceiro.GetValorParametro = new blCnhSystem.ParametrosControl().GetValorByChave;
                // {0} takes the description, and the rows come back ordered by installment number.
                string parcelas = "select p.numero_parcela, p.quantidade_dias from parcela_condicoes_pagamento_tbl p join condicoes_pagamento_tbl c using (id_condicoes_pagamento) where c.descricao = '{0}' order by 1";
                Registra(frm, P + "30/60",
                    () => { txt.Text = P + "30/60"; dias.Text = "60"; add.PerformClick(); dias.Text = "30"; add.PerformClick(); },
                    // Ordered by days: 30 is the first installment.
                    () => Assert.Equal(new[] { "1:30", "2:60" }, Linhas(string.Format(parcelas, P + "30/60")).Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])),
                    () => { Assert.Equal("2", F<NorviTro.CRIARTextBox>(frm, "txtQtdTotalParcelas").Text); txt.Text = P + "30/60/90"; dias.Text = "90"; add.PerformClick(); },
                    () => Assert.Equal(new[] { "1:30", "2:60", "3:90" }, Linhas(string.Format(parcelas, P + "30/60/90")).Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])),
                    () => Assert.Equal(0, Linhas("select * from condicoes_pagamento_tbl where descricao like 'Cadastros %'").Rows.Count));

                Clica(frm, "novoTs");
                txt.Text = P + "sem parcelas";
                frm.btnSalvar.PerformClick();
                // With no installment, the refusal is shown on the total-installments field, not
                // on the days field.
                Assert.Equal("É necessário adicionar ao menos uma parcela", Erro(F<NorviTro.CRIARTextBox>(frm, "txtQtdTotalParcelas")));
            }
        }

        [Fact]
        public void CondicoesPagtoIncluidaSemPadraoMantemAPadraoExistente()
        {
            // An existing default condition (padrao 'S') is set up first.
            int padrao = Insere("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values (@d, 1, 'S')", "@d", P + "A vista");
            using (CondicoesPagto.frmCondicoesPagto frm = Abre<CondicoesPagto.frmCondicoesPagto>())
            using (new DialogWatcher(DialogResult.No))
            {
                BlModuloFinanceiro.VariaveisFinanceiro.GetValorParametro = new blCnhSystem.ParametrosControl().GetValorByChave;
                Clica(frm, "novoTs");
                F<NorviTro.CRIARTextBox>(frm, "txtDescricao").Text = P + "30 dias";
                F<NorviTro.CRIARMaskEdit>(frm, "mskDiasParaPagamento").Text = "30";
                F<Button>(frm, "btnAddParcela").PerformClick();
                frm.btnSalvar.PerformClick();
            }
            // The new condition is saved as not default, and the earlier default keeps its 'S'.
            Assert.Equal("N", Linha("select padrao from condicoes_pagamento_tbl where descricao = 'Cadastros 30 dias'"));
            Assert.Equal("S", Linha("select padrao from condicoes_pagamento_tbl where id_condicoes_pagamento = " + padrao));
        }

        [Fact]
        public void CFCIncluiPesquisaAlteraExcluiEExigeNome()
        {
            MenuBase.Municipios uberaba = Municipio();
            using (CFC.frmCFC frm = Abre<CFC.frmCFC>())
            {
                NorviTro.CRIARTextBox nome = F<NorviTro.CRIARTextBox>(frm, "txtNome"), razao = F<NorviTro.CRIARTextBox>(frm, "txtRazaoSocial");
                string sql = "select razao_social, cnpj_cpf, tipo, tipo_agente, id_municipios from agentes_tbl where nome = 'Cadastros Autoescola Ideal' and data_hora_exclusao is null";
                Registra(frm, P + "Autoescola Ideal",
                    () =>
                    {
                        // Legal person is chosen first so that the document field takes a CNPJ,
                        // which the check of lblDocumento1 later confirms.
                        F<RadioButton>(frm, "rdbJuridica").Checked = true;
                        nome.Text = P + "Autoescola Ideal";
                        razao.Text = P + "Ideal Ltda";
                        F<NorviTro.CRIARMaskEdit>(frm, "mskCNPJ").Text = "11222333000181";
                        F<ListaPesquisas.LoaderForeignNew>(frm, "ldrMunicipios").SetaValor(uberaba);
                    },
                    // A driving school is an agent of kind Q; the CNPJ keeps its slash.
                    () => Assert.Equal("Cadastros Ideal Ltda|11222333/000181|J|Q|" + uberaba.IDMunicipios, Linha(sql)),
                    () => { Assert.Equal("MG", F<NorviTro.CRIARTextBox>(frm, "txtUF").Text); Assert.Equal("CNPJ", F<NorviTro.CRIARLabel>(frm, "lblDocumento1").Text); razao.Text = P + "Ideal S/A"; },
                    () => Assert.StartsWith("Cadastros Ideal S/A|", Linha(sql)),
                    () => Assert.Null(Linha(sql)));

                Clica(frm, "novoTs");
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(nome));
            }
        }

        [Fact]
        public void LocaisExamesIncluiPesquisaAlteraExcluiEExigeMunicipio()
        {
            MenuBase.Municipios uberaba = Municipio();
            using (LocaisExames.frmLocaisExames frm = Abre<LocaisExames.frmLocaisExames>())
            {
                NorviTro.CRIARTextBox txt = F<NorviTro.CRIARTextBox>(frm, "txtDescricao");
                ListaPesquisas.LoaderForeignNew ldr = F<ListaPesquisas.LoaderForeignNew>(frm, "loaderForeignNewMunicipios");
                string sql = "select descricao, id_municipios_local from exames_local_tbl where descricao like 'Cadastros %'";
                Registra(frm, P + "Detran",
                    () => { txt.Text = P + "Detran"; ldr.SetaValor(uberaba); },
                    () => Assert.Equal("Cadastros Detran|" + uberaba.IDMunicipios, Linha(sql)),
                    () => { Assert.Equal("Cadastros Uberaba", ldr.Descricao); txt.Text = P + "Detran Centro"; },
                    () => Assert.Equal("Cadastros Detran Centro|" + uberaba.IDMunicipios, Linha(sql)),
                    () => Assert.Null(Linha(sql)));

                Clica(frm, "novoTs");
                txt.Text = P + "Clínica";
                frm.btnSalvar.PerformClick();
                Assert.Equal("Campo obrigatório", Erro(ldr));
                Assert.Null(Linha(sql));
            }
        }

        [Fact]
        public void TemplateParametrosPedeSoOsParametrosPropriosDoModelo()
        {
            // Ids 990054 and 990055 belong to this test and are cleared first, so reruns start
            // clean.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from parametros_modelos_tbl where id_modelos in (990054, 990055)", false);
            foreach (string nome in new[] { "testemunha", "cpf", "cidade_contrato" })
                Insere("insert into parametros_modelos_tbl (id_modelos, nome_parametro) values (990054, @n)", "@n", nome);
            // Template 990055 gets only nome, which the second case treats as a standard
            // parameter.
            Insere("insert into parametros_modelos_tbl (id_modelos, nome_parametro) values (990055, 'nome')");
            using (TemplateParametros.frmTemplateParametros frm = new TemplateParametros.frmTemplateParametros { id_modelo = 990054, TipoTemplate = "G" })
            {
                frm.Show();
                // cpf is filled by the program (a standard parameter of a generated document).
                Assert.Equal(new[] { "testemunha", "cidade_contrato" }, frm.ParametrosComuns);
                Assert.Equal(new[] { "cpf" }, frm.ParametrosPadroes);
                // Each parameter of the template's own adds a label '@_name' and a text box named
                // '_txtname', in the order shown here.
                Assert.Equal(new[] { "@_testemunha", "_txttestemunha", "@_cidade_contrato", "_txtcidade_contrato" },
                    frm.flwParametros.Controls.Cast<Control>().Select(c => c is NorviTro.CRIARLabel ? c.Text : c.Name));
                frm.btnFechar.PerformClick();
                // Closing after the fields are shown still counts as OK.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // With only standard parameters there is nothing to ask: it closes as it opens.
            using (TemplateParametros.frmTemplateParametros frm = new TemplateParametros.frmTemplateParametros { id_modelo = 990055, TipoTemplate = "G" })
            {
                frm.Show();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void SistemasIntranetsListaOsSistemasDoEstadoDoUsuario()
        {
            SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.usuarios_tbl where dominio = 'CADASTROS'", false);
            // The user belongs to state MG, so the list must hold only that state's intranet.
            int id = Insere("insert into criar_db.usuarios_tbl (nome, usuario, senha, dominio, uf) values ('Cadastros', 'ANA', 'x', 'CADASTROS', 'MG')");
            using (SistemasIntranets.frmSistemasIntranets frm = new SistemasIntranets.frmSistemasIntranets { _id_usuario = id })
            {
                frm.Show();
                // The list is asked for in the background while the panel waits.
                Assert.False(frm.groupBox1.Enabled);
                // Messages are pumped until the background request re-enables the panel, giving up
                // after 20 seconds.
                for (DateTime fim = DateTime.Now.AddSeconds(20); !frm.groupBox1.Enabled && DateTime.Now < fim; Thread.Sleep(20))
                    Application.DoEvents();
                Control[] itens = Todos(F<FlowLayoutPanel>(frm, "flwPainel")).ToArray();
                Assert.Equal(new[] { "Intranet MG" }, itens.OfType<Label>().Select(l => l.Text));
                // The address, which points at the local service from the fixture, is kept in the
                // picture box's Tag.
                Assert.Equal("http://127.0.0.1:18089/intranet/MG", itens.OfType<PictureBox>().Single().Tag);
            }
        }
    }
}
