/*
 * Configures a grid showing five rows per page of receipts, with student, description, value and
 * generation time. The filter SQL comes from dbRecibo and depends only on the id property.
 */
using BLBase;
using dbBase;
using dbCnhSystem;


namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelRecibo : IMontaQueryConfig
    {

        dbRecibo db;
        
        /// <summary>
        /// id is set to 0 explicitly, the same as its default, so a builder never assigned an id
        /// passes 0.
        /// </summary>
        public MontaQueryRelRecibo() {
            db = new dbRecibo();

            id = 0;
        }

        public int id { get; set; }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            // Five rows per page, fewer than the seven used by most sibling builders.
            return 5;
        }

        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Aluno", "nome", "string"),
                new CamposDataGrid("Descrição", "descricao", "int"),
                new CamposDataGrid("Valor", "valor", "int"),
                new CamposDataGrid("Geração", "data_hora_geracao", "datetime")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // Both method arguments are ignored; only this.id is passed, so the user id plays no
            // part in this query.
            return db.dbMontaQuery(this.id);
        }
    }
}
