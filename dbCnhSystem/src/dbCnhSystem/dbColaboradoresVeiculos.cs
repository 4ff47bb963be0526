/*
 * Reads and writes rows of colaboradores_veiculos_tbl, which ties a colaborador id to a vehicle
 * id, plate, model and category, under the IDBClass contract. Each method builds SQL text, wraps
 * it with dbUtil.GetMyCommand, binds named parameters and runs it through SingleConnect, either as
 * a query returning a DataTable or as a command. dbWrite unpacks a positional object array and
 * hands it to dbWriteSinc, which picks INSERT or UPDATE from the key and the action code. Rows can
 * be removed with a hard DELETE or soft-deleted by stamping data_hora_exclusao, and the
 * per-colaborador lookups skip stamped rows.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbColaboradoresVeiculos : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Table name used by every statement here and returned by GetTableName; it is static so
        /// the static lookups can use it too.
        /// </summary>
        static string _tabela = "colaboradores_veiculos_tbl";

        /// <summary>
        /// Returns the row with this key as a DataTable, with no exclusion filter, so a row stamped
        /// by the timed dbDelete is still returned.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            // The text has no {0} placeholder, so string.Format returns it unchanged and id
            // reaches the database only through the bound parameter.
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("select * from " + _tabela + " WHERE id_colaboradores_veiculos = @id_colaboradores_veiculos",
                id).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_colaboradores_veiculos", MyDbTypes.Integer, id);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Loads the whole table with no WHERE clause, soft-deleted rows included.
        /// </summary>
        public static DataTable dbGetColaboradoresVeiculos() {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(("select * from " + _tabela).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Physically removes the row with this key, unlike the two-argument overload, which keeps
        /// the row and only stamps data_hora_exclusao.
        /// </summary>
        public void dbDelete(int id_colaboradores_veiculos) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("delete from " + _tabela + " where id_colaboradores_veiculos = @id_colaboradores_veiculos",
                id_colaboradores_veiculos).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_colaboradores_veiculos", MyDbTypes.Integer, id_colaboradores_veiculos);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Index 0 is the key, 1 colaborador, 2 vehicle, 3 plate, 4 including operator, 5 inclusion
        /// time, 6 excluding operator, 7 model and 8 category. Each cast unboxes, so the element
        /// must hold exactly that type: a boxed long at index 0, or null in any int or DateTime
        /// slot, throws.
        /// </summary>
        public int dbWrite(object[] Args) {
            int IDColaboradoresVeiculos = (int)Args[0];
            int IDColaboradores = (int)Args[1];
            int IDVeiculos = (int)Args[2];
            string Placa = (string)Args[3];
            int IDOperadoresInclusao = (int)Args[4];
            DateTime DataHoraInclusao = (DateTime)Args[5];
            int IDOperadoresExclusao = (int)Args[6];
            int IDVeiculosModelos = (int)Args[7];
            string Categoria = (string)Args[8];
            // 'X' is not 'I', so the key alone decides the statement: 0 inserts and any other
            // value updates.
            return dbWriteSinc(IDColaboradoresVeiculos, IDColaboradores, IDVeiculos, Placa, IDOperadoresInclusao, DataHoraInclusao, IDOperadoresExclusao, IDVeiculosModelos, Categoria, 'X');
        }

        /// <summary>
        /// Writes one row and returns its key. Example: key 0 with 'X' inserts under the GetUltId
        /// key, key 7 with 'X' updates row 7, and key 7 with 'I' inserts a new row and discards the
        /// 7.
        /// </summary>
        public int dbWriteSinc(int IDColaboradoresVeiculos, int IDColaboradores, int IDVeiculos, string Placa, int IDOperadoresInclusao, DateTime DataHoraInclusao, int IDOperadoresExclusao, int IDVeiculosModelos, string Categoria, char Acao)
        {
            StringBuilder strSQL;

            if (IDColaboradoresVeiculos == 0 || Acao == 'I')
            {
                // The passed key is overwritten here, so the value returned at the end is this
                // one, not the caller's.
                IDColaboradoresVeiculos = dbBase.dbUtil.GetUltId(_tabela, "id_colaboradores_veiculos");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_colaboradores_veiculos, id_colaboradores, id_veiculos, placa, id_operadores_inclusao, data_hora_inclusao, id_operadores_exclusao, id_veiculos_modelos, categoria)");
                strSQL.Append("VALUES (@id_colaboradores_veiculos, @id_colaboradores, @id_veiculos, @placa, @id_operadores_inclusao, @data_hora_inclusao, @id_operadores_exclusao, @id_veiculos_modelos, @categoria)");
            }
            else
            {
                // The update rewrites every non-key column, including the inclusion operator and
                // time, so callers must pass the stored values for anything they mean to keep.
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET id_colaboradores =  @id_colaboradores, id_veiculos =  @id_veiculos, placa =  @placa, id_operadores_inclusao =  @id_operadores_inclusao, data_hora_inclusao =  @data_hora_inclusao, id_operadores_exclusao =  @id_operadores_exclusao, id_veiculos_modelos = @id_veiculos_modelos, categoria = @categoria");
                strSQL.Append(" WHERE id_colaboradores_veiculos = @id_colaboradores_veiculos");
            }

            // Lower-casing the whole statement leaves it working because the parameter names bound
            // below are already lowercase and the text holds no quoted literals.
            IMyCommand objCmd = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_colaboradores_veiculos", MyDbTypes.Integer, IDColaboradoresVeiculos);
            objCmd.AddParameter("@id_colaboradores", MyDbTypes.Integer, IDColaboradores);
            objCmd.AddParameter("@id_veiculos", MyDbTypes.Integer, IDVeiculos);
            objCmd.AddParameter("@placa", MyDbTypes.VarChar, Placa);
            objCmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Integer, IDOperadoresInclusao);
            // data_hora_inclusao is bound as MyDbTypes.DateTime so the time part is kept.
            objCmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DataHoraInclusao);
            objCmd.AddParameter("@id_operadores_exclusao", MyDbTypes.Integer, IDOperadoresExclusao);
            objCmd.AddParameter("@id_veiculos_modelos", MyDbTypes.Integer, IDVeiculosModelos);
            objCmd.AddParameter("@categoria", MyDbTypes.VarChar, Categoria);
            // This method does not check how many rows changed; an update for a key with no row
            // still returns that key.
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
            return IDColaboradoresVeiculos;
        }

        /// <summary>
        /// Stamps data_sincronizacao with the database's current_timestamp, not a client clock, for
        /// the row with this key.
        /// </summary>
        public void dbAtualizaDtSinc(int IDColaboradoresVeiculos) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_colaboradores_veiculos = @id_colaboradores_veiculos",
                IDColaboradoresVeiculos).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_colaboradores_veiculos", MyDbTypes.Integer, IDColaboradoresVeiculos);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// The timed dbDelete builds both its SET clause and its parameter name from this value, so
        /// changing it changes both.
        /// </summary>
        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_colaboradores_veiculos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            IMyCommand objCmd = dbUtil.GetMyCommand(("update " + _tabela + " set " + GetFieldExclusao() +
                string.Format(" = @" + GetFieldExclusao() + " where id_colaboradores_veiculos = @id_colaboradores_veiculos")).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@" + GetFieldExclusao(), MyDbTypes.DateTime, dtExclusao);
            objCmd.AddParameter("@id_colaboradores_veiculos", MyDbTypes.Integer, id);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Active rows of one colaborador. Here the id is formatted straight into the SQL text,
        /// which is passed as a plain string and not lower-cased: 15 gives id_colaboradores=15.
        /// </summary>
        public static DataTable dbGetByIDColaboradores(int idColaboradores)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE data_hora_exclusao is null AND id_colaboradores={0}", idColaboradores));
        }

        /// <summary>
        /// Active rows for one colaborador and an exact plate, each with the model description as
        /// modelos. LEFT JOIN keeps rows whose id_veiculos_modelos has no match in
        /// veiculos_modelos_tbl, and modelos is then null.
        /// </summary>
        public static DataTable dbGetByPlaca(string Placa, int idColaboradores)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format(@"select  m.descricao AS modelos, cv.* FROM " + _tabela + @" cv 
                                                                    LEFT JOIN veiculos_modelos_tbl m ON(cv.id_veiculos_modelos = m.id_veiculos_modelos) 
                                                                    WHERE data_hora_exclusao is null AND placa = @placa AND id_colaboradores = @id_colaboradores ", Placa, idColaboradores).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_colaboradores", MyDbTypes.Integer, idColaboradores);
            // ToLower applies only to the SQL text, not to this bound value, so the plate is
            // compared as given.
            objCmd.AddParameter("placa", MyDbTypes.VarChar, Placa);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Same join and active-row filter as dbGetByPlaca, without the plate condition, so it
        /// returns every active vehicle of the colaborador.
        /// </summary>
        public static DataTable dbGridColaboradoresVeiculos(int idColaboradores)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format(@"SELECT m.descricao AS modelos, cv.* FROM " + _tabela + @" cv 
                                                                    LEFT JOIN veiculos_modelos_tbl m ON(cv.id_veiculos_modelos = m.id_veiculos_modelos) 
                                                                    WHERE data_hora_exclusao is null AND id_colaboradores = @id_colaboradores ", idColaboradores).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_colaboradores", MyDbTypes.Integer, idColaboradores);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }
        #endregion
    }
}
