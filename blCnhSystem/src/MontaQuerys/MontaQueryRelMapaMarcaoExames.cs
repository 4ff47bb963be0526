/*
 * Configures a grid showing seven rows per page with client name, inscription number and plate.
 * The filter SQL is built by dbRelMapaMarcacaoExame.dbMontaQueryCustom from a collaborator id and
 * an exam date.
 */
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelMapaMarcaoExames : IMontaQueryConfig
    {
        dbRelMapaMarcacaoExame db;

        public int IdColaboradores
        {
            get;
            set;
        }

        public System.DateTime DataExame
        {
            get;
            set;
        }

        /// <summary>
        /// Both filters are set explicitly to their defaults, 0 and DateTime.MinValue.
        /// </summary>
        public MontaQueryRelMapaMarcaoExames()
        {
            db = new dbRelMapaMarcacaoExame();

            this.IdColaboradores = 0;

            this.DataExame = System.DateTime.MinValue;
        }

        public override IDBClass GetDb()
        {
            return db;
        }

        public override int GetQtdPag()
        {
            return 7;
        }

        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Nome", "nome_cliente", "string"),
                new CamposDataGrid("CPF", "inscricao", "string"),
                new CamposDataGrid("Placa", "placa", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // Both method arguments are ignored: only IdColaboradores and DataExame reach the
            // builder, so no user id goes into this query.
            return db.dbMontaQueryCustom(
                this.IdColaboradores,
                this.DataExame
                );
        }
    }
}
