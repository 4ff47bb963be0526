/*
 * Windows Forms user control that edits one address: CEP, street, number, complement,
 * neighbourhood, municipality and UF, read and written as a single EnderecoCompleto. Leaving the
 * CEP box looks the code up through BaseCepControl and, on a match, fills street, neighbourhood,
 * municipality and UF. Choosing a municipality in the loader refreshes UF from that municipality.
 * The Load handler creates the CEP lookup objects, so the CEP Leave handler depends on Load having
 * run first.
 */
namespace UtilCNHSystem
{
    using BLBase;
    using blCnhSystem;
    using ListaPesquisas;
    using MenuBase;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class CarregaEndereco : UserControl
    {
        private BaseCep _InformacoesCep;
        private BaseCepControl _CepControl;
        public NorviTro.CRIARTextBox txtComplemento;
        private MunicipiosControl _MunicControl;
        private IContainer components;
        private NorviTro.CRIARLabel label20;
        private NorviTro.CRIARLabel label17;
        private NorviTro.CRIARLabel label18;
        private NorviTro.CRIARLabel lblUF;
        private NorviTro.CRIARLabel label19;
        private NorviTro.CRIARLabel label21;
        private NorviTro.CRIARLabel label22;
        public NorviTro.CRIARTextBox txtBairro;
        public NorviTro.CRIARTextBox txtLogradouro;
        public NorviTro.CRIARTextBox txtNumero;
        public NorviTro.CRIARTextBox txtUF;
        public NorviTro.CRIARMaskEdit mskCEP;
        public LoaderForeignNew ldrMunicipio;

        public CarregaEndereco()
        {
            this.InitializeComponent();
            // Defaults to true and is read only in the Load handler, so changing it after Load
            // does not reach the fields.
            this.Obrigatorios = true;
            this.ldrMunicipio.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            this._MunicControl = new MunicipiosControl();
        }

        private void ldrMunicipio_ObjChanged(object sender, EventArgs e)
        {
            // A Codigo of 0 means no municipality is selected, so UF is cleared instead of looked
            // up.
            if (this.ldrMunicipio.Codigo != 0)
            {
                Municipios municipios = (Municipios)new MunicipiosControl().getById(this.ldrMunicipio.Codigo);
                this.txtUF.Text = municipios.Uf;
            }
            else
            {
                this.txtUF.Text = string.Empty;
            }
        }

        public bool Obrigatorios { get; set; }

        public EnderecoCompleto InformacoesEndereco
        {
            get
            {
                return new EnderecoCompleto
                {
                    Cep = this.mskCEP.Text,
                    Logradouro = this.txtLogradouro.Text,
                    Numero = this.txtNumero.Text,
                    Complemento = this.txtComplemento.Text,
                    Bairro = this.txtBairro.Text,
                    IDMunicipios = this.ldrMunicipio.Codigo,
                    Uf = this.txtUF.Text
                };
            }
            set
            {
                // In design mode the assignment is ignored, so no municipality lookup runs.
                if (!this.DesignMode)
                {
                    this.mskCEP.Text = value.Cep;
                    this.txtLogradouro.Text = value.Logradouro;
                    this.txtNumero.Text = value.Numero;
                    this.txtComplemento.Text = value.Complemento;
                    this.txtBairro.Text = value.Bairro;
                    // An id of 0 or less clears the loader. UF is still copied from value in
                    // either case, not from the municipality.
                    if (value.IDMunicipios > 0)
                        this.ldrMunicipio.SetaValor(this._MunicControl.getById(value.IDMunicipios));
                    else
                        this.ldrMunicipio.Clear();
                    this.txtUF.Text = value.Uf;
                }
            }
        }

        /// <summary>
        /// Runs on every exit from the CEP box, even if the text did not change, so a match
        /// overwrites any street or neighbourhood the user typed.
        /// </summary>
        private void mskCEP_Leave(object sender, EventArgs e)
        {
            this._InformacoesCep = this._CepControl.GetBaseCepByCEP(this.mskCEP.Text);
            this.CarregaComponente();
        }

        private void CarregaComponente()
        {
            // An IdMunicipios of 0 or less counts as no match, and every field keeps its current
            // text.
            if (this._InformacoesCep.IdMunicipios <= 0)
                return;
            this.txtLogradouro.Text = this._InformacoesCep.Endereco;
            this.txtBairro.Text = this._InformacoesCep.Bairro;
            Municipios municipios = (Municipios)this._MunicControl.getById(this._InformacoesCep.IdMunicipios);
            this.ldrMunicipio.SetaValor(municipios);
            this.txtUF.Text = municipios.Uf;
        }

        public void CarregaEndereco_Load(object sender, EventArgs e)
        {
            this._CepControl = new BaseCepControl();
            this._InformacoesCep = new BaseCep();
            this.ldrMunicipio.ObjChanged += new EventHandler(this.ldrMunicipio_ObjChanged);
            // The chained assignment gives all seven fields the Obrigatorios value. The next line
            // then forces the complement back to optional, so it is never required.
            this.mskCEP.Obrigatorio = this.ldrMunicipio.Obrigatorio = this.txtBairro.Obrigatorio = this.txtComplemento.Obrigatorio = this.txtLogradouro.Obrigatorio = this.txtNumero.Obrigatorio = this.txtUF.Obrigatorio = this.Obrigatorios;
            this.txtComplemento.Obrigatorio = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The CEP box uses the mask 99999-999. UF is read-only with a maximum length of 2, so it
        /// is filled only by code.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBairro = new NorviTro.CRIARTextBox();
            this.txtLogradouro = new NorviTro.CRIARTextBox();
            this.txtNumero = new NorviTro.CRIARTextBox();
            this.label20 = new NorviTro.CRIARLabel();
            this.txtUF = new NorviTro.CRIARTextBox();
            this.mskCEP = new NorviTro.CRIARMaskEdit();
            this.label17 = new NorviTro.CRIARLabel();
            this.ldrMunicipio = new ListaPesquisas.LoaderForeignNew();
            this.txtComplemento = new NorviTro.CRIARTextBox();
            this.label18 = new NorviTro.CRIARLabel();
            this.lblUF = new NorviTro.CRIARLabel();
            this.label19 = new NorviTro.CRIARLabel();
            this.label21 = new NorviTro.CRIARLabel();
            this.label22 = new NorviTro.CRIARLabel();
            this.SuspendLayout();
            this.txtBairro.AcceptsReturn = false;
            this.txtBairro.AllTextSelect = false;
            this.txtBairro.AutoCompleteMode = AutoCompleteMode.None;
            this.txtBairro.BackColor = System.Drawing.Color.Transparent;
            this.txtBairro.CharacterCasing = CharacterCasing.Normal;
            this.txtBairro.CorDaBorda = System.Drawing.Color.Black;
            this.txtBairro.Id = (string)null;
            this.txtBairro.IsPassword = false;
            this.txtBairro.isReadOnly = false;
            this.txtBairro.Location = new System.Drawing.Point(154, 51);
            this.txtBairro.MaxLength = 100;
            this.txtBairro.Multiline = false;
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Obrigatorio = true;
            this.txtBairro.PasswordChar = char.MinValue;
            this.txtBairro.Property = "Bairro";
            this.txtBairro.Size = new System.Drawing.Size(233, 23);
            this.txtBairro.TabIndex = 9;
            this.txtBairro.TamanhoPadrao = true;
            this.txtLogradouro.AcceptsReturn = false;
            this.txtLogradouro.AllTextSelect = false;
            this.txtLogradouro.AutoCompleteMode = AutoCompleteMode.None;
            this.txtLogradouro.BackColor = System.Drawing.Color.Transparent;
            this.txtLogradouro.CharacterCasing = CharacterCasing.Normal;
            this.txtLogradouro.CorDaBorda = System.Drawing.Color.Black;
            this.txtLogradouro.Id = (string)null;
            this.txtLogradouro.IsPassword = false;
            this.txtLogradouro.isReadOnly = false;
            this.txtLogradouro.Location = new System.Drawing.Point(126, 14);
            this.txtLogradouro.MaxLength = 50;
            this.txtLogradouro.Multiline = false;
            this.txtLogradouro.Name = "txtLogradouro";
            this.txtLogradouro.Obrigatorio = true;
            this.txtLogradouro.PasswordChar = char.MinValue;
            this.txtLogradouro.Property = "Logradouro";
            this.txtLogradouro.Size = new System.Drawing.Size(409, 23);
            this.txtLogradouro.TabIndex = 3;
            this.txtLogradouro.TamanhoPadrao = true;
            this.txtNumero.AcceptsReturn = false;
            this.txtNumero.AllTextSelect = false;
            this.txtNumero.AutoCompleteMode = AutoCompleteMode.None;
            this.txtNumero.BackColor = System.Drawing.Color.Transparent;
            this.txtNumero.CharacterCasing = CharacterCasing.Normal;
            this.txtNumero.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumero.Id = (string)null;
            this.txtNumero.IsPassword = false;
            this.txtNumero.isReadOnly = false;
            this.txtNumero.Location = new System.Drawing.Point(583, 14);
            this.txtNumero.MaxLength = 10;
            this.txtNumero.Multiline = false;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Obrigatorio = true;
            this.txtNumero.PasswordChar = char.MinValue;
            this.txtNumero.Property = "Numero";
            this.txtNumero.Size = new System.Drawing.Size(93, 23);
            this.txtNumero.TabIndex = 5;
            this.txtNumero.TamanhoPadrao = true;
            this.label20.AutoSize = true;
            this.label20.Id = "3fa8fe9f-aa01-4a1c-a28c-73b975ed650e";
            this.label20.Location = new System.Drawing.Point(154, 37);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Bairro";
            this.label20.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label20.UseVisualThemeForBackground = false;
            this.txtUF.AcceptsReturn = false;
            this.txtUF.AllTextSelect = false;
            this.txtUF.AutoCompleteMode = AutoCompleteMode.None;
            this.txtUF.BackColor = System.Drawing.Color.Transparent;
            this.txtUF.CharacterCasing = CharacterCasing.Normal;
            this.txtUF.CorDaBorda = System.Drawing.Color.Black;
            this.txtUF.Id = (string)null;
            this.txtUF.IsPassword = false;
            this.txtUF.isReadOnly = true;
            this.txtUF.Location = new System.Drawing.Point(641, 51);
            this.txtUF.MaxLength = 2;
            this.txtUF.Multiline = false;
            this.txtUF.Name = "txtUF";
            this.txtUF.Obrigatorio = true;
            this.txtUF.PasswordChar = char.MinValue;
            this.txtUF.Property = "UF";
            this.txtUF.Size = new System.Drawing.Size(35, 23);
            this.txtUF.TabIndex = 13;
            this.txtUF.TamanhoPadrao = true;
            this.mskCEP.AllowPromptAsInput = true;
            this.mskCEP.BackColor = System.Drawing.Color.Transparent;
            this.mskCEP.Calendario = false;
            this.mskCEP.CorDaBorda = System.Drawing.Color.Black;
            this.mskCEP.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskCEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.mskCEP.HidePromptOnLeave = false;
            this.mskCEP.Id = (string)null;
            this.mskCEP.IsPassword = false;
            this.mskCEP.Location = new System.Drawing.Point(3, 14);
            this.mskCEP.Mascara = "99999-999";
            this.mskCEP.mCutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.mskCEP.mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.mskCEP.Name = "mskCEP";
            this.mskCEP.Obrigatorio = true;
            this.mskCEP.PermiteEspacos = true;
            this.mskCEP.PromptChar = '_';
            this.mskCEP.Property = "CEP";
            this.mskCEP.Size = new System.Drawing.Size(85, 22);
            this.mskCEP.SoNumeros = false;
            this.mskCEP.TabIndex = 1;
            this.mskCEP.TamanhoPadrao = true;
            this.mskCEP.UsePassowrd = false;
            this.mskCEP.Leave += new EventHandler(this.mskCEP_Leave);
            this.label17.AutoSize = true;
            this.label17.Id = "ed583681-a838-4881-b590-43e66d86ef6c";
            this.label17.Location = new System.Drawing.Point(126, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Logradouro";
            this.label17.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label17.UseVisualThemeForBackground = false;
            this.ldrMunicipio.ConfigPesquisa =  null;
            this.ldrMunicipio.frmAdicionar = "";
            this.ldrMunicipio.Location = new System.Drawing.Point(394, 51);
            this.ldrMunicipio.Name = "ldrMunicipio";
            this.ldrMunicipio.Obrigatorio = true;
            this.ldrMunicipio.Property = "Municipio";
            this.ldrMunicipio.Size = new System.Drawing.Size(240, 23);
            this.ldrMunicipio.TabIndex = 11;
            this.txtComplemento.AcceptsReturn = false;
            this.txtComplemento.AllTextSelect = false;
            this.txtComplemento.AutoCompleteMode = AutoCompleteMode.None;
            this.txtComplemento.BackColor = System.Drawing.Color.Transparent;
            this.txtComplemento.CharacterCasing = CharacterCasing.Normal;
            this.txtComplemento.CorDaBorda = System.Drawing.Color.Black;
            this.txtComplemento.Id = (string)null;
            this.txtComplemento.IsPassword = false;
            this.txtComplemento.isReadOnly = false;
            this.txtComplemento.Location = new System.Drawing.Point(3, 51);
            this.txtComplemento.MaxLength = 20;
            this.txtComplemento.Multiline = false;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Obrigatorio = false;
            this.txtComplemento.PasswordChar = char.MinValue;
            this.txtComplemento.Property =  null;
            this.txtComplemento.Size = new System.Drawing.Size(144, 23);
            this.txtComplemento.TabIndex = 7;
            this.txtComplemento.TamanhoPadrao = true;
            this.label18.AutoSize = true;
            this.label18.Id = "61d4a94b-9084-43f8-9295-efe9fc001e2e";
            this.label18.Location = new System.Drawing.Point(582, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Número";
            this.label18.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label18.UseVisualThemeForBackground = false;
            this.lblUF.AutoSize = true;
            this.lblUF.Id = "e0f37926-141b-4fa4-9bfc-742911963f71";
            this.lblUF.Location = new System.Drawing.Point(641, 37);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(21, 13);
            this.lblUF.TabIndex = 12;
            this.lblUF.Text = "UF";
            this.lblUF.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblUF.UseVisualThemeForBackground = false;
            this.label19.AutoSize = true;
            this.label19.Id = "bf4f8f04-906f-4f32-8ff8-6c13cdeabb77";
            this.label19.Location = new System.Drawing.Point(3, 37);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(71, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Complemento";
            this.label19.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label19.UseVisualThemeForBackground = false;
            this.label21.AutoSize = true;
            this.label21.Id = "29c5dcdd-12e3-423a-a8e9-74306b4ea818";
            this.label21.Location = new System.Drawing.Point(3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "CEP";
            this.label21.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label21.UseVisualThemeForBackground = false;
            this.label22.AutoSize = true;
            this.label22.Id = "e4f0acab-c136-4d59-abc1-885807e8572f";
            this.label22.Location = new System.Drawing.Point(394, 37);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Município";
            this.label22.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label22.UseVisualThemeForBackground = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add((Control)this.label21);
            this.Controls.Add((Control)this.txtNumero);
            this.Controls.Add((Control)this.txtLogradouro);
            this.Controls.Add((Control)this.txtBairro);
            this.Controls.Add((Control)this.mskCEP);
            this.Controls.Add((Control)this.label17);
            this.Controls.Add((Control)this.label20);
            this.Controls.Add((Control)this.txtUF);
            this.Controls.Add((Control)this.ldrMunicipio);
            this.Controls.Add((Control)this.label18);
            this.Controls.Add((Control)this.label22);
            this.Controls.Add((Control)this.txtComplemento);
            this.Controls.Add((Control)this.lblUF);
            this.Controls.Add((Control)this.label19);
            this.Name = "CarregaEndereco";
            this.Size = new System.Drawing.Size(680, 75);
            this.Load += new EventHandler(this.CarregaEndereco_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
