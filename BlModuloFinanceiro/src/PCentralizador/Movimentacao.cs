/*
 * Carries one row of the panel's movement table: due date, settlement date, agent name, kind,
 * amount, the running balance set by ParseRow and the title id.
 */
using System;

namespace PCentralizador
{
    public class Movimentacao
    {
        public DateTime Data { get; set; }
        public DateTime Data_baixa { get; set; }
        public string Nome { get; set; }
        public TipoMovimentacoes Tipo { get; set; }
        public decimal Valor { get; set; }
        public decimal Saldo { get; set; }
        public int id_titulos { get; set; }
    }
}
