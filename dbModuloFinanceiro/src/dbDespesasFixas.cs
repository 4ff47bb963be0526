/*
 * Persists recurring fixed expenses in despesas_fixas_tbl: value, agent, payment form, cost center
 * and a recurrence rule with its start date and count. Every statement goes through an IMyCommand
 * with bound parameters and is lowercased before execution. dbWrite unpacks a positional array
 * into dbWriteSinc, which inserts or updates and lets the database clock fill the insertion and
 * update timestamps. Removal is either a hard DELETE or a soft delete that stamps
 * data_hora_exclusao, while GetTableName points readers at the despesas_fixas_grid_vw view instead
 * of the table.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbDespesasFixas : IDBClass
    {
        #region Funções IDbClass
        private static string _tabela = "despesas_fixas_tbl";

        /// <summary>
        /// Reads the table itself with no data_hora_exclusao filter, so a soft-deleted row is still
        /// returned.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            IMyCommand myCmd;
            myCmd = dbUtil.GetMyCommand(String.Format("select * from " + _tabela + " WHERE id_despesas_fixas = @id_despesas_fixas", id).ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("id_despesas_fixas", MyDbTypes.Int32, id);
            dt = SingleConnect.ExecuteQueryLivre(myCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Returns every row of the table, including ones already stamped with data_hora_exclusao.
        /// </summary>
        public static DataTable dbGetDespesasFixas()
        {
            DataTable dt = new DataTable();
            IMyCommand myCmd;
            myCmd = dbUtil.GetMyCommand(("select * from " + _tabela).ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            dt = SingleConnect.ExecuteQueryLivre(myCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Physically removes the row; the two-argument overload below keeps it and stamps
        /// data_hora_exclusao instead.
        /// </summary>
        public void dbDelete(int id_despesas_fixas)
        {           
            IMyCommand myCmd;
            myCmd = dbUtil.GetMyCommand(
                String.Format("delete from " + _tabela + " where id_despesas_fixas = @id_despesas_fixas", id_despesas_fixas).ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("id_despesas_fixas", MyDbTypes.Int32, id_despesas_fixas);

            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());
        }

        /// <summary>
        /// Args needs at least eleven entries in this order with exactly these boxed types; Valor
        /// must be a boxed double, so a decimal or int in slot 2 throws InvalidCastException on
        /// unboxing.
        /// </summary>
        public int dbWrite(object[] Args)
        {

            int IDDespesasFixas = (int)Args[0];
            int IDAgentes = (int)Args[1];
            double Valor = (double)Args[2];
            DateTime DataEmissao = (DateTime)Args[3];
            int IDFormasPagamento = (int)Args[4];
            int IDCentroCusto = (int)Args[5];
            string Recorrencia = (string)Args[6];
            DateTime DataInicioRecorrencia = (DateTime)Args[7];
            int QtdeRecorrencia = (int)Args[8];
            DateTime DataHoraInsercao = (DateTime)Args[9];
            int IDUsuarios = (int)Args[10];

            return dbWriteSinc(IDDespesasFixas, IDAgentes, Valor, DataEmissao, IDFormasPagamento, IDCentroCusto, Recorrencia, DataInicioRecorrencia, QtdeRecorrencia, DataHoraInsercao,
                               IDUsuarios,
                                'X');
        }

        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', otherwise updates the row with that id, and
        /// returns the id written. Example: id 0 takes a fresh key from dbUtil.GetUltId and
        /// inserts; id 7 with Acao 'X' updates row 7 and returns 7.
        /// </summary>
        public int dbWriteSinc(int IDDespesasFixas, int IDAgentes, double Valor, DateTime DataEmissao, int IDFormasPagamento, int IDCentroCusto, string Recorrencia, DateTime DataInicioRecorrencia, int QtdeRecorrencia, DateTime DataHoraInsercao, int IDUsuarios, Char Acao)
        {
            //salvar
            StringBuilder strSql;
            if (IDDespesasFixas == 0 || Acao == 'I')
            {
                IDDespesasFixas = dbUtil.GetUltId(_tabela, "id_despesas_fixas");
                strSql =
                   new StringBuilder("INSERT INTO " + _tabela + " (id_despesas_fixas, id_agentes, valor, data_emissao, id_formas_pagamento, id_centro_custo, recorrencia, data_inicio_recorrencia, qtde_recorrencia, data_hora_insercao, data_hora_atualizacao, id_usuarios)");
                // Both timestamps start at the database's current time on insert; afterwards only
                // data_hora_atualizacao moves.
                strSql.Append(
                    "VALUES (@id_despesas_fixas, @id_agentes, @valor, @data_emissao, @id_formas_pagamento, @id_centro_custo, @recorrencia, @data_inicio_recorrencia, @qtde_recorrencia, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, @id_usuarios)");
                
            }
            else
            {
                // The update refreshes data_hora_atualizacao from the database clock and leaves
                // data_hora_insercao and data_hora_exclusao untouched.
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_agentes =  @id_agentes, valor =  @valor, data_emissao =  @data_emissao, id_formas_pagamento =  @id_formas_pagamento, id_centro_custo =  @id_centro_custo, recorrencia =  @recorrencia, data_inicio_recorrencia =  @data_inicio_recorrencia, qtde_recorrencia =  @qtde_recorrencia, data_hora_atualizacao = CURRENT_TIMESTAMP, id_usuarios = @id_usuarios");
                strSql.Append(" WHERE id_despesas_fixas = @id_despesas_fixas");
            }

            // Because the statement is lowercased, placeholder names and the names passed to
            // AddParameter must be lowercase to keep matching.
            IMyCommand myCmd = dbUtil.GetMyCommand((strSql.ToString().ToLower()));
            myCmd.ChangeCommandType(CommandType.Text);

            // The same ten parameters are bound for INSERT and UPDATE; in the UPDATE the id
            // appears only in the WHERE clause.
            myCmd.AddParameter("@id_despesas_fixas", MyDbTypes.Int32, IDDespesasFixas);
            myCmd.AddParameter("@id_agentes", MyDbTypes.Int32, IDAgentes);
            myCmd.AddParameter("@valor", MyDbTypes.Double, Valor);
            myCmd.AddParameter("@data_emissao", MyDbTypes.Date, DataEmissao);
            myCmd.AddParameter("@id_formas_pagamento", MyDbTypes.Int32, IDFormasPagamento);
            myCmd.AddParameter("@id_centro_custo", MyDbTypes.Int32, IDCentroCusto);
            myCmd.AddParameter("@recorrencia", MyDbTypes.VarChar, Recorrencia);
            myCmd.AddParameter("@data_inicio_recorrencia", MyDbTypes.Date, DataInicioRecorrencia);
            myCmd.AddParameter("@qtde_recorrencia", MyDbTypes.Int32, QtdeRecorrencia);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Int32, IDUsuarios);

            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());

            //retorno do id
            return IDDespesasFixas;
        }

        /// <summary>
        /// Marks the row as synchronized by setting data_sincronizacao to the database's current
        /// time.
        /// </summary>
        public void dbAtualizaDtSinc(int IDDespesasFixas)
        {
            IMyCommand myCmd;

            myCmd = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_despesas_fixas = @id_despesas_fixas", IDDespesasFixas).ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_despesas_fixas", MyDbTypes.Int32, IDDespesasFixas);

            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());
        }
        #endregion


        /// <summary>
        /// Names the soft-delete column; the two-argument dbDelete builds both its SET target and
        /// its parameter name from this value.
        /// </summary>
        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_despesas_fixas";
        }

        /// <summary>
        /// Returns the grid view rather than despesas_fixas_tbl, so callers using this name read
        /// from the view while every write in this class targets the table.
        /// </summary>
        public string GetTableName()
        {
            return "despesas_fixas_grid_vw";
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            IMyCommand myCmd;
            myCmd =
                dbUtil.GetMyCommand(
                    ("update " + _tabela + " set " + GetFieldExclusao() + String.Format(" = @" + GetFieldExclusao() + " where id_despesas_fixas = @id_despesas_fixas")).ToLower());
            myCmd.ChangeCommandType(CommandType.Text);

            // The parameter name is derived from GetFieldExclusao, so placeholder and binding stay
            // in step as long as that column name is lowercase.
            myCmd.AddParameter("@" + GetFieldExclusao(), MyDbTypes.DataHora, dtExclusao);
            myCmd.AddParameter("@id_despesas_fixas", MyDbTypes.Int32, id);

            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());
        }
    }
}
