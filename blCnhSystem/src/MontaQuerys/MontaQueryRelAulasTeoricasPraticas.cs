/*
 * Builds a lesson report query by reusing dbRelAulasTeoricasInstrutor, the db class of the
 * theoretical-by-instructor builder, with the same seven grid columns apart from the "Dt aula"
 * caption. It differs only in what MontaQuery sends. This class has no aulas_realizadas or
 * aulas_andamento properties, so those two slots receive fixed values, and the rest comes from the
 * room, discipline, client, instructor, date and hora_inicio properties.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de aulas teóricas por instrutor
    /// </summary>
    public class MontaQueryRelAulasTeoricasPraticas: IMontaQueryConfig
    {
        private dbRelAulasTeoricasInstrutor db;
        public int id_clientes { get; set; }
        public int id_colaboradores { get; set; }
        public int id_salas { get; set; }
        public int id_disciplina { get; set; }

        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        public string SitProc { get; set; }
        public string Categoria { get; set; }
        public string hora_inicio { get; set; }


        public MontaQueryRelAulasTeoricasPraticas()
        {
            this.db = new dbRelAulasTeoricasInstrutor();
        }

        public override IDBClass GetDb()
        {
            return this.db;
        }

        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            return new CamposDataGrid[] {
                new CamposDataGrid("Sala" , "sala" , "string"),
                new CamposDataGrid("Disciplina" , "disciplina" , "string"),
                new CamposDataGrid("Dt aula" , "date(data_aula)" , "datetime"),
                new CamposDataGrid("Hora início" , "hora_programada_inicio" , "string"),
                new CamposDataGrid("Hora fim" , "hora_programada_fim" , "string"),
                new CamposDataGrid("Instrutor", "nome_colaborador","string"),
                new CamposDataGrid("Aluno" , "nome_cliente", "string")
            };
        }



        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // The last two arguments are literal empty strings, placed where the instructor report
            // passes aulas_realizadas and aulas_andamento. How they filter is decided inside the
            // db class.
            return this.db.dbMontaQueryAdicional(id_usuario, id_salas, id_disciplina, id_clientes, DtIni, DtFin, id_colaboradores, hora_inicio, "", "");
        }
    }

    
}
