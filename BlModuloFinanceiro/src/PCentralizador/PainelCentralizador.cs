/*
 * Holds the filters for the panel queries: a date range, item, agent and payment-method ids, and
 * the movement kinds to include.
 */
using System;
using System.Collections.Generic;

namespace PCentralizador
{
    public class PainelCentralizador
    {        
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public int id_itens { get; set; }
        public int id_agentes { get; set; }
        public int id_formas_pagamento { get; set; }
        public List<TipoMovimentacoes> Movimentacoes { get; set; }
    }
}
