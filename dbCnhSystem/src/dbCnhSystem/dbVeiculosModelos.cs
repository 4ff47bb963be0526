using System;
using System.Text;
using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Data access for veiculos_modelos_tbl. Records are removed physically, since GetFieldExclusao
    /// returns an empty name.
    /// </summary>
    public class dbVeiculosModelos : IDBClass
    {
		private static string _tabela = "veiculos_modelos_tbl";
	
		#region IDBClass Members

		public DataTable dbGetByID(int id)
		{
			DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos_modelos={0}", id));
			return dt;
		}

        public static DataTable dbGetVeiculosModelos()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
            return dt;
        }

        public DataTable dbGetByDescricao(String descricao)
        {
            DataTable dt = new DataTable();
            // A null description is treated as an empty string, which avoids a
            // NullReferenceException on Replace. Single quotes are doubled so that a name such as
            // O'Neil stays inside the literal. The match is exact, not a LIKE.
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + String.Format(" WHERE descricao='{0}'", (descricao ?? String.Empty).Replace("'", "''")));
            return dt;
        }
		
        public static DataTable dbGetByIDVeiculosFabricantes(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + String.Format(" WHERE id_veiculos_fabricantes={0}", id));
            return dt;
        }

		//outros métodos abaixo

		/// <summary>
		/// Deleta o registro que tenha o mesmo id
		/// </summary>;
        public void dbDelete(int id_veiculos_modelos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos_modelos = {0}",
                id_veiculos_modelos), true);
        }
        

		/// <summary>
		/// Insere/Atualiza os dados na base
		/// </summary>
        public int dbWrite(object[] Args)
        {
            // Expected order is id, description, manufacturer, segment, subsegment, group. The
            // five ids are boxed int and the description is a string.
            int ID_VEICULOS_MODELOS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            int ID_VEICULOS_FABRICANTES = (int)Args[2];
            int ID_VEICULOS_SEGMENTOS = (int)Args[3];
            int ID_VEICULOS_SUBSEGMENTOS = (int)Args[4];
			int ID_VEICULOS_GRUPOS = (int)Args[5];
    
			return dbWriteSinc(
                ID_VEICULOS_MODELOS,
                DESCRICAO,
                ID_VEICULOS_FABRICANTES,
                ID_VEICULOS_SEGMENTOS,
                ID_VEICULOS_SUBSEGMENTOS,
                ID_VEICULOS_GRUPOS,
				'X');
		}

		/// <summary>
		/// Insere/Atualiza os dados na base para sincronizacao (envia a data de sincronizacao e o estado do registro - [I]ncluido ou [A]terado)
		/// </summary>
        public int dbWriteSinc(
                                int ID_VEICULOS_MODELOS,
                                string DESCRICAO,
                                int ID_VEICULOS_FABRICANTES,
                                int ID_VEICULOS_SEGMENTOS,
                                int ID_VEICULOS_SUBSEGMENTOS,
                                int ID_VEICULOS_GRUPOS,
                                char Acao)
		{
			StringBuilder sbSQL;
			// An id of 0 or action 'I' inserts under a new id from GetUltId, and any id passed in
			// is replaced.
			if (ID_VEICULOS_MODELOS == 0 || Acao == 'I')
			{
                ID_VEICULOS_MODELOS = dbUtil.GetUltId(_tabela, "id_veiculos_modelos");
                // regulamentado is fixed at 'N' on insert. The UPDATE does not touch it, so an
                // existing value survives every edit.
                sbSQL = new StringBuilder(String.Concat("INSERT INTO ", _tabela, " (id_veiculos_modelos, descricao, id_veiculos_fabricantes, id_veiculos_segmentos, id_veiculos_subsegmentos, id_veiculos_grupos, regulamentado)"));
                sbSQL.Append("VALUES (@id_veiculos_modelos, @descricao, @id_veiculos_fabricantes, @id_veiculos_segmentos, @id_veiculos_subsegmentos, @id_veiculos_grupos, 'N')");
			}
			else
			{
                sbSQL = new StringBuilder(String.Concat("UPDATE ", _tabela, " SET descricao =  @descricao, id_veiculos_fabricantes =  @id_veiculos_fabricantes, id_veiculos_segmentos =  @id_veiculos_segmentos, id_veiculos_subsegmentos =  @id_veiculos_subsegmentos, id_veiculos_grupos =  @id_veiculos_grupos "));
                sbSQL.Append(" WHERE id_veiculos_modelos = @id_veiculos_modelos");
			}
			// The statement is passed as built, so any text literal in it, such as the 'N'
			// above, keeps its case.
			IMyCommand cmd = dbUtil.GetMyCommand(sbSQL.ToString());
			cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_veiculos_modelos", MyDbTypes.Int, ID_VEICULOS_MODELOS);
            cmd.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);
            // Unlike the maintenance tables, these ids skip PreparaNull and are sent exactly as
            // given, zero included.
            cmd.AddParameter("@id_veiculos_fabricantes", MyDbTypes.Int, ID_VEICULOS_FABRICANTES);
            cmd.AddParameter("@id_veiculos_segmentos", MyDbTypes.Int, ID_VEICULOS_SEGMENTOS);
            cmd.AddParameter("@id_veiculos_subsegmentos", MyDbTypes.Int, ID_VEICULOS_SUBSEGMENTOS);
            cmd.AddParameter("@id_veiculos_grupos", MyDbTypes.Int, ID_VEICULOS_GRUPOS);

			var scm = cmd.GetCommand();

			SingleConnect.ExecuteCMDLivre(scm, true);

            return ID_VEICULOS_MODELOS;
		}


		/// <summary>
		/// Atualiza a data da última sincronização do registro do id informado
		/// </summary>
		/// <param name="id_veiculos_modelos"></param>
        public void dbAtualizaDtSinc(int id_veiculos_modelos)
		{
			SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_modelos = {0}", id_veiculos_modelos), true);
		}

		/// <summary>
		/// Retorna o nome do campo que indica se o cadastro foi excluído ou não. No caso de 
		/// não existir o campo para controle de exclusão, deverá ser apagado o registro do banco.
		/// Retorna String.Empty caso para a tabela não exista um campo de controle de exclusão (flag de excluído)
		/// Exemplo: return "flgExcluido"
		/// </summary>
		/// <returns></returns>
		public string GetFieldExclusao()
		{
			return String.Empty;
		}

		/// <summary>
		/// Retorna o nome do campo PK de um registro
		/// </summary>
		/// <returns></returns>
		public string GetPkName()
		{
			return "id_veiculos_modelos";
		}

		/// <summary>
		/// Retorna o nome da tabela que é controlada por esta classe
		/// </summary>
		/// <returns></returns>
		public string GetTableName()
		{
			return _tabela;
		}

		/// <summary>
		/// Deleta o registro que tenha o mesmo id, gravando a data de exclusao
		/// </summary>
		/// <param name="id"></param>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			// dtExclusao is ignored, and the row is always deleted.
			this.dbDelete(id);
		}


		#endregion
	}
}
