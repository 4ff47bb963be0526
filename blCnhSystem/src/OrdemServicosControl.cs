/*
 * Reads and validates service orders for vehicles. GetOrdemServicos maps each row of
 * dbOrdemServicos.dbGetOrdemServicos into an OrdemServicos through ParseSingleRowDataTable.
 * PopulaValidacoes lists the required fields that are missing, and deletion is never refused.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class OrdemServicosControl : ControlMaster
    {
        public OrdemServicosControl() { }

        /// <summary>
        /// Gives an empty list when no row comes back and otherwise keeps the table's row order.
        /// </summary>
        public List<OrdemServicos> GetOrdemServicos()
        {
            List<OrdemServicos> lstRetorno = new List<OrdemServicos>();
            DataTable dtRetorno = dbOrdemServicos.dbGetOrdemServicos();
            for (int i = 0; i < dtRetorno.Rows.Count; i++)
            {
                OrdemServicos os = new OrdemServicos();
                os = (OrdemServicos)ParseSingleRowDataTable(dtRetorno.Rows[i]);
                lstRetorno.Add(os);
            }
            return lstRetorno;
        }

        /// <summary>
        /// Returns null only for a null row.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new OrdemServicos()
                {
                    IDOrdemServicos = Util.Util.ParseInt(dr["id_ordem_servicos"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDColaboradores = Util.Util.ParseInt(dr["id_colaboradores"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    DataAbertura = Util.Util.ParseDateTime(dr["data_abertura"]),
                    Situacao = Util.Util.ParseString(dr["situacao"]),
                    Urgencia = Util.Util.ParseString(dr["urgencia"]),
                    IDOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                    IDAgentes = Util.Util.ParseInt(dr["id_agentes"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(OrdemServicos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbOrdemServicos();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // No check is made, so deletion is always allowed with an empty message.
            Mensagem = string.Empty;

            return true;
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            var obja = (OrdemServicos)obj;
            string msgCampoObrigatorio = "Campo obrigatório";
            // Replaces any earlier validation list, so each call reports only what is missing now;
            // each missing field adds one "Campo obrigatório" entry under its screen key.
            obj.Validacoes = new List<Validacao>();
            if (obja.IDVeiculos == 0) { obj.Validacoes.Add(new Validacao("Veiculo", msgCampoObrigatorio)); }
            if (obja.Descricao.ToString().Length == 0) { obj.Validacoes.Add(new Validacao("Descricao", msgCampoObrigatorio)); }
            // An opening date equal to DateTime.MinValue is treated as not filled in.
            if (obja.DataAbertura == DateTime.MinValue) { obj.Validacoes.Add(new Validacao("DtInicio", msgCampoObrigatorio)); }
            if (obja.Situacao == String.Empty) { obj.Validacoes.Add(new Validacao("Situacao", msgCampoObrigatorio)); }
            // The agent id is reported under the "Fornecedor" key.
            if (obja.IDAgentes == 0) { obj.Validacoes.Add(new Validacao("Fornecedor", msgCampoObrigatorio)); }
            if (obja.IDOperadores == 0) { obj.Validacoes.Add(new Validacao("Operador", msgCampoObrigatorio)); }
        }
    }
}
