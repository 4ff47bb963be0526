/*
 * Loads report column records from dbRelatorioDinamicoCampos and maps DataRows to
 * RelatorioDinamicoCampos objects. Each of the two list methods hands the DataTable from the
 * database class to the inherited ParseListDataTable. One returns all columns and the other only
 * those of a given report. ParseSingleRowDataTable reads each field by column name. Lookup by key,
 * validations and delete checks are left empty or permissive.
 */
using System.Collections.Generic;
using System.Data;
using Util;

namespace BLBase
{
    public class RelatorioDinamicoCamposControl : ControlMaster
    {

        public RelatorioDinamicoCamposControl()
        {
        }

        public List<RelatorioDinamicoCampos> GetRelatorioDinamicoCampos()
        {
            return ParseListDataTable<RelatorioDinamicoCampos>(dbBase.dbRelatorioDinamicoCampos.dbGetRelatorioDinamicoCampos());
        }

        public List<RelatorioDinamicoCampos> GetRelatorioDinamicoCamposByIdRelatorioDinamico(int IdRelatorioDinamico)
        {
            return ParseListDataTable<RelatorioDinamicoCampos>(dbBase.dbRelatorioDinamicoCampos.dbGetRelatorioDinamicoCamposByIdRelatorioDinamico(IdRelatorioDinamico));
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null instead of an object.
            if (dr != null)
            {
                // Columns are read by their snake_case names through Util parsers; for example,
                // id_relatorio_dinamico_campos fills IDRelatorioDinamicoCampos. A column name that
                // is absent from the table makes the DataRow indexer throw.
                return new RelatorioDinamicoCampos
                {
                    IDRelatorioDinamicoCampos = Util.Util.ParseInt(dr["id_relatorio_dinamico_campos"]),
                    IDRelatorioDinamico = Util.Util.ParseInt(dr["id_relatorio_dinamico"]),
                    Campo = Util.Util.ParseString(dr["campo"]),
                    TipoCampo = Util.Util.ParseString(dr["tipo_campo"]),
                    Largura = Util.Util.ParseInt(dr["largura"]),
                    Ordem = Util.Util.ParseInt(dr["ordem"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(RelatorioDinamicoCampos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbBase.dbRelatorioDinamicoCampos();
        }

        /// <summary>
        /// Always returns null, so no object is found by key through this control.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return null;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces any existing validation list with an empty one, so the object carries no
        /// validations.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }


        /// <summary>
        /// Always returns true with an empty message, so this check never blocks a deletion.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
    }
}
