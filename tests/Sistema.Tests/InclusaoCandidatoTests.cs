/*
 * Runs the candidate-inclusion dialog end to end against local services. It clears this user's
 * rows and any client holding the test's inscription, then registers the candidate through the
 * student-screen helpers. Next it binds the dialog to a controller with a Processo for that client
 * and picks payment type Um with a DAE number. It then clicks the private btnConcluido through
 * reflection. Last, it checks the signature file, the request text kept in Strings.str_socket and
 * the portal's answer shown in txtResultado, and confirms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using dbBase;
using Integracao;
using Processos.Integracoes;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Processos's "Incluir candidato" dialog (dlgInclusaoCandidatoControl, as frmProcessos opens it): the
    /// certificate tool run through the command interpreter of the settings (its stand-in,
    /// stubs/CertificadoDigital), the pre-registration on the local portal stand-in and the
    /// confirmation.
    /// </summary>
    public class InclusaoCandidatoTests : IClassFixture<ServicosLocaisFixture>
    {
        private const int Usuario = 9762;

        [Fact]
        public void Pre_inclui_com_DAE_mostra_a_resposta_do_portal_e_confirma()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Requests for the Detran URL now go to the portal address in the services settings.
            Urls.UrlDetran = ServicosSet.Default.UrlPortal;
            foreach (string t in new[] { "clientes_contatos_tbl", "clientes_tbl", "agentes_tbl", "parametros_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + Usuario, false);
            // A client with this inscription is removed under any user, since the id is looked up
            // below by inscription alone.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from clientes_tbl where inscricao = '86420975310'", false);
            // Inserts this parameter for the user before the student screen saves.
            NegocioTests.Insere("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('ID_ARTEFATO_FOTO_CLIENTE', '0', @u, '2000-01-01')", "@u", Usuario);
            // The candidate, registered through the students' screen with every field.
            using (BaseForm.frmCadastroBaseNew cad = ProcessosTests.NovoAluno(Usuario))
            {
                ProcessosTests.PreencheAluno(cad, "Bruno Lima", "86420975310");
                // The combo's value 10 is not what is posted: the portal's form field below
                // carries nacionalidade 2.
                ProcessosTests.F<NorviTro.CRIARComboBox>(cad, "cmbNacionalidade").Combo.SelectedValue = 10;
                cad.btnSalvar.PerformClick();
            }
            // The screen does not hand back the new client's id, so it is read by inscription.
            int cliente = Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar("select id_clientes from clientes_tbl where inscricao = '86420975310'"));

            using (var dlg = new dlgInclusaoCandidato())
            {
                // Building the controller with the dialog is enough to wire it; no reference to
                // the controller is kept. The Processo names the client and category B.
                new dlgInclusaoCandidatoControl("Inclusão de candidato no Detran", new Processo(), new ProcessoControl(), "Preenchendo",
                    Color.White, dlg, new Processo { IdCliente = cliente, CategoriaPretendida = "B" });
                dlg.Show();
                // Runs the messages still pending from Show before the payment type is set.
                Application.DoEvents();
                dlg.cmbTpPag.Combo.SelectedValue = blCnhSystem.OperacoesXML.TipoPagamento.Um;
                // Payment type Um makes the DAE field appear.
                Assert.True(dlg.txtNumDAE.Visible);
                dlg.txtNumDAE.Text = "778899";
                ((NorviTro.CRIARButton)typeof(BaseForm.dlgBase).GetField("btnConcluido", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dlg)).PerformClick();

                // The tool's signature (certprodesp.ret beside the program) went to the portal's login.
                string assinatura = File.ReadAllText(Path.Combine(Application.StartupPath, "certprodesp.ret")).Trim();
                // The signature is 64 uppercase hexadecimal digits.
                Assert.Matches("^[0-9A-F]{64}$", assinatura);
                // The socket text must begin with the signature as "dados", followed by the fixed
                // company fields.
                Assert.StartsWith("dados=" + assinatura + "&Empresa=detran&quantEmpresas=1", Strings.str_socket);
                // The portal's answer page is shown as text; the hidden inputs prove that DAE
                // 778899 and payment type 1 were posted.
                Assert.Contains("<title>/sdaf/paginas/sdaf0404.asp</title>", dlg.txtResultado.Text);
                Assert.Contains("name='nrdae' value='778899'", dlg.txtResultado.Text);
                Assert.Contains("name='tipopagto' value='1'", dlg.txtResultado.Text);
                // Each field from the student registration appears as a named input. The phone,
                // for example, is split into ddd 31 and telefone 988887777.
                foreach (string campo in new[] { "nacionalidade' value='2", "sexo' value='1", "nomePai' value='Jose Lima", "orgaoexp' value='SSP", "ufexp' value='MG",
                    "naturalidade' value='3106200", "ufNat' value='MG", "ddd' value='31", "telefone' value='988887777" })
                    Assert.Contains("name='" + campo + "'", dlg.txtResultado.Text);
                // After the answer, the confirmation group is shown.
                Assert.True(dlg.grpConfirmacao.Visible);

                // No assertion follows, so this step passes as long as confirming throws nothing.
                dlg.btnConfirmarInclusao.PerformClick();
            }
        }
    }
}
