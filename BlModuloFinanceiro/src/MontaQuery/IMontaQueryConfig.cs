/*
 * Lets a query builder also configure a GridPaginacao. A subclass supplies the db object, page
 * size, columns, restriction type and query text. ImplementaConfiguracoes copies them into the
 * grid and registers the builder itself as the grid's query source.
 */
using NorviTro;
using BLBase;
using dbBase;

namespace BlModuloFinanceiro.MontaQuery
{
    public abstract class IMontaQueryConfig : IMontaQuery
    {
        #region metodos abstratos
        public abstract dbBase.IDBClass GetDb();
        public abstract int GetQtdPag();
        public abstract CamposDataGrid[] GetCamposDtg();
        public abstract BLBase.TiposCompQuery GetQueryAdicional();
        public abstract string MontaQuery(int id_programa, int id_usuario);
        #endregion

        #region metodos gerais

        /// <summary>
        /// inicaliza gr passando todos os parametros
        /// </summary>
        public void ImplementaConfiguracoes(ref GridPaginacao gr)
        {
            gr.Table = this.GetDb().GetTableName();
            gr.FieldPk = this.GetDb().GetPkName();
            gr.FieldInativacao = this.GetDb().GetFieldExclusao();
            gr.RegistrosPorPagina = this.GetQtdPag();
            gr.TipoRestricaoAdicional = this.GetQueryAdicional();

            // The grid's columns are cleared before this builder's columns are added, so
            // reconfiguring a grid does not keep another builder's columns.
            gr.ClearFields();
            gr.AddCampoDataGrid(this.GetCamposDtg());
            // The builder itself is stored, so property changes made after this call still reach
            // the next MontaQuery.
            gr.MQuery = this;
        }
        #endregion
    }
}
