/*
 * Reads and writes rows of veiculos_documentacao_tbl, each holding tipo, vencimento, id_veiculos,
 * ano_vigencia, valor and id_agentes. dbGetByIDVeiculos lists one vehicle's rows with the agent's
 * name and a text label for tipo. Writes go from dbWrite, which unpacks a positional object array,
 * to dbWriteSinc, which builds a parameterised INSERT or UPDATE and returns the id. Other lookups
 * and deletes send formatted SQL text through SingleConnect.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbVeiculosDocumentacao : IDBClass
    {
        static string _tabela = "veiculos_documentacao_tbl";

   	    public DataTable dbGetByID(int id)
	    {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_veiculos_documentacao={0}",id));

	    }
        /// <summary>
        /// TIPO_FORMATADO maps tipo 1 to 'IPVA', 2 to 'Licenciamento', 3 to 'DPVAT' and 4 to
        /// 'Seguro Auto', and any other value to an empty string. The inner join drops rows whose
        /// id_agentes has no match in agentes_tbl.
        /// </summary>
        public static DataTable dbGetByIDVeiculos(int idVeiculos)
        {
            DataTable tabela = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("SELECT doc.*, age.nome AS agente_nome, CASE doc.tipo WHEN 1 THEN 'IPVA' WHEN 2 THEN 'Licenciamento' WHEN 3 THEN 'DPVAT' WHEN 4 THEN 'Seguro Auto' ELSE '' END AS TIPO_FORMATADO " +
                " FROM veiculos_documentacao_tbl doc INNER JOIN agentes_tbl age ON age.id_agentes = doc.id_agentes " +
                " WHERE doc.id_veiculos={0}", idVeiculos));
        }
       public static DataTable dbGetVeiculosDocumentacao()
	   {
            DataTable dt = new DataTable();
		    return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

	    }
        
        public void dbDelete(int id_veiculos_documentacao)
		{
           SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_veiculos_documentacao = {0}", id_veiculos_documentacao),true);
        }

        /// <summary>
        /// Args must hold boxed values in this order: int, int, DateTime, int, int, double, int. A
        /// value of another type, or a null, throws when it is unboxed.
        /// </summary>
        public int dbWrite(object [] Args)
        {
            
            int ID_VEICULOS_DOCUMENTACAO = (int) Args[ 0 ];
            int TIPO = (int) Args[ 1 ];
            DateTime VENCIMENTO = (DateTime) Args[ 2 ];
            int ID_VEICULOS = (int) Args[ 3 ];
            int ANO_VIGENCIA = (int) Args[ 4 ];
            double VALOR = (double) Args[ 5 ];
            int ID_AGENTES = (int) Args[ 6 ];
            
            return dbWriteSinc ( ID_VEICULOS_DOCUMENTACAO, TIPO, VENCIMENTO, ID_VEICULOS, ANO_VIGENCIA, VALOR, ID_AGENTES, 'X' );
        }

        /// <summary>
        /// Zero id or Acao 'I' inserts under an id from dbUtil.GetUltId. Otherwise every column
        /// except the key is overwritten, id_veiculos included, so an update can move a row to
        /// another vehicle.
        /// </summary>
        public int dbWriteSinc(int ID_VEICULOS_DOCUMENTACAO, int TIPO, DateTime VENCIMENTO, int ID_VEICULOS, int ANO_VIGENCIA, double VALOR, int ID_AGENTES, char Acao)
        {
            StringBuilder sBuilder;
            if (ID_VEICULOS_DOCUMENTACAO == 0 || Acao == 'I')
            {
                ID_VEICULOS_DOCUMENTACAO = dbBase.dbUtil.GetUltId(_tabela, "id_veiculos_documentacao");
                sBuilder = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos_documentacao, tipo, vencimento, id_veiculos, ano_vigencia, valor, id_agentes)");
                sBuilder.Append("VALUES (@id_veiculos_documentacao, @tipo, @vencimento, @id_veiculos, @ano_vigencia, @valor, @id_agentes)");
            }
            else
            {
                sBuilder = new StringBuilder("UPDATE " + _tabela + " SET tipo =  @tipo, vencimento =  @vencimento, id_veiculos =  @id_veiculos, ano_vigencia =  @ano_vigencia, valor =  @valor, id_agentes =  @id_agentes");
                sBuilder.Append(" WHERE id_veiculos_documentacao = @id_veiculos_documentacao");
            }
            IMyCommand dbCOmmand = dbUtil.GetMyCommand(sBuilder.ToString().ToLower());
            dbCOmmand.ChangeCommandType(CommandType.Text);
            dbCOmmand.AddParameter("@id_veiculos_documentacao", MyDbTypes.Int, ID_VEICULOS_DOCUMENTACAO);
            dbCOmmand.AddParameter("@tipo", MyDbTypes.Int, TIPO);
            // Only vencimento goes through Util.Util.PreparaNull and is typed as Timestamp; all
            // the other values are passed as they are.
            dbCOmmand.AddParameter("@vencimento", MyDbTypes.Timestamp, Util.Util.PreparaNull(VENCIMENTO));
            dbCOmmand.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS);
            dbCOmmand.AddParameter("@ano_vigencia", MyDbTypes.Int, ANO_VIGENCIA);
            dbCOmmand.AddParameter("@valor", MyDbTypes.Double, VALOR);
            dbCOmmand.AddParameter("@id_agentes", MyDbTypes.Int, ID_AGENTES);

            SingleConnect.ExecuteCMDLivre(dbCOmmand.GetCommand(), true);
            return ID_VEICULOS_DOCUMENTACAO;
        }
     
        public void dbAtualizaDtSinc(int id_veiculos_documentacao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_documentacao = {0}", id_veiculos_documentacao),true);
        }
     
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        
        public string GetPkName()
        {
            return "id_veiculos_documentacao";
        }
        
        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is ignored, and the row is deleted outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
        
       
    }
}
