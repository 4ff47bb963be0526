/*
 * Builds filter text for the lesson-voucher report over one of two views. Avulso, set by the
 * constructor and changeable through its setter, chooses the view and the key that GetTableName
 * and GetPkName report. AulasRealizadas is false unless set, and it decides whether rows with
 * realizada other than 0 are kept on the non-avulso view.
 */
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace dbCnhSystem
{
    #pragma warning disable 169, 1591, 649

    public class dbRelValeAula : dbBase.IDBClass
    {
        public dbRelValeAula(bool Avulso)
        {
            this.Avulso = Avulso;
        }

        public bool Avulso { get; set; }

        public bool AulasRealizadas { get; set; }

        #region Implementação IPKName, IFieldExclusao

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return Avulso ? "id" : "id_mapas_alunos_pratico";
        }

        public string GetTableName()
        {
            return Avulso ? "vale_aula_avulso_vw" : "vale_aula_vw";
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

        public string dbMontaQueryAdicional(int IdUsuarios, int IdClientes,string Categoria)
        {
            string strSql = string.Format(" id_usuarios={0}", IdUsuarios);
            if (IdClientes != 0)
            {
                strSql += string.Format(" and id_clientes={0}", IdClientes);
            }
            // With Avulso false and AulasRealizadas left false, user 5 and no client give
            // id_usuarios=5 and realizada = 0.
            if (!Avulso && !AulasRealizadas)
            {
                strSql += string.Format(" and realizada = 0");
            }  
            // A null or empty Categoria adds no clause.
            if(!string.IsNullOrEmpty(Categoria))
            {
                strSql += string.Format(" and categoria='{0}'", dbSqlTexto.Escapa(Categoria));
            }

            return strSql;
        }
        /// <summary>
        /// Keeps rows whose id is at most Qtd; Qtd 3, for example, adds and id&lt;=3. It does not
        /// check Avulso, although id is the key only of the avulso view.
        /// </summary>
        public string dbMontaQueryAvulso(int IdUsuarios, int Qtd)
        {
            string strSql = string.Format(" id_usuarios={0}", IdUsuarios);
            strSql += string.Format(" and id<={0}", Qtd);

            return strSql;
        }
    }
}
