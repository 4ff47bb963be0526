/*
 * Validates Comp1200 objects for the ControlMaster framework, and SetTipoBean registers Comp1200
 * as the bean type. PopulaValidacoes empties the object's Validacoes list and then adds one "Campo
 * obrigatório" entry for each broken rule. Because the list is emptied first, repeated calls
 * reflect only the current values.
 */
using System;
using System.Collections.Generic;
using blCnhSystem.OperacoesXML;
using blCnhSystem;
using System.Data;
using BLBase;

namespace Processos
{
    public class Comp1200Control : ControlMaster
    {
        #region Métodos

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            throw new NotImplementedException();
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            throw new NotImplementedException();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes.Clear();
            Comp1200 obj1200 = (Comp1200)obj;

            // A blank DAE number is an error only when the payment type is TipoPagamento.Um, which
            // is the one case where the dialog shows the DAE box. With a null TpPag this block
            // adds nothing, and the TpPag rule below reports instead.
            if (string.IsNullOrEmpty(obj1200.NumeroDAE))
            {
                if (obj1200.TpPag != null)
                {
                    if (obj1200.TpPag.Value == TipoPagamento.Um)
                    {
                        obj.Validacoes.Add(new Validacao("NumeroDAE", "Campo obrigatório"));
                    }
                }
            }

            if (obj1200.TpPag == null)
            {
                obj.Validacoes.Add(new Validacao("TpPag", "Campo obrigatório"));
            }

            // The key is "Cat", which matches cmbCategoria's Property in the form rather than the
            // Categoria name. For example, MultCategoria true with Categoria "" adds one entry,
            // and MultCategoria false never does.
            if (string.IsNullOrEmpty(obj1200.Categoria) && obj1200.MultCategoria)
            {
                obj.Validacoes.Add(new Validacao("Cat", "Campo obrigatório"));
            }
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Comp1200);
        }

        public override void SetTipoObjDB()
        {
            
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
