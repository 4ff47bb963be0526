/*
 * Provides the editor screen for Sistemas records, which holds a description, a version and three
 * images. frmProgramasN lays out the grid and editor panels. Its SetCadControl builds an
 * frmProgramasControl around a new Sistemas, a SistemasControl and the grid settings. The
 * controller's overrides copy values between the form's controls and the Sistemas object. The
 * image buttons load a file into a picture box and raise the _AlteracaoEspecial flag, which
 * CarregaTela clears again.
 */
using BLBase;
using BaseForm;
using NorviTro;
using Dialogos;
using MenuBase;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MenuDinamico
{
    /// <summary>
    /// Editor controller for the programs screen: maps the description, version and three images
    /// between frmProgramasN and a Sistemas object.
    /// </summary>
    class frmProgramasControl : BaseForm.CadControlMaster
    {
        /// <summary>
        /// All arguments pass unchanged to CadControlMaster; the handlers are subscribed only after
        /// the base constructor returns.
        /// </summary>
        public frmProgramasControl(frmProgramasN frm, BLBase.busMaster obj, BLBase.ControlMaster objControl,
            int RegistrosPorPagina, BLBase.CamposDataGrid[] CamposGrid, BLBase.TiposCompQuery tpQueryAdicional,
            string FieldInativacao, string nomeEntidade)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            // The image buttons live on the form but their handlers are wired here, so a form
            // built without this controller has inert "..." buttons.
            frmProgramasN f = (frmProgramasN)frm;
            // Subscriptions are per controller instance, so a second controller built on the same
            // form would open the dialog twice per click.
            f.btnImgJanelas.Click += new System.EventHandler(this.btnImgJanelas_Click);
            f.btnImgLogotipo.Click += new System.EventHandler(this.btnImgLogotipo_Click);
            f.btnImgMenu.Click += new System.EventHandler(this.btnImgMenu_Click);
        }

        void btnImgMenu_Click(object sender, EventArgs e)
        {
            frmProgramasN f = (frmProgramasN)frm;
            CarregaImage(f.pctMenuPrincipal);
            // Picture changes are flagged separately from text edits; the flag is set even when
            // the dialog is cancelled and the picture stays unchanged.
            _AlteracaoEspecial = true;
        }

        /// <summary>
        /// Same flow as the menu handler, but it targets the logo picture box.
        /// </summary>
        void btnImgLogotipo_Click(object sender, EventArgs e)
        {
            frmProgramasN f = (frmProgramasN)frm;
            CarregaImage(f.pctLogotipo);
            _AlteracaoEspecial = true;
        }

        /// <summary>
        /// Same flow again, for the window-icon picture box.
        /// </summary>
        void btnImgJanelas_Click(object sender, EventArgs e)
        {
            frmProgramasN f = (frmProgramasN)frm;
            CarregaImage(f.pctJanelas);
            _AlteracaoEspecial = true;
        }
        /// <summary>
        /// Shows a file dialog and puts the chosen image, resized to the picture box, into it.
        /// Returns the chosen path, or an empty string on cancel; callers ignore the return value.
        /// </summary>
        string CarregaImage(PictureBox pct)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Escolha a Imagem";
            // The file name only pre-fills a "*.png" pattern in the name box; no Filter is set, so
            // other file types can still be picked.
            ofd.FileName = "*.png";

            // Passing frm as owner makes the dialog modal over this form.
            if (ofd.ShowDialog(frm) == DialogResult.OK)
            {
                System.Drawing.Image img = CsLibImag.ImgMngr.ParseImagePNG(ofd.FileName);
                // Resizing to the box size means the object later receives the resized image, not
                // the original file contents.
                img = CsLibImag.ImgMngr.RedimensionarImagem(img, pct.Width, pct.Height);
                pct.Image = img;
                return ofd.FileName;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// A picture box that never got an image has a null Image, and that null is what gets
        /// stored on the object.
        /// </summary>
        protected override void CarregaObjeto()
        {
            frmProgramasN f = (frmProgramasN)frm;
            Sistemas obj = (Sistemas)base.obj;
            obj.DESCRICAO = f.txtPrograma.Text;
            obj.VERSAO = f.txtVersao.Text;

            // Images are taken straight from the picture boxes, so whatever size they were
            // displayed at is what gets stored.
            obj.ICONE_MENU = f.pctMenuPrincipal.Image;
            obj.ICONE_JANELA = f.pctJanelas.Image;
            obj.LOGOTIPO = f.pctLogotipo.Image;
        }

        /// <summary>
        /// Every stored image is resized to the size of its box. All three boxes are 100 by 100, so
        /// RedimensionarImagem gets 100 and 100 for each one.
        /// </summary>
        protected override void CarregaTela()
        {
            frmProgramasN f = (frmProgramasN)frm;
            Sistemas obj = (Sistemas)base.obj;
            // Cleared before loading so that filling the fields from the object does not count as
            // a user change.
            _AlteracaoEspecial = false;

            f.txtPrograma.SetaValor(obj.DESCRICAO);
            f.txtVersao.SetaValor(obj.VERSAO);
            f.pctJanelas.Image = CsLibImag.ImgMngr.RedimensionarImagem(obj.ICONE_JANELA, f.pctJanelas.Width, f.pctJanelas.Height);
            f.pctMenuPrincipal.Image = CsLibImag.ImgMngr.RedimensionarImagem(obj.ICONE_MENU, f.pctMenuPrincipal.Width, f.pctMenuPrincipal.Height);
            f.pctLogotipo.Image = CsLibImag.ImgMngr.RedimensionarImagem(obj.LOGOTIPO, f.pctLogotipo.Width, f.pctLogotipo.Height);
        }

        /// <summary>
        /// A blanked object keeps the ID_SISTEMAS of the current record.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((Sistemas)objZerado).ID_SISTEMAS = ((Sistemas)base.obj).ID_SISTEMAS;
        }

        /// <summary>
        /// txtPrograma has TabIndex 1, the lowest among the editable fields, so focus lands where
        /// tabbing would start.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            ((frmProgramasN)frm).txtPrograma.Focus();
        }
    }

    [Util.Annotations.ExtendedProperties("PRGMS")]
    public class frmProgramasN : frmCadastroBaseNew
    {
        public frmProgramasN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid shows a single "Nome" column over "descricao", 5 rows per page, filtered with
        /// CONTEM; records with data_hora_exclusao set count as deleted.
        /// </summary>
        protected override void SetCadControl()
        {
            CamposDataGrid[] cmpgd = new CamposDataGrid[]{
                new CamposDataGrid("Nome", "descricao", "string")
            };
            // The positional arguments line up with the controller's constructor: 5 is
            // RegistrosPorPagina, "data_hora_exclusao" is FieldInativacao and "Sistema" is
            // nomeEntidade.
            ControlerForm = new frmProgramasControl(this, new Sistemas(),
                new SistemasControl(), 5, cmpgd, TiposCompQuery.CONTEM, "data_hora_exclusao", "Sistema");
        }

        #region Código de Forms gerado
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and the call comes from Dispose
            // rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The new controls are added to the inherited pnlEditor. Each SetChildIndex(…, 0) call
        /// moves a control to the front, so the last control passed ends up frontmost. Each "..."
        /// button sits 104 pixels right of its box, at y 212: 135 + 100 - 23, which aligns its
        /// bottom with the box's bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPrograma = new NorviTro.CRIARTextBox();
            this.label1 = new NorviTro.CRIARLabel();
            this.label2 = new NorviTro.CRIARLabel();
            this.pctJanelas = new System.Windows.Forms.PictureBox();
            this.pctMenuPrincipal = new System.Windows.Forms.PictureBox();
            this.pctLogotipo = new System.Windows.Forms.PictureBox();
            this.label3 = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.label5 = new NorviTro.CRIARLabel();
            this.btnImgJanelas = new NorviTro.CRIARButton();
            this.btnImgMenu = new NorviTro.CRIARButton();
            this.btnImgLogotipo = new NorviTro.CRIARButton();
            this.txtVersao = new NorviTro.CRIARTextBox();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctJanelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMenuPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogotipo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.txtVersao);
            this.pnlEditor.Controls.Add(this.label5);
            this.pnlEditor.Controls.Add(this.pctLogotipo);
            this.pnlEditor.Controls.Add(this.btnImgLogotipo);
            this.pnlEditor.Controls.Add(this.btnImgMenu);
            this.pnlEditor.Controls.Add(this.label4);
            this.pnlEditor.Controls.Add(this.btnImgJanelas);
            this.pnlEditor.Controls.Add(this.label3);
            this.pnlEditor.Controls.Add(this.pctMenuPrincipal);
            this.pnlEditor.Controls.Add(this.label2);
            this.pnlEditor.Controls.Add(this.label1);
            this.pnlEditor.Controls.Add(this.txtPrograma);
            this.pnlEditor.Controls.Add(this.pctJanelas);
            this.pnlEditor.Size = new System.Drawing.Size(419, 274);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pctJanelas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtPrograma, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label1, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label2, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pctMenuPrincipal, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label3, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImgJanelas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label4, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImgMenu, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImgLogotipo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pctLogotipo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label5, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtVersao, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(0, 24);
            this.pnlGrid.Size = new System.Drawing.Size(419, 274);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Location = new System.Drawing.Point(333, 247);
            this.btnFecharEditor.TabIndex = 13;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(181, 245);
            this.btnExcluir.TabIndex = 12;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(97, 245);
            this.btnSalvar.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(328, 6);
            // 
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(13, 245);
            this.btnNovo.TabIndex = 10;
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(403, 251);
            this.grpagBase.UnicoFiltro = true;
            // 
            // txtPrograma
            // 
            this.txtPrograma.AcceptsReturn = false;
            this.txtPrograma.AllTextSelect = false;
            this.txtPrograma.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPrograma.BackColor = System.Drawing.Color.Transparent;
            this.txtPrograma.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrograma.CorDaBorda = System.Drawing.Color.Transparent;
            this.txtPrograma.Id = null;
            this.txtPrograma.IsPassword = false;
            this.txtPrograma.isReadOnly = false;
            this.txtPrograma.Location = new System.Drawing.Point(16, 48);
            this.txtPrograma.MaxLength = 32767;
            this.txtPrograma.Multiline = false;
            this.txtPrograma.Name = "txtPrograma";
            this.txtPrograma.Obrigatorio = true;
            this.txtPrograma.PasswordChar = '\0';
            this.txtPrograma.Property = "Sistema";
            this.txtPrograma.Size = new System.Drawing.Size(366, 23);
            this.txtPrograma.TabIndex = 1;
            this.txtPrograma.TamanhoPadrao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = "f3e95a3a-8c92-4ca0-a841-8886e038cfff";
            this.label1.Location = new System.Drawing.Point(13, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Programa";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = "0c838c52-4c49-4974-a0ee-d48b7ae8543a";
            this.label2.Location = new System.Drawing.Point(13, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Versão";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // pctJanelas
            // 
            this.pctJanelas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctJanelas.Location = new System.Drawing.Point(13, 135);
            this.pctJanelas.Name = "pctJanelas";
            this.pctJanelas.Size = new System.Drawing.Size(100, 100);
            this.pctJanelas.TabIndex = 10;
            this.pctJanelas.TabStop = false;
            // 
            // pctMenuPrincipal
            // 
            this.pctMenuPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctMenuPrincipal.Location = new System.Drawing.Point(146, 135);
            this.pctMenuPrincipal.Name = "pctMenuPrincipal";
            this.pctMenuPrincipal.Size = new System.Drawing.Size(100, 100);
            this.pctMenuPrincipal.TabIndex = 11;
            this.pctMenuPrincipal.TabStop = false;
            // 
            // pctLogotipo
            // 
            this.pctLogotipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctLogotipo.Location = new System.Drawing.Point(279, 135);
            this.pctLogotipo.Name = "pctLogotipo";
            this.pctLogotipo.Size = new System.Drawing.Size(100, 100);
            this.pctLogotipo.TabIndex = 12;
            this.pctLogotipo.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Id = "c796b42c-0cc7-48fb-83af-2b675728c35c";
            this.label3.Location = new System.Drawing.Point(13, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Ícone Janelas";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Id = "102dbcf3-95c9-4530-a080-4325f0419a09";
            this.label4.Location = new System.Drawing.Point(146, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ícone Menu Principal";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Id = "f05b3cd0-57c3-4406-b8e7-ae2ad7d2fe61";
            this.label5.Location = new System.Drawing.Point(279, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Logotipo";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // btnImgJanelas
            // 
            this.btnImgJanelas.BackColor = System.Drawing.Color.Transparent;
            this.btnImgJanelas.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImgJanelas.Id = "75659f86-810e-44f6-b5e4-2753a5ca825a";
            this.btnImgJanelas.Image = null;
            this.btnImgJanelas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImgJanelas.Location = new System.Drawing.Point(117, 212);
            this.btnImgJanelas.Name = "btnImgJanelas";
            this.btnImgJanelas.OPEN = false;
            this.btnImgJanelas.ScreenTipCaption = "";
            this.btnImgJanelas.ScreenTipText = "";
            this.btnImgJanelas.Size = new System.Drawing.Size(25, 23);
            this.btnImgJanelas.TabIndex = 5;
            this.btnImgJanelas.TextBtn = "...";
            // 
            // btnImgMenu
            // 
            this.btnImgMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnImgMenu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImgMenu.Id = "444be65c-af7c-466b-a411-6970a02d1a94";
            this.btnImgMenu.Image = null;
            this.btnImgMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImgMenu.Location = new System.Drawing.Point(250, 212);
            this.btnImgMenu.Name = "btnImgMenu";
            this.btnImgMenu.OPEN = false;
            this.btnImgMenu.ScreenTipCaption = "";
            this.btnImgMenu.ScreenTipText = "";
            this.btnImgMenu.Size = new System.Drawing.Size(25, 23);
            this.btnImgMenu.TabIndex = 7;
            this.btnImgMenu.TextBtn = "...";
            // 
            // btnImgLogotipo
            // 
            this.btnImgLogotipo.BackColor = System.Drawing.Color.Transparent;
            this.btnImgLogotipo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImgLogotipo.Id = "46394762-e525-4fe5-b7f6-72f12aa536c4";
            this.btnImgLogotipo.Image = null;
            this.btnImgLogotipo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImgLogotipo.Location = new System.Drawing.Point(383, 212);
            this.btnImgLogotipo.Name = "btnImgLogotipo";
            this.btnImgLogotipo.OPEN = false;
            this.btnImgLogotipo.ScreenTipCaption = "";
            this.btnImgLogotipo.ScreenTipText = "";
            this.btnImgLogotipo.Size = new System.Drawing.Size(25, 23);
            this.btnImgLogotipo.TabIndex = 9;
            this.btnImgLogotipo.TextBtn = "...";
            // 
            // txtVersao
            // 
            this.txtVersao.AcceptsReturn = false;
            this.txtVersao.AllTextSelect = false;
            this.txtVersao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtVersao.BackColor = System.Drawing.Color.Transparent;
            this.txtVersao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtVersao.CorDaBorda = System.Drawing.Color.Transparent;
            this.txtVersao.Id = null;
            this.txtVersao.IsPassword = false;
            this.txtVersao.isReadOnly = false;
            this.txtVersao.Location = new System.Drawing.Point(13, 92);
            this.txtVersao.MaxLength = 32767;
            this.txtVersao.Multiline = false;
            this.txtVersao.Name = "txtVersao";
            this.txtVersao.Obrigatorio = true;
            this.txtVersao.PasswordChar = '\0';
            this.txtVersao.Property = "Versão";
            this.txtVersao.Size = new System.Drawing.Size(100, 23);
            this.txtVersao.TabIndex = 3;
            this.txtVersao.TamanhoPadrao = true;
            // 
            // frmProgramasN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(422, 300);
            this.Name = "frmProgramasN";
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctJanelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMenuPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogotipo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The labels stay private because only the designer code touches them.
        /// </summary>
        private CRIARLabel label2;
        private CRIARLabel label1;
        private CRIARLabel label5;
        private CRIARLabel label4;
        private CRIARLabel label3;
        /// <summary>
        /// These fields are internal because frmProgramasControl reads and writes them directly.
        /// </summary>
        internal CRIARTextBox txtPrograma;
        internal CRIARTextBox txtVersao;
        internal System.Windows.Forms.PictureBox pctJanelas;
        internal System.Windows.Forms.PictureBox pctLogotipo;
        internal System.Windows.Forms.PictureBox pctMenuPrincipal;
        internal CRIARButton btnImgLogotipo;
        internal CRIARButton btnImgMenu;
        internal CRIARButton btnImgJanelas;

        #endregion
    }
}
