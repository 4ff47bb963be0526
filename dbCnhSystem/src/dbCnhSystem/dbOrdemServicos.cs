/*
 * Maintains service orders in ordem_servicos_tbl, where each row links a vehicle, collaborator,
 * operator and agent to a description, an opening date, a status and an urgency. dbWrite unpacks a
 * nine-slot positional array and calls dbWriteSinc with action 'X'. A zero id therefore inserts
 * with a key from dbUtil.GetUltId, and any other id updates that row. Reads, deletes and the
 * sync-date stamp put the integer id into the SQL text, while writes bind parameters. GetTableName
 * reports vw_ordem_servicos, not the table the other members read and write.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbOrdemServicos:IDBClass
    {
        /// <summary>
        /// Target of every read, delete, write and sync-stamp statement here; GetTableName does not
        /// return it.
        /// </summary>
        private static string _tabela="ordem_servicos_tbl";
        #region Leitura

        public string GetFieldExclusao()
        {
            return string.Empty;

        }

        public string GetPkName()
        {
            return "id_ordem_servicos";
        }

        public string GetTableName()
        {
            return "vw_ordem_servicos";
        }

        public DataTable dbGetByID(int id)
        {
            DataTable dwData = new DataTable();

            // Reads the base table, not the view named by GetTableName.
            dwData = SingleConnect.ExecuteQueryLivre( string.Format("select * from " + _tabela + " WHERE id_ordem_servicos={0}",id));

            return dwData;
        }

        public static DataTable dbGetOrdemServicos()
        {
            DataTable dwData = new DataTable();

            dwData = SingleConnect.ExecuteQueryLivre("select * from " + _tabela );

            return dwData;
        }
        #endregion

        #region Exclusão
        public void dbDelete(int id_ordem_servicos)
        {

            SingleConnect.ExecuteCMDLivre(
            string.Format("delete from " + _tabela + " where id_ordem_servicos = {0}"
            , id_ordem_servicos), true);

        }

        /// <summary>
        /// The date argument is ignored and the row is deleted outright.
        /// </summary>
        public void dbDelete(int id_ordem_servicos, DateTime data_hora_exclusao)
        {
            dbDelete(id_ordem_servicos);


        }

        #endregion
        #region Gravação

        /// <summary>
        /// Args order is id, id_veiculos, id_colaboradores, descricao, data_abertura, situacao,
        /// urgencia, id_operadores, id_agentes. Slots 0 to 2, 7 and 8 must be boxed ints and slot 4
        /// a boxed DateTime. Anything else, including null, throws before the database is touched.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int id_ordem_servicos = (int)Args[0];
            int id_veiculos = (int)Args[1];
            int id_colaboradores = (int)Args[2];
            string descricao = (string)Args[3];
            DateTime data_abertura = (DateTime)Args[4];
            string situacao = (string)Args[5];
            string urgencia = (string)Args[6];
            int id_operadores = (int)Args[7];
            int id_agentes = (int)Args[8];
            return dbWriteSinc(id_ordem_servicos,id_veiculos,id_colaboradores,descricao,data_abertura,situacao,urgencia, id_operadores,id_agentes, 'X');

        }
        public int dbWriteSinc(int ID_ORDEM_SERVICOS, int ID_VEICULOS, int ID_COLABORADORES, string DESCRICAO, DateTime DATA_ABERTURA, string SITUACAO, string URGENCIA, int ID_OPERADORES, int ID_AGENTES, char Acao)
        {
            StringBuilder sqlComm = new StringBuilder();

            // Only the insert branch needs a fresh key; the update matches on the id received and
            // rewrites every column except the key.
            if (ID_ORDEM_SERVICOS == 0 || Acao == 'I')//se for inserir um registro novo
            {
                ID_ORDEM_SERVICOS = (int)dbUtil.GetUltId(_tabela, "id_ordem_servicos");
                sqlComm.Append("INSERT INTO " + _tabela + " (id_ordem_servicos, id_veiculos, id_colaboradores, descricao, data_abertura, situacao, urgencia, id_operadores, id_agentes)");

                sqlComm.Append("VALUES (@id_ordem_servicos, @id_veiculos, @id_colaboradores, @descricao, @data_abertura, @situacao, @urgencia, @id_operadores, @id_agentes)");

            }
            else
            {
                sqlComm = new StringBuilder("UPDATE " + _tabela + " SET id_veiculos =  @id_veiculos, id_colaboradores =  @id_colaboradores, descricao =  @descricao, data_abertura =  @data_abertura, situacao =  @situacao, urgencia =  @urgencia, id_operadores =  @id_operadores, id_agentes =  @id_agentes");
                sqlComm.Append(" WHERE id_ordem_servicos = @id_ordem_servicos");
            }

            IMyCommand comm = dbUtil.GetMyCommand(sqlComm.ToString().ToLower());

            comm.ChangeCommandType(CommandType.Text);

            comm.AddParameter("@id_ordem_servicos", MyDbTypes.Int, ID_ORDEM_SERVICOS);
            comm.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS);
            comm.AddParameter("@id_colaboradores", MyDbTypes.Int, ID_COLABORADORES);
            comm.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);
            comm.AddParameter("@data_abertura", MyDbTypes.Date, DATA_ABERTURA);
            comm.AddParameter("@situacao", MyDbTypes.Char, SITUACAO);
            comm.AddParameter("@urgencia", MyDbTypes.Char, URGENCIA);
            comm.AddParameter("@id_operadores", MyDbTypes.Int, ID_OPERADORES);
            comm.AddParameter("@id_agentes", MyDbTypes.Int, ID_AGENTES);
            SingleConnect.ExecuteCMDLivre(comm.GetCommand(),true);

            return ID_ORDEM_SERVICOS;
        }
        #endregion
        #region Sincronismo
        /// <summary>
        /// Atualiza data da sincronização
        /// </summary>
        /// <param name="id_ordem_servicos"></param>
        public void dbAtualizaDtSinc(int id_ordem_servicos)
        {
            // The timestamp comes from the database's current_timestamp, and dbWriteSinc leaves
            // data_sincronizacao untouched.
            SingleConnect.ExecuteCMDLivre(
            string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_ordem_servicos = {0}"
            , id_ordem_servicos), true);
        }
        #endregion
    }
}
