/*
 * Keeps file attachments of processes in processos_artefatos_tbl: reads filter out soft-deleted
 * rows, and two queries narrow one process's files to contract or cancellation types through
 * parametros_tbl. dbWrite unpacks a positional array into dbWriteSinc, which inserts under an id
 * taken from dbUtil.GetUltId when the id is 0, and otherwise updates the row. Deletion stamps
 * data_hora_exclusao instead of removing the row. A code check and a read of
 * codigo_artefatos_proximo_vw work on the codigo column.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    /// <summary>
    /// Stores files attached to a process (content, extension, code); contract and cancellation
    /// files are told apart by item types taken from per-user parameters.
    /// </summary>
    public class dbProcessosArtefatos: IDBClass
    {
        /// <summary>
        /// Base table for every read, write, soft delete and sync stamp in this class, and the
        /// value GetTableName reports.
        /// </summary>
        static string _tabela = "processos_artefatos_tbl";

        /// <summary>
        /// Used only by dbExisteCodigoArtefato; for example a code O'K is embedded as O''K so it
        /// stays one quoted literal.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// The id is formatted as an integer, so it needs no escaping; a soft-deleted or unknown id
        /// yields an empty table.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_processos_artefatos={0} and data_hora_exclusao is null", id));
        }

        /// <summary>
        /// Returns every non-deleted attachment of every process, with no ordering.
        /// </summary>
        public static DataTable dbGetProcessosArtefatos()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from {0} where data_hora_exclusao is null", _tabela));
        }


        /// <summary>
        /// conteudo is not selected, so these rows carry only metadata. An unknown process, or a
        /// user with no ID_TIPO_ITENS_CONTRATO parameter row, makes the inner joins return an empty
        /// table.
        /// </summary>
        public static DataTable dbGetProcessosArtefatosByIdItensTipoItens(int IdProcesso)
        {
            DataTable dt = new DataTable();

            // The join on chave 'ID_TIPO_ITENS_CONTRATO' and the user of the process limits the
            // rows to the contract type configured for that user.
            return SingleConnect.ExecuteQueryLivre(String.Format(@"SELECT
                                        art.id_processos_artefatos, 
                                        art.id_processos, 
                                        art.`id_itens_tipo_itens`, 
                                        art.`extensao`, 
                                        art.`data_hora_inclusao`, 
                                        art.`data_hora_exclusao`, 
                                        art.`codigo`  
                                    FROM processos_artefatos_tbl  art  
	                                    INNER JOIN processos_tbl proc ON proc.`id_processos`=art.`id_processos`
	                                    INNER JOIN parametros_tbl ON parametros_tbl.`chave` = 'ID_TIPO_ITENS_CONTRATO' 
						                        AND parametros_tbl.`id_usuarios`=proc.`id_usuarios`
		                                WHERE art.data_hora_exclusao IS NULL 
			                                AND parametros_tbl.`valor` = art.`id_itens_tipo_itens` 
                                            AND art.id_processos={0}", IdProcesso));
        }

        /// <summary>
        /// An attachment whose type matches neither the contract nor the cancellation parameter
        /// appears in neither query.
        /// </summary>
        public static DataTable dbGetProcessosArtefatosDistratoByIdItensTipoItens(int IdProcesso)
        {
            DataTable dt = new DataTable();

            // Same as the contract query, but keyed on the 'ID_TIPO_ITENS_DISTRATO' parameter.
            return SingleConnect.ExecuteQueryLivre(String.Format(@"SELECT
                                        art.id_processos_artefatos, 
                                        art.id_processos, 
                                        art.`id_itens_tipo_itens`, 
                                        art.`extensao`, 
                                        art.`data_hora_inclusao`, 
                                        art.`data_hora_exclusao`, 
                                        art.`codigo`  
                                    FROM processos_artefatos_tbl  art  
	                                    INNER JOIN processos_tbl proc ON proc.`id_processos`=art.`id_processos`
	                                    INNER JOIN parametros_tbl ON parametros_tbl.`chave` = 'ID_TIPO_ITENS_DISTRATO' 
						                        AND parametros_tbl.`id_usuarios`=proc.`id_usuarios`
		                                WHERE art.data_hora_exclusao IS NULL 
			                                AND parametros_tbl.`valor` = art.`id_itens_tipo_itens` 
                                            AND art.id_processos={0}", IdProcesso));
        }

        /// <summary>
        /// Uses the current time from dbFunction.GetDataHoraAtual, which the two-argument overload
        /// formats into the update.
        /// </summary>
        public void dbDelete(int id_processos_artefatos)
        {
            dbDelete(id_processos_artefatos, dbFunction.GetDataHoraAtual());
        }

        /// <summary>
        /// Args order is fixed: 0 attachment id (0 for new), 1 process id, 2 item type id, 3
        /// content bytes, 4 extension, 5 code. Each cast unboxes directly, so a slot holding
        /// another type throws InvalidCastException. 'X' is passed, so only a zero id selects the
        /// insert.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_PROCESSOS_ARTEFATOS = (int)Args[0];
            int ID_PROCESSOS = (int)Args[1];
            int ID_ITENS = (int)Args[2];
            byte[] CONTEUDO = (byte[])Args[3];

            string EXTENSAO = (string)Args[4];
            string CODIGO = (string)Args[5];

            return dbWriteSinc(ID_PROCESSOS_ARTEFATOS, ID_PROCESSOS, ID_ITENS, CONTEUDO, EXTENSAO, CODIGO, 'X');
        }

        /// <summary>
        /// Returns the id of the row written. On insert that is the id fetched here; on update it
        /// is the id passed in, even when no row matches it.
        /// </summary>
        public int dbWriteSinc(int ID_PROCESSOS_ARTEFATOS, int ID_PROCESSOS, int ID_ITENS, byte[] CONTEUDO, string EXTENSAO, string CODIGO, char Acao)
        {
            StringBuilder Stringsql;
            IMyCommand myCommand;

            // Forces Acao to 'I' so that the timestamp parameter below is added whenever the
            // insert path runs, including the case where the id is 0.
            if (ID_PROCESSOS_ARTEFATOS == 0 || Acao == 'I') //inclusão de itens
            {
                Acao = 'I';
                // The id is taken from dbUtil.GetUltId before inserting rather than generated by
                // the database; it is returned to the caller.
                ID_PROCESSOS_ARTEFATOS = dbUtil.GetUltId(_tabela, "id_processos_artefatos");
                Stringsql = new StringBuilder("INSERT INTO " + _tabela + " (id_processos_artefatos, id_processos, id_itens_tipo_itens, conteudo, extensao, data_hora_inclusao, codigo)");
                Stringsql.Append("VALUES (@id_processos_artefatos, @id_processos, @id_itens, @conteudo, @extensao, @data_hora_inclusao, @codigo)");
            }
            else
            {
                Stringsql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_itens_tipo_itens =  @id_itens, conteudo =  @conteudo, extensao =  @extensao, codigo = @codigo");
                Stringsql.Append(" WHERE id_processos_artefatos = @id_processos_artefatos");
            }

            // The statement is lowercased before the parameters are added, so the table name and
            // every parameter name below must match in lowercase.
            myCommand = dbUtil.GetMyCommand(Stringsql.ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);

            // On insert this is the pre-fetched id written into the new row; on update it selects
            // the row in the WHERE clause.
            myCommand.AddParameter("@id_processos_artefatos", MyDbTypes.Int, ID_PROCESSOS_ARTEFATOS);
            myCommand.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
            myCommand.AddParameter("@id_itens", MyDbTypes.Int, ID_ITENS);
            // The file content is bound as a binary parameter, so the bytes never pass through
            // string formatting.
            myCommand.AddParameter("@conteudo", MyDbTypes.Binary, CONTEUDO);
            myCommand.AddParameter("@extensao", MyDbTypes.UShort, EXTENSAO);

            // Only the insert names @data_hora_inclusao; updates keep the original inclusion time.
            if (Acao == 'I')
            {
                myCommand.AddParameter("@data_hora_inclusao", MyDbTypes.Timestamp, dbFunction.GetDataHoraAtual());
            }
            myCommand.AddParameter("@codigo", MyDbTypes.UShort, CODIGO);

            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            // The id is returned after the command runs, without reading anything back from the
            // database.
            return ID_PROCESSOS_ARTEFATOS;
        }

        public void dbAtualizaDtSinc(int id_processos_artefatos)
        {
            // The sync time comes from the database clock rather than the client.
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_artefatos = {0}", id_processos_artefatos), true);

        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_processos_artefatos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

       

        /// <summary>
        /// The HH format writes 24-hour hours, so 2 PM becomes 14; milliseconds are dropped.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            // Soft delete writes dtExclusao with its time, and rows that are already deleted keep
            // their first deletion date.
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao='{0}' where id_processos_artefatos = {1} and data_hora_exclusao is null",dtExclusao.ToString("yyyy-MM-dd HH:mm:ss"), id), true);
        }

        /// <summary>
        /// The query has no placeholders, so String.Format returns it unchanged and the view's rows
        /// come back as they are.
        /// </summary>
        public static DataTable dbGetProximoCodigo()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from codigo_artefatos_proximo_vw"));
        }

        /// <summary>
        /// Matches the code exactly; an empty table means that no row holds that code.
        /// </summary>
        public static DataTable dbExisteCodigoArtefato(string codigo_artefato)
        {
            DataTable dt = new DataTable();
            // Checks codes across all rows, including soft-deleted ones.
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " where codigo = '{0}'",EscapaSql(codigo_artefato)));
        }

    }
}
