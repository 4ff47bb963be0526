/*
 * Reads and writes rows of veiculos_fabricantes_tbl, each holding an id and a descricao. dbWrite
 * unpacks an object array into dbWriteSinc, which picks INSERT or UPDATE, sends a parameterised
 * command and returns the id. Lookups by id or exact descricao, listing and deletion send
 * formatted SQL text through SingleConnect.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosFabricantes : IDBClass
    {
        static string _tabela = "veiculos_fabricantes_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_veiculos_fabricantes={0}",id));

	    }
        
       public static DataTable dbGetVeiculosFabricantes()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable tabela = new DataTable();
            // Backslashes and single quotes are doubled so the text stays within the quotes; for
            // example a'b is sent as a''b, and a null becomes an empty literal.
            string descricaoSegura = descricao == null ? null : descricao.Replace("\\", "\\\\").Replace("'", "''");
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE descricao='{0}'", descricaoSegura));
        }
        
        public void dbDelete(int id_veiculos_fabricantes)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_fabricantes = {0}", id_veiculos_fabricantes),true);
        }

        /// <summary>
        /// Args[0] must be a boxed int and Args[1] a string or null, or the cast throws.
        /// </summary>
        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_FABRICANTES = (int) Args[ 0 ];
            string DESCRICAO = (string) Args[ 1 ];
            
            return dbWriteSinc ( ID_VEICULOS_FABRICANTES, DESCRICAO, 'X' );
        }
        
        /// <summary>
        /// With id 0 or Acao 'I', a new row is inserted under the id from dbUtil.GetUltId and that
        /// id is returned. Otherwise only descricao of the given row changes, and the given id is
        /// returned.
        /// </summary>
        public int dbWriteSinc( int ID_VEICULOS_FABRICANTES, string DESCRICAO, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_FABRICANTES == 0 || Acao == 'I' )
            {
                ID_VEICULOS_FABRICANTES = dbBase.dbUtil.GetUltId( _tabela, "id_veiculos_fabricantes" );
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_fabricantes, descricao)");
                sBuilder.Append("VALUES (@id_veiculos_fabricantes, @descricao)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao");
                sBuilder.Append(" WHERE id_veiculos_fabricantes = @id_veiculos_fabricantes");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_fabricantes", MyDbTypes.Int, ID_VEICULOS_FABRICANTES );
            dbCOmmand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_FABRICANTES;
        }
     
        public void dbAtualizaDtSinc(int id_veiculos_fabricantes)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_fabricantes = {0}", id_veiculos_fabricantes),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        
        public string GetPkName()
        {
            return "id_veiculos_fabricantes";
        }
        
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is ignored; deletion goes through the one-argument overload.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
        
       
    }
}
