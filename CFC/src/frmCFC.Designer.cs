#region Usings

using System.ComponentModel;
using System.Windows.Forms;
using ListaPesquisas;
using NorviTro;
using System.Drawing;
using System.Drawing.Printing;
using BLBase;
using Util;
using BaseForm;
using BlModuloFinanceiro;
using MenuBase;
using System.Collections.Generic;

#endregion

namespace CFC
{
    [Util.Annotations.ExtendedProperties("AGNTS")]
    public class frmCFC : frmCadastroBaseNew
    {
        #region Declarations...
        private IContainer components;
        private GroupBox grpBoxAgentes;
        private GroupBox grpBoxEndereco;
        private CRIARLabel lblEndereco;
        private CRIARLabel lblComplemento;
        private CRIARLabel lblCep;
        private CRIARLabel lblMunicipios;
        internal CRIARTextBox txtRazaoSocial;
        internal CRIARMaskEdit mskCNPJ;
        internal CRIARTextBox txtNome;
        internal CRIARTextBox txtComplemento;
        internal CRIARTextBox txtEndereco;
        internal LoaderForeignNew ldrMunicipios;
        internal CRIARMaskEdit mskCep;
        internal CRIARTextBox txtUF;
        private CRIARLabel lblUF;
        private CRIARLabel lblBairro;
        private CRIARLabel lblNumero;
        internal CRIARTextBox txtBairro;
        internal CRIARTextBox txtNumero;
        internal CRIARLabel lblDocumento1;
        internal CRIARLabel lblRazaoSocial;
        internal CRIARLabel lblNome;
        private TabControl tabAgentes;
        private TabPage tabDados;
        private CRIARLabel lblTipoPessoa;
        internal RadioButton rdbJuridica;
        internal RadioButton rdbFisica;
        #endregion
        #region Contructor...
        public frmCFC()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods...
        protected override void SetCadControl()
        {
            CamposDataGrid[] campos =
            {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("Razão social / Apelido", "razao_social", "string"),
                new CamposDataGrid("Inscrição", "CPF_FORMATADO", "string")
            };
            List<CamposRelatorio> lstCampos = new List<CamposRelatorio>()
            {
                new CamposRelatorio("Nome","nome",30),
                new CamposRelatorio("Razão social","razao_social",30),
                new CamposRelatorio("CNPJ","cnpj_cpf",20)
            };

            ControlerForm = new frmCFCControl(this, new BlModuloFinanceiro.Agentes(), new AgentesControl(), 14, campos, TiposCompQuery.Where, "null",
            "CFC", lstCampos, "Relatório de CFCS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCFC));
            this.lblDocumento1 = new NorviTro.CRIARLabel();
            this.lblRazaoSocial = new NorviTro.CRIARLabel();
            this.mskCNPJ = new NorviTro.CRIARMaskEdit();
            this.txtRazaoSocial = new NorviTro.CRIARTextBox();
            this.grpBoxAgentes = new System.Windows.Forms.GroupBox();
            this.lblTipoPessoa = new NorviTro.CRIARLabel();
            this.rdbJuridica = new System.Windows.Forms.RadioButton();
            this.rdbFisica = new System.Windows.Forms.RadioButton();
            this.txtNome = new NorviTro.CRIARTextBox();
            this.lblNome = new NorviTro.CRIARLabel();
            this.grpBoxEndereco = new System.Windows.Forms.GroupBox();
            this.txtUF = new NorviTro.CRIARTextBox();
            this.lblUF = new NorviTro.CRIARLabel();
            this.lblBairro = new NorviTro.CRIARLabel();
            this.lblEndereco = new NorviTro.CRIARLabel();
            this.txtBairro = new NorviTro.CRIARTextBox();
            this.txtComplemento = new NorviTro.CRIARTextBox();
            this.txtEndereco = new NorviTro.CRIARTextBox();
            this.txtNumero = new NorviTro.CRIARTextBox();
            this.lblNumero = new NorviTro.CRIARLabel();
            this.ldrMunicipios = new ListaPesquisas.LoaderForeignNew();
            this.mskCep = new NorviTro.CRIARMaskEdit();
            this.lblMunicipios = new NorviTro.CRIARLabel();
            this.lblComplemento = new NorviTro.CRIARLabel();
            this.lblCep = new NorviTro.CRIARLabel();
            this.tabAgentes = new System.Windows.Forms.TabControl();
            this.tabDados = new System.Windows.Forms.TabPage();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpBoxAgentes.SuspendLayout();
            this.grpBoxEndereco.SuspendLayout();
            this.tabAgentes.SuspendLayout();
            this.tabDados.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.tabAgentes);
            this.pnlEditor.Size = new System.Drawing.Size(651, 351);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.tabAgentes, 0);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(565, 324);
            this.btnFecharEditor.TabIndex = 5;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(171, 324);
            this.btnExcluir.TabIndex = 4;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(89, 324);
            this.btnSalvar.TabIndex = 3;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));

            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(7, 324);
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;

            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            // 
            // lblDocumento1
            // 
            this.lblDocumento1.AutoSize = true;
            this.lblDocumento1.Id = "2bebf9cd-90aa-44e8-b910-7ce46c5b15a8";
            this.lblDocumento1.Location = new System.Drawing.Point(13, 84);
            this.lblDocumento1.Name = "lblDocumento1";
            this.lblDocumento1.Size = new System.Drawing.Size(27, 13);
            this.lblDocumento1.TabIndex = 5;
            this.lblDocumento1.Text = "CPF";
            this.lblDocumento1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDocumento1.UseVisualThemeForBackground = false;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Id = "3cbdb3e7-76d0-4378-b57e-a0fe4c92b217";
            this.lblRazaoSocial.Location = new System.Drawing.Point(301, 84);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(42, 13);
            this.lblRazaoSocial.TabIndex = 7;
            this.lblRazaoSocial.Text = "Apelido";
            this.lblRazaoSocial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblRazaoSocial.UseVisualThemeForBackground = false;
            // 
            // mskCNPJ
            // 
            this.mskCNPJ.AllowPromptAsInput = true;
            this.mskCNPJ.BackColor = System.Drawing.Color.Transparent;
            this.mskCNPJ.Calendario = false;
            this.mskCNPJ.CorDaBorda = System.Drawing.Color.Black;
            this.mskCNPJ.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskCNPJ.HidePromptOnLeave = false;
            this.mskCNPJ.Id = null;
            this.mskCNPJ.IsPassword = false;
            this.mskCNPJ.Location = new System.Drawing.Point(13, 98);
            this.mskCNPJ.Mascara = "000.000.000-00";
            this.mskCNPJ.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCNPJ.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCNPJ.Name = "mskCNPJ";
            this.mskCNPJ.Obrigatorio = false;
            this.mskCNPJ.PermiteEspacos = true;
            this.mskCNPJ.PromptChar = '_';
            this.mskCNPJ.Property = "CNPJ";
            this.mskCNPJ.Size = new System.Drawing.Size(120, 22);
            this.mskCNPJ.SoNumeros = false;
            this.mskCNPJ.TabIndex = 6;
            this.mskCNPJ.TamanhoPadrao = true;
            this.mskCNPJ.UsePassowrd = false;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.AcceptsReturn = false;
            this.txtRazaoSocial.AllTextSelect = false;
            this.txtRazaoSocial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtRazaoSocial.BackColor = System.Drawing.Color.Transparent;
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRazaoSocial.CorDaBorda = System.Drawing.Color.Black;
            this.txtRazaoSocial.Id = null;
            this.txtRazaoSocial.IsPassword = false;
            this.txtRazaoSocial.isReadOnly = false;
            this.txtRazaoSocial.Location = new System.Drawing.Point(301, 98);
            this.txtRazaoSocial.MaxLength = 50;
            this.txtRazaoSocial.Multiline = true;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Obrigatorio = false;
            this.txtRazaoSocial.PasswordChar = '\0';
            this.txtRazaoSocial.Property = "RazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(321, 23);
            this.txtRazaoSocial.TabIndex = 8;
            this.txtRazaoSocial.TamanhoPadrao = true;
            // 
            // grpBoxAgentes
            // 
            this.grpBoxAgentes.Controls.Add(this.lblTipoPessoa);
            this.grpBoxAgentes.Controls.Add(this.rdbJuridica);
            this.grpBoxAgentes.Controls.Add(this.rdbFisica);
            this.grpBoxAgentes.Controls.Add(this.txtNome);
            this.grpBoxAgentes.Controls.Add(this.lblNome);
            this.grpBoxAgentes.Controls.Add(this.mskCNPJ);
            this.grpBoxAgentes.Controls.Add(this.txtRazaoSocial);
            this.grpBoxAgentes.Controls.Add(this.lblDocumento1);
            this.grpBoxAgentes.Controls.Add(this.lblRazaoSocial);
            this.grpBoxAgentes.ForeColor = System.Drawing.Color.Black;
            this.grpBoxAgentes.Location = new System.Drawing.Point(3, 3);
            this.grpBoxAgentes.Name = "grpBoxAgentes";
            this.grpBoxAgentes.Size = new System.Drawing.Size(634, 135);
            this.grpBoxAgentes.TabIndex = 0;
            this.grpBoxAgentes.TabStop = false;
            this.grpBoxAgentes.Text = "Dados do CFC";
            // 
            // lblTipoPessoa
            // 
            this.lblTipoPessoa.AutoSize = true;
            this.lblTipoPessoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoPessoa.Id = "ec1b9869-c416-448d-a0d5-e0654ad37793";
            this.lblTipoPessoa.Location = new System.Drawing.Point(11, 21);
            this.lblTipoPessoa.Name = "lblTipoPessoa";
            this.lblTipoPessoa.Size = new System.Drawing.Size(80, 13);
            this.lblTipoPessoa.TabIndex = 0;
            this.lblTipoPessoa.Text = "Tipo pessoa:";
            this.lblTipoPessoa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTipoPessoa.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTipoPessoa.UseVisualThemeForBackground = false;
            // 
            // rdbJuridica
            // 
            this.rdbJuridica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbJuridica.Location = new System.Drawing.Point(155, 16);
            this.rdbJuridica.Name = "rdbJuridica";
            this.rdbJuridica.Size = new System.Drawing.Size(63, 23);
            this.rdbJuridica.TabIndex = 2;
            this.rdbJuridica.Text = "Jurídica";
            // 
            // rdbFisica
            // 
            this.rdbFisica.Checked = true;
            this.rdbFisica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFisica.Location = new System.Drawing.Point(96, 16);
            this.rdbFisica.Name = "rdbFisica";
            this.rdbFisica.Size = new System.Drawing.Size(54, 23);
            this.rdbFisica.TabIndex = 1;
            this.rdbFisica.TabStop = true;
            this.rdbFisica.Text = "Física";
            // 
            // txtNome
            // 
            this.txtNome.AcceptsReturn = false;
            this.txtNome.AllTextSelect = false;
            this.txtNome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNome.BackColor = System.Drawing.Color.Transparent;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNome.CorDaBorda = System.Drawing.Color.Black;
            this.txtNome.Id = null;
            this.txtNome.IsPassword = false;
            this.txtNome.isReadOnly = false;
            this.txtNome.Location = new System.Drawing.Point(13, 60);
            this.txtNome.MaxLength = 50;
            this.txtNome.Multiline = true;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.PasswordChar = '\0';
            this.txtNome.Property = "NomeFantasia";
            this.txtNome.Size = new System.Drawing.Size(609, 23);
            this.txtNome.TabIndex = 4;
            this.txtNome.TamanhoPadrao = true;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Id = "3441fb94-eeed-4475-b50f-6e71344731e2";
            this.lblNome.Location = new System.Drawing.Point(13, 45);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 3;
            this.lblNome.Text = "Nome";
            this.lblNome.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNome.UseVisualThemeForBackground = false;
            // 
            // grpBoxEndereco
            // 
            this.grpBoxEndereco.Controls.Add(this.txtUF);
            this.grpBoxEndereco.Controls.Add(this.lblUF);
            this.grpBoxEndereco.Controls.Add(this.lblBairro);
            this.grpBoxEndereco.Controls.Add(this.lblEndereco);
            this.grpBoxEndereco.Controls.Add(this.txtBairro);
            this.grpBoxEndereco.Controls.Add(this.txtComplemento);
            this.grpBoxEndereco.Controls.Add(this.txtEndereco);
            this.grpBoxEndereco.Controls.Add(this.txtNumero);
            this.grpBoxEndereco.Controls.Add(this.lblNumero);
            this.grpBoxEndereco.Controls.Add(this.ldrMunicipios);
            this.grpBoxEndereco.Controls.Add(this.mskCep);
            this.grpBoxEndereco.Controls.Add(this.lblMunicipios);
            this.grpBoxEndereco.Controls.Add(this.lblComplemento);
            this.grpBoxEndereco.Controls.Add(this.lblCep);
            this.grpBoxEndereco.ForeColor = System.Drawing.Color.Black;
            this.grpBoxEndereco.Location = new System.Drawing.Point(3, 143);
            this.grpBoxEndereco.Name = "grpBoxEndereco";
            this.grpBoxEndereco.Size = new System.Drawing.Size(634, 114);
            this.grpBoxEndereco.TabIndex = 1;
            this.grpBoxEndereco.TabStop = false;
            this.grpBoxEndereco.Text = "Endereço";
            // 
            // txtUF
            // 
            this.txtUF.AcceptsReturn = false;
            this.txtUF.AllTextSelect = false;
            this.txtUF.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUF.BackColor = System.Drawing.Color.Transparent;
            this.txtUF.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUF.CorDaBorda = System.Drawing.Color.Black;
            this.txtUF.Id = null;
            this.txtUF.IsPassword = false;
            this.txtUF.isReadOnly = true;
            this.txtUF.Location = new System.Drawing.Point(584, 76);
            this.txtUF.MaxLength = 20;
            this.txtUF.Multiline = true;
            this.txtUF.Name = "txtUF";
            this.txtUF.Obrigatorio = false;
            this.txtUF.PasswordChar = '\0';
            this.txtUF.Property = "uf";
            this.txtUF.Size = new System.Drawing.Size(38, 23);
            this.txtUF.TabIndex = 13;
            this.txtUF.TamanhoPadrao = true;
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Id = "6aa81c73-0e4c-4248-a4a7-76f7c3169291";
            this.lblUF.Location = new System.Drawing.Point(584, 60);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(21, 13);
            this.lblUF.TabIndex = 12;
            this.lblUF.Text = "UF";
            this.lblUF.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblUF.UseVisualThemeForBackground = false;
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Id = "6211da05-3e61-4b7d-bed3-26cbc4443b7d";
            this.lblBairro.Location = new System.Drawing.Point(144, 60);
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.Size = new System.Drawing.Size(34, 13);
            this.lblBairro.TabIndex = 8;
            this.lblBairro.Text = "Bairro";
            this.lblBairro.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblBairro.UseVisualThemeForBackground = false;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Id = "13674cc3-c60b-46db-8d60-5976b21b0ccb";
            this.lblEndereco.Location = new System.Drawing.Point(96, 16);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(61, 13);
            this.lblEndereco.TabIndex = 2;
            this.lblEndereco.Text = "Logradouro";
            this.lblEndereco.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEndereco.UseVisualThemeForBackground = false;
            // 
            // txtBairro
            // 
            this.txtBairro.AcceptsReturn = false;
            this.txtBairro.AllTextSelect = false;
            this.txtBairro.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtBairro.BackColor = System.Drawing.Color.Transparent;
            this.txtBairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBairro.CorDaBorda = System.Drawing.Color.Black;
            this.txtBairro.Id = null;
            this.txtBairro.IsPassword = false;
            this.txtBairro.isReadOnly = false;
            this.txtBairro.Location = new System.Drawing.Point(144, 76);
            this.txtBairro.MaxLength = 32767;
            this.txtBairro.Multiline = true;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Obrigatorio = false;
            this.txtBairro.PasswordChar = '\0';
            this.txtBairro.Property = "bairro";
            this.txtBairro.Size = new System.Drawing.Size(182, 23);
            this.txtBairro.TabIndex = 9;
            this.txtBairro.TamanhoPadrao = true;
            // 
            // txtComplemento
            // 
            this.txtComplemento.AcceptsReturn = false;
            this.txtComplemento.AllTextSelect = false;
            this.txtComplemento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtComplemento.BackColor = System.Drawing.Color.Transparent;
            this.txtComplemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComplemento.CorDaBorda = System.Drawing.Color.Black;
            this.txtComplemento.Id = null;
            this.txtComplemento.IsPassword = false;
            this.txtComplemento.isReadOnly = false;
            this.txtComplemento.Location = new System.Drawing.Point(14, 76);
            this.txtComplemento.MaxLength = 20;
            this.txtComplemento.Multiline = true;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Obrigatorio = false;
            this.txtComplemento.PasswordChar = '\0';
            this.txtComplemento.Property = null;
            this.txtComplemento.Size = new System.Drawing.Size(120, 23);
            this.txtComplemento.TabIndex = 7;
            this.txtComplemento.TamanhoPadrao = true;
            // 
            // txtEndereco
            // 
            this.txtEndereco.AcceptsReturn = false;
            this.txtEndereco.AllTextSelect = false;
            this.txtEndereco.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtEndereco.BackColor = System.Drawing.Color.Transparent;
            this.txtEndereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEndereco.CorDaBorda = System.Drawing.Color.Black;
            this.txtEndereco.Id = null;
            this.txtEndereco.IsPassword = false;
            this.txtEndereco.isReadOnly = false;
            this.txtEndereco.Location = new System.Drawing.Point(96, 32);
            this.txtEndereco.MaxLength = 50;
            this.txtEndereco.Multiline = true;
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Obrigatorio = false;
            this.txtEndereco.PasswordChar = '\0';
            this.txtEndereco.Property = "Endereco";
            this.txtEndereco.Size = new System.Drawing.Size(382, 23);
            this.txtEndereco.TabIndex = 3;
            this.txtEndereco.TamanhoPadrao = true;
            // 
            // txtNumero
            // 
            this.txtNumero.AcceptsReturn = false;
            this.txtNumero.AllTextSelect = false;
            this.txtNumero.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumero.BackColor = System.Drawing.Color.Transparent;
            this.txtNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumero.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumero.Id = null;
            this.txtNumero.IsPassword = false;
            this.txtNumero.isReadOnly = false;
            this.txtNumero.Location = new System.Drawing.Point(537, 32);
            this.txtNumero.MaxLength = 10;
            this.txtNumero.Multiline = true;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Obrigatorio = false;
            this.txtNumero.PasswordChar = '\0';
            this.txtNumero.Property = "numero";
            this.txtNumero.Size = new System.Drawing.Size(88, 23);
            this.txtNumero.TabIndex = 5;
            this.txtNumero.TamanhoPadrao = true;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Id = "53eff509-ae9d-4f2d-9ae1-161372135b80";
            this.lblNumero.Location = new System.Drawing.Point(537, 18);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(44, 13);
            this.lblNumero.TabIndex = 4;
            this.lblNumero.Text = "Número";
            this.lblNumero.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumero.UseVisualThemeForBackground = false;
            // 
            // ldrMunicipios
            // 
            this.ldrMunicipios.ConfigPesquisa = null;
            this.ldrMunicipios.frmAdicionar = "";
            this.ldrMunicipios.Location = new System.Drawing.Point(332, 76);
            this.ldrMunicipios.Name = "ldrMunicipios";
            this.ldrMunicipios.Obrigatorio = false;
            this.ldrMunicipios.Property = "municipio";
            this.ldrMunicipios.Size = new System.Drawing.Size(246, 21);
            this.ldrMunicipios.TabIndex = 11;
            // 
            // mskCep
            // 
            this.mskCep.AllowPromptAsInput = true;
            this.mskCep.BackColor = System.Drawing.Color.Transparent;
            this.mskCep.Calendario = false;
            this.mskCep.CorDaBorda = System.Drawing.Color.Black;
            this.mskCep.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskCep.HidePromptOnLeave = false;
            this.mskCep.Id = null;
            this.mskCep.IsPassword = false;
            this.mskCep.Location = new System.Drawing.Point(14, 32);
            this.mskCep.Mascara = "#####-###";
            this.mskCep.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCep.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCep.Name = "mskCep";
            this.mskCep.Obrigatorio = false;
            this.mskCep.PermiteEspacos = true;
            this.mskCep.PromptChar = '_';
            this.mskCep.Property = "cep";
            this.mskCep.Size = new System.Drawing.Size(64, 22);
            this.mskCep.SoNumeros = false;
            this.mskCep.TabIndex = 1;
            this.mskCep.TamanhoPadrao = true;
            this.mskCep.UsePassowrd = false;
            // 
            // lblMunicipios
            // 
            this.lblMunicipios.AutoSize = true;
            this.lblMunicipios.Id = "c6a5241c-ee46-4d08-bc8d-0065087797fa";
            this.lblMunicipios.Location = new System.Drawing.Point(332, 60);
            this.lblMunicipios.Name = "lblMunicipios";
            this.lblMunicipios.Size = new System.Drawing.Size(54, 13);
            this.lblMunicipios.TabIndex = 10;
            this.lblMunicipios.Text = "Município";
            this.lblMunicipios.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblMunicipios.UseVisualThemeForBackground = false;
            // 
            // lblComplemento
            // 
            this.lblComplemento.AutoSize = true;
            this.lblComplemento.Id = "202abab9-abdf-4017-a662-a9cb741e6dd6";
            this.lblComplemento.Location = new System.Drawing.Point(14, 62);
            this.lblComplemento.Name = "lblComplemento";
            this.lblComplemento.Size = new System.Drawing.Size(71, 13);
            this.lblComplemento.TabIndex = 6;
            this.lblComplemento.Text = "Complemento";
            this.lblComplemento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblComplemento.UseVisualThemeForBackground = false;
            // 
            // lblCep
            // 
            this.lblCep.AutoSize = true;
            this.lblCep.Id = "69c6c46d-f725-4cea-b5c8-db60dfd44ea6";
            this.lblCep.Location = new System.Drawing.Point(14, 16);
            this.lblCep.Name = "lblCep";
            this.lblCep.Size = new System.Drawing.Size(28, 13);
            this.lblCep.TabIndex = 0;
            this.lblCep.Text = "CEP";
            this.lblCep.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCep.UseVisualThemeForBackground = false;
            // 
            // tabAgentes
            // 
            this.tabAgentes.Controls.Add(this.tabDados);
            this.tabAgentes.Location = new System.Drawing.Point(3, 31);
            this.tabAgentes.Name = "tabAgentes";
            this.tabAgentes.SelectedIndex = 0;
            this.tabAgentes.Size = new System.Drawing.Size(644, 287);
            this.tabAgentes.TabIndex = 9;
            this.tabAgentes.Text = "tabControl1";
            // 
            // tabDados
            // 
            this.tabDados.BackColor = System.Drawing.Color.LightGray;
            this.tabDados.Controls.Add(this.grpBoxEndereco);
            this.tabDados.Controls.Add(this.grpBoxAgentes);
            this.tabDados.Location = new System.Drawing.Point(4, 22);
            this.tabDados.Name = "tabDados";
            this.tabDados.Size = new System.Drawing.Size(636, 261);
            this.tabDados.TabIndex = 0;
            this.tabDados.Text = "Dados";
            // 
            // frmCFC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(658, 379);
            this.Name = "frmCFC";
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.grpBoxAgentes.ResumeLayout(false);
            this.grpBoxAgentes.PerformLayout();
            this.grpBoxEndereco.ResumeLayout(false);
            this.grpBoxEndereco.PerformLayout();
            this.tabAgentes.ResumeLayout(false);
            this.tabDados.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
