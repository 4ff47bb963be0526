/*
 * Reads and removes ProcessosAulasAdicionais records by process. The full list goes through the
 * base ParseListDataTable, and single lookups go through this class's ParseSingleRowDataTable.
 * DeleteByIdProcessos hands the id straight to a new dbProcessosAulasAdicionais. No validations
 * are added, and isValidDelete never refuses a delete.
 */
using System;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class ProcessosAulasAdicionaisControl : BLBase.ControlMaster
    {
        public ProcessosAulasAdicionaisControl() : base() { }
        public List<ProcessosAulasAdicionais> GetProcessosAulasAdicionais()
        {
            return ParseListDataTable<ProcessosAulasAdicionais>(dbCnhSystem.dbProcessosAulasAdicionais.dbGetProcessosAulasAdicionais());
        }
        /// <summary>
        /// Reads each lettered day and night count, the two simulator counts and the user and
        /// operator ids with ParseInt. Only data_hora_cadastro goes through ParseDateTime. A null
        /// row returns null.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            BLBase.busMaster objRetorno = null;
            if (dr != null)
            {
                objRetorno = new ProcessosAulasAdicionais
                {
                    IDProcessosAulasAdicionais = Util.Util.ParseInt(dr["id_processos_aulas_adicionais"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    ADiurna = Util.Util.ParseInt(dr["a_diurna"]),
                    BDiurna = Util.Util.ParseInt(dr["b_diurna"]),
                    CDiurna = Util.Util.ParseInt(dr["c_diurna"]),
                    DDiurna = Util.Util.ParseInt(dr["d_diurna"]),
                    EDiurna = Util.Util.ParseInt(dr["e_diurna"]),
                    ANoturna = Util.Util.ParseInt(dr["a_noturna"]),
                    BNoturna = Util.Util.ParseInt(dr["b_noturna"]),
                    CNoturna = Util.Util.ParseInt(dr["c_noturna"]),
                    DNoturna = Util.Util.ParseInt(dr["d_noturna"]),
                    ENoturna = Util.Util.ParseInt(dr["e_noturna"]),
                    BSimuladorDiurna = Util.Util.ParseInt(dr["b_simulador_diurna"]),
                    BSimuladorNoturna = Util.Util.ParseInt(dr["b_simulador_noturna"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                };
            }
            return objRetorno;
        }
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(ProcessosAulasAdicionais);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbProcessosAulasAdicionais();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();
        }

        /// <summary>
        /// Removes by process id directly, on a fresh data object rather than objDB and outside
        /// isValidDelete.
        /// </summary>
        public void DeleteByIdProcessos(int id_processos)
        {
            new dbCnhSystem.dbProcessosAulasAdicionais().dbDeleteByIdProcessos(id_processos);
        }


        /// <summary>
        /// Nothing is checked, so the result is always true.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }


        /// <summary>
        /// There are three outcomes. An id of 0 or less skips the query and returns a blank object.
        /// A query with no rows also returns a blank object. Otherwise the first row is parsed. For
        /// example, id_processo 0 never reaches the database, while 15 with one matching row
        /// returns that row's counts.
        /// </summary>
        public ProcessosAulasAdicionais GetAulasAdicionaisByIdProcessos(int id_processo)
        {
            ProcessosAulasAdicionais processoAdc = new ProcessosAulasAdicionais();
            if (id_processo > 0)
            {
                System.Data.DataTable dt = dbCnhSystem.dbProcessosAulasAdicionais.dbGetAulasAdicionaisByIdProcessos(id_processo);
                if (dt.Rows.Count == 0)
                {
                    return new ProcessosAulasAdicionais();
                }
                processoAdc = (ProcessosAulasAdicionais)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            return processoAdc;
        }

    }
}
