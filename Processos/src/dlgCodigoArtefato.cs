/*
 * Proposes the next contract code, lets the user edit it, and on confirm saves the entered value
 * as a new parameter value. The constructor reads the "CODIGOS_CONTRATO_RESERVADO" parameter and
 * keeps its id and the id of its first history entry in fields. btnConcluido_Click later passes
 * those fields to GravaCodigoContrato, then returns the trimmed code in codigo_artefato with
 * DialogResult.Yes. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using blCnhSystem;
using MenuBase;
using Util;
using NorviTro;


namespace Processos
{
	public partial class dlgCodigoArtefato : BaseForm.dlgBase
	{
		private NorviTro.ctlNotificacao ctl;
        private int parametro_valor;
        private int id_parametro;

		public dlgCodigoArtefato(string text_form = "Código do contrato")
		{
			InitializeComponent();

            ////Altera o title do dialog
            this.Text = text_form;

            blCnhSystem.Parametros Dado = new blCnhSystem.ParametrosControl().GetByChave("CODIGOS_CONTRATO_RESERVADO", VariaveisSistema.IdUsuarios);
            int proximo_codigo = 0;
            // An IDParametros of 0 means the parameter was not found, so numbering starts at 1 and
            // parametro_valor stays 0; otherwise Valor "41" yields 42.
            if (Dado.IDParametros == 0)
            {
                proximo_codigo = 1;
            }
            else
            { 
                ////Incremento no valor do código
                proximo_codigo = Util.Util.ParseInt(Dado.Valor) + 1;

                ////Valor do paramentro
                this.parametro_valor = Dado.ParametrosValoresHist[0].IDParametrosValores;
            }

            ////Id do parametro
            this.id_parametro = Dado.IDParametros;

            ////Bind em tela
            txtCodigo.Text = proximo_codigo.ToString();

			// Created after InitializeComponent so IsValid has a control for its warnings.
			ctl = new NorviTro.ctlNotificacao();
			this.Controls.Add(ctl);
		}

        /// <summary>
        /// Grava novo código na parametros
        /// </summary>
        private void GravaCodigoContrato(string valor, int id_parametro, int id_parametro_valor)
        {
            blCnhSystem.ParametrosValores pv = new blCnhSystem.ParametrosValores();
            blCnhSystem.ParametrosValoresControl pvc = new blCnhSystem.ParametrosValoresControl();

            ////Caracteristicas do parametro_valor
            pv.Valor = valor;
            pv.IDUsuarios = VariaveisSistema.IdUsuarios;
            pv.IDParametros = id_parametro;
            pv.DataBase = DateTime.Now;
            pv.DataHoraCadastro = DateTime.Now;
            // Carries the history id stored by the constructor, which is 0 when the parameter was
            // not found.
            pv.IDParametrosValores = id_parametro_valor;
            pv.IDOperadores = VariaveisSistema.idOperador;
            
            ////Executa a gravação
            pvc.write(pv);
        }

		private void btnConcluido_Click(object sender, EventArgs e)
		{
			if (IsValid())
			{
                ////Grava o código no parametro
                this.GravaCodigoContrato(txtCodigo.Text, this.id_parametro, this.parametro_valor);
                // The saved value is the untrimmed text, while the caller receives the trimmed
                // one.
                this.codigo_artefato = txtCodigo.Text.ToString().Trim();

                ////Retorna para o form o resultado 
				this.DialogResult = DialogResult.Yes;
				this.Close();
			}
		}

        public string codigo_artefato = "";

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Only whitespace-only or empty text fails; it shows a warning and flags the field.
		/// </summary>
		private bool IsValid()
		{
			if (txtCodigo.Text.ToString().Trim().Length > 0)
			{
				return true;
			}
			else
			{

				ctl.Texto = "Campo obrigatório.";
				ctl.ShowNtf(TipoNotificacao.Atencao);

				this.txtCodigo.SetaErro(true, "Campo obrigatório.");

				return false;
			}
		}
	}
}
