/*
 * Reads and writes rows of veiculos_cores_tbl, each holding an id and a descricao. dbWrite unpacks
 * an object array into dbWriteSinc, which inserts or updates through a parameterised command and
 * returns the id. Lookups by id or exact descricao, listing and deletion send formatted SQL text
 * through SingleConnect.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosCores : IDBClass
    {
        static string _tabela = "veiculos_cores_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_veiculos_cores={0}",id));

	    }
        
       public static DataTable dbGetVeiculosCores()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable tabela = new DataTable();
            // Doubling each backslash and single quote keeps the value inside the quoted literal;
            // a null descricao is formatted as an empty string.
            string descricaoSegura = descricao == null ? null : descricao.Replace("\\", "\\\\").Replace("'", "''");
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE descricao='{0}'", descricaoSegura));
        }
        
        public void dbDelete(int id_veiculos_cores)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_cores = {0}", id_veiculos_cores),true);
        }

        /// <summary>
        /// The deletion date is not used, so the row is removed exactly as the one-argument
        /// overload removes it.
        /// </summary>
        public void dbDelete(int id_veiculos_cores, DateTime data_hora_exclusao)
        {
            dbDelete(id_veiculos_cores);
        }

        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_CORES = (int) Args[ 0 ];
            string DESCRICAO = (string) Args[ 1 ];
            
            return dbWriteSinc ( ID_VEICULOS_CORES, DESCRICAO, 'X' );
        }
        
        /// <summary>
        /// For example, id 7 with Acao 'X' updates descricao of row 7. Id 7 with Acao 'I' inserts a
        /// new row under the id from dbUtil.GetUltId and returns that id instead of 7.
        /// </summary>
        public int dbWriteSinc( int ID_VEICULOS_CORES, string DESCRICAO, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_CORES == 0 || Acao == 'I' )
            {
                ID_VEICULOS_CORES = dbBase.dbUtil.GetUltId( _tabela, "id_veiculos_cores" );
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_cores, descricao)");
                sBuilder.Append("VALUES (@id_veiculos_cores, @descricao)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao");
                sBuilder.Append(" WHERE id_veiculos_cores = @id_veiculos_cores");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_cores", MyDbTypes.Int, ID_VEICULOS_CORES );
            dbCOmmand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_CORES;
        }
     
        public void dbAtualizaDtSinc(int id_veiculos_cores)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_cores = {0}", id_veiculos_cores),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_veiculos_cores";
        }
        /// <summary>
        /// Returns a literal equal to _tabela, so the two must be kept in step.
        /// </summary>
        public string GetTableName()
        {
            return "veiculos_cores_tbl";
        }
       
    }
}
