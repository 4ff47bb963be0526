/*
 * Moves through a table's records (first, next, last and previous) by calling dbBaseClass, which
 * returns each result as a DataTable. Every call builds a new dbBaseClass and adds the extra
 * fragment from the current IMontaQuery for the given program and user. An empty FieldExclusao
 * selects the dbBaseClass overload without the exclusion column, and any other value is passed
 * along. AtualizaFirst and AtualizaLast run the same first and last queries but return only the
 * primary key of the first row.
 */
using System;
using dbBase;
using System.Data;

namespace BLBase
{
    public class Navigator
    {
        /// <summary>
        /// Starts as the Default builder; ChangeMontaQuery replaces it.
        /// </summary>
        private IMontaQuery ObjMontaQuery;

        public Navigator()
        {
            ObjMontaQuery = MontaQueryFactory.Create(TiposCompQuery.Default);
        }

        /// <summary>
        /// id_programa and id_usuario default to 0 and FieldExclusao to empty, so a bare call uses
        /// the overload without the exclusion column.
        /// </summary>
        public void GetFirst(String Table, String FieldPk, out DataTable dt, int id_programa = 0, int id_usuario = 0, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            if (FieldExclusao == "")
            {
                dt = objDbase.GetFirst(Table, FieldPk, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetFirst(Table, FieldPk, FieldExclusao, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
        }

        /// <summary>
        /// id_atual is passed to dbBaseClass as the key of the current record to move from.
        /// </summary>
        public void GetNext(String Table, String FieldPk, out DataTable dt, int id_atual, int id_programa = 0, int id_usuario = 0, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            if (FieldExclusao == "")
            {
                dt = objDbase.GetNext(Table, FieldPk, id_atual, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetNext(Table, FieldPk, FieldExclusao, id_atual, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
        }

        public void GetLast(String Table, String FieldPk, out DataTable dt, int id_programa = 0, int id_usuario = 0, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            if (FieldExclusao == "")
            {
                dt = objDbase.GetLast(Table, FieldPk, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetLast(Table, FieldPk, FieldExclusao, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
        }

        public void GetPrevious(String Table, String FieldPk, out DataTable dt, int id_atual, int id_programa = 0, int id_usuario = 0, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            if (FieldExclusao == "")
            {
                dt = objDbase.GetPrevious(Table, FieldPk, id_atual, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetPrevious(Table, FieldPk, FieldExclusao, id_atual, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
        }

        public void AtualizaFirst(String Table, String FieldPk, int id_programa, int id_usuario, out int id_first, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            DataTable dt;
            if (FieldExclusao == "")
            {
                dt = objDbase.GetFirst(Table , FieldPk, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetFirst(Table, FieldPk, FieldExclusao, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }

            // 0 stands for no record: it is kept when the query returns no rows; otherwise the
            // first row's FieldPk column is parsed.
            id_first = 0;
            if (dt.Rows.Count > 0)
            {
                id_first = Util.Util.ParseInt(dt.Rows[0][FieldPk]);
            }
        }

        public void AtualizaLast(String Table, String FieldPk, int id_programa, int id_usuario, out int id_last, String FieldExclusao = "")
        {
            dbBase.dbBaseClass objDbase = new dbBaseClass();
            DataTable dt;
            if (FieldExclusao == "")
            {
                dt = objDbase.GetLast(Table, FieldPk, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }
            else
            {
                dt = objDbase.GetLast(Table, FieldPk, FieldExclusao, this.ObjMontaQuery.MontaQuery(id_programa, id_usuario));
            }

            id_last = 0;
            if (dt.Rows.Count > 0)
            {
                id_last = Util.Util.ParseInt(dt.Rows[0][FieldPk]);
            }
        }

        /// <summary>
        /// Stores whatever the factory returns; the kinds it maps are Default, Usuario, Programa
        /// and UsuarioPrograma.
        /// </summary>
        public void ChangeMontaQuery(TiposCompQuery tp)
        {
            ObjMontaQuery = MontaQueryFactory.Create(tp);
        }

    }
}
