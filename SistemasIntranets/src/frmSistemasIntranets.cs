/*
 * Fetches the intranet systems available to the logged-in user from a remote service and shows
 * each one as a clickable logo with a caption. Load disables the group box, shows a loading
 * indicator and starts the background worker. DoWork builds and sends the login request off the UI
 * thread and hands back a two-slot array holding the parsed reply and a message.
 * RunWorkerCompleted, back on the UI thread, shows any message, builds the logo tiles, then
 * re-enables the box and hides the indicator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using Dialogos;
using MenuBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using Util.Annotations;
using NorviTro;

using CsLibImag;
using System.Drawing;

namespace SistemasIntranets
{
    [ExtendedProperties("SISINT")]
    public partial class frmSistemasIntranets : BaseForm.frmBaseSemRibbon
    {        
        private NorviTro.Loading ldgDetran;
        /// <summary>
        /// Replaced with a new list, then filled with every returned system, each time a load
        /// completes.
        /// </summary>
        private List<blCnhSystem.OperacoesXML.RetornoSistemasIntranets.Sistemas> lst;        

        private System.ComponentModel.BackgroundWorker bgWorkDetran;
        private FlowLayoutPanel flwPainel;

        public frmSistemasIntranets()
        {
            InitializeComponent();
            ldgDetran = new NorviTro.Loading(NorviTro.LoadingType.BRA);
        }

        private void frmSistemasIntranets_Load(object sender, EventArgs e)
        {
            // The list comes from the service in the background; its end re-enables the panel and
            // hides the message.
            groupBox1.Enabled = false;
            ldgDetran = NorviTro.Loading.ShowLoading(groupBox1, NorviTro.LoadingType.BRA);
            bgWorkDetran.RunWorkerAsync();
        }

        private void bgWorkDetran_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result after DoWork has thrown would itself throw, so an exception is
            // turned into the same {reply, message} shape with no reply.
            object[] vResult = e.Error == null ? (object[])e.Result : new object[] { null, e.Error.Message };

            blCnhSystem.OperacoesXML.RetornoSistemasIntranets.Sistemas xmlSistemas = null;
            lst = new List<blCnhSystem.OperacoesXML.RetornoSistemasIntranets.Sistemas>();

            string sMensagemErro = (string)vResult[1];

            if (sMensagemErro != String.Empty)
            {
                Dialogos.DialogosCl.Show(sMensagemErro, "Atenção", this.BackColor, TpDialogo.OK, this);
            }
            
            // With no parsed reply there is nothing to draw, so the form is unlocked and left
            // empty.
            if (vResult[0] == null)
            {
                groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
                        
            Panel painel = new Panel();

            PictureBox picture = null;
            Label lbl = null;
            System.Drawing.Image img = null;

            // Logos sit at y 3 and captions at y 110, just below the 100-pixel image. Both step
            // right by 120, so the second item is at x 123 and the third at x 243.
            int x = 3;
            int y = 3;
            int x1 = 3;
            int y1 = 110;

            foreach (blCnhSystem.OperacoesXML.RetornoSistemasIntranets.Sistemas item in ((blCnhSystem.OperacoesXML.RetornoSistemasIntranets)vResult[0]).SistemasIntranets)
            {
                xmlSistemas = item;
                lst.Add(xmlSistemas);

                img = ImgMngr.ParseImagePNG(item.LogoPequeno);

                picture = new PictureBox();
                picture.Image = img;
                picture.SizeMode = PictureBoxSizeMode.StretchImage;
                picture.Size = new System.Drawing.Size(100, 100);
                // The URL travels in Tag, so picture_Click can open it without looking up the item
                // again.
                picture.Tag = item.Url;
                picture.Cursor = Cursors.Hand;
                picture.Click += new System.EventHandler(this.picture_Click);

                lbl = new Label();
                lbl.Text = item.Produto.Trim();
                lbl.Size = new System.Drawing.Size(110, 23);

                picture.Location = new System.Drawing.Point(x, y);
                lbl.Location = new System.Drawing.Point(x1, y1);

                x += 120;
                x1 += 120;

                // The single panel is resized to the flow panel on every pass and holds all tiles.
                painel.Width = flwPainel.Width;
                painel.Height = flwPainel.Height;

                painel.Controls.Add(picture);
                painel.Controls.Add(lbl);

                flwPainel.Controls.Add(painel);
            }

            groupBox1.Enabled = true;
            ldgDetran.Hide();                        
        }
        
        private void picture_Click(object sender, EventArgs e)
        {
            Uri uri;
            // Only absolute http or https addresses reach Process.Start, which opens them with the
            // system's default handler. Any other Tag value is ignored.
            if (Uri.TryCreate(((Control)sender).Tag.ToString(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private void bgWorkDetran_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // _id_usuario comes from the base form. The stored user record supplies the login,
            // domain, password and state sent below.
            Usuarios objUsuario = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(this._id_usuario);

            // The login is lower-case user@domain; for example, user "Ana" in domain "CORP" gives
            // "ana@corp".
            string documento = objUsuario.USUARIO.ToLower() + "@" + objUsuario.DOMINIO.ToLower();
            string senha = objUsuario.SENHA;
            string uf = objUsuario.UF;
            
            List<SistemasIntranetsEnvio> request = new List<SistemasIntranetsEnvio>();
            XmlControl objXml = new XmlControl();


            // The password is passed through toMD5 rather than being sent as stored.
            request.Add(new SistemasIntranetsEnvio()
            {
                Uf = uf,
                Usuario = documento,
                Senha = new blCnhSystem.SMSComunicacao().toMD5(senha),
                Versao = "1.0.0",
                IpInterno = "1.1.1.1.1",
                MacAddress = "HxH"
            });
            
            bool bOk = false;
            string sRetorno = null;

            // The serialized request has its XML declaration removed before ConexaoWsdl.Comunica
            // sends it. bOk reports whether the call succeeded, and sRetorno carries the message.
            string vXml = ConexaoWsdl.Comunica(objXml.Write<SistemasIntranetsEnvio>
              (request, "autenticacao", "login", "uf").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", ""), out bOk, out sRetorno, "produtos", 1);

            if (bOk)
            {
                vXml = vXml.Replace("\0", ""); //Devido protocolo corrompido

                blCnhSystem.OperacoesXML.RetornoSistemasIntranets xmlDadosAcamposAspirantes = null;

                // A reply that fails to parse becomes a null result plus a message instead of an
                // exception, so RunWorkerCompleted takes its no-data path.
                try
                {
                    xmlDadosAcamposAspirantes = objXml.Read<blCnhSystem.OperacoesXML.RetornoSistemasIntranets>(vXml);

                    if (xmlDadosAcamposAspirantes == null)
                    {
                        sRetorno = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch
                {
                    xmlDadosAcamposAspirantes = null;
                    sRetorno = "Erro na leitura";                    
                }

                // Slot 0 holds the parsed reply or null, and slot 1 holds the message.
                // RunWorkerCompleted reads both by these positions.
                e.Result = new object[] { xmlDadosAcamposAspirantes, sRetorno };
            }
            else
            {
                e.Result = new object[] { null, sRetorno };
            }
        }
    }
}
