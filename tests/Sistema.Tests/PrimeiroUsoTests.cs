using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dbBase;
using ListaPesquisas;
using ProjectControlsCnhSystem;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// A new school on the rows of db/seed.sql: its user (domain AUTOESCOLA) opens
    /// Parâmetros filled from the seed, chooses the job functions and the payment term it registered
    /// first, changes a value and saves; only what changed gets a dated value. The first-run wizard
    /// follows the system chosen in its combo.
    /// </summary>
    public class PrimeiroUsoTests : IDisposable
    {
        /// <summary>
        /// The four keys left unfilled for a new school: the first three take a job function and
        /// the last a payment term, which is why the test fills Take(3) with a function and index 3
        /// with a condition.
        /// </summary>
        private static readonly string[] Escolhidos = { "ID_FUNCAO_INSTRUTOR_PRATICO", "ID_FUNCAO_INSTRUTOR_TEORICO", "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", "ID_CONDICAO_PAGAMENTO_PADRAO" };
        /// <summary>
        /// Initialised before the constructor body overwrites the global, so Dispose can put the
        /// earlier user back.
        /// </summary>
        private readonly int usuarioAntes = MenuBase.VariaveisSistema.IdUsuarios;
        /// <summary>
        /// xUnit builds a new instance for each test, so this id is read again before every test.
        /// </summary>
        private readonly int U = Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar("select id_usuarios from criar_db.usuarios_tbl where id_sistemas = 1 and dominio = 'AUTOESCOLA'"));

        public PrimeiroUsoTests()
        {
            // Set before cleanup and before any screen opens, so code that reads the global user
            // sees the school's user.
            MenuBase.VariaveisSistema.IdUsuarios = U;
            // Cleans at the start too, so leftovers from an interrupted run cannot change the
            // history count the test compares.
            Limpa();
        }

        public void Dispose()
        {
            // Cleans before restoring the user, while the global still names the school.
            Limpa();
            MenuBase.VariaveisSistema.IdUsuarios = usuarioAntes;
        }

        /// <summary>Back to the seed: the choices and the changed value go.</summary>
        private void Limpa()
        {
            // Builds a quoted SQL list such as 'A','B','C','D' for the IN clauses below.
            string chaves = "'" + string.Join("','", Escolhidos) + "'";
            // Order matters: dated values are deleted before the parameter rows they join to. Only
            // the dated values of TEMPO_ENC_USR_INAT other than '30' are deleted, so the seed's
            // entry stays before the current value is reset to '30'. Rows the test inserts are
            // found by the 'PrimeiroUso ' prefix of their description.
            foreach (string sql in new[] {
                "delete v from parametros_valores_tbl v join parametros_tbl p using (id_parametros) where p.id_usuarios = " + U + " and (p.chave in (" + chaves + ") or p.chave = 'TEMPO_ENC_USR_INAT' and v.valor <> '30')",
                "delete from parametros_tbl where id_usuarios = " + U + " and chave in (" + chaves + ")",
                "update parametros_tbl set valor = '30' where id_usuarios = " + U + " and chave = 'TEMPO_ENC_USR_INAT'",
                "delete from funcoes_tbl where descricao like 'PrimeiroUso %'",
                "delete from condicoes_pagamento_tbl where descricao like 'PrimeiroUso %'" })
                SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        /// <summary>
        /// Yields the control itself, then every descendant depth first, so ItemParametro controls
        /// nested in panels or tabs are found.
        /// </summary>
        private static IEnumerable<Control> Todos(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Todos));
        }

        private static object Valor(string sql)
        {
            return SingleConnect.ExecuteCMDLivreEscalar(sql);
        }

        [Fact]
        public void ParametrosDaEscolaNovaAbremPreenchidosEGravamOValorAlterado()
        {
            // Both records carry the 'PrimeiroUso ' prefix so Limpa removes them; last_insert_id()
            // in the same command returns each new id.
            int funcao = Convert.ToInt32(Valor("insert into funcoes_tbl (descricao, id_usuarios) values ('PrimeiroUso Instrutor', " + U + "); select last_insert_id()"));
            int condicao = Convert.ToInt32(Valor("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values ('PrimeiroUso À vista', 1, 'N'); select last_insert_id()"));
            string historico = "select count(*) from parametros_valores_tbl where id_usuarios = " + U;
            // History rows before the save; the count afterwards is compared with this.
            long antes = Convert.ToInt64(Valor(historico));
            // Show followed by DoEvents lets the screen's load code fill the items before they are
            // read.
            using (Parametros2.frmParametros2 frm = new Parametros2.frmParametros2 { _id_usuario = U, _id_oper_logado = 1 })
            {
                frm.Show();
                Application.DoEvents();
                // ToDictionary throws on a duplicate Chave, so every parameter key must appear on
                // exactly one item.
                Dictionary<string, ItemParametro> itens = Todos(frm).OfType<ItemParametro>().ToDictionary(i => i.Chave);
                Assert.Equal(Valor("select id_itens from itens_tbl where descricao = 'Aula teórica'").ToString(), itens["ID_ITENS_AULA_TEORICA"].Valor);
                Assert.Equal("127.0.0.1", itens["IP_SND_DETRAN"].Valor);
                // Only the four records the user registers first are left to choose.
                Assert.Equal(Escolhidos.OrderBy(c => c), itens.Values.Where(i => i.Obrigatorio && !i.isValid()).Select(i => i.Chave).OrderBy(c => c));

                // SetaValor puts the fetched record into each lookup as a choice would; the same
                // function goes into all three instructor keys.
                foreach (string chave in Escolhidos.Take(3))
                    ((LoaderForeignNew)itens[chave].ControlChild).SetaValor(new blCnhSystem.FuncoesControl().getById(funcao));
                ((LoaderForeignNew)itens[Escolhidos[3]].ControlChild).SetaValor(new BlModuloFinanceiro.CondicoesPagamentoControl().getById(condicao));
                // 45 replaces the seed's 30, so the save should add exactly one dated value for
                // this key.
                itens["TEMPO_ENC_USR_INAT"].ControlChild.Text = "45";
                using (DialogWatcher d = new DialogWatcher())
                {
                    ((IButtonControl)frm.Controls.Find("btnSalvar", true)[0]).PerformClick();
                    // The save must show no message; d.Textos holds any that appeared.
                    Assert.Empty(d.Textos);
                }
            }
            Assert.Equal("45", Valor("select valor from parametros_tbl where chave = 'TEMPO_ENC_USR_INAT' and id_usuarios = " + U));
            // The history keeps the seed's '30' and appends '45', ordered by insertion id.
            Assert.Equal("30,45", Valor("select group_concat(v.valor order by v.id_parametros_valores) from parametros_valores_tbl v join parametros_tbl p using (id_parametros) where p.chave = 'TEMPO_ENC_USR_INAT' and p.id_usuarios = " + U));
            Assert.Equal(funcao.ToString(), Valor("select valor from parametros_tbl where chave = 'ID_FUNCAO_INSTRUTOR_PRATICO' and id_usuarios = " + U));
            // The changed value and the four choices; the values the seed gave are kept as they were.
            Assert.Equal(antes + 5, Convert.ToInt64(Valor(historico)));
        }

        /// <summary>
        /// The extra system is removed in finally, so a failed assertion does not leave it behind
        /// for other tests.
        /// </summary>
        [Fact]
        public void AssistenteSegueOSistemaEscolhidoAntesDeHaverOperador()
        {
            // A second system, without user, profile or operator: the wizard opens on it.
            SingleConnect.ExecuteCMDLivreUnhandled("insert into criar_db.sistemas_tbl (id_sistemas, descricao, versao, data_ultima_alteracao) values (9001, 'PrimeiroUso Outro', '1.0.0', now())", false);
            try
            {
                // id_programa sets the system the wizard opens on.
                using (MenuDinamico.frmWizard frm = new MenuDinamico.frmWizard { id_programa = 9001 })
                {
                    frm.Show();
                    Application.DoEvents();
                    // The wrapper exposes its inner ComboBox as Combo, and the wizard follows
                    // SelectedValue changes on that inner combo.
                    ComboBox sistemas = ((NorviTro.CRIARComboBox)frm.Controls.Find("cboSistemas", true)[0]).Combo;
                    Control usuario = frm.Controls.Find("lblStatusUsuario", true)[0];
                    Assert.Equal(9001, sistemas.SelectedValue);
                    Assert.Equal("Em aberto", usuario.Text);

                    // The school's system, which has its user: the steps now count its records.
                    sistemas.SelectedValue = 1;
                    // Changing the combo alone updates id_programa, the user step's status and
                    // _id_usuario, which becomes the school user U.
                    Assert.Equal(1, frm.id_programa);
                    Assert.Equal("Concluído", usuario.Text);
                    Assert.Equal(U, frm._id_usuario);

                    // Switching back shows that the state follows each selection rather than
                    // keeping the first user it found.
                    sistemas.SelectedValue = 9001;
                    Assert.Equal(9001, frm.id_programa);
                    Assert.Equal("Em aberto", usuario.Text);
                }
            }
            finally
            {
                SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.sistemas_tbl where id_sistemas = 9001", false);
            }
        }
    }
}
