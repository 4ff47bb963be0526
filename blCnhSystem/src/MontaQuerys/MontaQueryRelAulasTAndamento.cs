/*
 * Configures a grid showing seven rows per page with room, subject, student count and instructor.
 * The filter SQL comes from dbAulasTAndamento and is built from the room and subject ids set on
 * this object.
 */
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelAulasTAndamento : IMontaQueryConfig
    {
        dbAulasTAndamento db;
        
        public int id_sala { get; set; }
        public int id_disciplina { get; set; }

        /// <summary>
        /// Both ids are set to 0 explicitly, which matches their default, so an unfiltered query
        /// passes zeros.
        /// </summary>
        public MontaQueryRelAulasTAndamento() {

            db = new dbAulasTAndamento();

            this.id_sala = 0;
            this.id_disciplina = 0;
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
                new CamposDataGrid("Sala", "desc_sala", "string"),
                new CamposDataGrid("Disciplina", "desc_disciplinas", "string"),
                new CamposDataGrid("Qtd. Alunos", "qtd_alunos", "string"),
                new CamposDataGrid("Instrutor", "nome", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // Only the user id, id_sala and id_disciplina reach the builder; id_programa is
            // ignored.
            return db.dbMontaQuery(id_usuario, id_sala, id_disciplina);
        }
    }
}
