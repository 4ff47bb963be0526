/*
 * Defines the operator registration screen on top of the shared cadastro form. The constructor
 * builds the designer controls, reads the read-only setting and masks both password boxes.
 * SetCadControl hands a frmOperadoresControl the entity, its control object, the grid and report
 * columns, the filter type, the deletion timestamp column and the table name. Editor controls are
 * tied to entity fields through their Property strings, such as NOME, INSCRICAO and
 * ID_GRUPOS_OPERADORES.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorviTro;
using MenuBase;
using BaseForm;

namespace MenuDinamico
{
    [Util.Annotations.ExtendedProperties("OPRDRS")]
    public class frmOperadoresNew : BaseForm.frmCadastroBaseNew
    {
        private System.ComponentModel.IContainer components;
        private CRIARLabel label1;
        private CRIARLabel lblNomeUsuario;
        private CRIARLabel lblSenha;
        private CRIARLabel lblConfirmacao;
        private CRIARLabel lblTipoInscricao;
        private CRIARLabel lblInscricao;
        private CRIARLabel lblPerfOper;
        private CRIARLabel lblNome;
        internal CheckBox chkDesenvolvedor;
        /// <summary>
        /// Both password boxes carry Property SENHA and Obrigatorio true, so they name the same
        /// entity field.
        /// </summary>
        internal CRIARMaskEdit txtConfirmacaoSenha;
        internal CRIARMaskEdit txtSenha;
        /// <summary>
        /// Starts read-only and bound to USUARIO_DOMINIO, while txtPrefixo beside it holds USUARIO
        /// in upper case, at most 13 characters.
        /// </summary>
        internal CRIARTextBox txtNomeUsuario;
        internal CRIARTextBox txtPrefixo;
        internal CRIARMaskEdit txtInscricao;
        internal CRIARTextBox ctxtNome;
        /// <summary>
        /// Required lookup on ID_GRUPOS_OPERADORES. Its add action names frmPerfisAcessosNew by an
        /// assembly-qualified type string, so the compiler does not catch a rename of that form.
        /// </summary>
        internal ListaPesquisas.LoaderForeignNew ldrPerfisOperadores;
        private CRIARLabel lblSeuNome;
        internal pctCarregar pctFoto;
        /// <summary>
        /// Property is null and Obrigatorio false, so this combo is tied to no entity field here.
        /// </summary>
        internal CRIARComboBoxNew cmbTipoInscricao;
        /// <summary>
        /// Disabled in the designer and given no Property.
        /// </summary>
        internal CheckBox chkAcessaSistema;
        internal GroupBox grpAcesso;

        public frmOperadoresNew()
        {
            InitializeComponent();
            // The screen is read-only only when the system setting ReadOnlyOperadores holds
            // exactly 'S'. Any other character, including lowercase, leaves it editable.
            _isReadOnly = new ConfiguracoesSisControl().Get().ReadOnlyOperadores == 'S';
            // This runs after InitializeComponent, so both password boxes end up masked whatever
            // the designer values say.
            txtConfirmacaoSenha.IsPassword = true;
            txtSenha.IsPassword = true;
        }

        protected override void SetCadControl()
        {
            // These are the printed report columns. Each entry has a heading, a field name and a
            // width, and the field names repeat the grid columns below.
            List<NorviTro.CamposRelatorio> display = new List<NorviTro.CamposRelatorio>();
                // The report widths add to 160: 30 + 40 + 20 + 20 + 30 + 20.
                display.Add(new NorviTro.CamposRelatorio("Usuário", "usuario_formatado", 30));
                display.Add(new NorviTro.CamposRelatorio("Nome", "nome", 40));
                display.Add(new NorviTro.CamposRelatorio("Inscrição", "inscricao_formatada", 20));
                display.Add(new NorviTro.CamposRelatorio("Administrador", "desenvolvedor_formatado", 20));
                display.Add(new NorviTro.CamposRelatorio("Perfil", "perfil", 30));
                display.Add(new NorviTro.CamposRelatorio("Data/Hora de Inclusão", "data_ultima_alteracao", 20));

            // The grid and the report must name the same fields. The grid formats the date column
            // in the query as day/month/year hour:minute, while the report reads
            // data_ultima_alteracao directly.
            ControlerForm = new frmOperadoresControl(this, new Operadores(), new OperadoresControl(), 7, new[] {

            new BLBase.CamposDataGrid("Usuário", "usuario_formatado", "string"),
            new BLBase.CamposDataGrid("Nome", "nome", "string"),
            new BLBase.CamposDataGrid("Inscrição", "inscricao_formatada", "string"),
            new BLBase.CamposDataGrid("Administrador", "desenvolvedor_formatado", "string"),
            new BLBase.CamposDataGrid("Perfil", "perfil", "string"),
            new BLBase.CamposDataGrid("Data/Hora de Inclusão", "date_format(data_ultima_alteracao, '%d/%m/%Y %H:%i')", "datetime") },
            BLBase.TiposCompQuery.OutrosFiltros, "data_hora_exclusao", "Operadores", display, "Relatório de operadores"
            );
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The rest of the disposal is left to
            // the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) call moves its control to the front of pnlEditor's z-order, so
        /// the last one, chkAcessaSistema, ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperadoresNew));
            this.label1 = new CRIARLabel();
            this.lblNomeUsuario = new CRIARLabel();
            this.lblSenha = new CRIARLabel();
            this.chkDesenvolvedor = new CheckBox();
            this.lblConfirmacao = new CRIARLabel();
            this.lblTipoInscricao = new CRIARLabel();
            this.lblInscricao = new CRIARLabel();
            this.txtSenha = new CRIARMaskEdit();
            this.txtConfirmacaoSenha = new CRIARMaskEdit();
            this.txtPrefixo = new CRIARTextBox();
            this.txtNomeUsuario = new CRIARTextBox();
            this.txtInscricao = new CRIARMaskEdit();
            this.lblPerfOper = new CRIARLabel();
            this.ctxtNome = new CRIARTextBox();
            this.lblNome = new CRIARLabel();
            this.pctFoto = new pctCarregar();
            this.grpAcesso = new GroupBox();
            this.lblSeuNome = new CRIARLabel();
            this.ldrPerfisOperadores = new ListaPesquisas.LoaderForeignNew();
            this.cmbTipoInscricao = new CRIARComboBoxNew();
            this.chkAcessaSistema = new CheckBox();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpAcesso.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.chkAcessaSistema);
            this.pnlEditor.Controls.Add(this.cmbTipoInscricao);
            this.pnlEditor.Controls.Add(this.pctFoto);
            this.pnlEditor.Controls.Add(this.lblNome);
            this.pnlEditor.Controls.Add(this.ctxtNome);
            this.pnlEditor.Controls.Add(this.grpAcesso);
            this.pnlEditor.Controls.Add(this.txtInscricao);
            this.pnlEditor.Controls.Add(this.lblInscricao);
            this.pnlEditor.Controls.Add(this.lblPerfOper);
            this.pnlEditor.Controls.Add(this.ldrPerfisOperadores);
            this.pnlEditor.Controls.Add(this.chkDesenvolvedor);
            this.pnlEditor.Controls.Add(this.lblTipoInscricao);
            this.pnlEditor.Size = new System.Drawing.Size(635, 333);
            this.pnlEditor.Controls.SetChildIndex(this.lblTipoInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.chkDesenvolvedor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.ldrPerfisOperadores, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblPerfOper, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpAcesso, 0);
            this.pnlEditor.Controls.SetChildIndex(this.ctxtNome, 0);
            this.pnlEditor.Controls.SetChildIndex(this.lblNome, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pctFoto, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cmbTipoInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.chkAcessaSistema, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(460, 24);
            this.pnlGrid.Size = new System.Drawing.Size(91, 304);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = (System.Drawing.Image)resources.GetObject("btnFecharEditor.Image");
            this.btnFecharEditor.Location = new System.Drawing.Point(541, 306);
            this.btnFecharEditor.TabIndex = 14;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = (System.Drawing.Image)resources.GetObject("btnExcluir.Image");
            this.btnExcluir.Location = new System.Drawing.Point(175, 306);
            this.btnExcluir.TabIndex = 13;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = (System.Drawing.Image)resources.GetObject("btnSalvar.Image");
            this.btnSalvar.Location = new System.Drawing.Point(92, 306);
            this.btnSalvar.TabIndex = 12;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = (System.Drawing.Image)resources.GetObject("btnFechar.Image");
            this.btnFechar.Location = new System.Drawing.Point(0, 6);
            // 
            // btnNovo
            // 
            this.btnNovo.Image = (System.Drawing.Image)resources.GetObject("btnNovo.Image");
            this.btnNovo.Location = new System.Drawing.Point(9, 306);
            this.btnNovo.TabIndex = 11;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = (System.Drawing.Image)resources.GetObject("btnImprimir.Image");
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(75, 254);
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = (System.Drawing.Image)resources.GetObject("btnAjuda.Image");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operador sem domínio";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // lblNomeUsuario
            // 
            this.lblNomeUsuario.AutoSize = true;
            this.lblNomeUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomeUsuario.Id = null;
            this.lblNomeUsuario.Location = new System.Drawing.Point(304, 16);
            this.lblNomeUsuario.Name = "lblNomeUsuario";
            this.lblNomeUsuario.Size = new System.Drawing.Size(51, 13);
            this.lblNomeUsuario.TabIndex = 2;
            this.lblNomeUsuario.Text = "Operador";
            this.lblNomeUsuario.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNomeUsuario.UseVisualThemeForBackground = false;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSenha.Id = null;
            this.lblSenha.Location = new System.Drawing.Point(8, 74);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(38, 13);
            this.lblSenha.TabIndex = 5;
            this.lblSenha.Text = "Senha";
            this.lblSenha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSenha.UseVisualThemeForBackground = false;
            // 
            // chkDesenvolvedor
            // 
            this.chkDesenvolvedor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkDesenvolvedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDesenvolvedor.Location = new System.Drawing.Point(521, 104);
            this.chkDesenvolvedor.Name = "chkDesenvolvedor";
            this.chkDesenvolvedor.Size = new System.Drawing.Size(90, 19);
            this.chkDesenvolvedor.TabIndex = 7;
            this.chkDesenvolvedor.Text = "Administrador";
            // 
            // lblConfirmacao
            // 
            this.lblConfirmacao.AutoSize = true;
            this.lblConfirmacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmacao.Id = null;
            this.lblConfirmacao.Location = new System.Drawing.Point(304, 75);
            this.lblConfirmacao.Name = "lblConfirmacao";
            this.lblConfirmacao.Size = new System.Drawing.Size(66, 13);
            this.lblConfirmacao.TabIndex = 7;
            this.lblConfirmacao.Text = "Confirmação";
            this.lblConfirmacao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblConfirmacao.UseVisualThemeForBackground = false;
            // 
            // lblTipoInscricao
            // 
            this.lblTipoInscricao.AutoSize = true;
            this.lblTipoInscricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoInscricao.Id = null;
            this.lblTipoInscricao.Location = new System.Drawing.Point(126, 89);
            this.lblTipoInscricao.Name = "lblTipoInscricao";
            this.lblTipoInscricao.Size = new System.Drawing.Size(74, 13);
            this.lblTipoInscricao.TabIndex = 3;
            this.lblTipoInscricao.Text = "Tipo Inscrição";
            this.lblTipoInscricao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTipoInscricao.UseVisualThemeForBackground = false;
            // 
            // lblInscricao
            // 
            this.lblInscricao.AutoSize = true;
            this.lblInscricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInscricao.Id = null;
            this.lblInscricao.Location = new System.Drawing.Point(323, 88);
            this.lblInscricao.Name = "lblInscricao";
            this.lblInscricao.Size = new System.Drawing.Size(50, 13);
            this.lblInscricao.TabIndex = 5;
            this.lblInscricao.Text = "Inscrição";
            this.lblInscricao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInscricao.UseVisualThemeForBackground = false;
            // 
            // txtSenha
            // 
            this.txtSenha.AllowPromptAsInput = true;
            this.txtSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtSenha.Calendario = false;
            this.txtSenha.CorDaBorda = System.Drawing.Color.Black;
            this.txtSenha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtSenha.HidePromptOnLeave = false;
            this.txtSenha.Id = null;
            this.txtSenha.IsPassword = true;
            this.txtSenha.Location = new System.Drawing.Point(8, 91);
            this.txtSenha.Mascara = "";
            this.txtSenha.mCutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.PermiteEspacos = true;
            this.txtSenha.PromptChar = ' ';
            this.txtSenha.Property = "SENHA";
            this.txtSenha.Size = new System.Drawing.Size(181, 22);
            this.txtSenha.SoNumeros = false;
            this.txtSenha.TabIndex = 6;
            this.txtSenha.TamanhoPadrao = true;
            this.txtSenha.UsePassowrd = true;
            // 
            // txtConfirmacaoSenha
            // 
            this.txtConfirmacaoSenha.AllowPromptAsInput = true;
            this.txtConfirmacaoSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtConfirmacaoSenha.Calendario = false;
            this.txtConfirmacaoSenha.CorDaBorda = System.Drawing.Color.Black;
            this.txtConfirmacaoSenha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtConfirmacaoSenha.HidePromptOnLeave = false;
            this.txtConfirmacaoSenha.Id = null;
            this.txtConfirmacaoSenha.IsPassword = true;
            this.txtConfirmacaoSenha.Location = new System.Drawing.Point(304, 91);
            this.txtConfirmacaoSenha.Mascara = "";
            this.txtConfirmacaoSenha.mCutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtConfirmacaoSenha.mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtConfirmacaoSenha.Name = "txtConfirmacaoSenha";
            this.txtConfirmacaoSenha.Obrigatorio = true;
            this.txtConfirmacaoSenha.PermiteEspacos = true;
            this.txtConfirmacaoSenha.PromptChar = ' ';
            this.txtConfirmacaoSenha.Property = "SENHA";
            this.txtConfirmacaoSenha.Size = new System.Drawing.Size(181, 22);
            this.txtConfirmacaoSenha.SoNumeros = false;
            this.txtConfirmacaoSenha.TabIndex = 8;
            this.txtConfirmacaoSenha.TamanhoPadrao = true;
            this.txtConfirmacaoSenha.UsePassowrd = true;
            // 
            // txtPrefixo
            // 
            this.txtPrefixo.AcceptsReturn = false;
            this.txtPrefixo.AllTextSelect = false;
            this.txtPrefixo.AutoCompleteMode = AutoCompleteMode.None;
            this.txtPrefixo.BackColor = System.Drawing.Color.Transparent;
            this.txtPrefixo.CharacterCasing = CharacterCasing.Upper;
            this.txtPrefixo.CorDaBorda = System.Drawing.Color.Black;
            this.txtPrefixo.Id = null;
            this.txtPrefixo.IsPassword = false;
            this.txtPrefixo.isReadOnly = false;
            this.txtPrefixo.Location = new System.Drawing.Point(9, 32);
            this.txtPrefixo.MaxLength = 13;
            this.txtPrefixo.Multiline = false;
            this.txtPrefixo.Name = "txtPrefixo";
            this.txtPrefixo.Obrigatorio = true;
            this.txtPrefixo.PasswordChar = '\0';
            this.txtPrefixo.Property = "USUARIO";
            this.txtPrefixo.Size = new System.Drawing.Size(181, 23);
            this.txtPrefixo.TabIndex = 1;
            this.txtPrefixo.TamanhoPadrao = true;
            // 
            // txtNomeUsuario
            // 
            this.txtNomeUsuario.AcceptsReturn = false;
            this.txtNomeUsuario.AllTextSelect = false;
            this.txtNomeUsuario.AutoCompleteMode = AutoCompleteMode.None;
            this.txtNomeUsuario.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeUsuario.CharacterCasing = CharacterCasing.Upper;
            this.txtNomeUsuario.CorDaBorda = System.Drawing.Color.Black;
            this.txtNomeUsuario.Id = null;
            this.txtNomeUsuario.IsPassword = false;
            this.txtNomeUsuario.isReadOnly = true;
            this.txtNomeUsuario.Location = new System.Drawing.Point(304, 32);
            this.txtNomeUsuario.MaxLength = 25;
            this.txtNomeUsuario.Multiline = false;
            this.txtNomeUsuario.Name = "txtNomeUsuario";
            this.txtNomeUsuario.Obrigatorio = false;
            this.txtNomeUsuario.PasswordChar = '\0';
            this.txtNomeUsuario.Property = "USUARIO_DOMINIO";
            this.txtNomeUsuario.Size = new System.Drawing.Size(181, 23);
            this.txtNomeUsuario.TabIndex = 3;
            this.txtNomeUsuario.TamanhoPadrao = true;
            // 
            // txtInscricao
            // 
            this.txtInscricao.AllowPromptAsInput = true;
            this.txtInscricao.BackColor = System.Drawing.Color.Transparent;
            this.txtInscricao.Calendario = false;
            this.txtInscricao.CorDaBorda = System.Drawing.Color.Black;
            this.txtInscricao.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtInscricao.HidePromptOnLeave = false;
            this.txtInscricao.Id = null;
            this.txtInscricao.IsPassword = false;
            this.txtInscricao.Location = new System.Drawing.Point(323, 104);
            this.txtInscricao.Mascara = "";
            this.txtInscricao.mCutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtInscricao.mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtInscricao.Name = "txtInscricao";
            this.txtInscricao.Obrigatorio = true;
            this.txtInscricao.PermiteEspacos = true;
            this.txtInscricao.PromptChar = '_';
            this.txtInscricao.Property = "INSCRICAO";
            this.txtInscricao.Size = new System.Drawing.Size(181, 22);
            this.txtInscricao.SoNumeros = false;
            this.txtInscricao.TabIndex = 6;
            this.txtInscricao.TamanhoPadrao = true;
            this.txtInscricao.UsePassowrd = false;
            // 
            // lblPerfOper
            // 
            this.lblPerfOper.AutoSize = true;
            this.lblPerfOper.Id = null;
            this.lblPerfOper.Location = new System.Drawing.Point(126, 136);
            this.lblPerfOper.Name = "lblPerfOper";
            this.lblPerfOper.Size = new System.Drawing.Size(90, 13);
            this.lblPerfOper.TabIndex = 8;
            this.lblPerfOper.Text = "Perfil de operador";
            this.lblPerfOper.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPerfOper.UseVisualThemeForBackground = false;
            // 
            // ctxtNome
            // 
            this.ctxtNome.AcceptsReturn = false;
            this.ctxtNome.AllTextSelect = false;
            this.ctxtNome.AutoCompleteMode = AutoCompleteMode.None;
            this.ctxtNome.BackColor = System.Drawing.Color.Transparent;
            this.ctxtNome.CharacterCasing = CharacterCasing.Normal;
            this.ctxtNome.CorDaBorda = System.Drawing.Color.Black;
            this.ctxtNome.Id = null;
            this.ctxtNome.IsPassword = false;
            this.ctxtNome.isReadOnly = false;
            this.ctxtNome.Location = new System.Drawing.Point(127, 52);
            this.ctxtNome.MaxLength = 50;
            this.ctxtNome.Multiline = false;
            this.ctxtNome.Name = "ctxtNome";
            this.ctxtNome.Obrigatorio = true;
            this.ctxtNome.PasswordChar = '\0';
            this.ctxtNome.Property = "NOME";
            this.ctxtNome.Size = new System.Drawing.Size(484, 23);
            this.ctxtNome.TabIndex = 2;
            this.ctxtNome.TamanhoPadrao = true;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Id = null;
            this.lblNome.Location = new System.Drawing.Point(127, 33);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 1;
            this.lblNome.Text = "Nome";
            this.lblNome.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNome.UseVisualThemeForBackground = false;
            // 
            // pctFoto
            // 
            this.pctFoto.BorderStyle = BorderStyle.FixedSingle;
            this.pctFoto.Capturar = true;
            this.pctFoto.Carregar = true;
            this.pctFoto.ControlDisable = null;
            this.pctFoto.Image = null;
            this.pctFoto.LabelSemImagem = "Sem Foto";
            this.pctFoto.Location = new System.Drawing.Point(7, 33);
            this.pctFoto.Name = "pctFoto";
            this.pctFoto.Remover = true;
            this.pctFoto.Size = new System.Drawing.Size(114, 106);
            this.pctFoto.TabIndex = 0;
            // 
            // grpAcesso
            // 
            this.grpAcesso.Controls.Add(this.label1);
            this.grpAcesso.Controls.Add(this.lblSeuNome);
            this.grpAcesso.Controls.Add(this.lblNomeUsuario);
            this.grpAcesso.Controls.Add(this.txtPrefixo);
            this.grpAcesso.Controls.Add(this.txtNomeUsuario);
            this.grpAcesso.Controls.Add(this.lblSenha);
            this.grpAcesso.Controls.Add(this.lblConfirmacao);
            this.grpAcesso.Controls.Add(this.txtConfirmacaoSenha);
            this.grpAcesso.Controls.Add(this.txtSenha);
            this.grpAcesso.Location = new System.Drawing.Point(126, 180);
            this.grpAcesso.Name = "grpAcesso";
            this.grpAcesso.Size = new System.Drawing.Size(490, 123);
            this.grpAcesso.TabIndex = 10;
            this.grpAcesso.TabStop = false;
            // 
            // lblSeuNome
            // 
            this.lblSeuNome.AutoSize = true;
            this.lblSeuNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeuNome.Id = null;
            this.lblSeuNome.Location = new System.Drawing.Point(9, 56);
            this.lblSeuNome.Name = "lblSeuNome";
            this.lblSeuNome.Size = new System.Drawing.Size(76, 13);
            this.lblSeuNome.TabIndex = 4;
            this.lblSeuNome.Text = "Ex:SEUNOME";
            this.lblSeuNome.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSeuNome.UseVisualThemeForBackground = false;
            // 
            // ldrPerfisOperadores
            // 
            this.ldrPerfisOperadores.ConfigPesquisa = null;
            this.ldrPerfisOperadores.frmAdicionar = "MenuDinamico.frmPerfisAcessosNew, MenuDinamico";
            this.ldrPerfisOperadores.Location = new System.Drawing.Point(126, 153);
            this.ldrPerfisOperadores.Name = "ldrPerfisOperadores";
            this.ldrPerfisOperadores.Obrigatorio = true;
            this.ldrPerfisOperadores.Property = "ID_GRUPOS_OPERADORES";
            this.ldrPerfisOperadores.Size = new System.Drawing.Size(305, 21);
            this.ldrPerfisOperadores.TabIndex = 9;
            // 
            // cmbTipoInscricao
            // 
            this.cmbTipoInscricao.frmAdicionar = "";
            this.cmbTipoInscricao.Location = new System.Drawing.Point(126, 104);
            this.cmbTipoInscricao.Name = "cmbTipoInscricao";
            this.cmbTipoInscricao.Obrigatorio = false;
            this.cmbTipoInscricao.Property = null;
            this.cmbTipoInscricao.Size = new System.Drawing.Size(137, 23);
            this.cmbTipoInscricao.TabIndex = 15;
            this.cmbTipoInscricao.TamanhoPadrao = true;
            // 
            // chkAcessaSistema
            // 
            this.chkAcessaSistema.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkAcessaSistema.Enabled = false;
            this.chkAcessaSistema.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcessaSistema.Location = new System.Drawing.Point(521, 153);
            this.chkAcessaSistema.Name = "chkAcessaSistema";
            this.chkAcessaSistema.Size = new System.Drawing.Size(104, 19);
            this.chkAcessaSistema.TabIndex = 16;
            this.chkAcessaSistema.Text = "Acessa sistema";
            // 
            // frmOperadoresNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(635, 358);
            this.Name = "frmOperadoresNew";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.grpAcesso.ResumeLayout(false);
            this.grpAcesso.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
