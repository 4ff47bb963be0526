/*
 * Shows a certificate's status as a coloured circle beside a text label, and raises
 * StatusCert_Clik when the circle, the label or the control itself is clicked. Setting
 * SitCertificado recolours the circle and rewrites the label. Setting the name, number or
 * certificate object rewrites the label using the stored status, so the text stays current
 * whatever order the properties are set in. Whatever cursor AtualizaTexto picks is copied to both
 * child controls.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorviTro;

#endregion

namespace UtilCNHSystem
{
    public class StatusCertificado : UserControl
    {
        #region declarations

        private string _NomeCertificado;

        private string _NumeroCertificado;
        private SituacaoCertificado _SitCertificado;
        private blCnhSystem.ProcessosCertificados _Certificado;

        private IContainer components;
        private Circulo circulo1;
        private CRIARLabel lblStatusCertificado;

        #endregion

        public event EventHandler StatusCert_Clik;

        public StatusCertificado()
        {
            InitializeComponent();
        }

        public string NomeCertificado
        {
            get { return _NomeCertificado; }
            set
            {
                _NomeCertificado = value;
                AtualizaTexto(_SitCertificado);
            }
        }

        public string NumeroCertificado
        {
            get { return _NumeroCertificado; }
            set
            {
                _NumeroCertificado = value;
                AtualizaTexto(_SitCertificado);
            }
        }

        public SituacaoCertificado SitCertificado
        {
            get { return _SitCertificado; }
            set
            {
                _SitCertificado = value;
                // A status outside these three cases leaves the circle's colours unchanged, and
                // AtualizaTexto likewise leaves the label text, font and cursor as they were.
                switch (value)
                {
                    case SituacaoCertificado.Emitido:
                        circulo1.CorBorda = circulo1.CorFundo = Color.LightGreen;
                        break;
                    case SituacaoCertificado.NaoEmitido:
                        circulo1.CorBorda = circulo1.CorFundo = Color.Red;
                        break;
                    case SituacaoCertificado.NaoExistente:
                        circulo1.CorBorda = circulo1.CorFundo = Color.Orange;
                        break;
                }

                AtualizaTexto(value);
            }
        }

        public blCnhSystem.ProcessosCertificados Certificado
        {
            get { return _Certificado; }
            set
            {
                _Certificado = value;
                AtualizaTexto(_SitCertificado);
            }
        }

        public void AtualizaTexto(SituacaoCertificado SitCert)
        {
            if (SitCert == SituacaoCertificado.Emitido)
            {
                lblStatusCertificado.Text = String.Format(
                    "Certificado {0}, Número:{1} Emitido.", NomeCertificado, NumeroCertificado);

                // The underline marks an issued certificate as clickable. The hand cursor appears
                // only when both a certificate object is set and a handler is attached; otherwise
                // the arrow is used.
                lblStatusCertificado.Font = new Font(Font, FontStyle.Underline);
                if (Certificado != null && StatusCert_Clik != null)
                    Cursor = Cursors.Hand;
                else
                    Cursor = Cursors.Arrow;
            }
            else if (SitCert == SituacaoCertificado.NaoEmitido)
            {
                lblStatusCertificado.Text = String.Format(
                    "Certificado {0} não emitido.", NomeCertificado);
                lblStatusCertificado.Font = new Font(Font, FontStyle.Regular);
                Cursor = Cursors.Arrow;
            }
            else if (SitCert == SituacaoCertificado.NaoExistente)
            {
                lblStatusCertificado.Text = "Não é emitido certificado para esse serviço.";
                lblStatusCertificado.Font = new Font(Font, FontStyle.Regular);
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// One handler serves clicks on the circle, the label and the control itself, as wired in
        /// InitializeComponent. It passes this control as sender rather than the child that was
        /// clicked.
        /// </summary>
        private void circulo1_Click(object sender, EventArgs e)
        {
            if (StatusCert_Clik != null)
                StatusCert_Clik(this, e);
        }

        protected override void OnCursorChanged(EventArgs e)
        {
            // Each change of the control's cursor is pushed to both children. Without this, the
            // children would keep their own cursors and the hand set by AtualizaTexto would not
            // show over them.
            base.OnCursorChanged(e);
            lblStatusCertificado.Cursor = Cursor;
            circulo1.Cursor = Cursor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblStatusCertificado = new CRIARLabel();
            circulo1 = new Circulo();
            SuspendLayout();
            // 
            // lblStatusCertificado
            // 
            lblStatusCertificado.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStatusCertificado.Id = "7277044c-aec9-414b-a9d4-c62372f6b7fd";
            lblStatusCertificado.Location = new Point(69, 11);
            lblStatusCertificado.Name = "lblStatusCertificado";
            lblStatusCertificado.Size = new Size(107, 13);
            lblStatusCertificado.TabIndex = 1;
            lblStatusCertificado.Text = "Certificado não emitido";
            lblStatusCertificado.Click += new EventHandler(circulo1_Click);
            // 
            // circulo1
            // 
            circulo1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            circulo1.BackColor = Color.Transparent;
            circulo1.CorBorda = Color.Red;
            circulo1.CorFundo = Color.Red;
            circulo1.Location = new Point(13, 0);
            circulo1.Name = "circulo1";
            circulo1.Size = new Size(39, 37);
            circulo1.TabIndex = 0;
            circulo1.Click += new EventHandler(circulo1_Click);
            // 
            // StatusCertificado
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblStatusCertificado);
            Controls.Add(circulo1);
            Name = "StatusCertificado";
            Size = new Size(333, 41);
            Click += new EventHandler(circulo1_Click);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
