/*
 * Reads and writes rows of modelo_tbl. Each row holds a caminho_modelo path, a tipo code, a padrao
 * flag and binary conteudo. Writes enter through dbWrite, which unpacks a positional array and
 * hands off to dbWriteSinc. When the row is marked padrao, dbWriteSinc first clears the flag on
 * every row of the same tipo, then runs an INSERT or UPDATE with bound parameters. Reads and
 * deletes build SQL text from the table name and an integer id and run it through SingleConnect.
 * Several queries fetch the padrao row, its path or its parameter names (joined from
 * parametros_modelos_tbl) for tipo 'C', 'D' or 'O'.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;


namespace dbCnhSystem
{
    public partial class dbModelos : IDBClass 
    {
        /// <summary>
        /// Table name spliced into every statement in this class; GetTableName reports a different
        /// name, modelo_vw, to generic callers.
        /// </summary>
        private static String _tabela = "modelo_tbl";

        #region IDBClass Members

        /// <summary>
        /// The integer id is formatted straight into the text, so id 7 yields "select * from
        /// modelo_tbl WHERE id_modelo=7"; an unknown id matches no rows.
        /// </summary>
        public System.Data.DataTable dbGetByID(int id)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_modelo={0}", id));
        }

        public static System.Data.DataTable dbGetModelos()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        public void dbDelete(int id_modelos)
        {
            // Removes the row outright; there is no soft-delete column, which is why
            // GetFieldExclusao returns an empty string.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_modelo = {0}", id_modelos), true);
        }

        /// <summary>
        /// The exclusion timestamp is ignored; this overload only forwards to the hard delete
        /// above.
        /// </summary>
        public void dbDelete(int id_modelos, DateTime data_hora_exclusao)
        {
            dbDelete(id_modelos);
        }


        /// <summary>
        /// Unboxes by position: 0 id, 1 path, 2 tipo, 3 padrao, 4 content bytes. Each cast needs
        /// the exact boxed type, so a long in slot 0 or a null in slot 3 throws before any SQL
        /// runs. Acao 'X' leaves the insert-or-update choice resting only on whether the id is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_MODELO = (Int32)Args[0];
            String @CAMINHO_MODELO = (String)Args[1];
            String @TIPO = (String)Args[2];
            Int32 @PADRAO = (Int32)Args[3];
            Byte[] @CONTEUDO = (Byte[])Args[4];

            return dbWriteSinc(@ID_MODELO, @CAMINHO_MODELO, @TIPO, @PADRAO, @CONTEUDO, 'X');

        }

        public int dbWriteSinc(Int32 @ID_MODELO, String @CAMINHO_MODELO, String @TIPO, Int32 @PADRAO, Byte[] @CONTEUDO, char Acao)
        {
            // Clearing first keeps at most one padrao row per tipo: every sibling is set to 0,
            // then the write below sets this row back to 1. With the order swapped, the clear
            // would also reset the row just written.
            if (PADRAO == 1)
            {
                DesmarcaPadraoAnterior(TIPO);
            }

            StringBuilder sqlString;

            // Id 0 or Acao 'I' means insert; with 'I' any id passed in is discarded and replaced
            // by the one from GetUltId.
            if (@ID_MODELO == 0 || Acao == 'I')
            {
                @ID_MODELO = dbUtil.GetUltId(_tabela, "id_modelo");

                sqlString = new StringBuilder("INSERT INTO " + _tabela + " (id_modelo, caminho_modelo, tipo, padrao, conteudo)");
                sqlString.Append("VALUES (@id_modelo, @caminho_modelo, @tipo, @padrao, @conteudo)");
            }
            else
            {
                sqlString = new StringBuilder("UPDATE " + _tabela + " SET caminho_modelo =  @caminho_modelo, tipo =  @tipo, padrao =  @padrao, conteudo = @conteudo");
                sqlString.Append(" WHERE id_modelo = @id_modelo");
            }


            // The whole statement is lower-cased, so placeholder names inside it must stay lower
            // case to match the names given to AddParameter below.
            var cmm = dbUtil.GetMyCommand(sqlString.ToString().ToLower());
            cmm.ChangeCommandType(System.Data.CommandType.Text);

            cmm.AddParameter("@id_modelo", MyDbTypes._int, @ID_MODELO);
            cmm.AddParameter("@caminho_modelo", MyDbTypes._longvarchar, @CAMINHO_MODELO);
            cmm.AddParameter("@tipo", MyDbTypes._longvarchar, @TIPO);
            cmm.AddParameter("@padrao", MyDbTypes._int, @PADRAO);
            cmm.AddParameter("@conteudo", MyDbTypes._binary, @CONTEUDO);

            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the key actually used: the newly obtained id after an insert, the caller's
            // id after an update.
            return ID_MODELO;

        }

        /// <summary>
        /// Sets padrao to 0 on every row sharing the tipo, including the row about to be rewritten
        /// when the caller is updating.
        /// </summary>
        private void DesmarcaPadraoAnterior(String TIPO)
        {
            var cmm = dbUtil.GetMyCommand("update " + _tabela + " set padrao = 0 where tipo = @tipo");
            cmm.ChangeCommandType(System.Data.CommandType.Text);
            cmm.AddParameter("@tipo", MyDbTypes._longvarchar, TIPO);
            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
        }

        /// <summary>
        /// Stamps the row with the database server's current_timestamp rather than a client clock.
        /// </summary>
        public void dbAtualizaDtSinc(int id_modelo)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_modelo = {0}", id_modelo), true);
        }

        #endregion

        #region dbBase.IDBClass Members


        public string GetPkName()
        {
            return "id_modelo";
        }

        /// <summary>
        /// Generic IDBClass code sees the view name here, while this class's own reads and writes
        /// go to _tabela.
        /// </summary>
        public string GetTableName()
        {
            return "modelo_vw";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Returns a one-row, one-column table holding the count of tipo 'C' rows; a count of zero
        /// still comes back as a row.
        /// </summary>
        public DataTable dbExisteModeloContrato()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select count(id_modelo) from " + _tabela+" where tipo = 'C'");
        }

        /// <summary>
        /// Returns caminho_modelo of the padrao tipo 'C' row; no rows when none is flagged. The
        /// next method does the same for tipo 'D'.
        /// </summary>
        public DataTable dbModeloContratoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select caminho_modelo from " + _tabela + " where tipo = 'C' and padrao = 1");
        }

        public DataTable dbModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select caminho_modelo from " + _tabela + " where tipo = 'D' and padrao = 1");
        }


        public DataTable dbGetParametrosModeloContratoPadrao()
        {
            DataTable dt = new DataTable();

            // Yields one nome_parametro per parameter of the padrao tipo 'C' model. The join names
            // modelo_tbl directly, so it lines up only while _tabela holds that name.
            return SingleConnect.ExecuteQueryLivre(" select parametros_modelos_tbl.nome_parametro " +
                                                   " from " + _tabela + " inner join parametros_modelos_tbl on parametros_modelos_tbl.id_modelos = modelo_tbl.id_modelo " +
                                                   " where tipo = 'C' and padrao = 1 "
                                                  );
        }

        public DataTable dbGetParametrosModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();

            return SingleConnect.ExecuteQueryLivre(" select parametros_modelos_tbl.nome_parametro " +
                                                  " from " + _tabela + " inner join parametros_modelos_tbl on parametros_modelos_tbl.id_modelos = modelo_tbl.id_modelo " +
                                                  " where tipo = 'D' and padrao = 1 "
                                                 );
        }


        /// <summary>
        /// Follows servicos_tbl.id_modelo from the given service to its model and lists that
        /// model's parameter names, whatever its tipo or padrao flag.
        /// </summary>
        public DataTable dbGetParametrosModeloContratoByIdServico(int id_servico)
        {
            DataTable dt = new DataTable();

            return SingleConnect.ExecuteQueryLivre(" select parametros_modelos_tbl.nome_parametro " +
                                                   " from " + _tabela + " inner join parametros_modelos_tbl on parametros_modelos_tbl.id_modelos = modelo_tbl.id_modelo " +
                                                   " inner join servicos_tbl on servicos_tbl.id_modelo = modelo_tbl.id_modelo "+
                                                   " where servicos_tbl.id_servicos =  "+id_servico
                                                  );
        }

        public DataTable dbModeloOrcamentoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select caminho_modelo from " + _tabela + " where tipo = 'O' and padrao = 1");
        }

        /// <summary>
        /// Returns only the id of the padrao tipo 'O' row, whereas dbModeloOrcamentoPadrao above
        /// returns its path.
        /// </summary>
        public DataTable dbGetIdModeloOrcamentoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select id_modelo from " + _tabela + " where tipo = 'O' and padrao = 1");
        }

        /// <summary>
        /// Full row of the padrao tipo 'C' model, for callers that need conteudo and not just the
        /// path.
        /// </summary>
        public DataTable dbGetModeloContratoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where tipo = 'C' and padrao = 1");
        }

        public DataTable dbGetModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where tipo = 'D' and padrao = 1");
        }
    }
}
