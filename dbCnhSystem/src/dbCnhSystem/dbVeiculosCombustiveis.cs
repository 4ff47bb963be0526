/*
 * Reads and writes rows of veiculos_combustiveis_tbl, each holding an id and a descricao;
 * dbVeiculosAbastecimentos joins this table to show comb_descricao. dbWrite unpacks an object
 * array and passes it to dbWriteSinc, which chooses between a parameterised INSERT and UPDATE and
 * returns the id. Lookups and deletes send formatted SQL text through SingleConnect.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosCombustiveis : IDBClass
    {
        static string _tabela = "veiculos_combustiveis_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_veiculos_combustiveis={0}",id));

	    }
        
       public static DataTable dbGetVeiculosCombustiveis()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable tabela = new DataTable();
            // Backslashes and single quotes are doubled before the text is placed between quotes.
            // The match is exact, with no wildcard, so a descricao differing only in spacing finds
            // nothing.
            string descricaoSegura = descricao == null ? null : descricao.Replace("\\", "\\\\").Replace("'", "''");
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE descricao='{0}'", descricaoSegura));
        }
        
        public void dbDelete(int id_veiculos_combustiveis)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_combustiveis = {0}", id_veiculos_combustiveis),true);
        }

        /// <summary>
        /// The date is dropped, and the row is deleted outright by the overload above.
        /// </summary>
        public void dbDelete(int id_veiculos_combustiveis, DateTime data_hora_exclusao)
        {
            dbDelete(id_veiculos_combustiveis);
        }

        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_COMBUSTIVEIS = (int) Args[ 0 ];
            string DESCRICAO = (string) Args[ 1 ];
            
            return dbWriteSinc ( ID_VEICULOS_COMBUSTIVEIS, DESCRICAO, 'X' );
        }
        
        /// <summary>
        /// Returns the id written. That is a new one from dbUtil.GetUltId when the id is 0 or Acao
        /// is 'I'; otherwise it is the id passed in, whose descricao is overwritten. dbWrite always
        /// passes 'X', so for dbWrite only a zero id inserts.
        /// </summary>
        public int dbWriteSinc( int ID_VEICULOS_COMBUSTIVEIS, string DESCRICAO, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_COMBUSTIVEIS == 0 || Acao == 'I' )
            {
                ID_VEICULOS_COMBUSTIVEIS = dbBase.dbUtil.GetUltId( _tabela, "id_veiculos_combustiveis" );
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_combustiveis, descricao)");
                sBuilder.Append("VALUES (@id_veiculos_combustiveis, @descricao)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao");
                sBuilder.Append(" WHERE id_veiculos_combustiveis = @id_veiculos_combustiveis");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_combustiveis", MyDbTypes.Int, ID_VEICULOS_COMBUSTIVEIS );
            dbCOmmand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_COMBUSTIVEIS;
        }
     
        public void dbAtualizaDtSinc(int id_veiculos_combustiveis)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_combustiveis = {0}", id_veiculos_combustiveis),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_veiculos_combustiveis";
        }
        /// <summary>
        /// Returns a literal rather than _tabela, so the two must be changed together.
        /// </summary>
        public string GetTableName()
        {
            return "veiculos_combustiveis_tbl";
        }
       
    }
}
