/*
 * Loads the priced item lines of a package, a quote or a quote template as DataTables with a
 * common set of columns, so callers can treat the three sources alike. Each query returns
 * id_itens, id_tipos_itens, descricao, descricao_regulamentada, id_fornecedor, quantidade, valor,
 * desconto and id_agentes, aliasing differently named source columns onto those names. Arguments
 * are formatted straight into the SQL text and run through dbBase.SingleConnect.ExecuteQueryLivre.
 */
using System;
using System.Linq;

using dbModuloFinanceiro;
using Util;
using System.Data;

namespace dbCnhSystem
{
    public class dbValoresItensRes
    {
        public static DataTable dbGetValoresPacoteData(int id_pacote, DateTime data)
        {            
            // Per item, the package line kept is the one with the latest data_hora_cadastro for
            // the same package, item and user, and the price kept is the most recently registered
            // one whose data_base is on or before data. Example: with two price rows, the
            // later-registered one based after data fails data_base<=data, so the earlier one is
            // returned. Lines with data_hora_exclusao set are dropped; id_agentes here is the
            // item's supplier, and data is written as a yyyy-MM-dd literal.
            return dbBase.SingleConnect.ExecuteQueryLivre(String.Format(
             
                    @" SELECT 
	                        itens_tbl.id_itens,
                            itens_tbl.id_tipos_itens,
                            itens_tbl.descricao,
                            itens_tbl.descricao_regulamentada,
                            pctit.quantidade,
                            pctvals.valor valor,
                            pctit.desconto,
                            pctit.id_pacotes_itens,
                            itens_tbl.id_fornecedor as id_agentes,
                            itens_tbl.id_fornecedor,
                            pctit.*
                          
		                    FROM pacotes_itens_valores_tbl pctvals
			                    INNER JOIN pacotes_itens_tbl pctit ON pctit.id_pacotes_itens=pctvals.id_pacotes_itens	
			                    INNER JOIN itens_tbl ON itens_tbl.id_itens=pctit.id_itens
			                    WHERE pctvals.id_pacotes={0}
								AND pctit.data_hora_cadastro = (SELECT 
					                                        MAX(pctin.data_hora_cadastro)
					                                         FROM pacotes_itens_tbl pctin WHERE 
					                                        pctit.id_pacotes=pctin.id_pacotes 
					                                        AND pctin.id_itens=pctit.id_itens
					                                        AND pctin.id_usuarios=pctit.id_usuarios)
					                                        
					                    AND pctvals.data_hora_cadastro = (SELECT 
					                    MAX(pctvalin.data_hora_cadastro)
							                    FROM pacotes_itens_valores_tbl pctvalin 
								                    INNER JOIN pacotes_itens_tbl pctitin ON pctitin.id_pacotes_itens=pctvalin.id_pacotes_itens	
									                    WHERE   pctvals.id_pacotes=pctvalin.id_pacotes 
										                    AND pctitin.id_itens=pctit.id_itens
										                    AND pctvalin.id_usuarios=pctvals.id_usuarios
										                    AND pctvalin.data_base<='{1}')
								AND pctit.data_hora_exclusao IS NULL", id_pacote, data.ToString("yyyy-MM-dd")));                
        }

        public static DataTable dbGetValoresOrcamento(int id_orcamentos)
        {            
            // valor comes from valor_unitario on the quote line itself, not from a package price
            // table; id_pacotes_itens is returned as well.
            return dbBase.SingleConnect.ExecuteQueryLivre(String.Format(

                    @"  select 
                                itens_tbl.id_itens,
	                            itens_tbl.id_tipos_itens,
	                            itens_tbl.descricao,
                                itens_tbl.descricao_regulamentada,
                                itens_tbl.id_fornecedor,
	                            orcamentos_itens_tbl.quantidade,
	                            orcamentos_itens_tbl.valor_unitario valor,
	                            orcamentos_itens_tbl.desconto,
                                orcamentos_itens_tbl.id_agentes,
                                orcamentos_itens_tbl.id_pacotes_itens
                            from itens_tbl
                                inner join orcamentos_itens_tbl on itens_tbl.id_itens=orcamentos_itens_tbl.id_itens   
	                                where id_orcamentos={0};", id_orcamentos));                
        }

        public static DataTable dbGetValoresOrcamentoModelos(int id_orcamentosModelos)
        {
            // Same column set as dbGetValoresOrcamento but read from template lines, and without
            // id_pacotes_itens.
            return dbBase.SingleConnect.ExecuteQueryLivre(String.Format(

                    @"  select 
                                itens_tbl.id_itens,
	                            itens_tbl.id_tipos_itens,
	                            itens_tbl.descricao,
                                itens_tbl.descricao_regulamentada,
                                itens_tbl.id_fornecedor,
	                            orcamentos_modelos_itens_tbl.quantidade,
	                            orcamentos_modelos_itens_tbl.valor_unitario valor,
	                            orcamentos_modelos_itens_tbl.desconto,
                                orcamentos_modelos_itens_tbl.id_agentes
                            from itens_tbl
                                inner join orcamentos_modelos_itens_tbl on itens_tbl.id_itens=orcamentos_modelos_itens_tbl.id_itens   
	                                where id_orcamentos_modelos={0};", id_orcamentosModelos));
        }

    }
}
