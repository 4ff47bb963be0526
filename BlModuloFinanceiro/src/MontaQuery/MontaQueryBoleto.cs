/*
 * Builds the boleto report grid. The table, key and inactivation field come from dbRelBoleto. It
 * has eight columns, and the extra query is built from the user, the service and the year and
 * month.
 */
using NorviTro;
using BLBase;
using dbBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro.MontaQuery
{
    public class MontaQueryBoleto : IMontaQueryConfig
    {
        #region variaveis 
        /// <summary>
        /// Created in the constructor. GetDb returns this same instance on every call, so the three
        /// lookups share it.
        /// </summary>
        dbRelBoleto db;
        #endregion

        #region propriedades
        /// <summary>
        /// Service, year and month start at 0 and are read only when MontaQuery runs, so callers
        /// must set them before the grid asks for its query. Because the grid holds this object,
        /// changing them later affects the next query.
        /// </summary>
        public int id_servico { get; set; }
        public int Ano { get; set; }
        public int Mes { get; set; }
        #endregion
        #region construtor
        public MontaQueryBoleto()
        {
            db = new dbRelBoleto();
        }
        #endregion

        #region implementações parametros padrões da tabela 
        public override dbBase.IDBClass GetDb()
        {
            return db;
        }

        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            // Eight columns, and only the PPD due date is typed as a date.
            return new CamposDataGrid[] { new CamposDataGrid("Nome", "nome", "string")
            , new CamposDataGrid("Serviço", "descricao", "string")
            , new CamposDataGrid("Categoria CNH", "cnh_categoria", "string")
            , new CamposDataGrid("Telefone", "telefone", "string")
            , new CamposDataGrid("Exame médico", "exame_medico", "string")
            , new CamposDataGrid("Exame teórico", "exame_teorico", "string")
            , new CamposDataGrid("Exame prático", "exame_pratico", "string")
            , new CamposDataGrid("Vencimento PPD", "vencimento_ppd", "datetime")};
        }

        
        public override BLBase.TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.PESQ_NONEAND;
        }
        #endregion
        #region implementando metodo especifico

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // id_programa is not used. The query depends only on the user and the three
            // properties.
            return this.db.dbMontaQueryAdicional(id_usuario, this.id_servico, this.Ano, this.Mes);
        }
        #endregion

    }
}
