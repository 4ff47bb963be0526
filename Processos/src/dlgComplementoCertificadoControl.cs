/*
 * Controller for a certificate complement dialog. The constructor passes the entity name, business
 * object, list controller, action, back colour and form unchanged to dlgControlMaster.
 */
using System;
using BaseForm;
using System.Drawing;
using BLBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using Util;
using ListaPesquisas;

namespace Processos
{
    public class dlgComplementoCertificadoControl : dlgControlMaster
    {
         #region Métodos

        /// <summary>
        /// Unlike the 1200 and 2000 controllers, this one keeps no typed form reference and wires
        /// no events or data sources.
        /// </summary>
        public dlgComplementoCertificadoControl(string NomeEntidade, busMaster obj, ControlMaster Control, 
                                                string Acao, Color BackColor, dlgBase frm)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
           
        }

        protected override void CarregaObjeto()
        {
            throw new NotImplementedException();
        }

        protected override void CarregaTela()
        {
            throw new NotImplementedException();
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
