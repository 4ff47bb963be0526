/*
 * Collects the sender account, recipients, subject and HTML body for emailing a budget attachment,
 * then passes them to dlgEnviando, which does the sending. On load, the sender combo is bound to
 * the accounts returned by EmailCadControl.GetEmailCad, and the subject and recipient are
 * prefilled. isValid refreshes the error marks on every edit and gates the send button. The dialog
 * ends with OK after a successful send, Retry after a failed one, or Cancel from the button or
 * Escape.
 */
using System;
using BLBase;
using blCnhSystem;
using UtilCNHSystem;

using System.Drawing;
using System.Windows.Forms;
using NorviTro;
namespace Orcamentos
{
	public class dlgEnviaEmail : System.Windows.Forms.Form
	{
		private int id_usuario;
		private string DescricaoServ;
		private NorviTro.ctlNotificacao notf;
		private string PathAnexo;
		private int idOrcamentos;
		private string email;






        #region Controles
        // Required designer variable.
        private System.ComponentModel.IContainer components;
		private NorviTro.CRIARButton btnEnviar;
		private NorviTro.CRIARTextBox txtDestinatario;
		private NorviTro.CRIARLabel lblDestinatarios;
		private NorviTro.CRIARLabel lblAssunto;
		private NorviTro.CRIARTextBox txtAssunto;
		private NorviTro.CRIARLabel lblMensagem;
		private NorviTro.CRIARButton btnCancelar;

		private NorviTro.CRIARComboBox cbRemetente;
		private NorviTro.CRIARLabel label1;
		public UtilCNHSystem.HtmlEditorControl htmlMensagem;
		#endregion Controles



		/// <summary>
		/// InitializeComponent must run first so the notification control is added on top of the
		/// designer controls.
		/// </summary>
		public dlgEnviaEmail(string PathAnexo, int id_usuario, string DescricaoServ, int idOrcamentos, string email)
		{
			InitializeComponent();

            notf = new ctlNotificacao();
            this.Controls.Add(notf);
			this.id_usuario = id_usuario;
			this.DescricaoServ = DescricaoServ;
			this.PathAnexo = PathAnexo;
			this.idOrcamentos = idOrcamentos;
			this.email = email;
		}

		/// <summary>
		/// retorno is a "has error" flag and the method returns its negation. Every check runs even
		/// after an earlier one fails, so all error marks are refreshed in a single pass.
		/// </summary>
		private bool isValid()
		{
			bool retorno = this.txtDestinatario.Text.Trim().Length == 0;
			if (retorno)
				this.txtDestinatario.SetaErro(true, "Informe o email do destinatário");
			else if (!Validacoes.ValidaEmail(this.txtDestinatario.Text.Trim()))
			{
				this.txtDestinatario.SetaErro(true, "Email inválido");
				retorno = true;
			}
			else
				this.txtDestinatario.SetaErro(false, "");

			if(cbRemetente.Combo.SelectedItem == null)
				retorno = true;

			// The combo's mark is cleared again as soon as an item is selected, so it always
			// mirrors the current selection.
			this.cbRemetente.SetaErro(cbRemetente.Combo.SelectedItem == null, cbRemetente.Combo.SelectedItem == null ? "Informe o destinatário" : string.Empty);

			// An empty or whitespace-only body blocks sending without marking any field;
			// btnEnviar_Click then shows only the generic error notification.
			if (this.htmlMensagem.InnerHtml == null || this.htmlMensagem.InnerHtml.Trim().Length == 0)
				retorno = true;
			return !retorno;
		}

		private void dlgEnviaEmail_Load(object sender, System.EventArgs e)
		{
			cbRemetente.Combo.DisplayMember = "Email";
			cbRemetente.Combo.ValueMember = "IDEmail";
			// The display and value members are set before the data source, so the list binds with
			// them from the start.
			cbRemetente.Combo.DataSource = new EmailCadControl().GetEmailCad();
			this.txtAssunto.Text = "Orçamento, " + DescricaoServ;
			this.txtDestinatario.Focus();
			this.txtDestinatario.Text = email;

		}

		private void txtDestinatario_txtChanged(object sender, System.EventArgs e)
		{
			// Revalidates on each edit so the recipient and sender marks follow what the user
			// types.
			this.isValid();
		}

		private void btnCancelar_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// This handler fires whichever control has focus, because KeyPreview is set to true in
		/// InitializeComponent.
		/// </summary>
		private void dlgEnviaEmail_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.btnCancelar_Click(sender, e);
			}

		}

		/// <summary>
		/// The cast of the selected item to EmailCad relies on isValid having confirmed that a
		/// sender is selected. Its primary key tells dlgEnviando which account to send from.
		/// </summary>
		private void btnEnviar_Click(object sender, System.EventArgs e)
		{
			if (this.isValid())
			{
				dlgEnviando enviando = new dlgEnviando(this.txtDestinatario.Text.Trim(),
					this.txtAssunto.Text.Trim(),
					this.htmlMensagem.InnerHtml.Trim(),
					this.PathAnexo,
					this.id_usuario, this.idOrcamentos, ((EmailCad)cbRemetente.Combo.SelectedItem).GetPK());
				enviando.BackColor = this.BackColor;
				enviando.StartPosition = FormStartPosition.CenterScreen;
				// dlgEnviando starts with Retry and switches to OK only after a successful send,
				// so a failure or any other way of closing lands in the else branch.
				if (enviando.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					Dialogos.DialogosCl.Show("Email enviado com sucesso.", "Atenção", this.BackColor, Dialogos.TpDialogo.Aviso, this);
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					Dialogos.DialogosCl.Show("Email não enviado. Verifique as configurações utilizadas e a conexão com a internet.", "Atenção", this.BackColor, Dialogos.TpDialogo.Erro, this);
					this.notf.ShowNtf(TipoNotificacao.Error);
					this.DialogResult = System.Windows.Forms.DialogResult.Retry;
				}
			}
			else
				this.notf.ShowNtf(TipoNotificacao.Error);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEnviaEmail));
			this.btnEnviar = new NorviTro.CRIARButton();
			this.txtDestinatario = new NorviTro.CRIARTextBox();
			this.lblDestinatarios = new NorviTro.CRIARLabel();
			this.lblAssunto = new NorviTro.CRIARLabel();
			this.txtAssunto = new NorviTro.CRIARTextBox();
			this.lblMensagem = new NorviTro.CRIARLabel();
			this.btnCancelar = new NorviTro.CRIARButton();
			this.label1 = new NorviTro.CRIARLabel();
			this.cbRemetente = new NorviTro.CRIARComboBox();
			this.htmlMensagem = new UtilCNHSystem.HtmlEditorControl();
			this.SuspendLayout();
			// 
			// btnEnviar
			// 
			this.btnEnviar.BackColor = System.Drawing.Color.Transparent;
			this.btnEnviar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnEnviar.Id = "fd2d1b67-a58e-4b37-9f3f-6e60322178fd";
			this.btnEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviar.Image")));
			this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEnviar.Location = new System.Drawing.Point(13, 442);
			this.btnEnviar.Name = "btnEnviar";
			this.btnEnviar.OPEN = false;
			this.btnEnviar.ScreenTipCaption = "";
			this.btnEnviar.ScreenTipText = "";
			this.btnEnviar.Size = new System.Drawing.Size(75, 23);
			this.btnEnviar.TabIndex = 6;
			this.btnEnviar.TextBtn = "Enviar";
			this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
			// 
			// txtDestinatario
			// 
			this.txtDestinatario.AcceptsReturn = false;
			this.txtDestinatario.AllTextSelect = false;
			this.txtDestinatario.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtDestinatario.BackColor = System.Drawing.Color.Transparent;
			this.txtDestinatario.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtDestinatario.CorDaBorda = System.Drawing.Color.Black;
			this.txtDestinatario.Id = null;
			this.txtDestinatario.IsPassword = false;
			this.txtDestinatario.isReadOnly = false;
			this.txtDestinatario.Location = new System.Drawing.Point(13, 70);
			this.txtDestinatario.MaxLength = 200;
			this.txtDestinatario.Multiline = false;
			this.txtDestinatario.Name = "txtDestinatario";
			this.txtDestinatario.Obrigatorio = true;
			this.txtDestinatario.PasswordChar = '\0';
			this.txtDestinatario.Property = null;
			this.txtDestinatario.Size = new System.Drawing.Size(625, 23);
			this.txtDestinatario.TabIndex = 1;
			this.txtDestinatario.TamanhoPadrao = true;
			this.txtDestinatario.txtChanged += new System.EventHandler(this.txtDestinatario_txtChanged);
			// 
			// lblDestinatarios
			// 
			this.lblDestinatarios.Id = "ac1b7d5f-c3dd-40c4-8a71-687e51ce4bb4";
			this.lblDestinatarios.Location = new System.Drawing.Point(13, 53);
			this.lblDestinatarios.Name = "lblDestinatarios";
			this.lblDestinatarios.Size = new System.Drawing.Size(222, 13);
			this.lblDestinatarios.TabIndex = 0;
			this.lblDestinatarios.Text = "Destinatários(Separados por ponto e vírgula)";
			this.lblDestinatarios.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblDestinatarios.UseVisualThemeForBackground = false;
			// 
			// lblAssunto
			// 
			this.lblAssunto.Id = "1d68779c-cc5a-497f-bb36-6d4743f3875c";
			this.lblAssunto.Location = new System.Drawing.Point(13, 98);
			this.lblAssunto.Name = "lblAssunto";
			this.lblAssunto.Size = new System.Drawing.Size(64, 13);
			this.lblAssunto.TabIndex = 2;
			this.lblAssunto.Text = "Assunto";
			this.lblAssunto.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblAssunto.UseVisualThemeForBackground = false;
			// 
			// txtAssunto
			// 
			this.txtAssunto.AcceptsReturn = false;
			this.txtAssunto.AllTextSelect = false;
			this.txtAssunto.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtAssunto.BackColor = System.Drawing.Color.White;
			this.txtAssunto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtAssunto.CorDaBorda = System.Drawing.Color.Black;
			this.txtAssunto.Id = null;
			this.txtAssunto.IsPassword = false;
			this.txtAssunto.isReadOnly = false;
			this.txtAssunto.Location = new System.Drawing.Point(13, 115);
			this.txtAssunto.MaxLength = 50;
			this.txtAssunto.Multiline = false;
			this.txtAssunto.Name = "txtAssunto";
			this.txtAssunto.Obrigatorio = true;
			this.txtAssunto.PasswordChar = '\0';
			this.txtAssunto.Property = null;
			this.txtAssunto.Size = new System.Drawing.Size(625, 23);
			this.txtAssunto.TabIndex = 3;
			this.txtAssunto.TamanhoPadrao = true;
			// 
			// lblMensagem
			// 
			this.lblMensagem.Id = "d4014fae-6f9c-48bc-9ebb-20f65f9dad2a";
			this.lblMensagem.Location = new System.Drawing.Point(13, 142);
			this.lblMensagem.Name = "lblMensagem";
			this.lblMensagem.Size = new System.Drawing.Size(78, 13);
			this.lblMensagem.TabIndex = 4;
			this.lblMensagem.Text = "Mensagem";
			this.lblMensagem.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblMensagem.UseVisualThemeForBackground = false;
			// 
			// btnCancelar
			// 
			this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancelar.Id = "ed2540f0-f6dd-43d3-adc4-e4ec4c99b4c2";
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancelar.Location = new System.Drawing.Point(553, 442);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.OPEN = false;
			this.btnCancelar.ScreenTipCaption = "";
			this.btnCancelar.ScreenTipText = "";
			this.btnCancelar.Size = new System.Drawing.Size(85, 23);
			this.btnCancelar.TabIndex = 7;
			this.btnCancelar.TextBtn = "Cancelar";
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// label1
			// 
			this.label1.Id = "81115634-cff6-4f51-8b5b-1e10ae490c71";
			this.label1.Location = new System.Drawing.Point(13, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(211, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Remetente";
			this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.label1.UseVisualThemeForBackground = false;
			// 
			// cbRemetente
			// 
			this.cbRemetente.BackColor = System.Drawing.Color.Transparent;
			this.cbRemetente.Id = null;
			this.cbRemetente.Location = new System.Drawing.Point(13, 25);
			this.cbRemetente.Name = "cbRemetente";
			this.cbRemetente.Obrigatorio = true;
			this.cbRemetente.Property = null;
			this.cbRemetente.Size = new System.Drawing.Size(211, 23);
			this.cbRemetente.TabIndex = 10;
			this.cbRemetente.TamanhoPadrao = true;
			// 
			// htmlMensagem
			// 
			this.htmlMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.htmlMensagem.InnerText = null;
			this.htmlMensagem.Location = new System.Drawing.Point(13, 158);
			this.htmlMensagem.Name = "htmlMensagem";
			this.htmlMensagem.Size = new System.Drawing.Size(625, 281);
			this.htmlMensagem.TabIndex = 14;
			// 
			// dlgEnviaEmail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(647, 470);
			this.Controls.Add(this.htmlMensagem);
			this.Controls.Add(this.cbRemetente);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblMensagem);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.txtAssunto);
			this.Controls.Add(this.lblAssunto);
			this.Controls.Add(this.lblDestinatarios);
			this.Controls.Add(this.txtDestinatario);
			this.Controls.Add(this.btnEnviar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgEnviaEmail";
			this.ShowIcon = false;
			this.Text = "Enviar por email";
			this.Load += new System.EventHandler(this.dlgEnviaEmail_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgEnviaEmail_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
