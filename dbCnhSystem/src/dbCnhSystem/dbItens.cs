/*
 * Reads, writes and deletes item records, using the `itens_resumo_vw` view for every read and the
 * `itens_tbl` table for every insert, update, delete and sync stamp. Callers reach the write
 * through `dbWrite` with a positional argument array. `dbWrite` unpacks the array and hands off to
 * `dbWriteSinc`, which chooses between INSERT and UPDATE and returns the key it wrote. The
 * remaining methods are independent single-statement queries or commands that share only the two
 * name fields. `GetMontaQuery` returns a bare filter fragment for callers that add their own
 * SELECT.
 */
using System;

using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
     public partial class dbItens : IDBClass
     {

          /// <summary>
          /// Target of every write, delete and `data_sincronizacao` update.
          /// </summary>
          private static string _tabela = "itens_tbl";
          /// <summary>
          /// Source of every read; `GetTableName` also returns this view rather than the table.
          /// </summary>
          private static string _vw = "itens_resumo_vw";

          #region IDBClass Members

          public DataTable dbGetByID(int id)
          {
               DataTable d = new DataTable();
               // The integer id is formatted straight into the statement, so no quoting is needed.
               string sSql = string.Format("select * from " + _vw + " WHERE id_itens={0}", id);
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;
          }
          public static DataTable dbGetItens()
          {
               DataTable d = new DataTable();
               string sSql = "select * from " + _vw + " order by descricao";
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;

          }

          public static DataTable dbGetItensOrderByIdItem()
          {
               DataTable d = new DataTable();
               string sSql = "select * from " + _vw + " order by id_tipos_itens, descricao";
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;

          }
          /// <summary>
          /// Obtem todos os itens exceto os dos tipos de item informados, ordenados pelo tipo e pela descricao
          /// </summary>
          public static DataTable dbGetItensOrderByIdTipoItemExcepts(int[] IdTiposItemsExcepts)
          {
               DataTable d = new DataTable();
               string sSql = "select * from " + _vw + " where 1=1 ";
               // The "where 1=1" base lets this clause start with "and" whether or not it is
               // added; an empty array adds no filter and returns every item, while a null array
               // throws on `.Length`.
               if (IdTiposItemsExcepts.Length > 0)
               {
                    sSql += "and id_tipos_itens not in(";
               }
               // Builds the list element by element, closing the parenthesis after the last one;
               // for {3, 7} the result is "and id_tipos_itens not in(3,7)".
               for (int i = 0; i < IdTiposItemsExcepts.Length; i++)
               {
                    sSql += IdTiposItemsExcepts[i].ToString();
                    if (i < IdTiposItemsExcepts.Length - 1)
                    {
                         sSql += ",";
                    }
                    else
                    {
                         sSql += ")";
                    }
               }
               // Sorted by `tp_item` and then `descricao`, unlike `dbGetItensOrderByIdItem`, which
               // sorts by `id_tipos_itens`.
               sSql +=" order by tp_item, descricao";

               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;
          }

          public void dbDelete(int id_itens)
          {
               // Physical delete; `GetFieldExclusao` returns an empty string, and no exclusion
               // column is written anywhere.
               SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_itens = {0}", id_itens), true);
          }
          public void dbDelete(int id_itens, DateTime data_hora_exclusao)
          {
               // The date is ignored and the row is removed outright, the same as the
               // single-argument overload.
               dbDelete(id_itens);
          }

          /// <summary>
          /// Expects at least 12 entries. Each cast is an unboxing, so a boxed value must already
          /// have exactly the listed type; for example, an int at index 3 or 4 throws
          /// `InvalidCastException` instead of converting to double.
          /// </summary>
          public int dbWrite(object[] Args)
          {
               int ID_ITENS = (int)Args[0];
               string DESCRICAO = (string)Args[1];
               int ID_TIPO_ITEM = (int)Args[2];
               double Valor = (double)Args[3];
               double ValMin = (double)Args[4];
               int Fornecedor = (int)Args[5];
               int TiposDocumentos = (int)Args[6];
               string Desc = (string)Args[7];
               string Categoria = (string)Args[8];
               int AulaCurso = (int)Args[9];
               int IdItensDependente = (int)Args[10];
               string Simulador = (string)Args[11];
               // Passes 'X' as the action, so only `ID_ITENS == 0` selects an insert on this path.
               int ItemReturn = dbWriteSinc(ID_ITENS, DESCRICAO, ID_TIPO_ITEM, 'X', Valor, ValMin, Fornecedor, TiposDocumentos, Desc, Categoria, AulaCurso, IdItensDependente, Simulador);
               return ItemReturn;
          }

          public int dbWriteSinc(int ID_ITENS, string DESCRICAO, int ID_TIPO_ITEM, char Acao, double Valor, double ValMin, int IdFornecedor, int IdTiposDocumentos, string DescReg, string CnhCategoria, int QtdAulasCurso, int IdItensDependente, string Simulador)
          {
               System.Text.StringBuilder sSql;
               // An id of 0 or action 'I' forces an insert even when a nonzero id was supplied; in
               // that case the supplied id is discarded.
               if (ID_ITENS == 0 || Acao == 'I')
               {
                    // The value from `dbUtil.GetUltId` becomes the new row's key and is what this
                    // method returns.
                    ID_ITENS = dbUtil.GetUltId(_tabela.ToLower(), "id_itens");

                    sSql = new System.Text.StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_itens, id_tipos_itens, descricao,valor,valor_minimo,id_fornecedor,id_tipo_documento,descricao_regulamentada,cnh_categoria,qtd_aulas_curso,id_itens_dependente,regulamentado, simulador)");
                    // `regulamentado` is fixed to 'N' on insert and is absent from the UPDATE, so
                    // updates leave it unchanged.
                    sSql.Append("VALUES (@id_itens, @id_tipos_itens, @descricao,@valor,@valor_minimo,@id_fornecedor,@id_tipo_documento,@descricao_regulamentada,@cnh_categoria,@qtd_aulas_curso,@id_itens_dependente,'N', @simulador)");
               }
               else
               {
                    sSql = new System.Text.StringBuilder("UPDATE " + _tabela.ToLower() + " SET id_tipos_itens =  @id_tipos_itens, descricao =  @descricao,valor=@valor,valor_minimo=@valor_minimo,id_fornecedor=@id_fornecedor,id_tipo_documento=@id_tipo_documento,descricao_regulamentada=@descricao_regulamentada, cnh_categoria=@cnh_categoria, qtd_aulas_curso = @qtd_aulas_curso, id_itens_dependente = @id_itens_dependente, simulador = @simulador");
                    sSql.Append(" WHERE id_itens = @id_itens");
               }

               IMyCommand mCommand = dbUtil.GetMyCommand(sSql.ToString());
               mCommand.ChangeCommandType(CommandType.Text);

               mCommand.AddParameter("@id_itens", MyDbTypes.Int, ID_ITENS);
               mCommand.AddParameter("@id_tipos_itens", MyDbTypes.Int, ID_TIPO_ITEM);
               mCommand.AddParameter("@descricao", MyDbTypes.NVarChar, DESCRICAO);
               // `valor`, `valor_minimo`, `id_fornecedor`, `id_tipo_documento`,
               // `descricao_regulamentada` and `simulador` pass through `Util.Util.PreparaNull`,
               // while `cnh_categoria`, `qtd_aulas_curso` and `id_itens_dependente` are sent
               // exactly as given.
               mCommand.AddParameter("@valor", MyDbTypes.Double, Util.Util.PreparaNull(Valor));
               mCommand.AddParameter("@valor_minimo", MyDbTypes.Double, Util.Util.PreparaNull(ValMin));
               mCommand.AddParameter("@id_fornecedor", MyDbTypes.Int, Util.Util.PreparaNull(IdFornecedor));
               mCommand.AddParameter("@id_tipo_documento", MyDbTypes.Int, Util.Util.PreparaNull(IdTiposDocumentos));
               mCommand.AddParameter("@cnh_categoria", MyDbTypes.NVarChar, CnhCategoria);
               mCommand.AddParameter("@qtd_aulas_curso", MyDbTypes.Int, QtdAulasCurso);
               mCommand.AddParameter("@id_itens_dependente", MyDbTypes.Int, IdItensDependente);
               mCommand.AddParameter("@descricao_regulamentada", MyDbTypes.NVarChar, Util.Util.PreparaNull(DescReg));
               mCommand.AddParameter("@simulador", MyDbTypes.NVarChar, Util.Util.PreparaNull(Simulador));

               SingleConnect.ExecuteCMDLivre(mCommand.GetCommand(), true);


               // Returns the generated key on insert or the caller's key on update, so callers can
               // track new rows.
               return ID_ITENS;
          }

          public void dbAtualizaDtSinc(int id_itens)
          {
               SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_itens = {0}", id_itens), true);
          }
          #endregion
          public static DataTable dbGetItensBydId_Tipo_Itens(int id_tipos_itens)
          {
               DataTable d = new DataTable();
               // The embedded \r\n and spaces only lay out the SQL text and do not change the
               // query.
               string sSql = "select \r\n                          *\r\n                          from " + _vw + string.Format(" where  id_tipos_itens={0}", id_tipos_itens);
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;
          }

          public string GetPkName()
          {
               return "id_itens";
          }

          public string GetTableName()
          {
               return _vw;
          }

          public string GetFieldExclusao()
          {
               return string.Empty;
          }


          #region DATABLE
          /// <summary>
          /// Monta a condicao de pesquisa por tipo de item e, se informado, por tipo de documento
          /// </summary>
          public static string GetMontaQuery(int IdTipoItem, int IdTpDoc)
          {
               // Returns a condition without the WHERE keyword; (2, 5) gives "id_tipos_itens=2 and
               // id_tipo_documento=5", and (2, 0) gives only "id_tipos_itens=2".
               string strWhere = string.Format("id_tipos_itens={0}", IdTipoItem);
               if (IdTpDoc > 0)
                    strWhere += string.Format(" and id_tipo_documento={0}", IdTpDoc);
               return strWhere;
          }

          /// <summary>
          /// Retorna Itens pela descrição
          /// </summary>
          public DataTable dbGetItemByDescricao(string descricao)
          {
               DataTable d = new DataTable();
               // The value is wrapped in double quotes, which is why `EscapeSql` here also doubles
               // double quotes; a null description formats as nothing between the quotes.
               string sSql = string.Format("select * from " + _vw + " WHERE descricao=\"{0}\"", EscapeSql(descricao));
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;
          }


          /// <summary>
          /// Obtem a descricao da tabela itens por id
          /// </summary>
          public DataTable dbGetDescricaoItemById(int id_itens)
          {
               DataTable d = new DataTable();
               string sSql = string.Format("select descricao from " + _vw + " WHERE id_itens={0}", id_itens);
               d = SingleConnect.ExecuteQueryLivre(sSql);
               return d;
          }
          #endregion

          private static string EscapeSql(string value)
          {
               if (value == null)
                    return null;
               // Doubles backslashes, single quotes and double quotes; for example, O'Neil\x
               // becomes O''Neil\\x.
               return value.Replace("\\", "\\\\").Replace("'", "''").Replace("\"", "\"\"");
          }

     }
}
