/*
 * Stores and reads a client's contact entries in responsavel_contatos_tbl, each with a type,
 * value, extra value and principal flag. Unlike the process classes, the insert gets its key from
 * dbUtil.GetUltId and writes it explicitly, and dbWriteSinc returns that id instead of reading one
 * back. Deletion comes as a hard delete and as a soft one that stamps data_hora_exclusao, the
 * column GetFieldExclusao reports. Only dbGetResponsavelContatosByIdClientes leaves soft-deleted
 * rows out.
 */
using Util;
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbResponsavelContatos : IDBClass
    {
        private static string _tabela = "responsavel_contatos_tbl";

        public DataTable dbGetByID(int id)
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_responsavel_contatos={0}", id));

            return tbl;
        }

		public static DataTable dbGetResponsavelContatos()
		{
		    var tbl = new DataTable();

		    tbl = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);

		    return tbl;
		}

        public static DataTable dbGetContatoRelevante(int idClientes, string Tipo)
        {
            var tbl = new DataTable();

            // An empty Tipo makes '' = '' true, so every contact of the client is returned. A null
            // Tipo does the same, since Escapa returns null and string.Format prints it as
            // nothing. Rows marked as deleted are included.
            tbl = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela +
                string.Format(" WHERE id_clientes={0} and (tipo='{1}' or '{1}'='')", idClientes, dbSqlTexto.Escapa(Tipo)));

            return tbl;
        }

        public void dbDelete(int id_responsavel_contatos)
        {
            // Removes the row outright, unlike the two-argument overload.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_responsavel_contatos = {0}", id_responsavel_contatos), true);

		}

		public void dbDelete(int id_responsavel_contatos, DateTime data_hora_exclusao)
		{
            // Soft delete: the row stays and data_hora_exclusao is set to the server's
            // current_timestamp, which hides the row from dbGetResponsavelContatosByIdClientes.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_responsavel_contatos = {0}", id_responsavel_contatos), true);
		}

        /// <summary>
        /// Sets principal to 'N' on every contact of the client, deleted ones included. Writing one
        /// contact with another value afterwards leaves it as the client's only contact not at 'N'.
        /// </summary>
        public void dbLimpaPrincipais(int id_clientes)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set principal = 'N' where id_clientes = {0}", id_clientes), true);
        }

        /// <summary>
        /// Args needs at least eight items. Index 3 goes through ToString, so any non-null object
        /// works there, but null throws NullReferenceException. The other strings are casts that
        /// accept null, and the ints and the DateTime must be boxed as exactly those types.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int id_responsavel_contatos = (int)Args[0];
            int ID_CLIENTES = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            string TIPO = Args[3].ToString();
			string VALOR = (string)Args[4];
            string ValorAdicional = (string)Args[5];
			string Principal = (string)Args[6];
			DateTime DATA_HORA_INCLUSAO = (DateTime)Args[7];
			char Acao = 'X';

            return dbWriteSinc(id_responsavel_contatos, ID_CLIENTES, ID_USUARIOS, TIPO, VALOR, DATA_HORA_INCLUSAO, Acao, ValorAdicional, Principal);
        }

        public int dbWriteSinc(int id_responsavel_contatos, int ID_CLIENTES, int ID_USUARIOS, string TIPO, string VALOR, DateTime DATA_HORA_INCLUSAO, char Acao, string ValorAdicional,
            string Principal)
        {
            StringBuilder sql;
			// Id 0 or Acao 'I' inserts, taking the key from dbUtil.GetUltId and writing it into
			// id_responsavel_contatos; that same value is returned. The update path returns the id
			// it was given, whether or not a row matched.
			if (id_responsavel_contatos == 0 || Acao == 'I')
			{
                id_responsavel_contatos = dbUtil.GetUltId(_tabela, "id_responsavel_contatos");

                sql = new StringBuilder("INSERT INTO " + _tabela + " (id_responsavel_contatos, id_clientes, id_usuarios, tipo, valor, data_hora_inclusao,valor_adicional,principal)");
				sql.Append("VALUES (@id_responsavel_contatos, @id_clientes, @id_usuarios, @tipo, @valor, @data_hora_inclusao,@valor_adicional,@principal)");
			}
			else
			{
				sql = new StringBuilder("UPDATE " + _tabela + " SET id_clientes =  @id_clientes, id_usuarios =  @id_usuarios, tipo =  @tipo, valor =  @valor, data_hora_inclusao =  @data_hora_inclusao,valor_adicional=@valor_adicional,principal=@principal ");
                sql.Append(" WHERE id_responsavel_contatos = @id_responsavel_contatos");
			}

            // Lowercasing leaves the parameter names below matching, since they are all lowercase.
            IMyCommand cmd = dbUtil.GetMyCommand(sql.ToString().ToLower());

            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_responsavel_contatos", MyDbTypes.Int32, id_responsavel_contatos);
            cmd.AddParameter("@id_clientes", MyDbTypes.Int32, ID_CLIENTES);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            cmd.AddParameter("@tipo", MyDbTypes.VarChar, TIPO);
			cmd.AddParameter("@valor", MyDbTypes.VarChar, VALOR);
			cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            cmd.AddParameter("@valor_adicional", MyDbTypes.VarChar, Util.Util.PreparaNull(ValorAdicional));
            cmd.AddParameter("@principal", MyDbTypes.Char, Principal);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
            return id_responsavel_contatos;
        }

        public void dbAtualizaDtSinc(int id_responsavel_contatos)
        {
            SingleConnect.ExecuteCMDLivre(
                string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_responsavel_contatos = {0}", id_responsavel_contatos), true);
        }

		public static DataTable dbGetResponsavelContatosByIdClientes(int id_clientes)
		{
		    DataTable tbl = new DataTable();

            // Rows flagged by the soft delete are left out, and the rest are sorted by principal
            // descending.
            tbl = SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from responsavel_contatos_tbl" + string.Format(" where  id_clientes={0} AND data_hora_exclusao IS NULL order by principal desc",
                                                                        id_clientes));

            return tbl;
		}

        #region Implementação IPKName, IFieldExclusao

        public string GetPkName()
        {
            return "id_responsavel_contatos"; 
        }

        public string GetTableName()
        {
            return "responsavel_contatos_tbl";
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        #endregion
    }
}
