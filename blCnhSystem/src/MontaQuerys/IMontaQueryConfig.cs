/*
 * Base for query builders that also configure a paging grid. Subclasses supply the db class, the
 * page size, the filter type, the grid columns and the SQL text, and ImplementaConfiguracoes
 * copies all of them into one GridPaginacao.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using NorviTro;

namespace blCnhSystem.MontaQuerys
{
    public abstract class IMontaQueryConfig : IMontaQuery
    {
        public abstract IDBClass GetDb();
        public abstract int GetQtdPag();
        public abstract CamposDataGrid[] GetCamposDtg();
        public abstract TiposCompQuery GetQueryAdicional();
        public abstract string MontaQuery(int id_programa, int id_usuario);


        /// <summary>
        /// ClearFields runs before AddCampoDataGrid so that columns from an earlier configuration
        /// are not kept. Setting MQuery to this lets the grid call MontaQuery later, so it reads
        /// the filter properties as they are at that moment.
        /// </summary>
        public void ImplementaConfiguracoes(ref GridPaginacao gr)
        {
            gr.Table = GetDb().GetTableName();
            gr.FieldPk = GetDb().GetPkName();
            gr.FieldInativacao = GetDb().GetFieldExclusao();
            gr.RegistrosPorPagina = GetQtdPag();
            gr.TipoRestricaoAdicional = GetQueryAdicional();
            gr.ClearFields();
            gr.AddCampoDataGrid(GetCamposDtg());
            gr.MQuery = this;
        }
    }
}
