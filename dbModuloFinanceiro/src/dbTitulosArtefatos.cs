/*
 * Stores files attached to titulos in titulos_artefatos_tbl: binary content, an extension, a
 * document type, the user who added the file, and inclusion and exclusion times. Rows are
 * soft-deleted: dbDelete with a time fills data_hora_exclusao, GetFieldExclusao names that column,
 * and the per-user queries keep only rows where it is null. Writes pass through dbWrite to
 * dbWriteSinc, which picks INSERT or UPDATE and binds typed parameters. Reads return DataTables
 * from SQL with the ids formatted in.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;
namespace dbModuloFinanceiro
{
    public class dbTitulosArtefatos : IDBClass
    {
        
        
        #region Atribuitos & Propriedades

        static string _tabela = "titulos_artefatos_tbl";

        #endregion

        #region Metodos

         #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_titulos_artefatos={0}", id));
            return dtTemp;
        }

         
        public DataTable dbGetByIDTiposDocumentos(int id_tipos_documentos)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0}", id_tipos_documentos));
            return dtTemp;
        }


        /// <summary>
        /// Returns the live artefacts of one document type for one titulo and user, leaving out
        /// soft-deleted rows.
        /// </summary>
        public DataTable dbGetByIDTiposDocumentosTitulos(int id_tipos_documentos, int id_titulos, int id_usuario)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0} AND id_titulos={1} AND id_usuarios={2} AND data_hora_exclusao IS NULL", id_tipos_documentos, id_titulos, id_usuario));
            return dtTemp;
        }

        #endregion

        #region

        public static DataTable dbGetTitulosArtefatos()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }


        /// <summary>
        /// Removes the row physically, unlike the two-argument overload, which only marks it
        /// excluded.
        /// </summary>
        public void dbDelete(int id_titulos_artefatos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_titulos_artefatos = {0}", id_titulos_artefatos), true);
        }

        /// <summary>
        /// Args holds eight values in this order: row id, titulo, user, content bytes, extension,
        /// inclusion time, exclusion time and document type. Args[6] must be a boxed DateTime, so a
        /// null there makes the unboxing throw.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_TITULOS_ARTEFATOS = (int)Args[0];
            int ID_TITULOS = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            byte[] CONTEUDO = (byte[])Args[3];
            string EXTENSAO = (string)Args[4];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];
            DateTime DATA_HORA_EXCLUSAO = (DateTime)Args[6];
            int ID_TIPOS_DOCUMENTOS = (int)Args[7];

            return dbWriteSinc(ID_TITULOS_ARTEFATOS, ID_TITULOS, ID_USUARIOS, CONTEUDO, EXTENSAO, DATA_HORA_INCLUSAO, DATA_HORA_EXCLUSAO, ID_TIPOS_DOCUMENTOS, 'X');
        }

        public int dbWriteSinc(int ID_TITULOS_ARTEFATOS, int ID_TITULOS, int ID_USUARIOS, byte[] CONTEUDO, string EXTENSAO, DateTime DATA_HORA_INCLUSAO, DateTime DATA_HORA_EXCLUSAO, int ID_TIPOS_DOCUMENTOS, char Acao)
        {
            StringBuilder QueryString;

            //Insert
            if (ID_TITULOS_ARTEFATOS == 0 || Acao == 'I')
            {
                ID_TITULOS_ARTEFATOS = dbUtil.GetUltId(_tabela, "id_titulos_artefatos");
                QueryString = new StringBuilder("INSERT INTO " + _tabela + " (id_titulos_artefatos, id_titulos, id_usuarios, conteudo, extensao, data_hora_inclusao, data_hora_exclusao, id_tipos_documentos)");
                QueryString.Append("VALUES (@id_titulos_artefatos, @id_titulos, @id_usuarios, @conteudo, @extensao, @data_hora_inclusao, @data_hora_exclusao, @id_tipos_documentos)");
            }
            else
            {
                QueryString = new StringBuilder("UPDATE " + _tabela + " SET id_titulos =  @id_titulos, id_usuarios =  @id_usuarios, conteudo =  @conteudo, extensao =  @extensao, data_hora_inclusao =  @data_hora_inclusao, data_hora_exclusao =  @data_hora_exclusao, id_tipos_documentos =  @id_tipos_documentos");
                QueryString.Append(" WHERE id_titulos_artefatos = @id_titulos_artefatos");
            }

            // Lowercasing the SQL keeps the placeholders matching the lowercase parameter names
            // below.
            IMyCommand cmd = dbUtil.GetMyCommand(QueryString.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);

            cmd.AddParameter("@id_titulos_artefatos", MyDbTypes.Int32, ID_TITULOS_ARTEFATOS);
            cmd.AddParameter("@id_titulos", MyDbTypes.Int32, ID_TITULOS);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            cmd.AddParameter("@conteudo", MyDbTypes.Binary, CONTEUDO);
            cmd.AddParameter("@extensao", MyDbTypes.VarChar, EXTENSAO);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            // The exclusion time goes through Util.Util.PreparaNull before binding, while the
            // inclusion time is bound as passed.
            cmd.AddParameter("@data_hora_exclusao", MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_HORA_EXCLUSAO));
            cmd.AddParameter("@id_tipos_documentos", MyDbTypes.Int32, ID_TIPOS_DOCUMENTOS);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_TITULOS_ARTEFATOS;
        }

        #endregion

        public void dbAtualizaDtSinc(int id_titulos_artefatos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_titulos_artefatos = {0}", id_titulos_artefatos), true);
        }

        public string GetPkName()
        {
            return "id_titulos_artefatos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            // This is the soft delete. The time is written into the SQL as text in yyyy-MM-dd
            // H:m:s form, with no zero padding on hours, minutes and seconds, so seven seconds
            // past five past nine appears as 9:5:7.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao ='{0}' where id_titulos_artefatos = {1}", dtExclusao.ToString("yyyy-MM-dd H:m:s"), id), true);
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        /// <summary>
        /// Lists one user's live artefacts for one titulo, newest inclusion first.
        /// </summary>
        public static DataTable dbGetTitulosByIdTitulos(int id_titulos, int id_usuario)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select 
                          *
                          from titulos_artefatos_tbl where  id_titulos={0} and id_usuarios = {1} AND data_hora_exclusao IS NULL order by data_hora_inclusao desc", id_titulos, id_usuario));
            return dt;
        }
      
        /// <summary>
        /// Each value in artefatos is a document type to leave out, so {2, 5} becomes NOT IN (2,5).
        /// This query filters on neither data_hora_exclusao nor user, so it also returns
        /// soft-deleted rows and rows of any user.
        /// </summary>
        public static DataTable dbGetByIdTitulosExclusao(int id_titulos, params int[] artefatos)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"
            SELECT * 
            FROM titulos_artefatos_tbl 
            WHERE id_titulos={0}
            AND id_tipos_documentos NOT IN ({1})",id_titulos, string.Join(",", artefatos)));
            return dt;
        }

        /// <summary>
        /// Returns the artefacts of one document type across all titulos and users, soft-deleted
        /// rows included.
        /// </summary>
        public static DataTable dbGetTipoDocumentosByIdTiposDocumentos(int id_Tipo_documentos)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from titulos_artefatos_tbl" + string.Format(" where  id_tipos_documentos={0}", id_Tipo_documentos));
            return dt;
        }
        #endregion

    }
}
