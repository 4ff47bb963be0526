/*
 * Reads and writes rows of mapas_pratico_tbl, each holding a user, a vehicle and a data_inicio to
 * data_fim period, through SingleConnect. dbWrite unpacks an object array into dbWriteSinc, which
 * picks INSERT or UPDATE and binds values as parameters; both statements, and
 * AtualizaUltimaAlteracao, set data_hora_ultima_alteracao from the database clock. The period
 * queries build SQL text with dates formatted as yyyy-MM-dd and filter maps by vehicle, exact
 * period or period overlap.
 */
using System;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbMapasPratico : IDBClass
    {
        private static string _tabela = "mapas_pratico_tbl";

        #region Métodos DataBase Class

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                        string.Format("select * from " + _tabela + " WHERE id_mapas_pratico={0}", id
                        ));
            return dt;
        }


        public static DataTable dbGetMapas()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }


        /// <summary>
        /// Deletes the map row itself; rows in other tables that refer to it are not touched here.
        /// </summary>
        public void dbDelete(int id_mapas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas_pratico = {0}", id_mapas), true);
        }

        /// <summary>
        /// The DateTime overload performs the same physical delete as the single-argument one.
        /// </summary>
        public void dbDelete(int id_mapas, DateTime data_hora_exclusao)
        {
            dbDelete(id_mapas);
        }

        /// <summary>
        /// Args must hold the map id, user id, start date, end date, registering operator id,
        /// inclusion DateTime and vehicle id, in that order.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_MAPAS_PRATICO = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            DateTime DATA_INICIO = (DateTime)Args[2];
            DateTime DATA_FIM = (DateTime)Args[3];
            int ID_OPERADORES_CADASTRO = (int)Args[4];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];
            int ID_VEICULO = (int)Args[6];
            return dbWriteSinc(ID_MAPAS_PRATICO, ID_USUARIOS, DATA_INICIO, DATA_FIM, ID_OPERADORES_CADASTRO, DATA_HORA_INCLUSAO, ID_VEICULO, 'X');
        }


        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', otherwise updates that id. On insert the id is
        /// always replaced by a fresh one from dbUtil.GetUltId, even when Acao is 'I' and an id was
        /// passed, and that new id is what gets returned.
        /// </summary>
        public int dbWriteSinc(int ID_MAPAS_PRATICO, int ID_USUARIOS, DateTime DATA_INICIO, DateTime DATA_FIM, int ID_OPERADORES_CADASTRO, DateTime DATA_HORA_INCLUSAO, int ID_VEICULO, char Acao)
        {
            System.Text.StringBuilder sql;

            if (ID_MAPAS_PRATICO == 0 || Acao == 'I')
            {
                ID_MAPAS_PRATICO = dbBase.dbUtil.GetUltId(_tabela, "id_mapas_pratico");
                sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_mapas_pratico, id_usuarios, data_inicio, data_fim, id_operadores_cadastro, data_hora_inclusao, id_veiculos,data_hora_ultima_alteracao)");
                sql.Append("VALUES (@id_mapas_pratico, @id_usuarios, @data_inicio, @data_fim, @id_operadores_cadastro, @data_hora_inclusao, @id_veiculos,current_timestamp)");
            }
            else
            {
                sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, data_inicio =  @data_inicio, data_fim =  @data_fim, id_operadores_cadastro =  @id_operadores_cadastro, data_hora_inclusao =  @data_hora_inclusao, id_veiculos = @id_veiculos,data_hora_ultima_alteracao=current_timestamp");
                sql.Append(" WHERE id_mapas_pratico = @id_mapas_pratico");
            }

            // Lower-casing the statement keeps matching the parameter names, which are already
            // lower-case.
            IMyCommand DatabaseCommand = dbUtil.GetMyCommand(sql.ToString().ToLower());
            DatabaseCommand.ChangeCommandType(System.Data.CommandType.Text);

            DatabaseCommand.AddParameter("@id_mapas_pratico", MyDbTypes.Int, ID_MAPAS_PRATICO);
            DatabaseCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            DatabaseCommand.AddParameter("@data_inicio", MyDbTypes.DateTime, DATA_INICIO);
            DatabaseCommand.AddParameter("@data_fim", MyDbTypes.DateTime, DATA_FIM);
            DatabaseCommand.AddParameter("@id_operadores_cadastro", MyDbTypes.Int, ID_OPERADORES_CADASTRO);
            DatabaseCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            DatabaseCommand.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULO);

            SingleConnect.ExecuteCMDLivre(DatabaseCommand.GetCommand(), true);

            return ID_MAPAS_PRATICO;
        }


        /// <summary>
        /// Unlike most methods here, it binds the map id as a parameter instead of formatting it
        /// into the text.
        /// </summary>
        public static void AtualizaUltimaAlteracao(int id_mapas)
        {
            IMyCommand DatabaseCommand = dbUtil.GetMyCommand("update " + _tabela + " set data_hora_ultima_alteracao = current_timestamp where id_mapas_pratico = @id_mapas_pratico");
            DatabaseCommand.ChangeCommandType(System.Data.CommandType.Text);

            DatabaseCommand.AddParameter("@id_mapas_pratico", MyDbTypes.Int, id_mapas);
            SingleConnect.ExecuteCMDLivre(DatabaseCommand.GetCommand(), true);
        }

        public void dbAtualizaDtSinc(int id_mapas_pratico)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mapas_pratico = {0}", id_mapas_pratico), true);
        }

        /// <summary>
        /// Moves data_fim from dt to dt_new, by date only, on every map of that vehicle whose
        /// data_fim equals dt.
        /// </summary>
        public static void dbAtualizaSabadoDomingo(int id_veiculos, DateTime dt, DateTime dt_new)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_fim = '{0}' where data_fim = '{1}' and id_veiculos = '{2}'", dt_new.ToString("yyyy-MM-dd"), dt.ToString("yyyy-MM-dd"), id_veiculos), true);
        }

        public string GetPkName()
        {
            return "id_mapas_pratico";
        }

        /// <summary>
        /// Returns the name vi_mapas_veiculos, not the _tabela used by the queries in this class.
        /// </summary>
        public string GetTableName()
        {
            return "vi_mapas_veiculos";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Matches only maps of that vehicle whose start and end dates both equal the given ones
        /// exactly.
        /// </summary>
        public static DataTable dbGetByPeriodoSala(int id_veiculos, DateTime data_inicio, DateTime data_fim)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                string.Format("select * from " + _tabela + " WHERE id_veiculos={0} and data_inicio='{1}' and data_fim = '{2}' ", 
                                    id_veiculos, data_inicio.ToString("yyyy-MM-dd"), data_fim.ToString("yyyy-MM-dd")));
            return dt;
        }

        /// <summary>
        /// Returns maps whose period overlaps the requested range. A map runs from day 10 to day
        /// 20: a query from day 5 to day 12 matches because its end falls inside, and one from day
        /// 5 to day 25 matches because it encloses the map. Maps of vehicles with
        /// data_hora_exclusao set are dropped, and select * returns the columns of both joined
        /// tables.
        /// </summary>
        public static DataTable dbGetByPeriodo(DateTime data_inicio, DateTime data_fim)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                string.Format("select * from " + _tabela + " inner join veiculos_tbl vei on vei.id_veiculos = " + _tabela + ".id_veiculos where (('{0}'  BETWEEN data_inicio AND data_fim OR '{1}' BETWEEN data_inicio AND data_fim) OR('{0}'<=data_inicio AND '{1}'>=data_fim))", 
                                     data_inicio.ToString("yyyy-MM-dd"), data_fim.ToString("yyyy-MM-dd")) +
                                                            " and vei.data_hora_exclusao is null");
            return dt;
        }
        /// <summary>
        /// Same overlap rule plus an exact vei.categoria match, with single quotes in the category
        /// doubled; a null category compares with ''.
        /// </summary>
        public static DataTable dbGetByPeriodoCategoria(DateTime data_inicio, DateTime data_fim,string categoria)
        {
            DataTable dt = new DataTable();
            string categoriaSegura = categoria == null ? null : categoria.Replace("'", "''");
            dt = SingleConnect.ExecuteQueryLivre(
                string.Format("select * from " + _tabela + " inner join veiculos_tbl vei on vei.id_veiculos = " + _tabela + ".id_veiculos where (('{0}'  BETWEEN data_inicio AND data_fim OR '{1}' BETWEEN data_inicio AND data_fim) OR('{0}'<=data_inicio AND '{1}'>=data_fim))", 
                                    data_inicio.ToString("yyyy-MM-dd"), data_fim.ToString("yyyy-MM-dd")) +
                                                            " and vei.data_hora_exclusao is null" + string.Format(" and vei.categoria = '{0}'",categoriaSegura));
            return dt;
        }

        #endregion Métodos DataBase Class
    }
}
