/*
 * Handles service rows with soft deletion through data_hora_exclusao, and implements IDBClass.
 * Most reads leave out rows where that column is set. One read ranks services by how many
 * processes use them, and a paging helper returns capped batches after a key. dbWriteSinc inserts
 * or updates with bound parameters. dbDelete clears the service's checklist links before removing
 * the service row.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem {
	public class dbServicos:IDBClass {

		private static string _tabela="servicos_tbl";
		public DataTable dbGetByID(int id)
		{
			var rs = new DataTable();
			rs=dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from "+_tabela+" WHERE id_servicos={0} ",id));
			return rs;
		}
		public static DataTable dbGetServicos()  {
			var rs=new DataTable();
                rs=dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " WHERE data_hora_exclusao is null ");
			return rs;
		}

          /// <summary>
          /// The LEFT JOIN keeps services that have no processes; their count is 0, so they sort
          /// last, and ties fall back to id. Services 1, 2 and 3 with 2, 5 and 0 processes come
          /// back in the order 2, 1, 3.
          /// </summary>
          public static DataTable dbGetServicosOrderByProcessosMaisUtilizados()
          {
              var rs = new DataTable();
              rs = dbBase.SingleConnect.ExecuteQueryLivre(" SELECT servicos_tbl.* FROM servicos_tbl " +
 " LEFT JOIN processos_tbl ON processos_tbl.id_servicos = servicos_tbl.id_servicos " +
 " WHERE servicos_tbl.data_hora_exclusao is null " +
 " GROUP BY servicos_tbl.id_servicos " +
 " ORDER BY COUNT(processos_tbl.id_servicos) DESC, servicos_tbl.id_servicos ");
              return rs;
          }


        /// <summary>
        /// Checklist rows for the service are deleted before the service row. The final delete only
        /// matches a service that is not yet soft-deleted. A service already stamped with
        /// data_hora_exclusao keeps its row, but its checklist rows are still removed.
        /// </summary>
        public void dbDelete(int id_servicos) {
            //APAGA CHAVES ESTRANGEIRAS
            dbServicosChecklist.dbDeleteByIdServicos(id_servicos);
            new dbServicosChecklist().dbDeleteByServico(id_servicos);
            //APAGA CHAVES ESTRANGEIRAS

            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_servicos = {0} and data_hora_exclusao is null", id_servicos), true);
        }

        /// <summary>
        /// Unboxes the args at the positions read below. Args[4] and Args[5] must hold boxed
        /// doubles, so a boxed int in either throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var ID_SERVICOS = (int)Args[0];
            var DESCRICAO = (string)Args[1];            
            var EmiteCertificado = (string)Args[3];
            var CargaHoraPratica = (double)Args[4];
            var CargaHorariaTeorica = (double)Args[5];
            var DescReg = (string)Args[6];
            var id_modelo = (int)Args[7];
            var EmiteContrato = (string)Args[8];
            return dbWriteSinc(ID_SERVICOS, DESCRICAO, EmiteCertificado, 'X', CargaHoraPratica, CargaHorariaTeorica, DescReg, id_modelo, EmiteContrato);            
        }

        /// <summary>
        /// A 0 id or Acao 'I' inserts under the key from dbUtil.GetUltId, with regulamentado fixed
        /// to 'N'. Otherwise the row with the given id is updated and regulamentado is left
        /// untouched. The key used is returned.
        /// </summary>
        public int dbWriteSinc(int ID_SERVICOS, string DESCRICAO, string EmiteCertificado, char Acao, double CargaHoraPratica, double CargaHorariaTeorica, string DescReg, int id_modelo, string EmiteContrato)
        {
            var strSql = new StringBuilder();
            if (ID_SERVICOS == 0 || Acao == 'I')
            {
                ID_SERVICOS = dbBase.dbUtil.GetUltId(_tabela.ToLower(), "id_servicos");
                strSql = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_servicos, descricao, regulamentado,emite_certificado,carga_horaria_pratica,carga_horaria_teorica,descricao_regulamentada, id_modelo, emite_contrato)");
                strSql.Append(@"VALUES (@id_servicos, @descricao, 'N',@emite_certificado,@carga_horaria_pratica,@carga_horaria_teorica,@descricao_regulamentada, @id_modelo, @emite_contrato)");
            }
            else
            {
            strSql = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET descricao =  @descricao,emite_certificado=@emite_certificado,carga_horaria_pratica=@carga_horaria_pratica,carga_horaria_teorica=@carga_horaria_teorica,descricao_regulamentada=@descricao_regulamentada, id_modelo = @id_modelo, emite_contrato = @emite_contrato");
                strSql.Append(" WHERE id_servicos = @id_servicos");
            }
            IMyCommand myCmd = dbBase.dbUtil.GetMyCommand(strSql.ToString());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_servicos", MyDbTypes.Int32, ID_SERVICOS);
            myCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            myCmd.AddParameter("@emite_certificado", MyDbTypes.VarChar, EmiteCertificado);
            myCmd.AddParameter("@carga_horaria_pratica", MyDbTypes.Float, CargaHoraPratica);
            myCmd.AddParameter("@carga_horaria_teorica", MyDbTypes.Float, CargaHorariaTeorica);
            // DescReg and id_modelo pass through Util.PreparaNull before binding; the other values
            // are bound as given.
            myCmd.AddParameter("@descricao_regulamentada", MyDbTypes.VarChar, Util.Util.PreparaNull(DescReg));
            myCmd.AddParameter("@id_modelo", MyDbTypes.Int32, Util.Util.PreparaNull(id_modelo));
            myCmd.AddParameter("@emite_contrato", MyDbTypes.VarChar, EmiteContrato);

            dbBase.SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            return ID_SERVICOS;
        }

        public void dbAtualizaDtSinc(int id_servicos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_servicos = {0}", id_servicos), true);
        }



        /// <summary>
        /// Builds a capped keyset page the same way dbSalas.dbGetSalasDT does, plus the condition
        /// that data_hora_exclusao is null. Each field is cast to char(200), and rows with FieldPK
        /// above id follow in ascending key order. AdaptaQueryTopN caps the result at qtdRegistros,
        /// and string.Format puts the lowercased Table into both {0} spots.
        /// </summary>
        public static DataTable GetServicosOrderByDesc(string Table, string FieldPK, String[] Fields, int qtdRegistros, string id)
        {
            var rs = new DataTable();

            var strSql = "select ";

            Int16 reg = 0;
            foreach (string field in Fields)
            {
                if (reg != 0)
                { strSql += ","; }

                strSql = strSql + "cast(" + field.ToLower() + " as char(200)) as " + field.ToLower();
                reg++;
            }
            strSql += " from {0}";

            strSql += " WHERE 1=1  and  data_hora_exclusao is null";
            // An empty id starts from the first row. A null id is not equal to "", so it adds a
            // comparison with ''.
            if (id != "")
            {
                strSql = strSql + " AND " + FieldPK  + " > '" + (id ?? "").Replace("'", "''") + "'";
            }
            strSql = strSql + " order by {0}." + FieldPK + " asc"; ;

            string strQry = dbBase.dbUtil.AdaptaQueryTopN(strSql, qtdRegistros);
            strQry = String.Format(strQry, Table.ToLower());
            rs = SingleConnect.ExecuteQueryLivre(strQry);


            return rs;
        }

        /// <summary>
        /// Soft delete: stamps data_hora_exclusao with the database's current_timestamp. This hides
        /// the service from dbGetServicos and dbGetServicosOrderByProcessosMaisUtilizados.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update "+ _tabela +" set data_hora_exclusao = current_timestamp where id_servicos = {0}", id), true);
        }

        public string GetPkName()
        {
            return "id_servicos";
        }

        public string GetTableName()
        {
            return "servicos_vw";
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }
    }
}
