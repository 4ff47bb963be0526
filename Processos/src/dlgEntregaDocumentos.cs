/*
 * Records delivery of a document for a process: the user loads a file, scans an image or picks one
 * of the client's stored documents, and the result is previewed and written onto the
 * ProcessosDocumentos object held in obj. dlgEntregaDocumentosControl wires the form's buttons and
 * closing event in its constructor and keeps the client, user and document-type ids used for the
 * client lookup. CarregaTela fills the date and preview from the object, and CarregaObjeto writes
 * the parsed date back. Each path that changes the document also recomputes Obrigatorio on the
 * date field, so a date is required whenever a document is present.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using BaseForm;
using BLBase;
using blCnhSystem;
using CsLibImag;
using Util;
using Dialogos;
using UtilCNHSystem;
using Processos.Properties;

namespace Processos
{
    public partial class dlgEntregaDocumentos : dlgBase
    {
        public dlgEntregaDocumentos()
        {
            InitializeComponent();
        }
    }

    public class dlgEntregaDocumentosControl : dlgControlMaster
    {
        public dlgEntregaDocumentos frmEsp;

        private int _IdClientes;
        private int _IdUsuario;
        private int _idTipoDocumento;

        /// <summary>
        /// Needs frmEsp already set by the constructor; a value of zero or less hides the import
        /// button.
        /// </summary>
        public int IdClientes { set { _IdClientes = value; frmEsp.btnImportarDeCliente.Visible = _IdClientes > 0; } }
        public int IdUsuario { set { _IdUsuario = value; } }
        public int IdTipoDocumento { set { _idTipoDocumento = value; } }

        public dlgEntregaDocumentosControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm,
            int IdClientes, int IdUsuario, int IdTipoDocumento)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            // The cast throws if frm is not a dlgEntregaDocumentos; it must run before the
            // handlers below are attached to its controls.
            frmEsp = (dlgEntregaDocumentos)frm;

            frmEsp.btnImportarDeCliente.Click += btnImportarDeCliente_Click;
            frmEsp.btnAnexar.Click += btnAnexar_Click;
            frmEsp.btnScanear.Click += btnScanear_Click;
            frmEsp.FormClosing += frmEsp_FormClosing;

            _IdClientes = IdClientes;
            _IdUsuario = IdUsuario;
            _idTipoDocumento = IdTipoDocumento;
            frmEsp.btnImportarDeCliente.Visible = _IdClientes > 0;
        }

        void frmEsp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled for as long as the confirm button is disabled.
            e.Cancel = !frmEsp.btnConcluirF.Enabled;
        }

        private void btnImportarDeCliente_Click(object sender, EventArgs e)
        {
            // Looks up the client's documents of the current type; an empty result shows a message
            // and stops before any dialog opens.
            var lstArtefatos = new ClientesArtefatosControl().GetByIdClientesTpDoc(_IdClientes, _IdUsuario, _idTipoDocumento);
            if (lstArtefatos.Count == 0) {
                DialogosCl.Show("Não existem documentos desse tipo previamente relacionados com o cliente.\r\n" +
                    "Escolha outra fonte para obtenção do documento.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                return;
            }

            var frmDocsCliente = new dlgDocsCliente(LinhaGridDocCliente.FromArtefatos(lstArtefatos));
            LayoutHelper.CentralizeOnControl(frm, frmDocsCliente);

            // Only an OK result changes anything; the chosen image goes to ImgDoc together with
            // its extension, while Conteudo is left as it was.
            if (frmDocsCliente.ShowDialog() == DialogResult.OK) {
                frmEsp.pctDocumento.Image = frmDocsCliente.ImReturn;

                ((ProcessosDocumentos)obj).ImgDoc = frmDocsCliente.ImReturn;
                ((ProcessosDocumentos) obj).Extensao = frmDocsCliente.Extensao;

                frmEsp.mskDtEntrega.Obrigatorio = frmEsp.pctDocumento.Image != null;
            }
        }

        protected override void CarregaObjeto()
        {
            ((ProcessosDocumentos)obj).DataEntrega = Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text);
        }

        protected override void CarregaTela()
        {
            ProcessosDocumentos docProcesso = (ProcessosDocumentos)obj;

            // DateTime.MinValue is treated as no delivery date, which leaves the mask empty.
            if (docProcesso.DataEntrega != DateTime.MinValue) {
                frmEsp.mskDtEntrega.Text = docProcesso.DataEntrega.ToString("dd/MM/yyyy");
            }
            else {
                frmEsp.mskDtEntrega.Clear();
                frmEsp.mskDtEntrega.Text = "1";
                frmEsp.mskDtEntrega.Text = string.Empty;
            }

            AcertaImage(docProcesso.Conteudo, docProcesso.Extensao);
            frmEsp.mskDtEntrega.Obrigatorio = docProcesso.Conteudo != null && docProcesso.Conteudo.Length > 0;
        }

        private void AcertaImage(byte[] Dados, string Extensao)
        {
            // The parsed image is kept unless one of the cases below replaces it with an icon.
            frmEsp.pctDocumento.Image = ImgMngr.ParseImagePNG(Dados);
            var ArquivoCarregado = Dados != null && Dados.Length > 0;

            // The extension is compared after ToUpper, so "pdf" or "Pdf" with non-empty data shows
            // the PDF icon instead of a preview.
            if (Extensao.ToUpper() == "PDF" & ArquivoCarregado) {
                frmEsp.pctDocumento.Image = Resources.pdf_file;
            }
            else if (Dados != null && Dados.Length > 0 && frmEsp.pctDocumento.Image == null & ArquivoCarregado) {
                frmEsp.pctDocumento.Image = Resources.File;
            }
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.mskDtEntrega.Focus();
        }

        #region Componentes

        void btnAnexar_Click(object sender, EventArgs e)
        {
            string erro;
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog(frmEsp) == DialogResult.OK)
            {
                byte[] bin;
                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing.
                using (System.IO.Stream input = new System.IO.FileStream(ofd.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    bin = OperacoesIO.ReadAllStream(input);
                }

                // When the size check fails, the object is left unchanged and only the error
                // message is shown.
                if (UtilCNHSystem.Validacoes.ValidarTamanhoArquivo(bin, out erro))
                {
                    ((ProcessosDocumentos)obj).Extensao = Path.GetExtension(ofd.FileName).TrimStart('.');

                    ((ProcessosDocumentos)obj).Conteudo = bin;
                    frmEsp.mskDtEntrega.Obrigatorio = bin != null && bin.Length > 0;
                    
                    AcertaImage(bin, ((ProcessosDocumentos)obj).Extensao);
                }
                else
                {
                    DialogosCl.Show(erro, "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                }
            }
        }

        void btnScanear_Click(object sender, EventArgs e)
        {
            string Erro;
            var Scanner = new Scanner();
            // A null image means nothing was scanned; the preview and object are then left
            // unchanged.
            var Image = Scanner.GetImage();

            if (Image != null) {
                if (UtilCNHSystem.Validacoes.ValidarTamanhoImagem(Image, out Erro)) {
                    // Scanned images are always stored in ImgDoc with the extension "jpg", not in
                    // Conteudo.
                    frmEsp.pctDocumento.Image = Image;
                    ((ProcessosDocumentos) obj).Extensao = "jpg";
                    ((ProcessosDocumentos) obj).ImgDoc = Image;
                } else {
                    DialogosCl.Show(Erro, "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                }
            }

            // Runs even when the scan returned nothing or failed validation, so the date
            // requirement follows whatever the preview shows.
            frmEsp.mskDtEntrega.Obrigatorio = frmEsp.pctDocumento.Image != null;
        }

        #endregion
    }
}
