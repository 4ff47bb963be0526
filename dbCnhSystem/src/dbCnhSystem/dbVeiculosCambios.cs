/*
 * Reads and writes rows of veiculos_cambios_tbl, each holding an id and a descricao. Every select
 * adds regulamentado_formatado, which is 'Sim' when regulamentado is 'S' and 'Não' for any other
 * value, NULL included. dbWrite unpacks an object array and passes it to dbWriteSinc, which
 * inserts or updates through a parameterised command and returns the id. Lookups and deletes send
 * formatted SQL text through SingleConnect.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosCambios : IDBClass
    {
        static string _tabela = "veiculos_cambios_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select *, case regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_formatado from " + _tabela + " WHERE id_veiculos_cambios={0}",id));

	    }
        
       public static DataTable dbGetVeiculosCambios()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select *, case regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_formatado  from " + _tabela);

	    }
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable tabela = new DataTable();
            // Each backslash and each single quote is doubled, so the value stays inside the
            // quoted literal below; for example a'b becomes a''b. A null descricao stays null, and
            // string.Format writes it as an empty string.
            string descricaoSegura = descricao == null ? null : descricao.Replace("\\", "\\\\").Replace("'", "''");
		    return SingleConnect.ExecuteQueryLivre(string.Format("select *, case regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_formatado from " + _tabela + " WHERE descricao='{0}'", descricaoSegura));
        }
        
        public void dbDelete(int id_veiculos_cambios)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_cambios = {0}", id_veiculos_cambios),true);
        }

        /// <summary>
        /// Args[0] must be a boxed int and Args[1] a string or null; any other type throws
        /// InvalidCastException.
        /// </summary>
        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_CAMBIOS = (int) Args[ 0 ];
            string DESCRICAO = (string) Args[ 1 ];
            
            return dbWriteSinc ( ID_VEICULOS_CAMBIOS, DESCRICAO, 'X' );
        }
        
        /// <summary>
        /// An id of 0 or Acao 'I' inserts a row under an id from dbUtil.GetUltId; otherwise only
        /// descricao is updated. The INSERT names only the id and descricao columns, so
        /// regulamentado gets whatever the table itself supplies.
        /// </summary>
        public int dbWriteSinc( int ID_VEICULOS_CAMBIOS, string DESCRICAO, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_CAMBIOS == 0 || Acao == 'I' )
            {
                ID_VEICULOS_CAMBIOS = dbBase.dbUtil.GetUltId( _tabela, "id_veiculos_cambios" );
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_cambios, descricao)");
                sBuilder.Append("VALUES (@id_veiculos_cambios, @descricao)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao");
                sBuilder.Append(" WHERE id_veiculos_cambios = @id_veiculos_cambios");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_cambios", MyDbTypes.Int, ID_VEICULOS_CAMBIOS );
            dbCOmmand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_CAMBIOS;
        }
     
        public void dbAtualizaDtSinc(int id_veiculos_cambios)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_cambios = {0}", id_veiculos_cambios),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_veiculos_cambios";
        }
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// Ignores the date and deletes the row outright through the one-argument overload.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
       
    }
}
