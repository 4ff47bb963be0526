/*
 * Supplies the filters and grid layout for a billing report. Unlike the builders that call through
 * their own db field, MontaQuery calls a static method on dbRelFaturamento. The instance made in
 * the constructor therefore only serves GetDb. The grid has seven columns: process number, sale
 * date, seller, payment method, amount received, amount not yet due and overdue amount.
 */
using System;
using dbCnhSystem;
using dbCnhSystem.dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de Faturamento
    /// </summary>
    public class MontaQueryRelFaturamento : IMontaQueryConfig
    {
        private dbRelFaturamento db;
        public int IdProcesso { get; set; }
        public int IdOperador { get; set; }
        public DateTime DataIni { get; set; }
        public DateTime DataFim { get; set; }

        public MontaQueryRelFaturamento()
        {
            this.db = new dbRelFaturamento();
        }

        public override IDBClass GetDb()
        {
            return this.db;
        }

        public override int GetQtdPag()
        {
            return 6;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            // Data Venda is the only column typed datetime. The money columns are declared with
            // type string.
            return new CamposDataGrid[] {
                new CamposDataGrid("Número Processo" , "numero_processos" , "string"),
                new CamposDataGrid("Data Venda" , "data_venda" , "datetime"),
                new CamposDataGrid("Vendedor","vendedor","string"),
                new CamposDataGrid("Forma de pagamento","forma_pagamento","string"),
                new CamposDataGrid("Valor Recebido" , "total_pago" , "string"),
                new CamposDataGrid("A vencer","total_a_vencer","string"),
                new CamposDataGrid("Vencido","vencido","string")};
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // Operator comes before process here, the reverse of the property declaration order.
            // Neither id_usuario nor id_programa is passed.
            return dbRelFaturamento.GetMQueryRelFaturamento(this.IdOperador, this.IdProcesso, DataIni, DataFim);
        }
    }
}
