/*
 * Builds the filter text for a student report over the vw_rel_alunos view, keyed by id_servicos.
 * dbMontaQueryAdicional always starts with the user code and appends one and-clause for each
 * filter that is set. The result is a condition with no leading where, to be placed after one.
 */
using System;
using System.Data;

namespace dbCnhSystem
{
    public class dbRelAlunos : dbBase.IDBClass
    {
        #region Implementação IPKName, IFieldExclusao

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_servicos";
        }

        public string GetTableName()
        {
            return "vw_rel_alunos";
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
        /// A filter is off when its date is DateTime.MinValue, its id is 0 or its string equals
        /// string.Empty. A null string is not skipped: Escapa returns null and string.Format writes
        /// it as nothing, which gives, for example, situacao=''.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_servicos, DateTime DtIni, DateTime DtFin, string SitProc, string Categoria, DateTime DtIniAniver, DateTime DtFimAniver, string SitPagamentos, DateTime DataVenci, string DocPendente)
        {
            string strSql = string.Format(" cod_usuario={0}", id_usuarios);
            if (id_servicos != 0)
            {
                strSql += string.Format(" and id_servicos={0}", id_servicos);
            }
            if (DtIni != DateTime.MinValue)
            {
                // Rows are kept from midnight of DtIni's day on; only the date part of DtIni is
                // used.
                strSql += string.Format(" and data_hora_inclusao >= '{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                // Compares against midnight of the day after DtFin, so rows at any time on that
                // day are kept.
                strSql += string.Format(" and data_hora_inclusao<'{0}'", DtFin.AddDays(1).ToString("yyyy-MM-dd"));
            }
            if (SitProc != string.Empty)
            {
                strSql += string.Format(" and situacao='{0}'", dbSqlTexto.Escapa(SitProc));
            }
            if (Categoria != string.Empty)
            {
                strSql += string.Format(" and cnh_categoria='{0}'", dbSqlTexto.Escapa(Categoria));
            }
            // blnViraAno needs both birthday bounds and a later end year. Each birth date is moved
            // into the year of its bound. With 2023-12-20 to 2024-01-10, a 5 January birthday
            // fails the start test as 2023-01-05 but passes the end test as 2024-01-05, so the or
            // keeps it. A 1 June birthday fails both tests.
            bool blnViraAno = DtIniAniver != DateTime.MinValue && DtFimAniver != DateTime.MinValue && DtFimAniver.Year > DtIniAniver.Year;
            if (DtIniAniver != DateTime.MinValue)
            {
                // The opening parenthesis is added only when blnViraAno is true, and in that case
                // the end branch also runs and closes it, so the text stays balanced.
                strSql += " and " + (blnViraAno ? "(" : "") + "DATE(CONCAT('" + DtIniAniver.Year + "','-', MONTH(nascimento),'-',DAY(nascimento)))>='" + DtIniAniver.ToString("yyyy-MM-dd") + "'";
            }
            if (DtFimAniver != DateTime.MinValue)
            {
                // Uses DtFimAniver's year; for a range crossing New Year, such as 2023-12-20 to
                // 2024-01-10, the two bounds are joined with or.
                strSql += (blnViraAno ? " or " : " and ") + "DATE(CONCAT('" + DtFimAniver.Year + "','-', MONTH(nascimento),'-',DAY(nascimento)))<='" + DtFimAniver.ToString("yyyy-MM-dd") + "'" + (blnViraAno ? ")" : "");
            }
            if (SitPagamentos != string.Empty)
            {
                strSql += string.Format(" and sit_pagamento='{0}'", dbSqlTexto.Escapa(SitPagamentos));
            }
            if (DocPendente != string.Empty)
            {
                strSql += string.Format(" and sit_documentos='{0}'", dbSqlTexto.Escapa(DocPendente));
            }
            return strSql;
        }
    }

}
