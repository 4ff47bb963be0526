/*
 * Reads and writes processos_taxas_tbl rows, which link a process to a user, a client, an item, a
 * number, a payment date, a value, a paying operator and an agent. The reads use the table itself,
 * except the by-process read, which uses processos_taxas_vw. dbWrite unpacks a positional array
 * into dbWriteSinc, which inserts or updates and returns the row id. dbAtualizaDtSinc stamps
 * data_sincronizacao separately from any write.
 */
#region

using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

#endregion

// ReSharper restore CheckNamespace

// ReSharper disable once CheckNamespace

#pragma warning disable 169, 1591, 649

namespace dbCnhSystem
{
    public class dbProcessosTaxas : dbProcLogable, IDBClass
    {
        /// <summary>
        /// Target of every write, delete and sync stamp; dbDelete derives the key column name from
        /// it.
        /// </summary>
        private static string _tabela = "processos_taxas_tbl";

        public DataTable dbGetByID(int id) 
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_processos_taxas={0}", id));

            return tbl;
        }

        public static DataTable dbGetProcessosTaxas()
        {
            var tbl = new DataTable();

            tbl = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);

            return tbl;
        }

        public static DataTable dbGetProcessosTaxasByIdProcessos(int IdProcessos)
        {
            var tbl = new DataTable();

            // Unlike the other reads, which query _tabela, this one queries processos_taxas_vw.
            tbl = SingleConnect.ExecuteQueryLivre("select * from processos_taxas_vw " + string.Format(" where id_processos={0}", IdProcessos));

            return tbl;
        }

        public void dbDelete(int id_processos_taxas)
        {
            // The key column name is derived: processos_taxas_tbl without _tbl gives
            // id_processos_taxas, matching GetPkName.
            dbPreparedDelete("criar_cnhsystem_db", _tabela,
                "id_" + _tabela.Replace("_tbl", string.Empty),
                id_processos_taxas, "processos_exclusoes_log_tbl");
        }

        /// <summary>
        /// Args needs twelve items with exact boxed types in this order: five ints, a string, a
        /// DateTime, a double, an int, a DateTime, a string and an int. A boxed int where VALOR's
        /// double is expected throws InvalidCastException, and a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_PROCESSOS_TAXAS = (int)Args[0];
            int ID_PROCESSOS = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            int ID_CLIENTES = (int)Args[3];
            int ID_ITENS = (int)Args[4];
            string NUMERO = (string)Args[5];
            DateTime DATA_PAGAMENTO = (DateTime)Args[6];
            double VALOR = (double)Args[7];
            int ID_OPERADORES_PAGAMENTO = (int)Args[8];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[9];
            string PagoPeloCliente = (string)Args[10];
            int ID_Agentes = (int)Args[11];

            // With 'X', only ID_PROCESSOS_TAXAS decides between insert (0) and update.
            char Acao = 'X';

            return dbWriteSinc(ID_PROCESSOS_TAXAS, ID_PROCESSOS, ID_USUARIOS, ID_CLIENTES, ID_ITENS, NUMERO, DATA_PAGAMENTO, VALOR, Acao, ID_OPERADORES_PAGAMENTO, DATA_HORA_INCLUSAO, PagoPeloCliente, ID_Agentes);
        }

        /// <summary>
        /// Id 0, or Acao 'I', runs an insert that leaves the key to the database and returns
        /// last_insert_id(). Otherwise the update echoes the given id through its final select. The
        /// update list has no data_hora_inclusao, so an update keeps the stored inclusion time.
        /// </summary>
        public int dbWriteSinc(int ID_PROCESSOS_TAXAS, int ID_PROCESSOS, int ID_USUARIOS, int ID_CLIENTES, int ID_ITENS, string NUMERO, DateTime DATA_PAGAMENTO, double VALOR, char Acao, int ID_OPERADORES_PAGAMENTO, DateTime DATA_HORA_INCLUSAO, string PagoPeloCliente, int ID_Agentes)
        {
            StringBuilder sql;
            if (ID_PROCESSOS_TAXAS == 0 || Acao == 'I')
            {
                sql = new StringBuilder("INSERT INTO " + _tabela + " ( id_processos, id_usuarios, id_clientes, id_itens, numero, data_pagamento, valor, id_operadores_pagamento, data_hora_inclusao,paga_pelo_cliente,id_operador_ultima_acao,id_agentes)");
                sql.Append("VALUES ( @id_processos, @id_usuarios, @id_clientes, @id_itens, @numero, @data_pagamento, @valor, @id_operadores_pagamento, @data_hora_inclusao,@paga_pelo_cliente,@id_operador_ultima_acao,@id_agentes); select last_insert_id();");
            }
            else
            {
                sql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, id_itens =  @id_itens, numero =  @numero, data_pagamento =  @data_pagamento, valor =  @valor, id_operadores_pagamento = @id_operadores_pagamento,paga_pelo_cliente=@paga_pelo_cliente,id_operador_ultima_acao=@id_operador_ultima_acao, id_agentes = @id_agentes");
                sql.Append(" WHERE id_processos_taxas = @id_processos_taxas; select @id_processos_taxas;");
            }

            // The lowercased text still matches the parameters below, because all their names are
            // lowercase.
            IMyCommand cmd = dbUtil.GetMyCommand(sql.ToString().ToLower());

            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_processos_taxas", MyDbTypes.Int32, ID_PROCESSOS_TAXAS);
            cmd.AddParameter("@id_processos", MyDbTypes.Int32, ID_PROCESSOS);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            cmd.AddParameter("@id_clientes", MyDbTypes.Int32, ID_CLIENTES);
            cmd.AddParameter("@id_itens", MyDbTypes.Int32, ID_ITENS);
            cmd.AddParameter("@numero", MyDbTypes.VarChar, NUMERO);
            cmd.AddParameter("@data_pagamento", MyDbTypes.DateTime, DATA_PAGAMENTO);
            cmd.AddParameter("@valor", MyDbTypes.Double, VALOR);
            cmd.AddParameter("@id_operadores_pagamento", MyDbTypes.Int32, ID_OPERADORES_PAGAMENTO);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DateTime.Now);
            cmd.AddParameter("@paga_pelo_cliente", MyDbTypes.Char, PagoPeloCliente);
            // The last-action operator is read from dbVariaveisSistema.idOperador at write time.
            cmd.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int32, dbVariaveisSistema.idOperador);
            cmd.AddParameter("@id_agentes", MyDbTypes.Int32, ID_Agentes); 
            // ParseInt converts the trailing select's scalar into the returned id.
            return Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand(), true));
        }

        /// <summary>
        /// Stamps data_sincronizacao with the database server's current_timestamp for the given
        /// row.
        /// </summary>
        public void dbAtualizaDtSinc(int id_processos_taxas)
        {
            SingleConnect.ExecuteCMDLivre(
                string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_taxas = {0}", id_processos_taxas), true);

        }

        #region Implementação IPKName, IFieldExclusao

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_processos_taxas";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion
    }

}
