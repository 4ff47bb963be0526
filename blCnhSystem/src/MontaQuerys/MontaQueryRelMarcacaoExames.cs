/*
 * Configures a grid showing seven rows per page of exam bookings, with name, inscription number,
 * exam date, exam type, category, city and location. Callers set a date range, the exam type,
 * municipality, location, category, inscription, collaborator and vehicle. MontaQuery passes these
 * with the user id to dbRelMarcacaoExames.
 */
using BLBase;
using dbBase;
using System;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelMarcacaoExames : IMontaQueryConfig
    {
        dbRelMarcacaoExames db;
        
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        public string TipoExame { get; set; }
        public int id_municipio { get; set; }
        public int id_local_exame { get; set; }
        public string Categoria { get; set; }
        public string Inscricao { get; set; }
        public int id_colaboradores { get; set; }
        public int id_veiculos { get; set; }

        /// <summary>
        /// No filter is initialised, so ids are 0, dates are DateTime.MinValue and TipoExame,
        /// Categoria and Inscricao are null until assigned.
        /// </summary>
        public MontaQueryRelMarcacaoExames()
        {
            db = new dbRelMarcacaoExames();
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
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("CPF", "inscricao", "string"),
                new CamposDataGrid("Data exame", "date(data_exame)", "datetime"),
                new CamposDataGrid("Tipo exame", "tipo_exame", "string"),
                new CamposDataGrid("Categoria", "categoria", "string"),
                new CamposDataGrid("Municipio", "cidade", "string"),
                new CamposDataGrid("Local", "local", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order is user id, DtIni, DtFin, TipoExame, id_municipio,
            // id_local_exame, Categoria, id_colaboradores, id_veiculos, Inscricao. Inscricao moves
            // from its property position to the end, and id_programa is ignored.
            return db.dbMontaQueryAdicional(
                    id_usuario,
                    DtIni,
                    DtFin,
                    TipoExame,
                    id_municipio,
                    id_local_exame,
                    Categoria,
                    id_colaboradores,
                    id_veiculos,
                    Inscricao);
        }
    }
}
