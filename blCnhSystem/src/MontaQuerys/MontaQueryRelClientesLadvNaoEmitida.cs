/*
 * Prepares the query for a report of clients whose LADV has not been issued. It passes a date
 * range and two string options to dbRelClientesLadvNaoEmitida, which returns the query text. The
 * caller sets DtIni, DtFin and both options before MontaQuery. The grid shows process number,
 * student, service, process date, theory status and the count of practical lessons bought.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de clientes com LADV não emitida
    /// </summary>
    public class MontaQueryRelClientesLadvNaoEmitida : IMontaQueryConfig
    {
        private dbRelClientesLadvNaoEmitida db;

        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Both options stay strings and are handed over unchanged; this class neither converts nor
        /// checks them.
        /// </summary>
        public string SomenteTeoricoConcluido { get; set; }
        public string SomenteAulasPraticasCompradas { get; set; }

        public MontaQueryRelClientesLadvNaoEmitida()
        {
            this.db = new dbRelClientesLadvNaoEmitida();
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
                new CamposDataGrid("Número do processo", "numero_processo" , "string"),
                new CamposDataGrid("Aluno" , "nome" , "string"),
                new CamposDataGrid("Serviço" , "descricao" , "string"),
                new CamposDataGrid("Data processo" , "date(data_processo)" , "datetime"),
                new CamposDataGrid("Teórico concluído" , "teorico_concluido_descricao" , "string"),
                new CamposDataGrid("Qtd aulas práticas compradas" , "qtd_aulas_praticas" , "string")
            };
        }



        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // The user id goes first, followed by the date range and then the two options in
            // declaration order. id_programa is not used.
            return this.db.dbMontaQueryAdicional(id_usuario, this.DtIni, this.DtFin, this.SomenteTeoricoConcluido,
                this.SomenteAulasPraticasCompradas);
        }
    }
}
