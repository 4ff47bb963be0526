/*
 * Stores files attached to collaborators in colaboradores_artefatos_tbl. Each row holds binary
 * content, its extension, a document type, the owning collaborator and user, and inclusion and
 * exclusion times. These rows are soft-deleted: GetFieldExclusao names data_hora_exclusao, the
 * timed dbDelete fills it with a parameterized update, and the one-argument dbDelete removes the
 * row. dbWrite unpacks a positional array into dbWriteSinc, which inserts with a fresh id from
 * dbUtil.GetUltId when the id is zero or the action is 'I', and otherwise updates every column.
 * Only the three-key lookup skips rows that have an exclusion time; the other queries return
 * excluded rows too.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbColaboradoresArtefatos: dbBase.IDBClass
    {
        /// <summary>
        /// Used by the instance members; the two static lookups at the end write the table name
        /// literally.
        /// </summary>
        private static string _tabela = "colaboradores_artefatos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_colaboradores_artefatos={0}", id));
        }


        public DataTable dbGetByIDTiposDocumentos(int id_tipos_documentos)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0}", id_tipos_documentos));
        }

        /// <summary>
        /// The id_cliente argument is matched against id_colaboradores. Rows with an exclusion time
        /// are left out, so only live attachments of that type, collaborator and user come back.
        /// </summary>
        public DataTable dbGetByIDTiposDocumentosColaboradores(int id_tipos_documentos, int id_cliente, int id_usuario)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0} AND id_colaboradores={1} AND id_usuarios={2} AND data_hora_exclusao IS NULL", id_tipos_documentos, id_cliente, id_usuario));
        }

        public static DataTable dbGetColaboradoresArtefatos()
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// Removes the row physically; the soft delete is the overload that takes a date.
        /// </summary>
        public void dbDelete(int id_colaboradores_artefatos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_colaboradores_artefatos = {0}", id_colaboradores_artefatos), true);
        }

        public int dbWrite(object[] Args)
        {
            // Args order is id, collaborator, user, content bytes, extension, inclusion time,
            // exclusion time, document type. Both time slots must hold boxed DateTime values,
            // since unboxing null throws NullReferenceException.
            int ID_COLABORADORES_ARTEFATOS = (Int32)Args[0];
            int ID_COLABORADORES = (Int32)Args[1];
            int ID_USUARIOS = (Int32)Args[2];
            byte[] CONTEUDO = (byte[])Args[3];
            string EXTENSAO = (String)Args[4];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];
            DateTime DATA_HORA_EXCLUSAO = (DateTime)Args[6];
            int ID_TIPOS_DOCUMENTOS = (Int32)Args[7];

            // 'X' is not 'I', so an insert happens only when the id is 0.
            return dbWriteSinc(ID_COLABORADORES_ARTEFATOS, ID_COLABORADORES, ID_USUARIOS, CONTEUDO, EXTENSAO, DATA_HORA_INCLUSAO, DATA_HORA_EXCLUSAO, ID_TIPOS_DOCUMENTOS, 'X');
        }

        public int dbWriteSinc(int ID_COLABORADORES_ARTEFATOS, int ID_COLABORADORES, int ID_USUARIOS, byte[] CONTEUDO, string EXTENSAO, DateTime DATA_HORA_INCLUSAO, DateTime DATA_HORA_EXCLUSAO, int ID_TIPOS_DOCUMENTOS, char Acao)
        {
            StringBuilder strSQL = null;

            if (ID_COLABORADORES_ARTEFATOS == 0 || Acao == 'I')
            {//INSERT
                // The new id is taken before the insert and is what the method returns to the
                // caller.
                ID_COLABORADORES_ARTEFATOS = dbUtil.GetUltId(_tabela, "id_colaboradores_artefatos");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_colaboradores_artefatos, id_colaboradores, id_usuarios, conteudo, extensao, data_hora_inclusao, data_hora_exclusao, id_tipos_documentos)");
                strSQL.Append("VALUES (@id_colaboradores_artefatos, @id_colaboradores, @id_usuarios, @conteudo, @extensao, @data_hora_inclusao, @data_hora_exclusao, @id_tipos_documentos)");
            }
            else
            {
                // An update rewrites every column, the content bytes included, so callers must
                // resend the file even to change its metadata.
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET id_colaboradores =  @id_colaboradores, id_usuarios =  @id_usuarios, conteudo =  @conteudo, extensao =  @extensao, data_hora_inclusao =  @data_hora_inclusao, data_hora_exclusao =  @data_hora_exclusao, id_tipos_documentos =  @id_tipos_documentos");
                strSQL.Append(" WHERE id_colaboradores_artefatos = @id_colaboradores_artefatos");
            }

            // The whole SQL text is lowercased, so placeholder names must stay lowercase to match
            // the AddParameter names.
            IMyCommand MyQry = dbUtil.GetMyCommand(strSQL.ToString().ToLower());

            MyQry.ChangeCommandType(CommandType.Text);
            MyQry.AddParameter("@id_colaboradores_artefatos", MyDbTypes.Int32, ID_COLABORADORES_ARTEFATOS);
            MyQry.AddParameter("@id_colaboradores", MyDbTypes.Int32, ID_COLABORADORES);
            MyQry.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            // Content goes as a binary parameter, so the bytes never enter the SQL text.
            MyQry.AddParameter("@conteudo", MyDbTypes.Binary, CONTEUDO);
            MyQry.AddParameter("@extensao", MyDbTypes.String, EXTENSAO);
            MyQry.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            // Only the exclusion time passes through PreparaNull; the inclusion time is sent as
            // given.
            MyQry.AddParameter("@data_hora_exclusao", MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_HORA_EXCLUSAO));
            MyQry.AddParameter("@id_tipos_documentos", MyDbTypes.Int32, ID_TIPOS_DOCUMENTOS);


            SingleConnect.ExecuteCMDLivre(MyQry.GetCommand(), true);
            return ID_COLABORADORES_ARTEFATOS;
        }

        public void dbAtualizaDtSinc(int id_colaboradores_artefatos)
        {
            // Stamps the row with the database server's clock, not the client's.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_colaboradores_artefatos = {0}", id_colaboradores_artefatos), true);
        }

        public string GetPkName()
        {
            return "id_colaboradores_artefatos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            // Soft delete passes the full date and time as a typed parameter.
            IMyCommand MyQry = dbUtil.GetMyCommand("update " + _tabela + " set data_hora_exclusao = @data_hora_exclusao where id_colaboradores_artefatos = @id_colaboradores_artefatos");
            // Only the exclusion time changes; the row stays, and dbGetByID still returns it.
            MyQry.ChangeCommandType(CommandType.Text);
            MyQry.AddParameter("@data_hora_exclusao", MyDbTypes.DateTime, dtExclusao);
            MyQry.AddParameter("@id_colaboradores_artefatos", MyDbTypes.Int32, id);
            SingleConnect.ExecuteCMDLivre(MyQry.GetCommand(), true);
        }

        /// <summary>
        /// Returns the column the timed dbDelete fills; dbBaseCep returns an empty string here
        /// because it removes rows outright.
        /// </summary>
        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public static DataTable dbGetColaboradoresByIdColaboradores(int id_colaboradores)
        {
            DataTable dtb = new DataTable();
            // Returns every attachment of the collaborator, excluded ones included.
            return SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from colaboradores_artefatos_tbl" +
                          String.Format(" where  id_colaboradores={0}", id_colaboradores));
        }

        public static DataTable dbGetTipoDocumentosByIdTiposDocumentos(int id_Tipo_documentos)
        {
            DataTable dtb = new DataTable();
            // Matches only on document type, across all collaborators and users, excluded rows
            // included.
            return SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from colaboradores_artefatos_tbl" +
                          String.Format(" where  id_tipos_documentos={0}", id_Tipo_documentos));
        }

    }
}
