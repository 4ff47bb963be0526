/*
 * Configures a grid showing seven rows per page with name, service and CNH category. The filter
 * SQL is built by dbRelProcessos.dbMontaQueryAdicional from the user id and a service id.
 */
using BLBase;
using dbBase;
using dbCnhSystem;


namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelProcessos : IMontaQueryConfig
    {
        dbRelProcessos db;
        
        public int id_servico { get; set; }

        /// <summary>
        /// id_servico is not set here, so it stays 0 until the caller assigns it.
        /// </summary>
        public MontaQueryRelProcessos() {
            db = new dbRelProcessos();
        }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            return new CamposDataGrid[]
           {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("Serviço", "descricao", "string"),
                new CamposDataGrid("Categoria CNH", "cnh_categoria", "datetime")
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // Only the user id and id_servico reach the builder; id_programa is ignored.
            return db.dbMontaQueryAdicional(id_usuario, id_servico);
        }
    }
}
