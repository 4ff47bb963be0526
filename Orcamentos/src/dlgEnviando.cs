/*
 * Shows an indeterminate progress dialog while one email is sent on a worker thread, and reports
 * the outcome through DialogResult. Load creates the invoke delegates and starts EnviaEmail. That
 * thread loads the sender account by IdEmail and calls EmailCadControl.EnviaEmail. On success it
 * also writes an EntregaOrcamentos record for the budget. DialogResult starts as Retry, so only an
 * explicit OK from the worker counts as success.
 */
using System;
using System.Threading;
using blCnhSystem;

using System.Drawing;
using System.Windows.Forms;
using NorviTro;
namespace Orcamentos
{
	public class dlgEnviando : System.Windows.Forms.Form
	{
		private string emailDestinatario;
		private string assuntoMensagem;
		private string conteudoMensagem;
		private string PathAnexo;
		private int id_usuario;
		private int  IdOrcamentos;

        /// <summary>
        /// These delegates let the worker thread marshal the result assignment onto the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void SetaDlgResult(DialogResult res);
        private delegate void Fechar_form();

        private SetaDlgResult m_SetaDlgResult;
        private Fechar_form m_Fecha_Form;

		private int IdEmail;
		private void SetDlg(DialogResult res)
		{
			this.DialogResult = res; 
		}

		#region Controles
		// Required designer variable.
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar pBar;
		private NorviTro.CRIARLabel lblEnviando;
		#endregion

		public dlgEnviando(string emailDestinatario, string assuntoMensagem, string conteudoMensagem, string PathAnexo, int id_usuario, int IdOrcamentos, int IdEmail)
		{
			InitializeComponent();
			this.emailDestinatario = emailDestinatario;
			this.assuntoMensagem = assuntoMensagem;
			this.conteudoMensagem = conteudoMensagem;
			this.PathAnexo = PathAnexo;
			this.id_usuario = id_usuario;
			// Retry is the default result, so closing the dialog before a success is reported
			// reads as a failure to the caller.
			DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.IdOrcamentos = IdOrcamentos;
			this.IdEmail = IdEmail;


		}

		private void dlgEnviando_Load(object sender, EventArgs e)
		{
			// Both delegates must exist before the thread starts, because EnviaEmail invokes
			// m_SetaDlgResult.
			this.m_Fecha_Form = new Fechar_form(Close);
			this.m_SetaDlgResult = new SetaDlgResult(SetDlg);

			Thread thd = new Thread(EnviaEmail);
			// With the cross-thread check off, EnviaEmail can call Close directly from the worker
			// thread when it finishes.
			CheckForIllegalCrossThreadCalls = false;
			// The element order must match the casts in EnviaEmail: recipient, subject, body,
			// attachment path, user id. IdEmail and IdOrcamentos are read from fields instead.
			thd.Start(new object[] { emailDestinatario, assuntoMensagem, conteudoMensagem, PathAnexo, id_usuario });
		}

		private void EnviaEmail(object Params)
		{
            EmailCadControl emControl = new EmailCadControl();
            EmailCad emailCAD = (EmailCad)emControl.getById(IdEmail);
            object[] val = (object[])Params;

            bool retorno = emControl.EnviaEmail(emailCAD, (string)val[0],
                (string)val[1],
                (string)val[2],
                (string)val[3],
                (int)val[4]);

			if (retorno)
			{
				// Invoke blocks until SetDlg has run on the UI thread, so the result is OK before
				// the delivery record is written.
				Invoke(this.m_SetaDlgResult, new object[] { System.Windows.Forms.DialogResult.OK });
				EntregaOrcamentosControl entrCont = new EntregaOrcamentosControl();
				EntregaOrcamentos entr = new EntregaOrcamentos();
				// The delivery is stamped with the current date and time from BLBase and stored
				// with type 'E' for this budget.
				entr.DataHoraEntrega = BLBase.Functions.GetDataHoraAtual();
				entr.IDOrcamentos = IdOrcamentos;
				entr.Tipo = 'E';
				entrCont.write(entr);
			}
			else
			{
				Invoke(this.m_SetaDlgResult, new object[] { System.Windows.Forms.DialogResult.Retry });
			}
			// This runs on the worker thread for both outcomes and ends the modal ShowDialog in
			// dlgEnviaEmail.
			this.Close();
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
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.lblEnviando = new NorviTro.CRIARLabel();
			this.SuspendLayout();
			// 
			// pBar
			// 
			this.pBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBar.Location = new System.Drawing.Point(15, 86);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(421, 23);
			this.pBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pBar.TabIndex = 5;
			// 
			// lblEnviando
			// 
			this.lblEnviando.AutoSize = false;
			this.lblEnviando.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblEnviando.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnviando.Id = "602c48a7-5209-4803-be84-952a5329e86c";
			this.lblEnviando.Location = new System.Drawing.Point(15, 0);
			this.lblEnviando.Name = "lblEnviando";
			this.lblEnviando.Size = new System.Drawing.Size(421, 57);
			this.lblEnviando.TabIndex = 4;
			this.lblEnviando.Text = "Enviando...";
			this.lblEnviando.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// dlgEnviando
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 134);
			this.ControlBox = false;
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.lblEnviando);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "dlgEnviando";
			this.Padding = new System.Windows.Forms.Padding(15, 0, 15, 25);
			this.ShowIcon = false;
			this.Text = "Enviando email";
			this.Load += new System.EventHandler(this.dlgEnviando_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
