/*
 * Builds the filter text for the report over marcacao_exames_vw, keyed by id_exames_marcacao.
 * dbMontaQueryAdicional starts from the user code and appends one and-clause per filter that is
 * set, returning a condition with no leading where.
 */
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace dbCnhSystem
{
    #pragma warning disable 169, 1591, 649

    public class dbRelMarcacaoExames : dbBase.IDBClass
    {
        #region Implementação IPKName, IFieldExclusao

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_exames_marcacao";
        }

        public string GetTableName()
        {
            return "marcacao_exames_vw";
        }

        #endregion

        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ids equal to 0 and dates equal to DateTime.MinValue are off. String filters are off when
        /// they are empty or null, so unlike dbRelAlunos, a null never becomes a comparison with
        /// ''.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios,DateTime DtIni, DateTime DtFin, string TipoExame, int id_municipio, int id_local_exame, string Categoria, int id_colaboradores, int id_veiculos, string inscricao)
        {
            string strSql= string.Format(" cod_usuarios={0}", id_usuarios);
          if (DtIni != DateTime.MinValue)
          {
              // Both bounds are inclusive: 2024-03-01 to 2024-03-31 gives data_exame
              // >='2024-03-01' and data_exame <='2024-03-31'.
              strSql += string.Format(" and data_exame >='{0}'", DtIni.ToString("yyyy-MM-dd"));
          }
          if (DtFin != DateTime.MinValue)
          {
              strSql += string.Format(" and data_exame <='{0}'", DtFin.ToString("yyyy-MM-dd"));
          }
          if (TipoExame != "" && TipoExame != null && TipoExame != "Todos")
            {
                strSql += string.Format(" and tipo_exame ='{0}'", dbSqlTexto.Escapa(TipoExame));
            }
          if (id_municipio != 0)
          {
              strSql += string.Format(" and id_municipios ={0}", id_municipio);
          }
          if (id_colaboradores != 0)
          {
              strSql += string.Format(" and id_colaboradores ={0}", id_colaboradores);
          }
          if (id_veiculos != 0)
          {
              strSql += string.Format(" and id_veiculos ={0}", id_veiculos);
          }
          // The argument id_local_exame filters the column id_exames_local.
          if (id_local_exame != 0)
          {
              strSql += string.Format(" and id_exames_local ={0}", id_local_exame);
          }
          if (Categoria != "" && Categoria != null)
          {
              strSql += string.Format(" and categoria ='{0}'", dbSqlTexto.Escapa(Categoria));
          }

          if (inscricao != "" && inscricao != null)
          {
              strSql += string.Format(" and inscricao ='{0}'", dbSqlTexto.Escapa(inscricao));
          }

            return strSql;
        }
    }
}
