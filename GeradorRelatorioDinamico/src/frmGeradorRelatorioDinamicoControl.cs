/*
 * Drives the report selector form: the constructor attaches the load and button handlers to the
 * form it receives. On load, the active reports fill the combo behind a placeholder entry. On
 * Exibir, the chosen report is fetched again by key, and its filter form is built by
 * TelaDinamicaRelatorio and shown modally while the selector is hidden.
 */
namespace GeradorRelatorioDinamico
{
    using BaseForm;
    using BLBase;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Util;

    using NorviTro;
    using Util.Annotations;
    using ListaPesquisas;

    public class frmGeradorRelatorioDinamicoControl
    {
        #region Fields (4) 
        RelatorioDinamico RelGerar;
        frmGeradorRelatorioDinamico frm;
        RelatorioDinamicoControl RelDinCtl;
        private TelaDinamicaRelatorio TelDin;

        #endregion Fields 

        #region Constructors (1) 

        public frmGeradorRelatorioDinamicoControl(frmGeradorRelatorioDinamico frm)
        {
            this.frm = frm;
            RelDinCtl = new RelatorioDinamicoControl();

            frm.Load += new System.EventHandler(this.frm_Load);
            frm.btnExibir.Click += new System.EventHandler(this.btnExibir_Click);
            frm.btnFechar.Click += new EventHandler(btnFechar_Click);
            // The combo shows each report's Nome property.
            frm.cmbRelatorio.Combo.DisplayMember = "Nome";
        }

        #endregion Constructors 

        #region Methods (5) 

        // Private Methods (5) 

        private void frm_Load(object sender, System.EventArgs e)
        {
            List<RelatorioDinamico> lstRel = RelDinCtl.GetRelatorioDinamicoAtivos();
            // The placeholder sits at index 0, which Valida rejects, so a real report must be
            // chosen.
            lstRel.Insert(0, new RelatorioDinamico() { Nome = "Selecione..." });
            frm.cmbRelatorio.Combo.DataSource = lstRel;
        }

        void btnFechar_Click(object sender, EventArgs e)
        {
            frm.Close();
        }

        /// <summary>
        /// Cria o Form GeradorRelatorioDinamico e o exibe.
        /// </summary>
        private void btnExibir_Click(object sender, System.EventArgs e)
        {
            if (this.Valida())
            {
                // The combo item is used only for its key; the report is fetched again through
                // getById before the filter form is built.
                RelGerar = (RelatorioDinamico)RelDinCtl.getById(((RelatorioDinamico)frm.cmbRelatorio.Combo.SelectedItem).GetPK());
                TelDin = new TelaDinamicaRelatorio(RelGerar);
                Form frmPreRelatorio = TelDin.GetTelaRelatorio();
                frmPreRelatorio.StartPosition = FormStartPosition.CenterScreen;

                frmPreRelatorio.WindowState = FormWindowState.Normal;
                // ShowDialog blocks until the filter form closes, so the selector is hidden only
                // for that time and is then shown again in normal state.
                frm.Hide();
                frmPreRelatorio.ShowDialog();
                frm.WindowState = FormWindowState.Normal;
                frm.Show();
                frmPreRelatorio.FormClosed += new FormClosedEventHandler(frmPreRelatorio_FormClosed);
            }
        }

        void frmPreRelatorio_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private bool Valida()
        {
            // Index 0 is the placeholder and -1 means nothing is selected; both flag the combo
            // with an error.
            if (frm.cmbRelatorio.Combo.SelectedIndex <= 0)
            {
                frm.cmbRelatorio.SetaErro(true, "Campo obrigatório");
                return false;
            }
            frm.cmbRelatorio.SetaErro(false, string.Empty);
            frm.cmbRelatorio.Focus();
            return true;
        }
        #endregion Methods 
    }
}
