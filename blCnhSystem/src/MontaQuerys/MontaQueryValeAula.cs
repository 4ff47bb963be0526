/*
 * Configures a grid showing seven rows per page in one of two layouts, chosen by the Avulso flag
 * held inside dbRelValeAula. When Avulso is false, the grid lists dated lessons with start and end
 * hours and filters by client and category. When Avulso is true, it lists numbered entries and the
 * query depends on Qtd. GetCamposDtg and MontaQuery each read the flag at call time.
 */
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryValeAula : IMontaQueryConfig
    {
        dbRelValeAula db;
        
        public int id_clientes { get; set; }
        public int Qtd { get; set; }

        /// <summary>
        /// Avulso and AulasRealizadas store nothing here; they read and write the db object
        /// directly, so they throw if db is not yet assigned.
        /// </summary>
        public bool Avulso { get { return this.db.Avulso; } set { this.db.Avulso = value; } }

        public string Categoria { get; set; }



        public bool AulasRealizadas { get { return db.AulasRealizadas; } set { db.AulasRealizadas = value; } }

                
        /// <summary>
        /// db must be created before the Avulso setter runs, because the setter writes into db.
        /// Swapping these two lines would raise a NullReferenceException.
        /// </summary>
        public MontaQueryValeAula(bool Avulso)
        {
            db = new dbRelValeAula(Avulso);
            this.Avulso = Avulso;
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
            // ImplementaConfiguracoes copies these columns into the grid only once. If Avulso
            // changes afterwards, MontaQuery switches query branch but the grid keeps the old
            // column set.
            if (!this.Avulso)
            {
                return new CamposDataGrid[]
           {
                        new CamposDataGrid("Data", "date(DATA)", "datetime"),
                        new CamposDataGrid("Hora início", "hora_inicio", "string"),
                        new CamposDataGrid("Hora fim", "hora_fim", "string")
           };
            }

            // In the Avulso layout the date column is DATE(CURRENT_TIMESTAMP), so every row shows
            // today's date instead of a stored value.
            return new CamposDataGrid[]
            {
                new CamposDataGrid("Data", "DATE(CURRENT_TIMESTAMP)", "datetime"),
                new CamposDataGrid("Número", "id", "int")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // When Avulso is false, the user id, id_clientes and Categoria are passed. When it is
            // true, only the user id and Qtd are passed. id_programa is ignored in both cases.
            if (!this.Avulso)
            {
                return db.dbMontaQueryAdicional(id_usuario, id_clientes, this.Categoria);
            }
                return db.dbMontaQueryAvulso(id_usuario, Qtd);
            
        }
    }
}
