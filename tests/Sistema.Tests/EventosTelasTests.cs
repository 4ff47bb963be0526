/*
 * Drives two screens as a user would and checks that the screens' event handlers ran. The
 * constructor sets the pt-BR culture and deletes every row of user 9720 from the three tables the
 * first test fills, so each run starts empty for that user. The first test seeds a cash register
 * and two paid bills, opens the daily cash-flow report, lets DialogWatcher accept the register
 * search, and then compares the total and the report lines. The second test raises key presses
 * through the protected OnKeyDown by reflection and reads the instalment grid's list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BlModuloFinanceiro;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Lookups and keys that must reach the screen's handlers: RelFluxoCaixaDiario's Caixa search lists the school's
    /// cash registers, and Enter in CondicoesPagto's "Dias para pagamento" adds the instalment.
    /// </summary>
    public class EventosTelasTests
    {
        private const int Usuario = 9720;

        public EventosTelasTests()
        {
            // The expected currency text below is formatted with the thread culture, so this
            // culture must match the one the screen formats with.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Settlements refer to bills by id_titulos, so they are removed before the bills.
            foreach (string t in new[] { "titulos_baixa_tbl", "titulos_tbl", "locais_baixa_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + Usuario, false);
        }

        /// <summary>A key pressed in a control, raised as the control's own KeyDown.</summary>
        private static void Tecla(Control c, Keys k)
        {
            // OnKeyDown is protected, so it is reached by reflection. This raises KeyDown on that
            // very control without needing focus or a real keyboard message.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(k) });
        }

        [Fact]
        public void FluxoCaixaDiario_pesquisa_o_caixa_da_escola_e_filtra_por_ele()
        {
            SingleConnect.ExecuteCMDLivreUnhandled("insert into locais_baixa_tbl (descricao, caixa, id_usuarios) values ('Eventos Caixa', 'S', " + Usuario + ")", false);
            // After the constructor's delete, this is the only register of the user, so row 0 is
            // the one just inserted.
            int caixa = Convert.ToInt32(SingleConnect.ExecuteQueryLivre("select id_locais_baixa from locais_baixa_tbl where id_usuarios = " + Usuario).Rows[0][0]);
            // Two receipts of the day: 100 into the school's register, 40 into another.
            SingleConnect.ExecuteCMDLivreUnhandled("insert into titulos_tbl (id_usuarios, tipo, situacao, valor_documento, data_emissao, data_vencimento) values ("
                + Usuario + ", 'R', 'P', 100, curdate(), curdate()), (" + Usuario + ", 'R', 'P', 40, curdate(), curdate())", false);
            // The if() sends the 100 bill to the school's register and the 40 bill to caixa + 1,
            // an id that only has to differ. The report filtered by register should then count 100
            // alone.
            SingleConnect.ExecuteCMDLivreUnhandled("insert into titulos_baixa_tbl (id_titulos, id_usuarios, id_locais_baixa, data, valor) select id_titulos, id_usuarios, if(valor_documento = 100, "
                + caixa + ", " + (caixa + 1) + "), curdate(), valor_documento from titulos_tbl where id_usuarios = " + Usuario, false);
            using (var frm = new RelFluxoCaixaDiario.frmRelFluxoCaixaDiario { _id_usuario = Usuario, _Imprimir = true })
            {
                frm.Show();
                // The search opens a modal list, and the watcher closes it with OK. The next
                // assertion shows that this user's register was the one taken.
                using (new DialogWatcher(DialogResult.OK))
                    ((NorviTro.CRIARButton)frm.ldrCaixa.Controls.Find("btnPesq", true)[0]).PerformClick();
                Assert.Equal("Eventos Caixa", frm.ldrCaixa.Descricao);
                frm.btnConsultar.PerformClick();
                // With pt-BR this is "R$ 100,00": only the 100 receipt, not 140.
                Assert.Equal(string.Format("{0:c}", 100), frm.lblValRecebido.Text);
                string[] rel = RelatoriosModulosTests.Visualiza(frm);
                // The report's restriction lines must carry the register's id, which proves the
                // lookup's value reached the query.
                Assert.Contains("  id_caixa = " + caixa, rel);
                Assert.Equal(new[] { "100" }, RelatoriosModulosTests.Coluna(rel, "TotalRecebido"));
            }
        }

        [Fact]
        public void CondicoesPagto_Enter_nos_dias_inclui_a_parcela_e_esvazia_o_campo()
        {
            using (var frm = new CondicoesPagto.frmCondicoesPagto { _Incluir = true, _Alterar = true })
            {
                frm.Show();
                Tecla(frm, Keys.F6);
                frm.mskDiasParaPagamento.Text = "90";
                // Enter as the mask's inner box receives it.
                Tecla(frm.mskDiasParaPagamento.Controls.Find("myMaskEdit1", true)[0], Keys.Return);
                // Assert.Single checks that exactly one instalment exists and returns it for the
                // days check.
                Assert.Equal(90, Assert.Single((List<ParcelaCondicoesPagamento>)frm.bsGridParcela.DataSource).QuantidadeDias);
                // After adding, the field is emptied so the next instalment can be typed.
                Assert.Equal("", frm.mskDiasParaPagamento.Text);
            }
        }
    }
}
