/*
 * Runs search-list queries through dbPesquisaBase: plain lists, top-N lists from an id, paged
 * lists, page and record counts, report totals and the user's company logo. Each query call first
 * asks the current IMontaQuery for an extra query fragment built from the program and user ids.
 * Swapping that builder therefore changes what is added to every search. The builder comes from
 * the factory's Default kind or from the constructor argument, and ChangeMontaQuery can replace it
 * later.
 */
using System;
using dbBase;
using System.Data;
using CsLibImag;
using System.Drawing;
using Util;


namespace BLBase
{
    public class ListaBuscaPesq
    {
        /// <summary>
        /// The builder every query method consults; it starts as the Default kind or as the builder
        /// given to the constructor.
        /// </summary>
        private IMontaQuery objMontaQuery;
        public ListaBuscaPesq()
        {
            objMontaQuery = MontaQueryFactory.Create(TiposCompQuery.Default);
        }

        /// <summary>
        /// Only the IMontaQuery constructor sets this here; ChangeMontaQuery falls back to it when
        /// the factory returns nothing for the requested kind.
        /// </summary>
        public IMontaQuery CustomMontaQuery
        {
            get;
            set;
        }

        /// <summary>
        /// This constructor stores the custom builder and uses it as the current query builder.
        /// </summary>
        public ListaBuscaPesq(IMontaQuery MQuery)
        {
            CustomMontaQuery = MQuery;
            objMontaQuery = MQuery;
        }

        public DataTable ListaBuscaDt(String Table, string[] Fields, int id_programa, int id_usuario)
        {
            return dbPesquisaBase.ListaBuscaDt(Table, Fields, this.objMontaQuery.MontaQuery(id_programa, id_usuario));
        }

        /// <summary>
        /// Overloads taking CampoExclusao or FieldExclusao, with or without IncluiInativos, pass
        /// them through unchanged to the matching dbPesquisaBase overload.
        /// </summary>
        public DataTable ListaBuscaDt(String Table, string[] Fields, String CampoExclusao, char IncluiInativos, int id_programa, int id_usuario)
        {
            return dbPesquisaBase.ListaBuscaDt(Table, Fields, CampoExclusao, IncluiInativos, this.objMontaQuery.MontaQuery(id_programa, id_usuario));
        }

       
        public DataTable ListaBuscaDtTop(String Table, String FieldPK, String[] Fields, int qtdRegistros, int id, int id_programa, int id_usuario)
        {
            return dbPesquisaBase.ListaBuscaDtTop(Table, FieldPK, Fields, qtdRegistros, id, this.objMontaQuery.MontaQuery(id_programa, id_usuario));
        }

        public DataTable ListaBuscaDtTop(String Table, String FieldPK, String[] Fields, String CampoExclusao, char IncluiInativos, int qtdRegistros, int id, int id_programa, int id_usuario)
        {
            return dbPesquisaBase.ListaBuscaDtTop(Table, FieldPK, Fields, CampoExclusao, IncluiInativos, qtdRegistros, id, this.objMontaQuery.MontaQuery(id_programa, id_usuario));
        }

        /// <summary>
        /// The count comes back as a one-cell table: row 0, column 0 is parsed with Util.ParseInt,
        /// so the query must return at least one row.
        /// </summary>
        public int GetQtdPagina(String Table, int RegPorPagina, int id_programa, int id_usuario, string Filtro)
        {
            return Util.Util.ParseInt(dbPesquisaBase.GetQtdPagina(Table, RegPorPagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), Filtro).Rows[0][0]);
        }

        public int GetQtdPagina(String Table, int RegPorPagina, int id_programa, int id_usuario, String FieldExclusao, string Filtro)
        {
            return Util.Util.ParseInt(dbPesquisaBase.GetQtdPagina(Table, RegPorPagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), FieldExclusao, Filtro).Rows[0][0]);
        }

        public int GetQtdRegistros(String Table, int RegPorPagina, int id_programa, int id_usuario, string Filtro)
        {
            return Util.Util.ParseInt(dbPesquisaBase.GetQtdRegistros(Table, RegPorPagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), Filtro).Rows[0][0]);
        }

        public int GetQtdRegistros(String Table, int RegPorPagina, int id_programa, int id_usuario, String FieldExclusao, string Filtro)
        {
            return Util.Util.ParseInt(dbPesquisaBase.GetQtdRegistros(Table, RegPorPagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), FieldExclusao, Filtro).Rows[0][0]);
        }        

        /// <summary>
        /// Descending and IncluiID reach dbPesquisaBase in the reverse order from this signature,
        /// and IncluiID defaults to true.
        /// </summary>
        public DataTable ListaBuscaDtPagina(String Table, String FieldOrdenacao, String FieldPk, String[] Fields, int qtdRegistros, int Pagina, int id_programa, int id_usuario, string Filtro, Boolean Descending, Boolean IncluiID = true)
        {
            return dbPesquisaBase.ListaBuscaDtPagina(Table, FieldOrdenacao, FieldPk, Fields, qtdRegistros, Pagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), Filtro, IncluiID, Descending);
        }

        public DataTable ListaBuscaDtPagina(String Table, String FieldOrdenacao, String FieldPk, String FieldExclusao, String[] Fields, int qtdRegistros, int Pagina, int id_programa, int id_usuario, string Filtro, Boolean Descending, Boolean IncluiID = true)
        {
            return dbPesquisaBase.ListaBuscaDtPagina(Table, FieldOrdenacao, FieldPk, Fields, qtdRegistros, Pagina, this.objMontaQuery.MontaQuery(id_programa, id_usuario), FieldExclusao, Filtro, IncluiID, Descending);
        }

        /// <summary>
        /// Column 0 of the first row is parsed as a PNG image and column 1 as the company name;
        /// with no rows the image is null and Empresa is empty.
        /// </summary>
        public System.Drawing.Image GetLogoSetEmp(int id_usuario, int id_sistema, out String Empresa)
        {
            DataTable dt = dbPesquisaBase.dbGetLogoSetEmp(id_usuario, id_sistema);
            System.Drawing.Image imgAux = null;
            Empresa = "";
            if (dt.Rows.Count > 0)
            {
                imgAux = ImgMngr.ParseImagePNG(dt.Rows[0][0]);
                Empresa = Util.Util.ParseString(dt.Rows[0][1]);
            }
            return imgAux;
        }      

        public DataTable GetTotalizadores(string Table, string[] Fields, string[] Operacoes, string Filtros)
        {
             // Each field pairs with the operation at the same index, so both arrays must be the
             // same length; a mismatch throws before any query runs.
             if (Fields.Length != Operacoes.Length)
             {
                 throw new ArgumentException("Fields e operações deve ter a mesma quantidade de elementos;");
             }
             return dbPesquisaBase.dbGetTotalizadoresRelatorio(Table, Fields, Operacoes, Filtros); 
        }
        /// <summary>
        /// The factory returns null for kinds it has no case for. The custom builder from the
        /// constructor is then used if there is one, otherwise a new Default builder, so
        /// objMontaQuery is not left null.
        /// </summary>
        public void ChangeMontaQuery(TiposCompQuery tp)
        {
            this.objMontaQuery = MontaQueryFactory.Create(tp);
            if (this.objMontaQuery == null)
            {
                this.objMontaQuery = CustomMontaQuery != null ? CustomMontaQuery : MontaQueryFactory.GetMQueryDefaul();
            }            
        }
    }

}
