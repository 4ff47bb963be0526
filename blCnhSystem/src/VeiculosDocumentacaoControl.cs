/*
 * Loads, deletes and validates vehicle documentation records. It works with dbVeiculosDocumentacao
 * and builds every VeiculosDocumentacao from a DataRow through ParseSingleRowDataTable.
 * SetTipoBean and SetTipoObjDB tell the ControlMaster base which business type and database object
 * to use. PopulaValidacoes fills the record's Validacoes list with field-level errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class VeiculosDocumentacaoControl : ControlMaster
    {

        public VeiculosDocumentacaoControl()
            : base()
        {

        }

        /// <summary>
        /// Converts every row of the full table, in table order, so an empty table gives an empty
        /// list rather than null.
        /// </summary>
        public List<VeiculosDocumentacao> GetVeiculosDocumentacao()
        {
            List<VeiculosDocumentacao> retorno = new List<VeiculosDocumentacao>();

            VeiculosDocumentacao item;
            DataTable dt = dbVeiculosDocumentacao.dbGetVeiculosDocumentacao();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosDocumentacao();
                item = (VeiculosDocumentacao)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Deletes straight through the database class without calling isValidDelete or needing a
        /// control instance.
        /// </summary>
        public static void DeleteByID(int id_veiculos_documentacao)
        {
            new dbVeiculosDocumentacao().dbDelete(id_veiculos_documentacao);
        }

        /// <summary>
        /// Returns the raw DataTable instead of a list, so callers get the database column names.
        /// </summary>
        public DataTable GetGridByIdVeiculos(int idVeiculo)
        {
            return dbVeiculosDocumentacao.dbGetByIDVeiculos(idVeiculo);
        }

        /// <summary>
        /// Maps each column by name through the Util parsers. A null row gives null, and any
        /// missing column name makes the indexer throw.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null) return null;
            return new VeiculosDocumentacao
            {
                IDVeiculosDocumentacao = Util.Util.ParseInt(dr["id_veiculos_documentacao"]),
                Tipo = Util.Util.ParseInt(dr["tipo"]),
                Vencimento = Util.Util.ParseDateTime(dr["vencimento"]),
                IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                AnoVigencia = Util.Util.ParseInt(dr["ano_vigencia"]),
                Valor = Util.Util.ParseDouble(dr["valor"]),
                IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
            };
        }
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosDocumentacao);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbVeiculosDocumentacao();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces any earlier Validacoes list, so each call reports only the current values.
        /// Every failing field adds its own entry rather than stopping at the first one.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            string campoObrigatorio = "Campo obrigatório";
            obj.Validacoes = new List<Validacao>();
            VeiculosDocumentacao m = (VeiculosDocumentacao)obj;

            // Zero or negative agent ids and amounts both count as not filled in.
            if (m.IDAgentes <= 0)
            {
                obj.Validacoes.Add(new Validacao("Agente", campoObrigatorio));
            }

            if (m.Valor <= 0)
            {
                obj.Validacoes.Add(new Validacao("valor", campoObrigatorio));
            }

            if (m.AnoVigencia == 0)
            {
                obj.Validacoes.Add(new Validacao("anovigente", campoObrigatorio));
            }
            else
            {
                // A year passes only if it has at least four digits, lies between 1900 and 3000,
                // and gives a parseable date when written as year-01-01. For example, 2024 becomes
                // "2024-01-01" and passes. 850 has three digits and fails with "Ano inválido".
                // 3050 fails the upper bound. A parse result of DateTime.MinValue is treated as
                // invalid.
                if (m.AnoVigencia.ToString().Length < 4 || m.AnoVigencia > 3000 || m.AnoVigencia < 1900 || Util.Util.ParseDateTime(m.AnoVigencia.ToString().PadLeft(4, '0') + "-01-01") == DateTime.MinValue)
                {
                    obj.Validacoes.Add(new Validacao("anovigente", "Ano inválido"));
                }
            }

            if (m.Tipo <= 0)
            {
                obj.Validacoes.Add(new Validacao("tipo", campoObrigatorio));
            }
        }

        /// <summary>
        /// Sets no message, so every record is reported as deletable.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
