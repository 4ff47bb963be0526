/*
 * Dialog for adding a dated value to a parameter. The caller passes the parameter's existing
 * values, the parameter id and the user id. Concluir runs Validar; only when it passes is a new
 * ParametrosValores built, exposed through ParametrosV and the dialog closed with OK. Cancelar
 * closes with Cancel and leaves ParametrosV null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using Util;
using System.Linq;

namespace Parametros2
{
    public partial class dlgParametroHist : BaseForm.dlgBase
    {
        /// <summary>
        /// Existing values, read only by Validar to find duplicate dates.
        /// </summary>
        private List<ParametrosValores> _lst;
        private int _IdPar, _IdUser;
        public ParametrosValores ParametrosV
        {
            get { return _parametrosV; }
        }
        ParametrosValoresControl pControl = new ParametrosValoresControl();
        public dlgParametroHist(List<ParametrosValores> listP, int IdPar, int IdUser)
        {
            InitializeComponent();
            _lst = listP;
            _IdPar = IdPar;
            _IdUser = IdUser;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private ParametrosValores _parametrosV;
        private void btnConcluido_Click(object sender, EventArgs e)
        {
            if (Validar())
            {
                _parametrosV = new ParametrosValores {IDParametros=_IdPar, Valor=txtValor.Text, IDUsuarios=_IdUser, DataBase=mskDataBase.Text.ParseDateTime()};
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private bool Validar()
        {
            // Clears earlier error marks so a corrected field doesn't keep its old message.
            txtValor.SetaErro(false, string.Empty);
            mskDataBase.SetaErro(false, string.Empty);
            bool retorno = true;
            
            var dt = Functions.GetDataHoraAtual();
            // Today at midnight: an existing value with the same date and a nonzero key only
            // blocks when dated before today.
            dt = new DateTime(dt.Year,dt.Month,dt.Day,0,0,0);

            if (string.IsNullOrEmpty(txtValor.Text))
            {
                txtValor.SetaErro(true, "Campo obrigatório");
                retorno = false;
            }
            else if (_lst.Any(p => p.DataBase == mskDataBase.Text.ParseDateTime() && p.DataBase < dt && p.GetPK() != 0))
            {
                mskDataBase.SetaErro(true, "Já existe valor para essa data");
                retorno = false;
            }

            // Runs even when the value check failed, so both fields can show errors at once.
            if (mskDataBase.Text.ParseDateTime() == DateTime.MinValue)
            {
                mskDataBase.SetaErro(true, "Campo vazio ou inválido");
                retorno = false;
            }

            return retorno;
        }
    }
}
