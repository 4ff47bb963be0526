/*
 * Configures a grid showing seven rows per page with name, service, CNH category, phone, the three
 * exam columns and a vencimento_ppd date. The filter SQL is built by dbRelVencPPD from a service
 * id plus a year and a month.
 */
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelVencPPD : IMontaQueryConfig
    {

        dbRelVencPPD db;
        
        public int id_servico { get; set; }
        public int Ano { get; set; }
        public int Mes { get; set; }

        /// <summary>
        /// Filters are not initialised, so id_servico, Ano and Mes are all 0 until the caller sets
        /// them.
        /// </summary>
        public MontaQueryRelVencPPD() {
            db = new dbRelVencPPD();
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
                new CamposDataGrid("Categoria CNH", "cnh_categoria", "datetime"),
                new CamposDataGrid("Telefone", "telefone", "string"),
                new CamposDataGrid("Exame médico", "exame_medico", "string"),
                new CamposDataGrid("Exame teórico", "exame_teorico", "string"),
                new CamposDataGrid("Exame prático", "exame_pratico", "string"),
                new CamposDataGrid("Vencimento PPD", "vencimento_ppd", "datetime")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The arguments go in the order user id, id_servico, Ano, Mes. Year and month are
            // plain ints, not a DateTime, and id_programa is ignored.
            return db.dbMontaQueryAdicional(id_usuario, id_servico, this.Ano, this.Mes);
        }
    }
}
