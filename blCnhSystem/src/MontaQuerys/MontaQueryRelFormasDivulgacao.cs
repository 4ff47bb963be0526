/*
 * Collects service, date range, process type and desired category filters for a report of
 * forma_divulgacao values, and forwards them to dbRelFormasDivulgacao, which returns the query.
 * The db instance made in the constructor is the one GetDb returns. The grid shows five columns,
 * and only the process date, taken from date(data_processo), is typed datetime.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de MontaQueryRelFormasDivulgacao
    /// </summary>
    public class MontaQueryRelFormasDivulgacao : IMontaQueryConfig
    {
        private dbRelFormasDivulgacao db;
        public int id_servicos { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        /// <summary>
        /// Both string filters go to the db class as given, with no check here.
        /// </summary>
        public string tipo_processo { get; set; }
        public string categoria_pretendida { get; set; }

        public MontaQueryRelFormasDivulgacao()
        {
            this.db = new dbRelFormasDivulgacao();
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
                new CamposDataGrid("Forma divulgação" , "forma_divulgacao" , "string"),
                new CamposDataGrid("Serviço" , "descricao_servico" , "string"),
                new CamposDataGrid("Tipo processo" , "tipo_processo" , "string"),
                new CamposDataGrid("Categoria pretendida" , "categoria_pretendida" , "string"),
                new CamposDataGrid("Data" , "date(data_processo)" , "datetime")};
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // Positional order is user, service, start date, end date, process type, then
            // category. The two strings share a type, so swapping them would compile without
            // complaint.
            return this.db.dbMontaQueryAdicional(id_usuario, id_servicos, DtIni, DtFin, tipo_processo, categoria_pretendida);
        }
    }
}
