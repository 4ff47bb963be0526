/*
 * Handles salas_equipamentos_tbl, whose rows tie a room, an equipment id and a user to a quantity,
 * and implements IDBClass. Queries return DataTables built from formatted SQL. dbWriteSinc chooses
 * between insert and update and binds the values as parameters. A row can be removed on its own,
 * all rows of a room can be removed together (dbSalas does this before deleting a room), or a row
 * can be soft-deleted by stamping data_hora_exclusao, the column GetFieldExclusao reports.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using dbBase;


namespace dbCnhSystem
{
    public class dbSalasEquipamentos : IDBClass
    {
        private static string _tabela = "salas_equipamentos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_salas_equipamentos={0}", id));
            return rs;
        }

        public static DataTable dbGetSalasEquipamentos()
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return rs;
        }

        public void dbDelete(int id_salas_equipamentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_salas_equipamentos = {0}", id_salas_equipamentos), true);
        }
        /// <summary>
        /// Hard-deletes every equipment row of the room, whatever its data_hora_exclusao holds.
        /// </summary>
        public void dbDeleteBySala(int id_sala)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_salas = {0}", id_sala), true);
        }

        /// <summary>
        /// Marks the row as excluded with the database's current_timestamp instead of removing it.
        /// The row stays visible to the select methods here, since none of them filter on that
        /// column.
        /// </summary>
        public void dbDelete(int id_salas_equipamentos, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_salas_equipamentos = {0}", id_salas_equipamentos), true);
        }


        /// <summary>
        /// Args are unboxed in the order link id, room, user, equipment, quantity. Each slot must
        /// hold a boxed int, or the cast throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var ID_SALAS_EQUIPAMENTOS = (int)Args[0];
            var ID_SALAS = (int)Args[1];
            var ID_USUARIOS = (int)Args[2];
            var ID_EQUIPAMENTOS = (int)Args[3];
            var QUANTIDADE = (int)Args[4];
            return dbWriteSinc(ID_SALAS_EQUIPAMENTOS, ID_SALAS, ID_USUARIOS, ID_EQUIPAMENTOS, QUANTIDADE, 'X');
        }

        /// <summary>
        /// A 0 id or Acao 'I' inserts under the key from dbUtil.GetUltId. Any other input updates
        /// the row whose id is given. The key used is returned. An update rewrites all four
        /// columns, so callers must pass the current values of any columns they want to keep.
        /// </summary>
        public int dbWriteSinc(int ID_SALAS_EQUIPAMENTOS, int ID_SALAS, int ID_USUARIOS, int ID_EQUIPAMENTOS, int QUANTIDADE, char Acao)
        {
            StringBuilder strSql;
            if (ID_SALAS_EQUIPAMENTOS == 0 || Acao == 'I')
            {
                ID_SALAS_EQUIPAMENTOS = dbBase.dbUtil.GetUltId(_tabela, "id_salas_equipamentos");
                strSql = new StringBuilder("INSERT INTO " + _tabela + " (id_salas_equipamentos, id_salas, id_usuarios, id_equipamentos, quantidade)");
                strSql.Append("VALUES (@id_salas_equipamentos, @id_salas, @id_usuarios, @id_equipamentos, @quantidade)");
            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_salas =  @id_salas, id_usuarios =  @id_usuarios, id_equipamentos =  @id_equipamentos, quantidade =  @quantidade");
                strSql.Append(" WHERE id_salas_equipamentos = @id_salas_equipamentos");
            }
            IMyCommand myCmd = dbBase.dbUtil.GetMyCommand(strSql.ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_salas_equipamentos", MyDbTypes.Int32, ID_SALAS_EQUIPAMENTOS);
            myCmd.AddParameter("@id_salas", MyDbTypes.Int32, ID_SALAS);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            myCmd.AddParameter("@id_equipamentos", MyDbTypes.Int32, ID_EQUIPAMENTOS);
            myCmd.AddParameter("@quantidade", MyDbTypes.Int32, QUANTIDADE);
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            return ID_SALAS_EQUIPAMENTOS;
        }

        public void dbAtualizaDtSinc(int id_salas_equipamentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_salas_equipamentos = {0}", id_salas_equipamentos), true);
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_salas_equipamentos";
        }

        public string GetTableName()
        {
            return "salas_equipamentos_tbl";
        }



        /// <summary>
        /// Filters on id_equipamentos, using the id_tipos_itens argument as that value.
        /// </summary>
        public static DataTable dbGetItensBydId_Tipo_Itens(int id_tipos_itens)
        {
            DataTable rs = new DataTable();
            rs = dbBase.SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from salas_equipamentos_tbl" + string.Format(" where  id_equipamentos={0}", id_tipos_itens));
            return rs;
        }

        public static DataTable dbGetItensByIdSala(int id_sala)
        {
            DataTable rs = new DataTable();
            rs = dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select  * from salas_equipamentos_tbl where  id_salas={0}", id_sala));
            return rs;
        }

        /// <summary>
        /// Returns a row only when room, equipment and user all match. An empty table means no such
        /// link exists.
        /// </summary>
        public static DataTable dbGetSalasEquipamentosBySalaEquipamento(int id_salas, int id_equipamentos, int id_usuarios)
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT * FROM salas_equipamentos_tbl 
WHERE id_salas = {0} AND id_equipamentos = {1} AND id_usuarios = {2}", id_salas, id_equipamentos, id_usuarios));
            return rs;
        }
    }
}
