/*
 * Stores and queries exam bookings in exames_marcacao_tbl, each linking an exam, one of its time
 * slots, a vehicle, a client and a staff member. Writes follow the same path as the other table
 * classes: dbWrite unpacks six positional ids and calls dbWriteSinc, which picks INSERT or UPDATE
 * and returns the booking id. The static lookups build SQL strings and run them through
 * SingleConnect. They join exames_tbl, exames_horarios_tbl, clientes_tbl and veiculos_tbl to
 * answer questions by date and hour, by client, by slot, by location over a period and by vehicle
 * and day. MontaListaIn turns a comma-separated period list into quoted SQL literals for one of
 * those queries.
 */
using System;
using System.Data;
using System.Text;
using dbBase;


namespace dbCnhSystem
{
    public class dbExamesMarcacao : IDBClass
    {
        /// <summary>
        /// Used by the single-table queries and by GetTableName; the join queries name their tables
        /// directly.
        /// </summary>
        private static string _tabela = "exames_marcacao_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_exames_marcacao={0}", id));
            return retorno;
        }

        /// <summary>
        /// Método retorna todas as marcações de exames
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacao()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        /// <summary>
        /// Método retorna as marcações de exames por id do exame
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacao(int id_exames)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " where id_exames = {0}", id_exames));
            return retorno;
        }

        public void dbDelete(int id_exames_marcacao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_exames_marcacao = {0}", id_exames_marcacao), true);
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the booking row is deleted outright.
        /// </summary>
        public void dbDelete(int id_exames_marcacao, DateTime data_hora_exclusao)
        {
            dbDelete(id_exames_marcacao);
        }

        /// <summary>
        /// Args holds six ints in order: booking, exam, slot, vehicle, client, staff member; any
        /// other type throws InvalidCastException. Passing 'X' leaves the insert-or-update choice
        /// to whether the booking id is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var id_exames_marcacao = (int)Args[0];
            var id_exames = (int)Args[1];
            var id_exames_horarios = (int)Args[2];
            var id_veiculos = (int)Args[3];
            var id_clientes = (int)Args[4];
            var id_colaboradores = (int)Args[5];
            return dbWriteSinc(id_exames_marcacao,id_exames,id_exames_horarios,id_veiculos,id_clientes,id_colaboradores,'X');
        }

        public int dbWriteSinc(int ID_EXAMES_MARCACAO, int ID_EXAMES, int ID_EXAMES_HORARIOS, int ID_VEICULOS, int ID_CLIENTES,int ID_COLABORADORES,char Acao)
        {
            StringBuilder SQLUpdate;

            // Action 'I' forces an insert under a freshly fetched id even when a booking id is
            // supplied. Otherwise the row with that id has all five foreign keys overwritten.
            if (ID_EXAMES_MARCACAO == 0 || Acao == 'I')
            {
                ID_EXAMES_MARCACAO = dbUtil.GetUltId(_tabela, "id_exames_marcacao");

                SQLUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_exames_marcacao, id_exames, id_exames_horarios, id_veiculos, id_clientes, id_colaboradores)");
                SQLUpdate.Append("VALUES (@id_exames_marcacao, @id_exames, @id_exames_horarios, @id_veiculos, @id_clientes, @id_colaboradores)");
            }
            else
            {
                SQLUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_exames =  @id_exames, id_exames_horarios =  @id_exames_horarios, id_veiculos =  @id_veiculos, id_clientes =  @id_clientes, id_colaboradores = @id_colaboradores");
                SQLUpdate.Append(" WHERE id_exames_marcacao = @id_exames_marcacao");
            }

            // The statement is lowercased before binding; all parameter names are already
            // lowercase, so they still match.
            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString().ToLower());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_exames_marcacao", MyDbTypes.Int, ID_EXAMES_MARCACAO);
            SQLCmd.AddParameter("@id_exames", MyDbTypes.Int, ID_EXAMES);
            SQLCmd.AddParameter("@id_exames_horarios", MyDbTypes.Int, ID_EXAMES_HORARIOS);
            SQLCmd.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS);
            SQLCmd.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
            SQLCmd.AddParameter("@id_colaboradores", MyDbTypes.Int, ID_COLABORADORES);
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_EXAMES_MARCACAO;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database's current_timestamp for one booking.
        /// </summary>
        public void dbAtualizaDtSinc(int id_exames_marcacao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_exames_marcacao = {0}", id_exames_marcacao), true);
        }

        public string GetPkName()
        {
            return "id_exames_marcacao";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Finds bookings on a calendar day at a given hour. Each booking is joined to its exam and
        /// to its own slot, and the date is compared as yyyy-MM-dd. Before being quoted, the hour
        /// text is escaped: null becomes empty, and backslashes and single quotes are doubled.
        /// </summary>
        public static DataTable dbGetExamesMarcacaoByDataHora(DateTime data, string hora)
        {
            var retorno = new DataTable();
            var horaSql = (hora ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM exames_tbl "
                + " INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames "
                + " INNER JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_tbl.id_exames "
                + " AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios "
                + " WHERE data_exame='{0}' and hora_exame='{1}'", data.ToString("yyyy-MM-dd"), horaSql));

            return retorno;
        }


        /// <summary>
        /// Método retorna as marcações de exames por id_clientes, id_exames e id_exames_horarios
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByClienteDataHora(int id_clientes,int id_exames, int id_exames_horarios)
        {
            var retorno = new DataTable();
            // No date is involved: a row matches only when the client, exam and slot ids all equal
            // the arguments. A non-empty result therefore means the client already holds that
            // slot.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_clientes={0} and id_exames={1} and id_exames_horarios={2}", id_clientes, id_exames,id_exames_horarios));
            return retorno;
        }

        /// <summary>
        /// Método retorna todas as marcações de exames por id cliente
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByCliente(int id_clientes)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " where id_clientes = {0}", id_clientes));
            return retorno;
        }

        /// <summary>
        /// Exclui marcação feita pelo cliente na grid
        /// </summary>
        /// <param name="id_exames"></param>
        /// <param name="id_exames_horarios"></param>
        /// <param name="id_clientes"></param>
        public static void dbDelete(int id_exames, int id_exames_horarios, int id_clientes)
        {
            // Removes every booking of that client in that exam slot rather than a single row by
            // id; if there are duplicate bookings, all of them are deleted.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_exames = {0} and id_exames_horarios = {1} and id_clientes = {2}"
                , id_exames, id_exames_horarios, id_clientes), true);
        }

        /// <summary>
        /// Busca clientes do exame e do horário informado
        /// 
        /// </summary>
        /// <param name="id_exames"></param>
        /// <param name="id_exames_horarios"></param>
        /// <returns></returns>
        public static DataTable dbGetClientesByIdExameIdExamesHorario(int id_exames, int id_exames_horarios)
        {
            var retorno = new DataTable();
            // Returns only client columns, one row per matching booking, so a client booked twice
            // in the slot appears twice. The ids are appended as plain integers.
            retorno = SingleConnect.ExecuteQueryLivre(" SELECT clientes_tbl.* " 
                + " FROM exames_marcacao_tbl " 
                + " INNER JOIN clientes_tbl ON clientes_tbl.id_clientes = exames_marcacao_tbl.id_clientes " 
                + " WHERE id_exames = " + id_exames 
                + " AND id_exames_horarios = " + id_exames_horarios);

            return retorno;
        }

        public static DataTable dbGetExamesMarcacaoByIdExamesIdExamesHorarios(int id_exames, int id_exames_horarios)
        {
            var retorno = new DataTable();
            // The ids are written as quoted text such as '5' rather than bare numbers. Each result
            // row combines a booking with its exam and its own slot.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM exames_tbl "
                + " INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames "
                + " INNER JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_tbl.id_exames "
                + " AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios "
                + " WHERE exames_marcacao_tbl.id_exames='{0}' and exames_marcacao_tbl.id_exames_horarios='{1}'", id_exames.ToString(), id_exames_horarios.ToString()));

            return retorno;
        }

        /// <summary>
        /// Busca marcação de exame dentro de periodo para um local
        /// </summary>
        /// <param name="id_local"></param>
        /// <param name="dtIni"></param>
        /// <param name="dtFin"></param>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByPeriodoLocal(int id_local, DateTime dtIni, DateTime dtFin)
        {
            // BETWEEN includes both end days, and the yyyy-MM-dd format drops the time of day from
            // dtIni and dtFin.
            var retorno = new DataTable();
            // The dates are written as yyyy-MM-dd, as elsewhere. This query reads exames_tbl only, not
            // the bookings.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("SELECT * FROM `exames_tbl` "
                + " WHERE `id_locais_exames` = {0} AND `data_exame` BETWEEN '{1}' AND '{2}'",id_local.ToString(),dtIni.ToString("yyyy-MM-dd"),dtFin.ToString("yyyy-MM-dd")));

            return retorno;
        }

        /// <summary>
        /// Busca marcação de exame de acordo com o ID informado
        /// </summary>
        /// <param name="_id_exames_marcacao"></param>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByIdExamesMarcao(int _id_exames_marcacao)
        {
            var retorno = new DataTable();
            // Returns the same row as dbGetByID but needs no instance.
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela
                    + string.Format(" where id_exames_marcacao ="+ "{0}" , _id_exames_marcacao));

            return retorno;
        }

        /// <summary>
        /// Metodo usado no relatorio de alunos de cada exame
        /// </summary>
        /// <param name="_id_exames"></param>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByIdExamesDT(int _id_exames)
        {
            var retorno = new DataTable();
            // Reads the exames_marcacao_info_vw view filtered by exam id; the columns come from
            // that view, not from this class.
            retorno = SingleConnect.ExecuteQueryLivre("select * from exames_marcacao_info_vw"
                    + string.Format(" where id_exames =" + "{0}", _id_exames));

            return retorno;
        }

        /// <summary>
        /// Metodo usado no relatorio de alunos de cada exame
        /// </summary>
        /// <param name="id_cliente"></param>
        /// <returns></returns>
        public static DataTable dbGetExamesMarcacaoByIdClientesDT(int id_cliente)
        {
            var retorno = new DataTable();
            // Filters marcacao_exames_vw on id_cliente, singular, unlike the id_clientes column of
            // the booking table.
            retorno = SingleConnect.ExecuteQueryLivre("select * from marcacao_exames_vw"
                    + string.Format(" where id_cliente = " + "{0}", id_cliente));

            return retorno;
        }


        public static DataTable dbGetExamesMarcacaoDatasByPeriodoVeiculo(int idVeiculo,DateTime dtIni, DateTime dtFin)
        {
            var retorno = new DataTable();
            // Returns only data_exame, one row per booking of the vehicle whose exam date lies in
            // the inclusive range, so a day with several bookings appears several times. Tables
            // are qualified with the criar_cnhsystem_db schema.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT data_exame FROM criar_cnhsystem_db.exames_tbl exam"
                + " inner join criar_cnhsystem_db.exames_marcacao_tbl exam_marc on exam_marc.id_exames = exam.id_exames"
                + " inner join criar_cnhsystem_db.veiculos_tbl veic on veic.id_veiculos = exam_marc.id_veiculos"
                + " where veic.id_veiculos = {0} and `data_exame` BETWEEN '{1}' AND '{2}'", idVeiculo, dtIni.ToString("yyyy-MM-dd"), dtFin.ToString("yyyy-MM-dd")));

            return retorno;
        }

        public static DataTable dbGetExamesMarcacaoByVeiculoData(int idVeiculo, DateTime dataAula)
        {
            var retorno = new DataTable();
            // Only exams whose realizado is exactly 'N' count, so a null or empty realizado is
            // excluded here. dbGetExamesMarcacaoByVeiculoDataPeriodo instead treats those values
            // as not yet done. Only booking columns are returned.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT exam_marc.* FROM criar_cnhsystem_db.exames_tbl exam"
                + " inner join criar_cnhsystem_db.exames_marcacao_tbl exam_marc on exam_marc.id_exames = exam.id_exames"
                + " inner join criar_cnhsystem_db.veiculos_tbl veic on veic.id_veiculos = exam_marc.id_veiculos"
                + " where exam.realizado = 'N' and veic.id_veiculos = {0} and data_exame = '{1}'", idVeiculo, dataAula.ToString("yyyy-MM-dd")));

            return retorno;
        }

        public static DataTable dbGetExamesMarcacaoByVeiculoDataPeriodo(int idVeiculo, DateTime dataAula, string periodo)
        {
            // An exam counts as pending when realizado is null, empty or 'N'. periodo may list
            // several codes: "M,T" becomes IN ('M','T').
            var retorno = new DataTable();
            // The period filter goes through MontaListaIn; each booking is joined only to its own
            // slot.
            retorno = SingleConnect.ExecuteQueryLivre(string.Format(" SELECT exam_marc.* FROM criar_cnhsystem_db.exames_tbl exam"
                + " inner join criar_cnhsystem_db.exames_marcacao_tbl exam_marc on exam_marc.id_exames = exam.id_exames"
                + " inner join exames_horarios_tbl exam_hor on exam_hor.id_exames = exam.id_exames and exam_hor.id_exames_horarios = exam_marc.id_exames_horarios"
                + " inner join criar_cnhsystem_db.veiculos_tbl veic on veic.id_veiculos = exam_marc.id_veiculos"
                + " where (coalesce(exam.realizado,'') = '' or exam.realizado = 'N') and veic.id_veiculos = {0} and data_exame = '{1}' and exam_hor.periodo_exame in ({2})", idVeiculo, dataAula.ToString("yyyy-MM-dd"), MontaListaIn(periodo)));

            return retorno;
        }

        /// <summary>
        /// Builds the body of an SQL IN list from comma-separated text. Each item has its spaces
        /// trimmed, any surrounding single or double quotes stripped, backslashes and single quotes
        /// doubled, and is then wrapped in single quotes. For example, " M ,'T'" gives 'M','T'. A
        /// null or empty input still yields one item, '', so the list is never empty and matches
        /// only an empty period.
        /// </summary>
        private static string MontaListaIn(string valores)
        {
            var lista = new StringBuilder();
            foreach (var item in (valores ?? string.Empty).Split(','))
            {
                var valor = item.Trim().Trim('\'', '"').Replace("\\", "\\\\").Replace("'", "''");
                if (lista.Length > 0)
                {
                    lista.Append(",");
                }
                lista.Append("'").Append(valor).Append("'");
            }
            return lista.ToString();
        }

        #endregion

    }
}
