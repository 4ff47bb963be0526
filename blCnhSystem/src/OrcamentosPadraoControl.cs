/*
 * Handles standard budgets as an OrcamentosControl that uses dbOrcamentos(true) as its data object
 * and applies its own required fields, including the template the budget is built from.
 */
using BLBase;
using dbCnhSystem;
using System;
using Util;

namespace blCnhSystem
{
    public class OrcamentosPadraoControl : OrcamentosControl
    {
        public override void SetTipoObjDB()
        {
            objDB = new dbOrcamentos(true);
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            System.Collections.Generic.List<Validacao> val = new System.Collections.Generic.List<Validacao>();
            var obja = (Orcamentos)obj;
            string msgCampoObrigatorio = "Campo obrigatório";
            if (String.IsNullOrEmpty(obja.Nome)) { val.Add(new Validacao("Nome", msgCampoObrigatorio)); }
            if (obja.DataValidade == DateTime.MinValue) { val.Add(new Validacao("Validade", msgCampoObrigatorio)); }
            // CPF may be left empty, but when filled it must pass Util.Util.ValidaCPF.
            if (!String.IsNullOrEmpty(obja.Cpf) && !Util.Util.ValidaCPF(obja.Cpf)) { val.Add(new Validacao("cpf", "CPF inválido")); }
            if (String.IsNullOrEmpty(obja.Contato)) { val.Add(new Validacao("Contato", msgCampoObrigatorio)); }
            // A standard budget must name the template it comes from.
            if (obja.IdOrcamentosModelos == 0) { val.Add(new Validacao("Mod", msgCampoObrigatorio)); }
            obj.Validacoes = val;
        }

    }
}
