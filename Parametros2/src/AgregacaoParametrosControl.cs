/*
 * Validates a parameter set in memory only; loading by row or by id returns a new empty instance
 * rather than reading data. Validation adds a required-field error for each pair whose value is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;

namespace Parametros2
{
    public class AgregacaoParametrosControl : ControlMaster
    {
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            return new AgregacaoParametros();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // Clearing first stops errors from an earlier validation run piling up on the same
            // object.
            obj.Validacoes.Clear();
            // The cast throws if obj is any other busMaster type.
            AgregacaoParametros parametroMaster = (AgregacaoParametros)obj;

            String campoObrigatorio = "Campo obrigatório.";

            foreach(KeyValuePair<string, string> kp in parametroMaster.lstChaveValores)
            {
                // Only an exact empty string fails here, so null or whitespace values pass.
                // Example: pairs (Nome, "") and (Cod, "1") give one error keyed Nome.
                if (kp.Value == String.Empty)
                {
                    obj.Validacoes.Add(new Validacao(kp.Key, campoObrigatorio));
                }
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(AgregacaoParametros);
        }

        public override void SetTipoObjDB()
        {
        }

        public override busMaster getById(object[] args)
        {
            return new AgregacaoParametros();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // The message is never changed, so this always returns true and every delete is
            // allowed.
            return Mensagem == string.Empty;
        }
    }
}
