/*
 * Reads and writes rows of the financial titles table (titulos_tbl) and several related views and
 * joins. Each query method builds SQL text with string.Format and concatenation, runs it through
 * dbBase.SingleConnect.ExecuteQueryLivre and returns the resulting DataTable. Inserts, updates and
 * value changes go through IMyCommand with bound parameters and run through ExecuteCMDLivre or
 * ExecuteCMDLivreEscalar. Deletes call a stored procedure instead. The filter methods treat zero
 * ids, DateTime.MinValue dates, a '\0' char and null or empty strings as "no filter". Text that is
 * placed between quotes in the SQL passes through EscapaSql first.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using dbBase;
using Util;

namespace dbModuloFinanceiro
{   
    /// <summary>
    /// Implements dbBase.IDBClass. Every read is static and every write is an instance method. The
    /// class holds no instance state, so any instance behaves like any other.
    /// </summary>
    public class dbTitulos : dbBase.IDBClass
    {
        /// <summary>
        /// Base table name used by most statements. GetTableName reports the view titulos_grid_vw
        /// rather than this table, so changing this field does not change what IDBClass callers
        /// see.
        /// </summary>
        private static string _tabela = "titulos_tbl";

        /// <summary>
        /// Doubles each backslash and then each single quote, so a value such as d'agua becomes
        /// d''agua inside a quoted SQL literal. A null input returns null. It does not touch % or
        /// _, so those still act as wildcards in the LIKE filters that use it.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            if (valor == null)
                return null;

            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// The id is formatted into the WHERE clause as a number. The result holds at most the rows
        /// matching that id and is empty when none match. The DataTable created first is replaced
        /// by the query result.
        /// </summary>
        public DataTable dbGetByID(int id)
        {            
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = string.Format("select * from " + _tabela + " WHERE id_titulos={0}", id);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;           
        }

        /// <summary>
        /// Returns a one-row, one-column table holding the highest id_titulos. By SQL MAX
        /// semantics, that cell is NULL when the table has no rows.
        /// </summary>
        public static DataTable dbGetMaxIdTitulos()
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select max(id_titulos) from " + _tabela ;
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;             
        }        
        
        /// <summary>
        /// Casting nosso_numero to UNSIGNED makes the maximum numeric rather than textual: for
        /// stored values "9" and "10" it returns 10, whereas a string comparison would pick "9". If
        /// the account has no titles, the single cell is NULL.
        /// </summary>
        public static DataTable dbGetMaxNossoNumeroByIdContas(int id)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = string.Format("select MAX(CAST(nosso_numero AS UNSIGNED)) from " + _tabela + " where id_contas = {0}", id );
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            
            return dtb;           
        }


        /// <summary>
        /// Acts as an existence check: a non-empty result means that nosso_numero is already used
        /// for that account, and an empty result means it is free.
        /// </summary>
        public static DataTable dbGetNossoNumeroByIdContaNossoNumero(int id,int nosso_numero)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = string.Format("select nosso_numero from " + _tabela + " where id_contas = {0} and nosso_numero = {1} ", id,nosso_numero);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;
        }

        /// <summary>
        /// Unlike the method above, this does not filter by account, so the same nosso_numero in
        /// several accounts returns several rows.
        /// </summary>
        public static DataTable dbGetTituloByNossoNumero(int nosso_numero)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = string.Format("select * from " + _tabela + " where   nosso_numero = {0} ", nosso_numero);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            
            return dtb;
        }

        /// <summary>
        /// Returns every row and column of the table with no filter or ordering.
        /// </summary>
        public static DataTable dbGetTitulos()
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela;
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;  
              
        }

        /// <summary>
        /// Builds a display-ready list for one agent. Any tipo other than 'R' (NULL included) is
        /// labelled 'A Pagar', and any situacao other than 'P' is labelled 'Aberto'. The table name
        /// is written out here instead of coming from _tabela.
        /// </summary>
        public static DataTable dbGetByIdAgentesDT(int id_agentes)

        {
            DataTable dtb = new DataTable();
            string strSQL = "";
            strSQL = string.Format(@"SELECT 
	                        numero,
	                        data_emissao,
	                        data_vencimento,
		                        CASE tipo 
			                        WHEN 'R' THEN 'A Receber' 
				                        ELSE 'A Pagar' 
		                        END tipo ,
	                        valor_documento,
	                        CASE situacao
		                        WHEN 'P'
			                        THEN 'Pago'
		                        ELSE 'Aberto'
	                        END situacao
                        FROM titulos_tbl where id_agentes={0}", id_agentes);  
            return dbBase.SingleConnect.ExecuteQueryLivre(strSQL);  

        }
        

        /// <summary>
        /// Returns all titles whose id_centro_custo equals the argument. Passing 0 matches only
        /// rows stored with 0, not every row.
        /// </summary>
        public static DataTable dbGetTitulosByIdCentroCusto(int IdCentroCusto)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_centro_custo={0}", IdCentroCusto);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;             
        }

        /// <summary>
        /// Uses bound parameters keyed by GetPkName, so the update reaches only the row whose
        /// id_titulos equals id. Valor goes through Util.Util.PreparaNull before binding.
        /// </summary>
        public void dbAtualizaValorMultaPago(int id, double Valor)
        {
            string strSQL = "update " + _tabela + " set valor_multa_pago=@valor where " + GetPkName() + "=@id";
            IMyCommand cmd = dbUtil.GetMyCommand(strSQL);
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@valor", MyDbTypes.Decimal, Util.Util.PreparaNull(Valor));            
            cmd.AddParameter("@id", MyDbTypes.Integer, id);
            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);  
        }
        /// <summary>
        /// Same pattern as dbAtualizaValorMultaPago, but writes valor_juros_atual.
        /// </summary>
        public void dbAtualizaValorJurosAtual(int id, double Valor)
        {
            string strSQL = "update " + _tabela + " set valor_juros_atual=@valor where " + GetPkName() + "=@id";
            IMyCommand cmd = dbUtil.GetMyCommand(strSQL);
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@valor", MyDbTypes.Decimal, Util.Util.PreparaNull(Valor));
            cmd.AddParameter("@id", MyDbTypes.Integer, id);
            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);  
        }

        /// <summary>
        /// Chooses one of three UPDATE statements. Example: Situacao 'A' with cancelamento true
        /// takes the first branch. 'P' takes the second whatever cancelamento is. 'A' with
        /// cancelamento false, or any other char, takes the third. Every branch stamps
        /// data_hora_ultima_alteracao.
        /// </summary>
        public void dbAtualizaSituacao(int id, char Situacao, int id_operador, bool cancelamento)
        {
            string strSQL = "";
            if (Situacao == 'A' && cancelamento)
            {
                // Reopening a title as a cancellation records the operator and the current
                // timestamp and resets valor_pago to 0.
                strSQL = "update " + _tabela + " set situacao=@situacao, id_operadores_cancelamento_baixa = @id_operador, data_hora_cancelamento_baixa = current_timestamp,valor_pago=0,data_hora_ultima_alteracao=current_timestamp where " + GetPkName() + "=@id";
            }
            else if (Situacao == 'P')
            {
                // Marking a title paid clears any earlier cancellation data: the operator is set
                // to 0 and the timestamp to NULL.
                strSQL = "update " + _tabela + " set situacao=@situacao, id_operadores_cancelamento_baixa = 0, data_hora_cancelamento_baixa = NULL,data_hora_ultima_alteracao=current_timestamp where " + GetPkName() + "=@id ";
            }
            else
            {
                strSQL = "update " + _tabela + " set situacao=@situacao,data_hora_ultima_alteracao=current_timestamp where " + GetPkName() + "=@id ";
            }

            IMyCommand cmd = dbUtil.GetMyCommand(strSQL);
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@situacao", MyDbTypes.Char, Situacao);
            cmd.AddParameter("@id", MyDbTypes.Integer, id);
            cmd.AddParameter("@id_operador", MyDbTypes.Integer, Util.Util.PreparaNull(id_operador));
            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);  
        }

        /// <summary>
        /// Returns all titles of one account (id_contas).
        /// </summary>
        public static DataTable dbGetTitulosByIdContas(int IdContas)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_contas={0}", IdContas);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;            
        }

        /// <summary>
        /// Returns all titles with the given id_formas_pagamento.
        /// </summary>
        public static DataTable dbGetTitulosByIdFormasPag(int IdFormasPag)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_formas_pagamento={0}", IdFormasPag);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;           
        }

        /// <summary>
        /// Same as dbGetTitulosByIdCentroCusto, but filters on id_agentes.
        /// </summary>
        public static DataTable dbGetTitulosByIdAgentes(int id_agentes)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_agentes={0}", id_agentes);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;            
        }
        

        /// <summary>
        /// Joins the grid view to clientes_tbl by converting cli.inscricao to utf8 and matching it
        /// against cnpj_cpf. Although the join is a LEFT JOIN, the WHERE on cli.id_clientes drops
        /// view rows that have no matching client.
        /// </summary>
        public static DataTable dbGetTitulosByIdClientes(int id_clientes)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = @"select * from titulos_grid_vw 
                                left join clientes_tbl cli
                                    on ((convert(cli.inscricao using utf8) = titulos_grid_vw.cnpj_cpf))
                            " + string.Format(" where cli.id_clientes={0}", id_clientes);
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;
        }

        /// <summary>
        /// Returns one page of lista_titulo_vw using the last seen id: pass UltId 0 for the first
        /// page, then the highest id_titulos from the previous page. QtdRegistros is the page size,
        /// applied by dbUtil.AdaptaQueryTopN.
        /// </summary>
        public static DataTable dbGetListaTitulos(int id_agentes, int id_centro_custo, int id_contas, int id_locais_baixas,
                                           char Situacao, DateTime DtEmIni, DateTime DtEmFin,DateTime DtVencIni,DateTime DtVencFin,
                                           char TpTitulo, string NumeroTitulo, int UltId, int QtdRegistros)
        {
            // id_titulos > UltId together with the ascending order below is what makes the paging
            // work. Example: after a page ending at id 150, the next call with UltId 150 starts at
            // 151.
            string strSQL = "select * from lista_titulo_vw where id_titulos > " + UltId.ToString();

            if (id_agentes != 0)
            {
                strSQL += string.Format(" and id_agentes={0}", id_agentes);
            }

            if (id_centro_custo != 0)
            {
                strSQL += string.Format(" and id_centro_custo={0}", id_centro_custo);
            }

            if (id_contas != 0)
            {
                strSQL += string.Format(" and id_contas={0}", id_contas);
            }

            if (id_locais_baixas != 0)
            {
                strSQL += string.Format(" and id_locais_baixas={0}", id_locais_baixas);
            }

            // A char argument of '\0' (its default) means no filter. Any other char is compared as
            // one character against situacao_filtro.
            if (Situacao != 0)
            {
                strSQL += string.Format(" and situacao_filtro='{0}'", EscapaSql(Situacao.ToString()));
            }

            // Dates here are formatted with the time of day. An end date carrying 00:00:00
            // therefore excludes later times on that same day.
            if (DtEmIni != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_emissao>='{0}'", DtEmIni.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (DtEmFin != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_emissao<='{0}'", DtEmFin.ToString("yyyy-MM-dd HH:mm:ss"));
            }


            if (DtVencIni != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento>='{0}'", DtVencIni.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (DtVencFin != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento<='{0}'", DtVencFin.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // Same '\0' rule as Situacao, applied to tipo_titulo_filtro.
            if (TpTitulo != 0)
            {
                strSQL += string.Format(" and tipo_titulo_filtro='{0}'", EscapaSql(TpTitulo.ToString()));
            }

            // Only string.Empty skips this filter. Any other value is matched exactly against
            // numero.
            if (NumeroTitulo != string.Empty)
            {
                strSQL += string.Format(" and numero ='{0}'", EscapaSql(NumeroTitulo));
            }

            // The ordering must stay on id_titulos ascending, or the UltId cursor would skip or
            // repeat rows between pages.
            strSQL += " order by id_titulos asc";

            //limitar a quantidade de registro para o comando;
            strSQL = dbUtil.AdaptaQueryTopN(strSQL, QtdRegistros);

            DataTable table = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return table;
        }

        /// <summary>
        /// Returns titles joined to their agent's name, filtered by whichever arguments are set and
        /// sorted by original due date. Unlike dbGetListaTitulos, dates are formatted without a
        /// time of day.
        /// </summary>
        public static DataTable dbGetTitulos(int id_agentes, string situacao, int id_conta, int id_forma_pagamento,
                                             DateTime DtIni, DateTime DtFim,DateTime DtIniEmissao, DateTime DtFimEmissao,string gerado,string Tipo)
        {
            // The WHERE 1=1 lets every optional filter below be appended with a leading " and",
            // whichever ones are present.
            string strSQL = "select titulos_tbl.*, agente.nome from titulos_tbl INNER JOIN agentes_tbl agente ON agente.id_agentes = titulos_tbl.`id_agentes` where 1=1 ";

            if (id_agentes != 0)
            {
                strSQL += string.Format(" and agente.id_agentes='{0}'", id_agentes);
            }

            if (!string.IsNullOrEmpty(situacao))
            {
                // A situacao of "S" is treated like an empty one and adds no filter. Any other
                // value, such as "A", is matched against situacao.
                if (situacao != "S")
                {
                    strSQL += string.Format(" and situacao = '{0}'", EscapaSql(situacao));
                }
            }

            if (id_conta != 0)
            {
                strSQL += string.Format(" and id_contas='{0}'", id_conta);
            }

            if (id_forma_pagamento != 0)
            {
                strSQL += string.Format(" and id_formas_pagamento={0}", id_forma_pagamento);
            }

            // DtIni and DtFim bound data_vencimento, and DtIniEmissao and DtFimEmissao bound
            // data_emissao. Each bound is inclusive and may be used on its own.
            if(DtIni != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento>='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFim != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento<='{0}'", DtFim.ToString("yyyy-MM-dd"));
            }
            if (DtIniEmissao != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_emissao>='{0}'", DtIniEmissao.ToString("yyyy-MM-dd"));
            }

            if (DtFimEmissao != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_emissao<='{0}'", DtFimEmissao.ToString("yyyy-MM-dd"));
            }

            if (!string.IsNullOrEmpty(gerado))
            {
                strSQL += string.Format(" and gerado='{0}'", EscapaSql(gerado));
            }

            // The column is qualified with titulos_tbl because the joined agent table is also in
            // scope.
            if (!string.IsNullOrEmpty(Tipo))
            {
                strSQL += string.Format(" and titulos_tbl.tipo='{0}'", EscapaSql(Tipo));
            }
            strSQL += " order by data_vencimento asc";
            DataTable table = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return table;
        }

        /// <summary>
        /// Lists only open titles (situacao 'A') for batch settlement. The optional filters narrow
        /// the list by agent, name, type, cost centre, due range, item and nosso_numero.
        /// </summary>
        public static DataTable dbGetTituloBaixaLote(int id_agentes, string NomeRelacionado, char TpTitulo, int idCategoria,
              DateTime DtIni, DateTime DtFim, int id_itens, string NossoNumero)
        {


            // The fee and item joins are LEFT JOINs, so titles that did not originate from a 'PRT'
            // fee still appear unless id_itens is filtered.
            string strSQL = "select * from titulos_tbl LEFT JOIN processos_taxas_tbl taxas ON taxas.`id_processos_taxas` = titulos_tbl.`id_origem` AND `chave_origem` = 'PRT' LEFT JOIN itens_tbl itens ON itens.`id_itens` = taxas.`id_itens` where situacao ='A' ";


            if (id_agentes != 0)
            {
                // Qualified with titulos_tbl because the joined tables may also carry an
                // id_agentes column.
                strSQL += string.Format(" and  titulos_tbl.id_agentes={0}", id_agentes);
            }

           
            if (!string.IsNullOrEmpty(NomeRelacionado))
            {
                // Substring match: a NomeRelacionado of "silva" matches any name containing it.
                strSQL += string.Format(" and nome_relacionado like '%{0}%'", EscapaSql(NomeRelacionado));
            }

            if (TpTitulo != 0)
            {
                strSQL += string.Format(" and tipo='{0}'", EscapaSql(TpTitulo.ToString()));
            }

            if (idCategoria !=0)
            {
                // The idCategoria argument filters the id_centro_custo column.
                strSQL += string.Format(" and id_centro_custo={0}", idCategoria);
            }

            if (DtIni != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento>='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFim != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento<='{0}'", DtFim.ToString("yyyy-MM-dd"));
            }

            // Filtering on itens.id_itens removes titles that have no joined item, because NULL
            // never equals the given id.
            if (id_itens != 0)
            {
                strSQL += string.Format(" and itens.id_itens='{0}'", id_itens);
            }

            if (!String.IsNullOrEmpty(NossoNumero))
            {
                // Substring match on nosso_numero, so "12" also matches "3124".
                strSQL += string.Format(" and nosso_numero like '%{0}%'", EscapaSql(NossoNumero));
            }

            strSQL += " order by data_vencimento asc";
            DataTable table = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return table;
        }


        /// <summary>
        /// Returns every title created from a given origin, identified by both its id and its
        /// origin key. Both conditions must match.
        /// </summary>
        public static DataTable dbGetTitulosByIdOrigemChaveOrigem(int IdOrigem, string chave_origem)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_origem={0}", IdOrigem);
            strSQL += string.Format(" and chave_origem='{0}'", EscapaSql(chave_origem));
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;            
           
        }

        /// <summary>
        /// Same as the method above, but excludes paid titles; any situacao other than 'P' counts
        /// as open.
        /// </summary>
        public static DataTable dbGetTitulosByIdOrigemChaveOrigemAbertos(int IdOrigem, string chave_origem)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_origem={0}", IdOrigem);
            strSQL += string.Format(" and chave_origem='{0}' and situacao <> 'P' ", EscapaSql(chave_origem));
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;

        }

        /// <summary>
        /// Open titles of one origin and type whose due date is strictly before today, where today
        /// is taken from BLBase.Functions.GetDataHoraAtual. A title due today is not included.
        /// </summary>
        public static DataTable dbGetTitulosByIdOrigemChaveOrigemTipoVencidos(int IdOrigem, string chave_origem, string Tipo)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            DateTime dtCorrente = BLBase.Functions.GetDataHoraAtual();

            strSQL = "select * from " + _tabela + string.Format(" where id_origem={0}", IdOrigem);
            strSQL += string.Format(" and chave_origem='{0}' and situacao <> 'P' ", EscapaSql(chave_origem));
            strSQL += string.Format(" and tipo='{0}'", EscapaSql(Tipo));

            // If the current date comes back as DateTime.MinValue, the due-date condition is left
            // out and every open title of that origin and type is returned.
            if (dtCorrente != DateTime.MinValue)
            {
                strSQL += string.Format(" and data_vencimento<'{0}'", dtCorrente.ToString("yyyy-MM-dd"));
            }

            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;

        }

        
        /// <summary>
        /// Looks up the process number through the grouping table: IdOrigem is compared with
        /// id_processos_itens_agrupamento, not with a title id.
        /// </summary>
        public static DataTable dbGetNumeroProcessoByIdOrigem(int IdOrigem)
        {
            string strSQL;

            DataTable dtb = new DataTable();
                              
            
            strSQL = @"SELECT numero_processo FROM processos_tbl proc INNER JOIN processos_itens_agrupamento_tbl agrup ON agrup.id_processos = proc.id_processos" + 
                                  string.Format(" WHERE agrup.id_processos_itens_agrupamento = '{0}'",IdOrigem);
            
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;

        }

        /// <summary>
        /// Finds titles of one origin that fall on a given due date. Only the date part of DtVenc
        /// is used.
        /// </summary>
        public static DataTable dbGetTitulosByIdOrigemChaveOrigemDtVenc(int IdOrigem, string chave_origem, DateTime DtVenc)
        {
            string strSQL;

            DataTable dtb = new DataTable();

            strSQL = "select * from " + _tabela + string.Format(" where id_origem={0}", IdOrigem);
            strSQL += string.Format(" and chave_origem='{0}'", EscapaSql(chave_origem));
            strSQL += string.Format(" and data_vencimento='{0}'", DtVenc.ToString("yyyy-MM-dd"));
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);

            return dtb;          
        }        

        /// <summary>
        /// Delegates the delete to the stored procedure prepared_delete_sp. It passes a schema
        /// name, the table, its key column, the WHERE condition as text, the current operator from
        /// dbVariaveisSistema and the exclusion log table.
        /// </summary>
        public void dbDelete(int id_titulos)
        {
            //Gestão do log de titulos excluidos;            
            dbBase.SingleConnect.ExecuteCMDLivre("CALL prepared_delete_sp('criar_cnhsystem_db','titulos_tbl','id_titulos'," +
                string.Format("'id_titulos={0}'", id_titulos) + "," + dbVariaveisSistema.idOperador + ",'titulos_exclusoes_log_tbl');",true);
        }
        
        /// <summary>
        /// Argumentos:
        ///             [0] int ID_TITULOS,
        ///             [1] int ID_USUARIOS,
        ///             [2] int ID_AGENTES,
        ///             [3] int ID_CENTRO_CUSTO,
        ///             [4] int ID_CONTAS,
        ///             [5] string NUMERO,
        ///             [6] DateTime DATA_EMISSAO,
        ///             [7] DateTime DATA_VENCIMENTO,
        ///             [8] char TIPO_MULTA,
        ///             [9] double MULTA,
        ///             [10] double PERCENTUAL_JUROS,
        ///             [11] double VALOR_JUROS_ATUAL,
        ///             [12] string NOSSO_NUMERO,
        ///             [13] double VALOR_DOCUMENTO,
        ///             [14] double VALOR_PAGO,
        ///             [15] double VALOR_MULTA_PAGO,
        ///             [16] double VALOR_JUROS_PAGO,
        ///             [17] double VALOR_DESCONTO,
        ///             [18] double VALOR_CUSTO_BANCARIO,
        ///             [19] string SERIE,
        ///             [20] char IMPRIMIR,
        ///             [21] char GERADO,
        ///             [22] char SITUACAO,
        ///             [23] int PARCELA,
        ///             [24] string HISTORICO,
        ///             [25] string NOTA_FISCAL,
        ///             [26] char PRORROGADO,
        ///             [27] DateTime NOVA_DATA_VENCIMENTO,
        ///             [28] char TIPO,
        ///             [29] int IdFormasPagamento,
        ///             [30] int IdOrigem,
        ///             [31] string chave_origem,
        ///             [32] int ID_OPERADORES_CANCELAMENTO_BAIXA,
        ///             [33] DateTime DATA_HORA_CANCELAMENTO_BAIXA,
        ///             [34] int ID_OPERADORES_INCLUSAO,
        ///             [35] DateTime DATA_HORA_INCLUSAO
        ///             [36] string NomeRelacionado
        ///             [37] int AGENCIA_CHOQUE
        ///             [38] int CONTA_CHEQUE
        ///             [39] int NUMERO_CHEQUE
        ///             [40] string EMITENTE_CHEQUE
        ///             [41] double CustosCartaoCredito
        /// </summary>
        public int dbWrite(object[] Args)
        {
            // Each element is unboxed to the exact type listed above. A boxed value of another
            // type (for example a long in an int slot) throws InvalidCastException, and an array
            // shorter than 42 elements throws IndexOutOfRangeException.
            int ID_TITULOS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_AGENTES = (int)Args[2];
            int ID_CENTRO_CUSTO = (int)Args[3];
            int ID_CONTAS = (int)Args[4];
            string NUMERO = (string)Args[5];
            DateTime DATA_EMISSAO = (DateTime)Args[6];
            DateTime DATA_VENCIMENTO = (DateTime)Args[7];
            char TIPO_MULTA = (char)Args[8];
            double MULTA = (double)Args[9];
            double PERCENTUAL_JUROS = (double)Args[10];
            double VALOR_JUROS_ATUAL = (double)Args[11];
            string NOSSO_NUMERO = (string)Args[12];
            double VALOR_DOCUMENTO = (double)Args[13];
            double VALOR_PAGO = (double)Args[14];
            double VALOR_MULTA_PAGO = (double)Args[15];
            double VALOR_JUROS_PAGO = (double)Args[16];
            double VALOR_DESCONTO = (double)Args[17];
            double VALOR_CUSTO_BANCARIO = (double)Args[18];
            string SERIE = (string)Args[19];
            char IMPRIMIR = (char)Args[20];
            char GERADO = (char)Args[21];
            char SITUACAO = (char)Args[22];
            int PARCELA = (int)Args[23];
            string HISTORICO = (string)Args[24];
            string NOTA_FISCAL = (string)Args[25];
            char PRORROGADO = (char)Args[26];
            DateTime NOVA_DATA_VENCIMENTO = (DateTime)Args[27];
            char TIPO = (char)Args[28];
            int IdFormasPagamento = (int)Args[29];
            int IdOrigem = (int)Args[30];
            string chave_origem = (string)Args[31];
            int ID_OPERADORES_CANCELAMENTO_BAIXA = (int)Args[32];
            DateTime DATA_HORA_CANCELAMENTO_BAIXA = (DateTime)Args[33];
            int ID_OPERADORES_INCLUSAO = (int)Args[34];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[35];
            string NomeRelacionado = (string)Args[36];
            int AGENCIA_CHOQUE = (int) Args[37];
            int CONTA_CHEQUE = (int) Args[38];
            int NUMERO_CHEQUE = (int)Args[39];
            string EMITENTE_CHEQUE = (string)Args[40];
            double CustosCartaoCredito = (double)Args[41];
            
            // Passes 'X' as Acao, so from this entry point the choice between insert and update
            // depends only on ID_TITULOS being 0.
            return dbWriteSinc(ID_TITULOS,ID_USUARIOS,ID_AGENTES,ID_CENTRO_CUSTO,ID_CONTAS,NUMERO,DATA_EMISSAO,DATA_VENCIMENTO,TIPO_MULTA,MULTA,
                PERCENTUAL_JUROS,VALOR_JUROS_ATUAL,NOSSO_NUMERO,VALOR_DOCUMENTO,VALOR_PAGO,VALOR_MULTA_PAGO,VALOR_JUROS_PAGO,VALOR_DESCONTO,
                VALOR_CUSTO_BANCARIO,SERIE,IMPRIMIR,GERADO,SITUACAO,PARCELA,HISTORICO,NOTA_FISCAL,PRORROGADO,NOVA_DATA_VENCIMENTO,TIPO,
                'X',IdFormasPagamento,IdOrigem,chave_origem,
                ID_OPERADORES_CANCELAMENTO_BAIXA,DATA_HORA_CANCELAMENTO_BAIXA,ID_OPERADORES_INCLUSAO,DATA_HORA_INCLUSAO,NomeRelacionado,AGENCIA_CHOQUE,
                CONTA_CHEQUE,NUMERO_CHEQUE,EMITENTE_CHEQUE,CustosCartaoCredito);
        }
        /// <summary>
        /// Argumentos:
        ///             [0] int ID_TITULOS,
        ///             [1] int ID_USUARIOS,
        ///             [2] int ID_AGENTES,
        ///             [3] int ID_CENTRO_CUSTO,
        ///             [4] int ID_CONTAS,
        ///             [5] string NUMERO,
        ///             [6] DateTime DATA_EMISSAO,
        ///             [7] DateTime DATA_VENCIMENTO,
        ///             [8] char TIPO_MULTA,
        ///             [9] double MULTA,
        ///             [10] double PERCENTUAL_JUROS,
        ///             [11] double VALOR_JUROS_ATUAL,
        ///             [12] string NOSSO_NUMERO,
        ///             [13] double VALOR_DOCUMENTO,
        ///             [14] double VALOR_PAGO,
        ///             [15] double VALOR_MULTA_PAGO,
        ///             [16] double VALOR_JUROS_PAGO,
        ///             [17] double VALOR_DESCONTO,
        ///             [18] double VALOR_CUSTO_BANCARIO,
        ///             [19] string SERIE,
        ///             [20] char IMPRIMIR,
        ///             [21] char GERADO,
        ///             [22] char SITUACAO,
        ///             [23] int PARCELA,
        ///             [24] string HISTORICO,
        ///             [25] string NOTA_FISCAL,
        ///             [26] char PRORROGADO,
        ///             [27] DateTime NOVA_DATA_VENCIMENTO,
        ///             [28] char TIPO,
        ///             [29] char Acao,
        ///             [30] int IdFormasPagamento,
        ///             [31] int IdOrigem,
        ///             [32] string chave_origem
        ///             [33] int ID_OPERADORES_CANCELAMENTO_BAIXA
        ///             [34] DATETIME DATA_HORA_CANCELAMENTO_BAIXA
        ///             [35] int ID_OPERADORES_INCLUSAO
        ///             [36] DATETIME DATA_HORA_INCLUSAO
        ///             [37] string NomeRelacionado
        ///             [38] int AGENCIA_CHOQUE
        ///             [39] int CONTA_CHEQUE
        ///             [40] int NUMERO_CHEQUE
        ///             [41] string EMITENTE_CHEQUE
        ///             [42] double CustosCartaoCredito
        /// </summary>
        public int dbWriteSinc(int ID_TITULOS,int ID_USUARIOS,int ID_AGENTES,int ID_CENTRO_CUSTO,int ID_CONTAS,string NUMERO,DateTime DATA_EMISSAO,
                    DateTime DATA_VENCIMENTO,char TIPO_MULTA,double MULTA,double PERCENTUAL_JUROS,double VALOR_JUROS_ATUAL,
                    string NOSSO_NUMERO,double VALOR_DOCUMENTO,double VALOR_PAGO,double VALOR_MULTA_PAGO,double VALOR_JUROS_PAGO,
                    double VALOR_DESCONTO,double VALOR_CUSTO_BANCARIO,string SERIE,char IMPRIMIR,char GERADO,
                    char SITUACAO,int PARCELA,string HISTORICO,string NOTA_FISCAL,char PRORROGADO,
                        DateTime NOVA_DATA_VENCIMENTO,char TIPO,char Acao,int IdFormasPagamento,
                        int IdOrigem,string chave_origem,int ID_OPERADORES_CANCELAMENTO_BAIXA,DateTime DATA_HORA_CANCELAMENTO_BAIXA,
                        int ID_OPERADORES_INCLUSAO,DateTime DATA_HORA_INCLUSAO,string NomeRelacionado,int AGENCIA_CHOQUE,
                        int CONTA_CHEQUE,int NUMERO_CHEQUE,string EMITENTE_CHEQUE,double CustosCartaoCredito)
        {
            // Inserts a new title or updates an existing one and returns the affected id. A new
            // row gets the id generated by the database, and an update returns the same id that
            // was passed in.
            StringBuilder sql;

            // Example: ID_TITULOS 0 gives an insert; ID_TITULOS 42 with Acao 'I' also gives an
            // insert; ID_TITULOS 42 with any other Acao updates row 42.
            if (ID_TITULOS == 0 || Acao == 'I')
            {
                sql = new StringBuilder("INSERT INTO "+_tabela+" (id_usuarios, id_agentes, id_centro_custo, id_contas, numero, data_emissao, data_vencimento, tipo_multa, multa, percentual_juros, valor_juros_atual, nosso_numero, valor_documento, valor_pago, valor_multa_pago, valor_juros_pago, valor_desconto, valor_custo_bancario, serie, imprimir, gerado, situacao, parcela, historico, nota_fiscal, prorrogado, nova_data_vencimento,tipo,id_formas_pagamento,id_origem,chave_origem, id_operadores_inclusao, data_hora_inclusao,nome_relacionado, agencia_cheque, conta_cheque, numero_cheque, emitente_cheque,custos_cartao_credito,data_hora_ultima_alteracao,id_operador_ultima_acao )");
                // The trailing select last_insert_id() makes the batch return the new key, which
                // ExecuteCMDLivreEscalar reads below.
                sql.Append("VALUES (@id_usuarios, @id_agentes, @id_centro_custo, @id_contas, @numero, @data_emissao, @data_vencimento, @tipo_multa, @multa, @percentual_juros, @valor_juros_atual, @nosso_numero, @valor_documento, @valor_pago, @valor_multa_pago, @valor_juros_pago, @valor_desconto, @valor_custo_bancario, @serie, @imprimir, @gerado, @situacao, @parcela, @historico, @nota_fiscal, @prorrogado, @nova_data_vencimento,@tipo,@id_formas_pagamento,@id_origem,@chave_origem, @id_operadores_inclusao, @data_hora_inclusao,@nome_relacionado,@agencia_cheque, @conta_cheque, @numero_cheque, @emitente_cheque,@custos_cartao_credito,current_timestamp,@id_operador_ultima_acao ); select last_insert_id();");
            }
            else
            {
                // The UPDATE text leaves the inclusion columns untouched, so the operator and time
                // of creation are kept on edits.
                sql = new StringBuilder("UPDATE "+_tabela+" SET id_usuarios =  @id_usuarios, id_agentes =  @id_agentes, id_centro_custo =  @id_centro_custo, id_contas =  @id_contas, numero =  @numero, data_emissao =  @data_emissao, data_vencimento =  @data_vencimento, tipo_multa =  @tipo_multa, multa =  @multa, percentual_juros =  @percentual_juros, valor_juros_atual =  @valor_juros_atual, nosso_numero =  @nosso_numero, valor_documento =  @valor_documento, valor_pago =  @valor_pago, valor_multa_pago =  @valor_multa_pago, valor_juros_pago =  @valor_juros_pago, valor_desconto =  @valor_desconto, valor_custo_bancario =  @valor_custo_bancario, serie =  @serie, imprimir =  @imprimir, gerado =  @gerado, situacao =  @situacao, parcela =  @parcela, historico =  @historico, nota_fiscal =  @nota_fiscal, prorrogado =  @prorrogado, nova_data_vencimento =  @nova_data_vencimento,tipo=@tipo,id_formas_pagamento=@id_formas_pagamento,id_origem=@id_origem,chave_origem=@chave_origem,nome_relacionado=@nome_relacionado,agencia_cheque = @agencia_cheque, conta_cheque = @conta_cheque, numero_cheque = @numero_cheque, emitente_cheque = @emitente_cheque,custos_cartao_credito=@custos_cartao_credito,data_hora_ultima_alteracao=current_timestamp,id_operador_ultima_acao=@id_operador_ultima_acao");
                // Selecting @id_titulos back gives the update branch the same scalar result shape
                // as the insert branch.
                sql.Append(" WHERE id_titulos = @id_titulos; Select @id_titulos;");
            }

            // The whole statement is lowercased before parameters are bound. Every parameter name
            // added below is already lowercase, so the names still match the placeholders.
            IMyCommand cmd = dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_titulos", MyDbTypes.Integer, ID_TITULOS);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Integer, ID_USUARIOS);
            cmd.AddParameter("@id_agentes", MyDbTypes.Integer, ID_AGENTES);
            cmd.AddParameter("@id_centro_custo", MyDbTypes.Integer, ID_CENTRO_CUSTO);
            // The account id, the paid and discount amounts, the history, the invoice, the new due
            // date and the payment form go through Util.Util.PreparaNull. The other values are
            // bound as given.
            cmd.AddParameter("@id_contas", MyDbTypes.Integer, Util.Util.PreparaNull(ID_CONTAS));
            cmd.AddParameter("@numero", MyDbTypes.VarChar, NUMERO);
            cmd.AddParameter("@data_emissao", MyDbTypes.DateTime, DATA_EMISSAO);
            cmd.AddParameter("@data_vencimento", MyDbTypes.DateTime, DATA_VENCIMENTO);
            
            cmd.AddParameter("@tipo_multa", MyDbTypes.Char, TIPO_MULTA);
            cmd.AddParameter("@multa", MyDbTypes.Decimal, MULTA);
            cmd.AddParameter("@percentual_juros", MyDbTypes.Decimal, PERCENTUAL_JUROS);
            cmd.AddParameter("@valor_juros_atual", MyDbTypes.Decimal, VALOR_JUROS_ATUAL);
            
            cmd.AddParameter("@nosso_numero", MyDbTypes.VarChar, NOSSO_NUMERO);

            cmd.AddParameter("@valor_documento", MyDbTypes.Decimal, VALOR_DOCUMENTO);
            cmd.AddParameter("@valor_pago", MyDbTypes.Decimal, Util.Util.PreparaNull(VALOR_PAGO));
            cmd.AddParameter("@valor_multa_pago", MyDbTypes.Decimal, Util.Util.PreparaNull(VALOR_MULTA_PAGO));
            cmd.AddParameter("@valor_juros_pago", MyDbTypes.Decimal, Util.Util.PreparaNull(VALOR_JUROS_PAGO));
            cmd.AddParameter("@valor_desconto", MyDbTypes.Decimal, Util.Util.PreparaNull(VALOR_DESCONTO));
            cmd.AddParameter("@valor_custo_bancario", MyDbTypes.Decimal, Util.Util.PreparaNull(VALOR_CUSTO_BANCARIO));

            cmd.AddParameter("@serie", MyDbTypes.VarChar, SERIE);
            cmd.AddParameter("@imprimir", MyDbTypes.Char, IMPRIMIR);
            cmd.AddParameter("@gerado", MyDbTypes.Char, GERADO);
            cmd.AddParameter("@situacao", MyDbTypes.Char, SITUACAO);
            cmd.AddParameter("@parcela", MyDbTypes.Integer, PARCELA);

            cmd.AddParameter("@historico", MyDbTypes.VarChar, Util.Util.PreparaNull(HISTORICO));
            cmd.AddParameter("@nota_fiscal", MyDbTypes.VarChar, Util.Util.PreparaNull(NOTA_FISCAL));
            cmd.AddParameter("@prorrogado", MyDbTypes.Char, PRORROGADO);

            cmd.AddParameter("@nova_data_vencimento", MyDbTypes.DateTime, Util.Util.PreparaNull(NOVA_DATA_VENCIMENTO));
                        
            cmd.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            cmd.AddParameter("@id_formas_pagamento", MyDbTypes.Integer, Util.Util.PreparaNull(IdFormasPagamento));
            cmd.AddParameter("@id_origem", MyDbTypes.Integer, IdOrigem);
            // chave_origem is bound as Char even though it is a string argument.
            cmd.AddParameter("@chave_origem", MyDbTypes.Char, chave_origem);

            //Inclusão
            cmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Integer, dbVariaveisSistema.idOperador);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DateTime.Now);

            cmd.AddParameter("@nome_relacionado", MyDbTypes.VarChar, NomeRelacionado);

            //Cheque
            cmd.AddParameter("@agencia_cheque", MyDbTypes.Integer, AGENCIA_CHOQUE);
            cmd.AddParameter("@conta_cheque", MyDbTypes.Integer, CONTA_CHEQUE);
            cmd.AddParameter("@numero_cheque", MyDbTypes.Integer, NUMERO_CHEQUE);
            cmd.AddParameter("@emitente_cheque", MyDbTypes.VarChar, EMITENTE_CHEQUE);

            //Cartão
            cmd.AddParameter("@custos_cartao_credito", MyDbTypes.Decimal, CustosCartaoCredito);

            // Records the current operator as the author of the last action, on both insert and
            // update.
            cmd.AddParameter("@id_operador_ultima_acao", MyDbTypes.Integer, dbVariaveisSistema.idOperador);

            int retorno;

            // The scalar returned by the batch, which is the new or existing id, is converted with
            // Util.Util.ParseInt and returned.
            retorno = Util.Util.ParseInt(dbBase.SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand(),true));

            return retorno;
        }

        public void dbAtualizaDtSinc(int id_titulos)
        {
            // Stamps data_sincronizacao with the database server's current time for one title.
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_titulos = {0}",id_titulos), true);   
        }


        /// <summary>
        /// Returns a WHERE fragment with no leading "and", for callers to append themselves. The
        /// check ignores case, but TpTitulo is inserted as given, so "r" stays lowercase. A null
        /// TpTitulo throws NullReferenceException at ToUpper.
        /// </summary>
        public static string MontaQueryCustom(string TpTitulo, int id_usuario)
        {
            if ((TpTitulo.ToUpper() != "R") && (TpTitulo.ToUpper() != "P"))
                throw new ArgumentException("Tipo de título deve ser P ou R");

            return string.Format("tipo ='{0}' and id_usuarios={1}", TpTitulo, id_usuario);
        }

        #region IDBClass Members

        /// <summary>
        /// The IDBClass delete forwards only the id to dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        /// <summary>
        /// Returns an empty string for the exclusion field name.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;            
        }

        /// <summary>
        /// Key column used by dbAtualizaValorMultaPago, dbAtualizaValorJurosAtual and
        /// dbAtualizaSituacao.
        /// </summary>
        public string GetPkName()
        {
            return "id_titulos";
        }

        /// <summary>
        /// Reports the grid view rather than _tabela.
        /// </summary>
        public string GetTableName()
        {
            return "titulos_grid_vw";
        }

        #endregion
        /// <summary>
        /// BETWEEN includes both ends, so holidays falling on DtIni or DtFim are returned. Only
        /// dates are compared.
        /// </summary>
        public static DataTable dbGetFeriadosPeriodo(DateTime DtIni, DateTime DtFim)
        {
            string strSQL;

            DataTable dtb = new DataTable();
            strSQL = "select data from feriados_tbl" + string.Format(" where data between '{0}' and '{1}'", DtIni.ToString("yyyy-MM-dd"), DtFim.ToString("yyyy-MM-dd"));
            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;            
        }

        /// <summary>
        /// Returns the process items behind one title, through the title's origin 'prc' and the
        /// item grouping. Each item row comes with the title's parcela and the payment condition's
        /// total parcelas. Processes with data_hora_exclusao set are excluded. The condition on
        /// tit.id_titulos makes the LEFT JOIN keep only matching titles.
        /// </summary>
        public static DataTable dbgetItens_AgrupamentoByIdTitulos(int id_titulos)
        {
            string strSQL;

            DataTable dtb = new DataTable();
            strSQL = string.Format(@"SELECT   proc.`numero_processo`, 
	                                itens_tbl.`descricao`,
	                                tit.`id_titulos`,
	                                proc_itens.`quantidade`,
	                                proc_itens.`valor_unitario`,
	                                proc_itens.`valor_total`,
	                                tit.`parcela`	,
	                                cond.`parcelas`
	
                        FROM processos_tbl proc
                        INNER JOIN `processos_itens_agrupamento_tbl` agrup ON proc.`id_processos` = agrup.`id_processos`
                        LEFT JOIN titulos_tbl tit ON tit.`id_origem` = agrup.`id_processos_itens_agrupamento`
							                        AND tit.`chave_origem` = 'prc'
                        INNER JOIN processos_itens_tbl proc_itens ON proc_itens.`id_processos_itens_agrupamento` = agrup.`id_processos_itens_agrupamento`
                        INNER JOIN condicoes_pagamento_tbl cond ON cond.`id_condicoes_pagamento` = agrup.`id_condicao_pagamento`
                        INNER JOIN itens_tbl ON itens_tbl.id_itens = proc_itens.`id_itens`
                        WHERE proc.`data_hora_exclusao` IS NULL 
	                        AND tit.`id_titulos` = {0} ",id_titulos);
            

            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;  
              
        }
        /// <summary>
        /// Lists one agent's titles for the current user from MenuBase.VariaveisSistema.IdUsuarios.
        /// A set nova_data_vencimento replaces the original due date for display and sorting.
        /// valor_pago defaults to 0.0, and the combined label is NULL for any type/situation pair
        /// outside R/P and A/P.
        /// </summary>
        public static DataTable GetDadosTabela(int id_agentes)
        {
	        string strSQL;
	        DataTable dtb = new DataTable();
	
	        strSQL = string.Format(@"SELECT COALESCE(nova_data_vencimento,data_vencimento) data_vencimento,data_baixa, nome_agente, 
    tipo_titulo, tipo_titulo_filtro, situacao, situacao_filtro, 
    COALESCE(valor_pago,0.0) valor_pago,
    CASE
	    WHEN tipo_titulo_filtro = 'R' AND situacao_filtro = 'P' THEN 'Recebido'
        WHEN tipo_titulo_filtro = 'R' AND situacao_filtro = 'A' THEN 'Receber'
        WHEN tipo_titulo_filtro = 'P' AND situacao_filtro = 'P' THEN 'Pago'
        WHEN tipo_titulo_filtro = 'P' AND situacao_filtro = 'A' THEN 'Pagar' END as tipo
    FROM `lista_titulo_vw`
WHERE 1=1
    	AND ID_AGENTES = ('{0}')
        AND ID_USUARIOS = ('{1}') 

    ORDER BY COALESCE(nova_data_vencimento,data_vencimento) ASC",id_agentes,MenuBase.VariaveisSistema.IdUsuarios);
            
           dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
           return dtb;
	
        }
        /// <summary>
        /// Returns open titles due yesterday or earlier for the client whose id_clientes equals the
        /// argument, linking client and agent through inscricao = cnpj_cpf. A non-empty result
        /// means that client has at least one overdue title. Yesterday is computed from the
        /// database server's date.
        /// </summary>
        public static DataTable dbGetVerificaClienteTituloVencido(int id_titulos)
        {
            string strSQL;

            DataTable dtb = new DataTable();
            strSQL = string.Format(@"SELECT tit.id_titulos	 
	                        FROM titulos_tbl tit
	                        INNER JOIN agentes_tbl ag ON ag.id_agentes = tit.id_agentes
	                        INNER JOIN clientes_tbl cli ON cli.inscricao = ag.cnpj_cpf
	                        WHERE situacao = 'A' and data_vencimento <=  DATE_SUB(DATE(CURRENT_TIMESTAMP), INTERVAL 1 DAY)
	 	                    AND cli.id_clientes = {0} ", id_titulos);

            dtb = dbBase.SingleConnect.ExecuteQueryLivre(strSQL);
            return dtb;
        }

    }
}
