/*
 * Reads and writes rows of veiculos_abastecimentos_tbl, each holding km_abastecimento, a fuel id,
 * quantidade_litros, valor_litro, valor, a vehicle id, an agent id and a date. Lookups and deletes
 * send formatted SQL text through SingleConnect and return DataTable results. Writes go from
 * dbWrite, which unpacks a positional object array, to dbWriteSinc, which builds a parameterised
 * INSERT or UPDATE through dbUtil.GetMyCommand and returns the row id.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosAbastecimentos : IDBClass
    {
        static string _tabela = "veiculos_abastecimentos_tbl";
 
   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_veiculos_abastecimentos={0}",id));

	    }
        
       public static DataTable dbGetVeiculosAbastecimentos()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
        
        public void dbDelete(int id_veiculos_abastecimentos)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_abastecimentos = {0}", id_veiculos_abastecimentos),true);
        }

        /// <summary>
        /// Args must hold boxed values in exactly this order and type: int, int, int, double,
        /// double, double, int, int, DateTime. Unboxing needs the exact type, so a boxed long or
        /// decimal throws InvalidCastException, and a null element throws NullReferenceException.
        /// </summary>
        public int dbWrite(object [] Args)
        {
            int ID_VEICULOS_ABASTECIMENTOS = (int) Args[ 0 ];
            int KM_ABASTECIMENTO = (int) Args[ 1 ];
            int ID_VEICULOS_COMBUSTIVEIS = (int) Args[ 2 ];
            double QUANTIDADE_LITROS = (double) Args[ 3 ];
            double VALOR_LITRO = (double) Args[ 4 ];
            double VALOR = (double) Args[ 5 ];
            int ID_VEICULOS = (int) Args[ 6 ];
            int ID_AGENTES = (int) Args[ 7 ];
            DateTime DATA = (DateTime) Args[ 8 ];
            
            return dbWriteSinc ( ID_VEICULOS_ABASTECIMENTOS, KM_ABASTECIMENTO, ID_VEICULOS_COMBUSTIVEIS, QUANTIDADE_LITROS, VALOR_LITRO, VALOR, ID_VEICULOS, ID_AGENTES, DATA, 'X' );
        }
        
        /// <summary>
        /// Acao 'I' forces an insert even when the id is nonzero; otherwise a zero id inserts and
        /// any other id updates that row. For example, id 0 with 'X' inserts, while id 12 with 'X'
        /// rewrites every column of row 12 except the key. Returns the id written.
        /// </summary>
        public int dbWriteSinc( int ID_VEICULOS_ABASTECIMENTOS, int KM_ABASTECIMENTO, int ID_VEICULOS_COMBUSTIVEIS, double QUANTIDADE_LITROS, double VALOR_LITRO, double VALOR, int ID_VEICULOS, int ID_AGENTES, DateTime DATA, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_ABASTECIMENTOS == 0 || Acao == 'I' )
            {
                // The caller's id is replaced by the value from dbUtil.GetUltId, and that value is
                // the one returned.
                ID_VEICULOS_ABASTECIMENTOS = dbBase.dbUtil.GetUltId( _tabela, "id_veiculos_abastecimentos" );
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_abastecimentos, km_abastecimento, id_veiculos_combustiveis, quantidade_litros, valor_litro, valor, id_veiculos, id_agentes, data)");
                sBuilder.Append("VALUES (@id_veiculos_abastecimentos, @km_abastecimento, @id_veiculos_combustiveis, @quantidade_litros, @valor_litro, @valor, @id_veiculos, @id_agentes, @data)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET km_abastecimento =  @km_abastecimento, id_veiculos_combustiveis =  @id_veiculos_combustiveis, quantidade_litros =  @quantidade_litros, valor_litro =  @valor_litro, valor =  @valor, id_veiculos =  @id_veiculos, id_agentes = @id_agentes, data = @data ");
                sBuilder.Append(" WHERE id_veiculos_abastecimentos = @id_veiculos_abastecimentos");
            }
            // The whole SQL text is lower-cased before the command is built, so the parameter
            // names added below are lower case to match it.
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_abastecimentos", MyDbTypes.Int, ID_VEICULOS_ABASTECIMENTOS );
            dbCOmmand.AddParameter("@km_abastecimento", MyDbTypes.Int, KM_ABASTECIMENTO );
            dbCOmmand.AddParameter("@id_veiculos_combustiveis", MyDbTypes.Int, ID_VEICULOS_COMBUSTIVEIS );
            dbCOmmand.AddParameter("@quantidade_litros", MyDbTypes.Double, QUANTIDADE_LITROS );
            dbCOmmand.AddParameter("@valor_litro", MyDbTypes.Double, VALOR_LITRO );
            dbCOmmand.AddParameter("@valor", MyDbTypes.Double, VALOR );
            dbCOmmand.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS );
            dbCOmmand.AddParameter("@id_agentes", MyDbTypes.Int, ID_AGENTES );
            dbCOmmand.AddParameter("@data", MyDbTypes.Date, DATA );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_ABASTECIMENTOS;
        }
        
        
        /// <summary>
        /// Lists one vehicle's rows, adding the agent's nome as agente_nome and the fuel's
        /// descricao as comb_descricao. Both joins are inner, so a row whose agent or fuel id has
        /// no match is left out.
        /// </summary>
        public static DataTable dbGetByIDVeiculos(int idVeiculos)
        {
            DataTable tabela = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select veiculos_abastecimentos_tbl.*, agentes_tbl.nome as agente_nome, comb.descricao as comb_descricao from veiculos_abastecimentos_tbl inner join agentes_tbl on agentes_tbl.id_agentes = veiculos_abastecimentos_tbl.id_agentes inner join veiculos_combustiveis_tbl comb on comb.id_veiculos_combustiveis = veiculos_abastecimentos_tbl.id_veiculos_combustiveis  WHERE id_veiculos={0}", idVeiculos));
        }
        
        public void dbAtualizaDtSinc(int id_veiculos_abastecimentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_abastecimentos = {0}", id_veiculos_abastecimentos),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        
        public string GetPkName()
        {
            return "id_veiculos_abastecimentos";
        }
        
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is ignored, and the row is deleted through the one-argument overload.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    
        
       
    }
}
