/*
 * Manages legend rows in controle_frequencia_legendas_tbl. Each row links to an attendance-control
 * record through id_controle_frequencia and carries a theme code, a description and a required
 * workload. Reads return DataTables by key, for all rows, or for one parent record. Writes go
 * through dbWrite, which unpacks an object array, and dbWriteSinc, which chooses INSERT or UPDATE
 * and runs a parameterized command. Deletes and sync stamps format the integer key directly into
 * the SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using System.Data.Common;

namespace dbCnhSystem
{
    public class dbControleFrequenciaLegendas : IDBClass
    {
        private static string _tabela = "controle_frequencia_legendas_tbl";

        public DataTable dbGetByID(int id)
        {            
            DataTable dtRetorno = new DataTable();
            // The id is inserted as an integer literal, so id 3 gives WHERE
            // id_controle_frequencia_legendas=3.
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_controle_frequencia_legendas={0}", id));
            return dtRetorno;
        }

        public static DataTable dbGetControleFrequenciaLegendas()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dtRetorno;
        }

        public void dbDelete(int id_controle_frequencia_legendas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_controle_frequencia_legendas = {0}", id_controle_frequencia_legendas), true);
        }

        /// <summary>
        /// Args needs at least five elements, in the order of the locals below. All except index 3
        /// must be boxed ints, because each element is unboxed with an exact cast. 'X' makes an id
        /// of 0 insert and any other id update.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CONTROLE_FREQUENCIA_LEGENDAS = (int)Args[0];
            int ID_CONTROLE_FREQUENCIA = (int)Args[1];
            int CODIGO_TEMA = (int)Args[2];
            string DESCRICAO = (string)Args[3];
            int CARGA_HORARIA_EXIGIDA = (int)Args[4];

            return (int)this.dbWriteSinc(ID_CONTROLE_FREQUENCIA_LEGENDAS, ID_CONTROLE_FREQUENCIA, CODIGO_TEMA, DESCRICAO, CARGA_HORARIA_EXIGIDA,'X');
        }

        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', using the key from dbUtil.GetUltId. Otherwise
        /// it updates the parent link, theme, description and workload of the matching row. Returns
        /// the key that was written.
        /// </summary>
        public int dbWriteSinc(int ID_CONTROLE_FREQUENCIA_LEGENDAS, int ID_CONTROLE_FREQUENCIA, int CODIGO_TEMA, string DESCRICAO, int CARGA_HORARIA_EXIGIDA, char Acao)
        {
            StringBuilder sb;

            if (ID_CONTROLE_FREQUENCIA_LEGENDAS == 0 || Acao == 'I')
            {
                ID_CONTROLE_FREQUENCIA_LEGENDAS = dbUtil.GetUltId(_tabela, "id_controle_frequencia_legendas");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_controle_frequencia_legendas, id_controle_frequencia, codigo_tema, descricao, carga_horaria_exigida)");
sb.Append("VALUES (@id_controle_frequencia_legendas, @id_controle_frequencia, @codigo_tema, @descricao, @carga_horaria_exigida)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_controle_frequencia =  @id_controle_frequencia, codigo_tema =  @codigo_tema, descricao =  @descricao, carga_horaria_exigida =  @carga_horaria_exigida");
                sb.Append(" WHERE id_controle_frequencia_legendas = @id_controle_frequencia_legendas");
            }

            // Lowercasing the whole statement also lowercases the placeholders, which is why the
            // parameter names below are all lowercase.
            IMyCommand cmd = dbUtil.GetMyCommand((sb.ToString().ToLower()));
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_controle_frequencia_legendas", MyDbTypes.NUMERICO, (object)ID_CONTROLE_FREQUENCIA_LEGENDAS);
            cmd.AddParameter("@id_controle_frequencia", MyDbTypes.NUMERICO, (object)ID_CONTROLE_FREQUENCIA);
            cmd.AddParameter("@codigo_tema", MyDbTypes.NUMERICO, (object)CODIGO_TEMA);
            cmd.AddParameter("@descricao", MyDbTypes.STRING, (object)DESCRICAO);
            cmd.AddParameter("@carga_horaria_exigida", MyDbTypes.NUMERICO, (object)CARGA_HORARIA_EXIGIDA);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_CONTROLE_FREQUENCIA_LEGENDAS;
        }

        public void dbAtualizaDtSinc(int id_controle_frequencia_legendas)
        {
            // Sets data_sincronizacao to current_timestamp for one legend row.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_controle_frequencia_legendas = {0}", id_controle_frequencia_legendas), true);
        }

        public string  GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_controle_frequencia_legendas";
        }
        public string GetTableName()
        {
            return _tabela;
        }

		/// <summary>
		/// The exclusion date is ignored, and the row is deleted outright.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

		/// <summary>
		/// Returns every legend whose parent is the given attendance-control id. Because id is an
		/// int concatenated into the text, id 12 yields where id_controle_frequencia = 12.
		/// </summary>
		public static DataTable dbGetControleFrequenciaLegendasByIdControleFrequencia(int id)
		{
			DataTable dtRetorno = new DataTable();
			dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where id_controle_frequencia = " + id);
			return dtRetorno;
		}
    }
}
