/*
 * Manages rows of veiculos_manutencoes_itens_tbl, keyed by ID_VEICULOS_MANUTENCOES_ITENS, and
 * lists them against the links kept in veiculos_manutxitens_tbl. dbGetVeiculosManutCadListaItens
 * first asks dbGetVerificacao whether a given maintenance id has any links, then runs one of two
 * queries. Writes go from dbWrite to dbWriteSinc, which sends a parameterised INSERT or UPDATE and
 * returns the id.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosManutCad : IDBClass
    {
        static string _tabela = "veiculos_manutencoes_itens_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE ID_VEICULOS_MANUTENCOES_ITENS={0}",id));

	    }
        
       public static DataTable dbGetVeiculosManutCad()
	   {
           DataTable tabela = new DataTable();
		   return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
       /// <summary>
       /// The argument, named id_veiculos, is compared with id_veiculos_manutencoes both in
       /// dbGetVerificacao and in the query. When links exist, the RIGHT JOIN keeps every item at
       /// least once. Items linked to that id get CHECADO 'S' with placa and ids; the rest get
       /// nulls and 'N'. Example: id 5 linked once each to 2 of 10 items gives 10 rows, 2 checked.
       /// </summary>
       public static DataTable dbGetVeiculosManutCadListaItens(int id_veiculos)
       {
           DataTable tabela = new DataTable();
           if (dbGetVerificacao(id_veiculos))
           {
               String Sql = "SELECT fn_formata_placa(vei.placa) AS placa,itens.descricao, CASE WHEN manut.id_veiculos_manutencoes = " + id_veiculos + " THEN 'S' ELSE 'N' END AS CHECADO , vei.id_veiculos,manut.id_veiculos_manutencoes, itens.id_veiculos_manutencoes_itens";
               Sql +=" FROM veiculos_manutencoes_tbl manut INNER JOIN veiculos_tbl vei ON vei.id_veiculos = manut.id_veiculos ";
               Sql += " INNER JOIN veiculos_manutxitens_tbl mxi ON mxi.id_veiculos_manutencoes = manut.id_veiculos_manutencoes ";
               Sql += " RIGHT JOIN veiculos_manutencoes_itens_tbl itens ON itens.id_veiculos_manutencoes_itens = mxi.id_veiculos_manutencoes_itens ";
               // The id filter sits in the RIGHT JOIN's ON clause, not in a WHERE. Items linked
               // only to other maintenances are therefore kept, unmatched, rather than dropped.
               Sql += " AND ( manut.id_veiculos_manutencoes = " + id_veiculos + " OR ISNULL(manut.id_veiculos_manutencoes))";

               tabela = SingleConnect.ExecuteQueryLivre(Sql);
           }
           else
           {
               // With no links, no item can be checked, so every item is listed with a null
               // id_veiculos_manutencoes and 'N'. This result has no placa or id_veiculos column,
               // so callers must handle both shapes.
               string Sql = "SELECT itens.descricao, (NULL) AS id_veiculos_manutencoes, itens.id_veiculos_manutencoes_itens , 'N' AS CHECADO FROM veiculos_manutencoes_itens_tbl itens ";


               tabela = SingleConnect.ExecuteQueryLivre(Sql);

           }
           return tabela;
       }
        /// <summary>
        /// Returns true when at least one link row carries this maintenance id, and false when
        /// there are none.
        /// </summary>
        public static bool dbGetVerificacao(int id_veiculos_manutencoes)
        {
            DataTable tabela = new DataTable();
            String Sql = "SELECT mxi.* " +
                " FROM veiculos_manutxitens_tbl mxi  ";
            Sql += " where mxi.id_veiculos_manutencoes = " + id_veiculos_manutencoes;

            tabela = SingleConnect.ExecuteQueryLivre(Sql);
            if (tabela.Rows.Count>0)
            {
                return true;
            }
            return false;
        }
        
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable tabela = new DataTable();
            string descricaoSegura = descricao == null ? null : descricao.Replace("\\", "\\\\").Replace("'", "''");
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE descricao='{0}'", descricaoSegura));
        }

        public void dbDelete(int id_veiculos_manutencoes_cad)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where ID_VEICULOS_MANUTENCOES_ITENS = {0}", id_veiculos_manutencoes_cad),true);
        }

        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_MANUTENCOES_ITENS = (int) Args[ 0 ];
            string DESCRICAO = (string) Args[ 1 ];
            
            return dbWriteSinc ( ID_VEICULOS_MANUTENCOES_ITENS, DESCRICAO, 'X' );
        }
        
        public int dbWriteSinc( int ID_VEICULOS_MANUTENCOES_ITENS, string DESCRICAO, char Acao )
        {
            StringBuilder sBuilder;
            if ( ID_VEICULOS_MANUTENCOES_ITENS == 0 || Acao == 'I' )
            {
                ID_VEICULOS_MANUTENCOES_ITENS = dbBase.dbUtil.GetUltId( _tabela, "ID_VEICULOS_MANUTENCOES_ITENS" );
                // The insert fills regulamentado with a fixed literal rather than a parameter, and
                // the update leaves that column untouched.
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (ID_VEICULOS_MANUTENCOES_ITENS, descricao, regulamentado)");
                sBuilder.Append("VALUES (@ID_VEICULOS_MANUTENCOES_ITENS, @descricao,'N'   )");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao ");
                sBuilder.Append(" WHERE ID_VEICULOS_MANUTENCOES_ITENS = @ID_VEICULOS_MANUTENCOES_ITENS");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand( sBuilder.ToString().ToLower() );
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@ID_VEICULOS_MANUTENCOES_ITENS", MyDbTypes.Int, ID_VEICULOS_MANUTENCOES_ITENS );
            dbCOmmand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO );
            
            SingleConnect.ExecuteCMDLivre( dbCOmmand.GetCommand() , true);
            return ID_VEICULOS_MANUTENCOES_ITENS;
        }
     
        public void dbAtualizaDtSinc(int ID_VEICULOS_MANUTENCOES_ITENS)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where ID_VEICULOS_MANUTENCOES_ITENS = {0}", ID_VEICULOS_MANUTENCOES_ITENS),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        
        public string GetPkName()
        {
            return "ID_VEICULOS_MANUTENCOES_ITENS";
        }
        
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is not used, and the item row is deleted outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
