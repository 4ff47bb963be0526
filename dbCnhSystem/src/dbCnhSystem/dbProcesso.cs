/*
 * Reads and writes process records. Most methods build SQL text by putting integer ids in with
 * String.Format and text values through EscapaSql, then run it with
 * SingleConnect.ExecuteQueryLivre or ExecuteCMDLivre. A process is removed by stamping
 * data_hora_exclusao, and many reads skip rows where that column is set. Reads mostly use the
 * vi_processos view, while writes target processos_tbl. dbWrite unpacks a positional argument
 * array and hands it to dbWriteSinc, which inserts or updates through a parameterized command and
 * returns the process id. Other queries total purchased lesson credits, minimum lesson hours per
 * category, a document delivery date and open titles.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Implements IDBClass. GetPkName, GetTableName and GetFieldExclusao describe the key, the
    /// table and the deletion column to code that works with IDBClass.
    /// </summary>
    public class dbProcesso: IDBClass
    {
        /// <summary>
        /// The view name used by the generic reads, by dbAtualizaDtSinc and by GetTableName.
        /// Inserts and updates in dbWriteSinc go to processos_tbl instead.
        /// </summary>
        static string _tabela = "vi_processos";

        /// <summary>
        /// Prepares text for a quoted SQL literal by doubling each backslash and each single quote.
        /// For example, O'Neil becomes O''Neil and a\b becomes a\\b. Null comes back as null, and
        /// String.Format writes null as empty text, so the literal becomes ''.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            // Reads one process by key from the view. If no row matches, or the row is marked
            // deleted, the table is empty.
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_processos={0} and data_hora_exclusao is null", id));
        }

        public DataTable dbGetByIdOrcamento(int id)
        {
            DataTable dt = new DataTable();
            // Reads the base table rather than the view, so only processos_tbl columns come back.
            // One budget can match several processes.
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from processos_tbl WHERE id_orcamentos={0} and data_hora_exclusao is null", id));
        }

        public static DataTable dbGetProcessosByClienteDT(int id)
        {
            DataTable dt = new DataTable();
            // The CASE labels a process 'Concluído' once data_hora_fechamento is set. dbWriteSinc
            // sets that column only when situacao is "C". The LEFT JOIN keeps processes that have
            // no complementary row, and COALESCE turns their missing category into ''. The INNER
            // JOIN drops any process whose service row does not exist.
            return SingleConnect.ExecuteQueryLivre(String.Format(
                    @"SELECT 
	                            numero_processo						,
	                            ser.descricao servico 					,
	                            COALESCE(proc_comp.categoria_pretendida,'') cat_pret 	,
	                            CASE  
	                            	WHEN proc.data_hora_fechamento IS NULL
	                            		THEN
	                            			'Em aberto'
	                            	ELSE
	                            		'Concluído'
	                            END sit_processo,
	                            proc.id_processos,
                                proc.situacao,
                                proc.tp_processo
                        FROM  processos_tbl   proc
	                        INNER JOIN servicos_tbl ser ON ser.id_servicos=proc.id_servicos
	                        LEFT JOIN processos_complementares_tbl proc_comp ON proc_comp.id_processos=proc.id_processos
                                where proc.id_clientes={0} and proc.data_hora_exclusao is null", id));
        }
        public static DataTable dbGetProcessosByIdCliente(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("SELECT * FROM  processos_tbl proc where proc.id_clientes={0} and proc.data_hora_exclusao is null", id));
        }
        public static DataTable dbGetProcessosFormatadoByClienteDT(int id)
        {
            DataTable dt = new DataTable();
            // Uses the view's formatted columns under display aliases (Nome, Processo, situacao).
            // id_processos is returned as well so a caller can map a chosen row back to its key.
            return SingleConnect.ExecuteQueryLivre(String.Format(String.Format(
                    @"SELECT 
                                nome as Nome,
	                            servico as servico,
                                tp_processo_formatado as Processo,
                                sit_formatada as situacao        , id_processos                        
                        FROM  vi_processos proc where proc.data_hora_exclusao is null  AND proc.id_clientes={0} ", id), id));
        }

        /// <summary>
        /// The parameter holds a client id despite its name. The query returns complementary rows
        /// for the client's process with the latest data_processo. If two processes share that
        /// date, both are returned. If the latest process has no complementary row, the table is
        /// empty because of the INNER JOIN.
        /// </summary>
        public static DataTable dbGetUltimoProcessoByIdClienteDT(int dt)
        {
            return SingleConnect.ExecuteQueryLivre(String.Format(
            @"SELECT comp.* 
            FROM processos_complementares_tbl comp
	            INNER JOIN processos_tbl proc ON proc.id_processos=comp.id_processos
		            WHERE proc.data_processo=(SELECT  
						            MAX(data_processo) 
					            FROM processos_tbl proc_sub WHERE proc_sub.id_clientes=proc.id_clientes and proc_sub.data_hora_exclusao is null)
	            AND proc.id_clientes={0} and proc.data_hora_exclusao is null", dt));
        }

        public DataTable Get()
        {
            DataTable dt = new DataTable();
            // Returns every process that is not deleted, oldest inclusion first. dbGetProcessos
            // below runs the same query as a static method.
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where data_hora_exclusao is null order by data_hora_inclusao");
        }

        public DataTable GetByIdServico(int IdServico)
        {
            DataTable dt = new DataTable();
            // Joins the view to servicos_tbl on the service id and filters on it. Columns are
            // qualified with the view name because both sides carry id_servicos.
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela 
                      + String.Format(" inner join servicos_tbl serv on serv.id_servicos = " 
                      + _tabela + ".id_servicos  WHERE " + _tabela + ".id_servicos={0} and " + _tabela + ".data_hora_exclusao is null order by data_hora_inclusao", IdServico));
        }
        public static DataTable dbGetProcessos()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where data_hora_exclusao is null order by data_hora_inclusao");
        }

        public void dbDelete(int id_processo)
        {
            // Forwards with the current date and time from dbFunction.GetDataHoraAtual.
            dbDelete(id_processo, dbFunction.GetDataHoraAtual());
        }

        public void dbDelete(int id_processo, DateTime data_hora_exclusao)
        {
            // Marks the process as deleted instead of removing the row, and records
            // dbVariaveisSistema.idOperador as the last operator to act. Other reads then skip the
            // row through their data_hora_exclusao null filter.
            SingleConnect.ExecuteCMDLivre(String.Format("update processos_tbl set data_hora_exclusao = current_timestamp,id_operador_ultima_acao={1} where id_processos = {0}", id_processo,dbVariaveisSistema.idOperador), true);
        }

        /// <summary>
        /// Args is positional, and each slot must hold a boxed value of exactly the cast type. A
        /// boxed long in an int slot throws InvalidCastException, and null in an int slot throws
        /// NullReferenceException.
        /// </summary>
        public int dbWrite(object[] Args)
        {

            int ID_PROCESSO = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            // Slots 2 and 3 are themselves object arrays, and only their first element, the id, is
            // used.
            int ID_CLIENTE = (int)((object[])Args[2])[0];
            int ID_SERVICO = (int)((object[])Args[3])[0];
            int id_orcamentos = (int)Args[4];
            string NumeroProcesso = (string)Args[5];
            string situacao = (string)Args[6];
            string TpProc = (string)Args[7];
            int IdOperadores = (int)Args[8];
            int CargaTeoricaAdicional = (int)Args[9];
            int CargaPraticaAdicional = (int)Args[10];
            int ID_AGENTES_INDICACAO = (int)Args[11];
            string MostrarMsgItensNaoInclusos = (string)Args[12];
            int IdMotivosCancelamento = (int)Args[13];
            int IdOperadoresVendedor = (int)Args[14];

            // Passes 'X' as Acao, so the choice between insert and update depends only on whether
            // ID_PROCESSO is 0. The two lesson-hour loads are passed practical first, matching the
            // parameter order of dbWriteSinc.
            return dbWriteSinc(ID_PROCESSO, ID_USUARIOS, ID_CLIENTE, ID_SERVICO, 'X', NumeroProcesso, id_orcamentos, situacao, TpProc, IdOperadores, CargaPraticaAdicional, CargaTeoricaAdicional, ID_AGENTES_INDICACAO, MostrarMsgItensNaoInclusos, IdMotivosCancelamento,IdOperadoresVendedor);
        }

        /// <summary>
        /// Inserts when ID_PROCESSO is 0 or Acao is 'I', and updates the row with that key
        /// otherwise. With 'I' a new row is created even if ID_PROCESSO is not 0. In both cases the
        /// id comes from the trailing select, read with ExecuteCMDLivreEscalar and turned into an
        /// int by ParseInt.
        /// </summary>
        public int dbWriteSinc(int ID_PROCESSO, int ID_USUARIOS, int ID_CLIENTE, int ID_SERVICO, char Acao, string numero_processo,   int id_orcamentos, string situacao,string TpProc, int IdOperadores, int CargaPraticaAdicional, int CargaTeoricaAdicional, int ID_AGENTES_INDICACAO,string  MostrarMsgItensNaoInclusos, int IdMotivosCancelamento,int IdOperadoresVendedor)
        {
            StringBuilder Stringsql;

            if (ID_PROCESSO == 0 || Acao == 'I') //inclusão de itens
            {
                // data_processo is set only here, on insert. The update never changes it, so
                // dbGetUltimoProcessoByIdClienteDT orders by creation date. The operator id fills
                // both id_operadores and id_operadores_inclusao.
                Stringsql = new StringBuilder("INSERT INTO processos_tbl (id_usuarios, id_clientes, id_servicos,id_orcamentos,data_processo,situacao,tp_processo,id_operadores,id_operadores_inclusao, data_hora_fechamento,carga_horaria_adicional_pratica,carga_horaria_adicional_teorica, id_agentes_indicacao, mostrar_msg_itens_nao_inclusos, id_motivos_cancelamento, id_operadores_vendedor, data_hora_alteracao,id_operador_ultima_acao)");
                // select last_insert_id() returns the key the database generated for this insert,
                // on the same command.
                Stringsql.Append("VALUES (@id_usuarios, @id_clientes, @id_servicos,@id_orcamentos,current_timestamp,@situacao,@tp_processo,@id_operadores,@id_operadores,@data_hora_fechamento,@carga_horaria_adicional_pratica,@carga_horaria_adicional_teorica, @id_agentes_indicacao, @mostrar_msg_itens_nao_inclusos, @id_motivos_cancelamento, @id_operadores_vendedor, current_timestamp,@id_operador_ultima_acao); select last_insert_id();");
            }
            else
            {
                Stringsql = new StringBuilder(@"UPDATE processos_tbl 
                    SET id_usuarios = @id_usuarios, id_clientes = @id_clientes, id_servicos = @id_servicos,id_orcamentos=@id_orcamentos,situacao=@situacao,tp_processo=@tp_processo,id_operadores=@id_operadores, data_hora_fechamento = @data_hora_fechamento,carga_horaria_adicional_pratica=@carga_horaria_adicional_pratica,carga_horaria_adicional_teorica=@carga_horaria_adicional_teorica,id_agentes_indicacao= @id_agentes_indicacao,mostrar_msg_itens_nao_inclusos=@mostrar_msg_itens_nao_inclusos, id_motivos_cancelamento=@id_motivos_cancelamento, id_operadores_vendedor = @id_operadores_vendedor, data_hora_alteracao = current_timestamp,id_operador_ultima_acao=@id_operador_ultima_acao");
                // Selecting @id_processos makes the update return the caller's key through the
                // same scalar path the insert uses.
                Stringsql.Append(" WHERE id_processos = @id_processos; select @id_processos;");
            }

            // The whole statement is lowercased. This works because every parameter name is added
            // in lowercase, so any new parameter must also be lowercase.
            IMyCommand myCommand = dbUtil.GetMyCommand(Stringsql.ToString().ToLower());
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            myCommand.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTE);
            myCommand.AddParameter("@id_servicos", MyDbTypes.UShort, ID_SERVICO);
            // Added for both branches. The INSERT text does not refer to it.
            myCommand.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSO);
            // id_orcamentos, IdMotivosCancelamento and IdOperadoresVendedor go through
            // PreparaNull, unlike the other ids, which are stored as given.
            myCommand.AddParameter("@id_orcamentos", MyDbTypes.Int, Util.Util.PreparaNull(id_orcamentos));
            myCommand.AddParameter("@situacao", MyDbTypes.UShort, situacao);
            myCommand.AddParameter("@tp_processo", MyDbTypes.UShort, TpProc);
            myCommand.AddParameter("@id_operadores", MyDbTypes.Int, IdOperadores);
            // Every save with situacao "C" stamps the current time again, so a later update moves
            // the closing time. Any other status passes DateTime.MinValue through PreparaNull.
            myCommand.AddParameter("@data_hora_fechamento", MyDbTypes.DateTime, Util.Util.PreparaNull( situacao == "C" ? DateTime.Now : DateTime.MinValue));
            myCommand.AddParameter("@carga_horaria_adicional_pratica", MyDbTypes.Int, CargaPraticaAdicional);
            myCommand.AddParameter("@carga_horaria_adicional_teorica", MyDbTypes.Int, CargaTeoricaAdicional);
            myCommand.AddParameter("@id_agentes_indicacao", MyDbTypes.Int, ID_AGENTES_INDICACAO);
            myCommand.AddParameter("@mostrar_msg_itens_nao_inclusos", MyDbTypes.UShort, MostrarMsgItensNaoInclusos);
            myCommand.AddParameter("@id_motivos_cancelamento", MyDbTypes.Int, Util.Util.PreparaNull(IdMotivosCancelamento));
            myCommand.AddParameter("@id_operadores_vendedor", MyDbTypes.Int, Util.Util.PreparaNull(IdOperadoresVendedor));
            // The last-action operator comes from the static dbVariaveisSistema.idOperador, not
            // from the IdOperadores argument.
            myCommand.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);
            return Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(myCommand.GetCommand(), true));
        }

        public void dbAtualizaDtSinc(int id_itens)
        {
            // Stamps data_sincronizacao through the name in _tabela, for the row whose
            // id_processos matches.
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos = {0}", id_itens), true);

        }

        public string GetPkName()
        {
            return "id_processos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public static string GetMontaQuery(int idUsuario, int IdClientes)
        {
            // Builds a WHERE fragment without the keyword. It always excludes situacao "C",
            // counting null as '', and each argument equal to 0 adds no filter. For example, (5,
            // 0) yields coalesce(situacao,'')<>'C' and id_usuarios=5.
            string vcQuery = "coalesce(situacao,'')<>'C'";
            if (idUsuario != 0)
            {
                vcQuery += String.Format(" and id_usuarios={0}", idUsuario);
            }
            if (IdClientes != 0)
            {
                vcQuery += String.Format(" and id_clientes={0}", IdClientes);
            }
            return vcQuery;
        }

        public static DataTable dbGetProcessosByClienteList(int id_cliente)
        {
            DataTable dt = new DataTable();
            // Returns every process of the client that is not deleted, in order of inclusion.
            return SingleConnect.ExecuteQueryLivre(String.Format("SELECT * FROM  processos_tbl proc where proc.id_clientes={0} and proc.data_hora_exclusao is null order by proc.data_hora_inclusao", id_cliente));
        }
        public static DataTable dbGetProcessosAbertosByClienteList(int id_cliente)
        {
            DataTable dt = new DataTable();
            // Excludes both situacao "C" and "D". A null situacao counts as '', so it is kept.
            return SingleConnect.ExecuteQueryLivre(String.Format("SELECT * FROM  processos_tbl proc where proc.id_clientes={0} and proc.data_hora_exclusao is null and coalesce(situacao,'')<>'C' and coalesce(situacao,'')<>'D' order by proc.data_hora_inclusao", id_cliente));
        }

        public static DataTable dbGetProcessosNaoCanceladosByClienteList(int id_cliente)
        {
            DataTable dt = new DataTable();
            // Excludes only "D", so processes with situacao "C" stay in the list.
            return SingleConnect.ExecuteQueryLivre(String.Format("SELECT * FROM  processos_tbl proc where proc.id_clientes={0} and proc.data_hora_exclusao is null and coalesce(situacao,'')<>'D'  order by proc.data_hora_inclusao", id_cliente));
        }

        public DataTable dbGetQtdAulasCompradasTeorico(int id_cliente, int id_itens,int id_itens_curso_legislacao, int id_tipo_itens, int id_tipo_itens_curso, int IdProcesso)
        {
            DataTable dt = new DataTable();
            // Sums quantidade_aula over two item ids and two item type ids. COALESCE makes the
            // result a single row holding 0 when nothing matches.
            string vcMontaQuery = String.Format("SELECT coalesce(sum(quantidade_aula),0) FROM  qtade_aulas_compradas_vw where id_clientes={0} and id_itens in ({1},{2}) and id_tipos_itens in ({3},{4})",id_cliente,id_itens,id_itens_curso_legislacao,id_tipo_itens, id_tipo_itens_curso);
            // An IdProcesso of 0 adds no process filter, so the sum covers all of the client's
            // processes.
            if (IdProcesso != 0)
            {
                vcMontaQuery += String.Format(" and id_processos={0}", IdProcesso);
            }
            return SingleConnect.ExecuteQueryLivre(vcMontaQuery);
        }

        
        public DataTable dbGetQtdAulasCompradasPratico(int id_cliente, int id_tipo_itens, int IdProcesso, string categoria, string simulador)
        {
            DataTable dt = new DataTable();
            // Practical lessons are counted per CNH category and simulator flag. Both are quoted
            // literals, so an exact text match is needed.
            string vcMontaQuery = String.Format("SELECT coalesce(sum(quantidade_aula),0) FROM  qtade_aulas_compradas_vw where id_clientes={0}  and id_tipos_itens={1} and cnh_categoria = '{2}' and simulador = '{3}'", id_cliente,id_tipo_itens ,EscapaSql(categoria), EscapaSql(simulador));
            if (IdProcesso != 0)
            {
                vcMontaQuery += String.Format(" and id_processos={0}", IdProcesso);
            }
            return SingleConnect.ExecuteQueryLivre(vcMontaQuery);
        }

        public DataTable dbGetResumoCreditoAulasClientes(int id_cliente, int id_tipo_itens) 
        {
             // Groups purchased lessons by client, process, category and simulator, with
             // QtdMarcada taken from the scheduled-lessons summary joined on client, category and
             // simulator. Null quantities count as 0, and rows with a null or empty category are
             // skipped.
             string vcMontaQuery = String.Format(@"SELECT 
	                                            comp.id_clientes,
	                                            comp.id_processos,
	                                            comp.cnh_categoria,	
	                                            COALESCE(SUM(COALESCE(comp.`quantidade_aula`,0)),0) QtdComprada,
	                                            COALESCE(SUM(COALESCE(res_marc.`qtd_realizada`,0)),0) QtdMarcada,
                                                comp.`simulador`
                                            FROM qtade_aulas_compradas_vw comp
	                                            LEFT JOIN resumo_qtd_aulas_marcas_sem_conta res_marc ON comp.id_clientes=res_marc.id_clientes
							                                            AND comp.cnh_categoria=res_marc.categoria
		                                            WHERE COALESCE(comp.cnh_categoria,'') <>''
			                                            AND comp.id_clientes={0}
			                                            AND comp.id_tipos_itens={1}
                                                        AND comp.`simulador` = res_marc.`simulador`
		                                            GROUP BY comp.id_clientes,
			                                            comp.simulador,
			                                            res_marc.`simulador`,
			                                            comp.id_processos,
			                                            comp.cnh_categoria", id_cliente, id_tipo_itens);
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(vcMontaQuery);
        }

        public DataTable dbGetDtLadvByCliente(int id_cliente)
        {
            DataTable dt = new DataTable();
            // Returns one row, whose dt_ladv is the earliest delivery date among the client's
            // process documents. The document item must equal the value f_retorna_valor_parametros
            // gives for 'ID_ITEM_LADV' and the process's user, cast to an integer. If nothing
            // matches, dt_ladv is null.
            return SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT MIN(pci.data_entrega) AS dt_ladv FROM processos_documentos_tbl pci INNER JOIN processos_tbl proc ON proc.id_processos = pci.id_processos INNER JOIN clientes_tbl cli ON cli.id_clientes = proc.id_clientes WHERE (`pci`.`id_item` = CAST(`f_retorna_valor_parametros`('ID_ITEM_LADV',`proc`.`id_usuarios`) AS SIGNED)) AND cli.id_clientes = {0}", id_cliente));
        }

        public DataTable dbGetCargaHorariaDiurnaByIdProcessoCategoria(int id_processo ,string categoria)
        {
            DataTable dt = new DataTable();
            // Follows the process to its service, then to the service items and their items,
            // keeping items of the lesson type looked up per user. The query can return one row
            // per matching service item of the given category.
            StringBuilder select = new StringBuilder(" SELECT serv_item.`qtd_minima_diurna` FROM processos_tbl proc ");
            select.Append(" INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos` ");
            select.Append(" INNER JOIN servicos_itens_tbl serv_item ON serv_item.`id_servico` = serv.`id_servicos` ");
            select.Append(" INNER JOIN itens_tbl item ON item.`id_itens` = serv_item.`id_item` ");
            select.Append(" WHERE item.`id_tipos_itens` = `f_retorna_valor_parametros`('ID_TIPO_ITENS_AULA',proc.`id_usuarios`) AND proc.id_processos = {0} AND item.`cnh_categoria` = '{1}' ");
            return SingleConnect.ExecuteQueryLivre(String.Format(select.ToString(), id_processo, EscapaSql(categoria)));
        }

        public DataTable dbGetCargaHorariaByIdProcesso(int id_processo)
        {
            DataTable dt = new DataTable();
            StringBuilder select = new StringBuilder(" SELECT serv_item.`qtd_minima_diurna`, serv_item.`qtd_minima_noturna`, item.`cnh_categoria`, item.simulador FROM processos_tbl proc ");
            select.Append(" INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos` ");
            select.Append(" INNER JOIN servicos_itens_tbl serv_item ON serv_item.`id_servico` = serv.`id_servicos` ");
            select.Append(" INNER JOIN itens_tbl item ON item.`id_itens` = serv_item.`id_item` ");
            // Unlike the two per-category queries, this one returns every category and both
            // minimums with the simulator flag. It also skips service items marked deleted.
            select.Append(" WHERE item.`id_tipos_itens` = `f_retorna_valor_parametros`('ID_TIPO_ITENS_AULA',proc.`id_usuarios`) AND proc.id_processos = {0}    AND serv_item.`data_hora_exclusao` IS NULL  ");
            return SingleConnect.ExecuteQueryLivre(String.Format(select.ToString(), id_processo));
        }


        /// <summary>
        /// The same rows for a service, for a process not saved yet (the query above finds its
        /// service through the process's row).
        /// </summary>
        public DataTable dbGetCargaHorariaByIdServico(int id_servico, int id_usuarios)
        {
            // The caller supplies id_usuarios, which stands in for proc.id_usuarios in the
            // process-based query, so the same per-user parameter lookup decides the lesson item
            // type.
            IMyCommand myCommand = dbUtil.GetMyCommand("SELECT serv_item.qtd_minima_diurna, serv_item.qtd_minima_noturna, item.cnh_categoria, item.simulador FROM servicos_itens_tbl serv_item INNER JOIN itens_tbl item ON item.id_itens = serv_item.id_item WHERE item.id_tipos_itens = f_retorna_valor_parametros('ID_TIPO_ITENS_AULA', @id_usuarios) AND serv_item.id_servico = @id_servico AND serv_item.data_hora_exclusao IS NULL");
            myCommand.ChangeCommandType(CommandType.Text);
            myCommand.AddParameter("@id_servico", MyDbTypes.Int, id_servico);
            myCommand.AddParameter("@id_usuarios", MyDbTypes.Int, id_usuarios);
            return SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
        }

        public DataTable dbGetCargaHorariaNoturnaByIdProcessoCategoria(int id_processo ,string categoria)
        {
            DataTable dt = new DataTable();
            // The same joins and filters as the daytime query, returning qtd_minima_noturna
            // instead.
            StringBuilder select = new StringBuilder(" SELECT serv_item.`qtd_minima_noturna` FROM processos_tbl proc ");
            select.Append(" INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos` ");
            select.Append(" INNER JOIN servicos_itens_tbl serv_item ON serv_item.`id_servico` = serv.`id_servicos` ");
            select.Append(" INNER JOIN itens_tbl item ON item.`id_itens` = serv_item.`id_item` ");
            select.Append(" WHERE item.`id_tipos_itens` = `f_retorna_valor_parametros`('ID_TIPO_ITENS_AULA',proc.`id_usuarios`) AND proc.id_processos = {0} AND item.`cnh_categoria` = '{1}' ");
            return SingleConnect.ExecuteQueryLivre(String.Format(select.ToString(), id_processo, EscapaSql(categoria)));
        }

        public void dbDeleteTitulosByIdProcesso(int id_processo, string tipo)
        {
            // Removes the rows from titulos_tbl rather than marking them deleted. Only titles with
            // a null valor_pago are removed, so paid titles stay. The process id is compared as
            // quoted text against id_origem.
            SingleConnect.ExecuteCMDLivre(String.Format("delete from titulos_tbl where chave_origem = '{1}' and id_origem = '{0}' and valor_pago is null", id_processo, EscapaSql(tipo)), true);
        }
    }
}
