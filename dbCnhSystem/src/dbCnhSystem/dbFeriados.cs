/*
 * Maintains holidays in feriados_tbl, each with a municipality id, tipo and facultativo as single
 * characters, a description, a date and a UF code. dbWrite unpacks seven positional values into
 * dbWriteSinc, which inserts or updates and returns the holiday id, the same pattern as the other
 * table classes. Lookups return all holidays, those within an inclusive date range, or those on
 * one day, always comparing the date as yyyy-MM-dd.
 */
using System;
using System.Data;
using System.Text;

using dbBase;

namespace dbCnhSystem
{
    public class dbFeriados : IDBClass
    {
        private static string _tabela = "feriados_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_feriados={0}", id));
            return retorno;
        }

        public static DataTable dbGetFeriados()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        /// <summary>
        /// Método retorna os feriados existentes de acordo com o período
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetFeriadosPeriodo(DateTime DtIni, DateTime DtFim)
        {
            var retorno = new DataTable();
            // BETWEEN is inclusive on both ends; passing the same day as start and end behaves
            // like dbGetFeriadosByData.
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where data between '{0}' and '{1}'", DtIni.ToString("yyyy-MM-dd"), DtFim.ToString("yyyy-MM-dd")));
            return retorno;
        }

        public void dbDelete(int id_feriados)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_feriados = {0}", id_feriados), true);
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the holiday row is deleted outright.
        /// </summary>
        public void dbDelete(int id_feriados, DateTime data_hora_exclusao)
        {
            dbDelete(id_feriados);
        }

        /// <summary>
        /// Args order is id, municipality id, tipo, facultativo, description, date, UF. tipo and
        /// facultativo must be boxed chars, not strings, or the cast throws. dbWriteSinc receives
        /// UF after the action character.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var id_feriados = (int)Args[0];
            var id_municipios = (int)Args[1];
            var tipo = (char)Args[2];
            var facultativo = (char)Args[3];
            var descricao = (string)Args[4];
            var data = (DateTime)Args[5];
            var uf = (string)Args[6];
            return dbWriteSinc(id_feriados, id_municipios, tipo, facultativo, descricao, data, 'X', uf);
        }

        public int dbWriteSinc(int ID_FERIADOS, int ID_MUNICIPIOS, char TIPO, char FACULTATIVO, string DESCRICAO, DateTime DATA, char Acao, string UF)
        {
            StringBuilder SQLUpdate;


            // Id 0 or action 'I' inserts under a newly fetched id. Any other id with 'X' updates
            // every column of that row, including the date and UF.
            if (ID_FERIADOS == 0 || Acao == 'I')
            {
                ID_FERIADOS = dbUtil.GetUltId(_tabela, "id_feriados");


                SQLUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_feriados, id_municipios, tipo, facultativo, descricao, data,UF)");
                SQLUpdate.Append("VALUES (@id_feriados, @id_municipios, @tipo, @facultativo, @descricao, @data,@UF)");
            }
            else
            {

                SQLUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_municipios =  @id_municipios, tipo =  @tipo, facultativo =  @facultativo, descricao =  @descricao, data =  @data,UF=@UF");
                SQLUpdate.Append(" WHERE id_feriados = @id_feriados");
            }

            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString().ToLower());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_feriados", MyDbTypes.Int, ID_FERIADOS);
            SQLCmd.AddParameter("@id_municipios", MyDbTypes.Int, ID_MUNICIPIOS);
            SQLCmd.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            SQLCmd.AddParameter("@facultativo", MyDbTypes.Char, FACULTATIVO);
            SQLCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            SQLCmd.AddParameter("@data", MyDbTypes.Date, DATA);
            SQLCmd.AddParameter("@UF", MyDbTypes.VarChar, UF);
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_FERIADOS;
        }



        /// <summary>
        /// Stamps data_sincronizacao with the database clock for one holiday.
        /// </summary>
        public void dbAtualizaDtSinc(int id_feriados)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_feriados = {0}", id_feriados), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_feriados";
        }

        /// <summary>
        /// Returns the feriados_vw view name, while every query and write in this class targets
        /// feriados_tbl.
        /// </summary>
        public string GetTableName()
        {
            return "feriados_vw";
        }
        #endregion

        /// <summary>
        /// Método retorna os feriados existentes na data informada
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetFeriadosByData(DateTime data)
        {
            var retorno = new DataTable();
            // Matches holidays whose data equals the given day; the yyyy-MM-dd format drops the
            // time of day from the argument.
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where data = '{0}' ", data.ToString("yyyy-MM-dd")));
            return retorno;
        }
    }

}
