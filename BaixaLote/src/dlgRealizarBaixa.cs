/*
 * Shows a modal dialog that asks for a settlement location and date, checks them, and hands them
 * back through IdLocBx and DtBaixa. The constructor stores the earliest allowed date. Load points
 * the location lookup at the current program and user. Realizar Baixa reads a retroactive-date
 * parameter and the operator's developer flag, then either closes with OK or marks each failing
 * field. Callers should read IdLocBx and DtBaixa only after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using Util;
using NorviTro;
using ListaPesquisas;
using BlModuloFinanceiro.ConfigPesqs;
using BlModuloFinanceiro;
using BLBase;

namespace BaixaLote
{
    public partial class dlgRealizarBaixa : frmBaseSemRibbon
    {
        /// <summary>
        /// DtBaixaMinima is the earliest date the settlement may use; btnBaixa_Click refuses
        /// anything before it.
        /// </summary>
        public dlgRealizarBaixa(DateTime DtBaixaMinima)
        {
            // Creates the controls and wires Load and both Click handlers; the lookup gets no
            // search configuration until Load runs.
            InitializeComponent();

            _DtBaixaMinima = DtBaixaMinima;
        }

        #region Propriedades

        /// <summary>
        /// Returns 0 when no location is chosen, which btnBaixa_Click treats as missing.
        /// </summary>
        public int IdLocBx
        {
            get 
            {
                return ldrLocalBaixa.Codigo;
            }
        }

        public DateTime DtBaixa
        {
            get 
            {
                // Callers treat DateTime.MinValue as an empty or unreadable date, as
                // btnBaixa_Click does.
                return Util.Util.ParseDateTime(mskDtBaixa.Text);
            }
        }

        #endregion

        #region CamposPrivados

        /// <summary>
        /// Set only in the constructor and compared against the full parsed date, time included.
        /// </summary>
        private DateTime _DtBaixaMinima;

        #endregion

        #region Eventos

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Set explicitly because the designer gives both buttons DialogResult.None.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnBaixa_Click(object sender, EventArgs e)
        {
            // Clears errors from an earlier click so only the current failures are marked.
            this.ldrLocalBaixa.SetaErro(false, String.Empty);
            this.mskDtBaixa.SetaErro(false, String.Empty);

            Boolean baixaRetroativaExclusiva = false;
            Boolean desenvolvedor = false;

            // When no parameter reader is set, both flags stay false, so past dates are accepted
            // for everyone.
            if (VariaveisFinanceiro.GetValorParametro != null)
            {
                // Only an exact "S" turns the rule on; any other value leaves it off.
                baixaRetroativaExclusiva = VariaveisFinanceiro.GetValorParametro("TITULO_RETROATIVO_EXCLUSIVO", MenuBase.VariaveisSistema.IdUsuarios) == "S";

                Object obj = new MenuBase.OperadoresControl().getById(MenuBase.VariaveisSistema.idOperador);

                // The flag is upper-cased before the comparison, so "s" also marks the operator as
                // a developer.
                desenvolvedor = ((MenuBase.Operadores)obj).DESENVOLVEDOR.ToString().ToUpper() == "S";
            }

            // Accepts only when a location is chosen, the date parses, the retroactive rule passes
            // (developers always pass it), and the date is not before _DtBaixaMinima. The else
            // branch rechecks each of these to show the matching error.
            if (this.ldrLocalBaixa.Codigo != 0 &&
                Util.Util.ParseDateTime(this.mskDtBaixa.Text) != DateTime.MinValue &&
                ((desenvolvedor || 
                    (!baixaRetroativaExclusiva || (baixaRetroativaExclusiva &&
                    Util.Util.ParseDateTime(this.mskDtBaixa.Text).Date >= BLBase.Functions.GetDataHoraAtual().Date))) &&
                 Util.Util.ParseDateTime(this.mskDtBaixa.Text) >= this._DtBaixaMinima))
            {
                // OK is set only after validation passes, so callers can read IdLocBx and DtBaixa
                // safely.
                this.DialogResult = DialogResult.OK;
                // Closing with OK ends a modal ShowDialog, and the caller then reads the
                // properties.
                this.Close();
            }
            else
            {
                // Example: with no location and a valid date, only the lookup gets an error,
                // unless a date rule also fails.
                if (this.ldrLocalBaixa.Codigo == 0)
                {
                    this.ldrLocalBaixa.SetaErro(true, "Campo obrigatório");
                }

                // An empty mask or an unparsable date stops the date checks here, so only the
                // required-field error is shown.
                if (Util.Util.ParseDateTime(this.mskDtBaixa.Text) == DateTime.MinValue)
                {
                    this.mskDtBaixa.SetaErro(true, "Campo obrigatório");
                }
                else
                {
                    // Developers skip only the retroactive check; the minimum-date check below
                    // still applies to them.
                    if (!desenvolvedor)
                    {
                        if (baixaRetroativaExclusiva)
                        {
                            DateTime dtBaixa = Util.Util.ParseDateTime(this.mskDtBaixa.Text);
                            DateTime dtAtual = BLBase.Functions.GetDataHoraAtual();

                            // Compares calendar days only. Example: a date of 09/05 against a
                            // current time of 10/05 14:30 gives 09/05 < 10/05, so the date is
                            // rejected, while 10/05 itself passes.
                            if (dtBaixa.Date < dtAtual.Date)
                            {
                                this.mskDtBaixa.SetaErro(true, "Data de baixa retroativa não permitida");
                                // Returning here means the minimum-date error is not shown in the
                                // same click, even when it also applies.
                                return;
                            }
                        }
                    }

                    // This compares the full DateTime, unlike the .Date comparison for retroactive
                    // dates; the bills' issue dates are stored without a time, so a bill issued today
                    // may be settled today.
                    if (Util.Util.ParseDateTime(this.mskDtBaixa.Text) < this._DtBaixaMinima)
                    {
                        // Example: if the minimum is 01/03, a date of 28/02 is marked here, but
                        // 01/03 passes.
                        this.mskDtBaixa.SetaErro(true, "Data da baixa anterior à menor data de emissão");
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, before the dialog is first shown.
        /// </summary>
        private void dlgRealizarBaixa_Load(object sender, EventArgs e)
        {
            // Sets the program and user on the lookup before the search configuration is assigned.
            this.ldrLocalBaixa.setIdPrograma(MenuBase.VariaveisSistema.IdSistemas);
            this.ldrLocalBaixa.setIdUsuario(MenuBase.VariaveisSistema.IdUsuarios);
            // The designer leaves ConfigPesquisa null, so the lookup has no search until Load
            // assigns it.
            this.ldrLocalBaixa.ConfigPesquisa = new ConfigPesqLocaisBaixa();

            // Starts both fields with no error mark.
            this.ldrLocalBaixa.SetaErro(false, String.Empty);
            this.mskDtBaixa.SetaErro(false, String.Empty);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgRealizarBaixa));
            this.mskDtBaixa = new NorviTro.CRIARMaskEdit();
            this.ldrLocalBaixa = new ListaPesquisas.LoaderForeignNew();
            this.lblLocalBaixa = new NorviTro.CRIARLabel();
            this.lblDtBaixa = new NorviTro.CRIARLabel();
            this.lblAviso = new NorviTro.CRIARLabel();
            this.btnBaixa = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancelar);
            this.groupBox1.Controls.Add(this.btnBaixa);
            this.groupBox1.Controls.Add(this.lblAviso);
            this.groupBox1.Controls.Add(this.lblDtBaixa);
            this.groupBox1.Controls.Add(this.lblLocalBaixa);
            this.groupBox1.Controls.Add(this.ldrLocalBaixa);
            this.groupBox1.Controls.Add(this.mskDtBaixa);
            this.groupBox1.Size = new System.Drawing.Size(405, 177);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(386, 6);
            // 
            // mskDtBaixa
            // 
            this.mskDtBaixa.AllowPromptAsInput = true;
            this.mskDtBaixa.BackColor = System.Drawing.Color.Transparent;
            this.mskDtBaixa.Calendario = true;
            this.mskDtBaixa.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtBaixa.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtBaixa.HidePromptOnLeave = false;
            this.mskDtBaixa.Id = null;
            this.mskDtBaixa.IsPassword = false;
            this.mskDtBaixa.Location = new System.Drawing.Point(7, 34);
            this.mskDtBaixa.Mascara = "99/99/9999";
            this.mskDtBaixa.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtBaixa.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtBaixa.Name = "mskDtBaixa";
            this.mskDtBaixa.Obrigatorio = true;
            this.mskDtBaixa.PermiteEspacos = true;
            this.mskDtBaixa.PromptChar = '_';
            this.mskDtBaixa.Property = null;
            this.mskDtBaixa.Size = new System.Drawing.Size(98, 22);
            this.mskDtBaixa.SoNumeros = false;
            this.mskDtBaixa.TabIndex = 1;
            this.mskDtBaixa.TamanhoPadrao = true;
            this.mskDtBaixa.UsePassowrd = false;
            // 
            // ldrLocalBaixa
            // 
            this.ldrLocalBaixa.ConfigPesquisa = null;
            this.ldrLocalBaixa.frmAdicionar = "";
            this.ldrLocalBaixa.Location = new System.Drawing.Point(121, 34);
            this.ldrLocalBaixa.Name = "ldrLocalBaixa";
            this.ldrLocalBaixa.Obrigatorio = true;
            this.ldrLocalBaixa.Property = null;
            this.ldrLocalBaixa.Size = new System.Drawing.Size(261, 21);
            this.ldrLocalBaixa.TabIndex = 3;
            // 
            // lblLocalBaixa
            // 
            this.lblLocalBaixa.Id = null;
            this.lblLocalBaixa.Location = new System.Drawing.Point(121, 18);
            this.lblLocalBaixa.Name = "lblLocalBaixa";
            this.lblLocalBaixa.Size = new System.Drawing.Size(77, 13);
            this.lblLocalBaixa.TabIndex = 2;
            this.lblLocalBaixa.Text = "Local de baixa";
            this.lblLocalBaixa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLocalBaixa.UseVisualThemeForBackground = false;
            // 
            // lblDtBaixa
            // 
            this.lblDtBaixa.Id = null;
            this.lblDtBaixa.Location = new System.Drawing.Point(7, 19);
            this.lblDtBaixa.Name = "lblDtBaixa";
            this.lblDtBaixa.Size = new System.Drawing.Size(74, 13);
            this.lblDtBaixa.TabIndex = 0;
            this.lblDtBaixa.Text = "Data de baixa";
            this.lblDtBaixa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtBaixa.UseVisualThemeForBackground = false;
            // 
            // lblAviso
            // 
            this.lblAviso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAviso.Id = null;
            this.lblAviso.Location = new System.Drawing.Point(7, 63);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(367, 44);
            this.lblAviso.TabIndex = 4;
            this.lblAviso.Text = "Aviso: Todos os títulos baixados através da baixa em lote ficarão com o valor pag" +
                "o igual ao valor do documento.";
            this.lblAviso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAviso.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAviso.UseVisualThemeForBackground = false;
            // 
            // btnBaixa
            // 
            this.btnBaixa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBaixa.BackColor = System.Drawing.Color.Transparent;
            this.btnBaixa.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBaixa.Id = "4b18cb3e-2564-4423-acc9-c0be36615768";
            this.btnBaixa.Image = null;
            this.btnBaixa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBaixa.Location = new System.Drawing.Point(7, 146);
            this.btnBaixa.Name = "btnBaixa";
            this.btnBaixa.OPEN = false;
            this.btnBaixa.ScreenTipCaption = "";
            this.btnBaixa.ScreenTipText = "";
            this.btnBaixa.Size = new System.Drawing.Size(75, 23);
            this.btnBaixa.TabIndex = 5;
            this.btnBaixa.TextBtn = "Realizar Baixa";
            this.btnBaixa.Click += new System.EventHandler(this.btnBaixa_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelar.Id = "ebe6db9d-274c-47d1-95ec-9b069eb1e597";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(312, 146);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgRealizarBaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.ClientSize = new System.Drawing.Size(414, 188);
            this.Name = "dlgRealizarBaixa";
            this.Text = "Realizar baixa";
            this.Load += new System.EventHandler(this.dlgRealizarBaixa_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent. groupBox1 and btnAjuda come from the base form, not from
        /// these fields.
        /// </summary>
        private CRIARButton btnCancelar;
        private CRIARButton btnBaixa;
        private CRIARLabel lblAviso;
        private CRIARLabel lblDtBaixa;
        private CRIARLabel lblLocalBaixa;
        private LoaderForeignNew ldrLocalBaixa;
        private CRIARMaskEdit mskDtBaixa;
    }
}
