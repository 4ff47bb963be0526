/*
 * Queries the data layer for chart and table data on receivables and payables, filtered by a
 * PainelCentralizador. Chart methods pass a fixed pair of characters straight to GetDadosGrafico.
 * Table methods first turn the chosen movement kinds into two-letter codes with
 * TpMovimentacoesToString. GetDadosTabela and GetDadosTabelaDT reset saldo and the four public
 * totals, then run ParseRow on each row in order. ParseRow keeps a running balance and adds each
 * amount to its total. Because these fields live on the instance, the totals reflect only the most
 * recent table load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.ComponentModel;

namespace PCentralizador
{
    public class PainelCentralizadorControl
    {
        /// <summary>
        /// Created once in the constructor and shared by every query method.
        /// </summary>
        dbPainelCentralizador db;
        /// <summary>
        /// Running balance carried from one ParseRow call to the next; only the two table-loading
        /// methods reset it.
        /// </summary>
        private decimal saldo;
        /// <summary>
        /// Per-kind sums filled by ParseRow; callers read them after a table load, and they keep
        /// those values until the next load resets them.
        /// </summary>
        public decimal total_receber = 0, total_recebido = 0, total_pago = 0, total_apagar = 0;
        

        public PainelCentralizadorControl()
        {
            db = new dbPainelCentralizador();
        }

        public DataTable GetReceber(PainelCentralizador pc)
        {
            return db.GetDadosGrafico('R', 'A', pc.DataInicial, pc.DataFinal, pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        public DataTable GetRecebidos(PainelCentralizador pc)
        {
            return db.GetDadosGrafico('R', 'P', pc.DataInicial, pc.DataFinal, pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        public DataTable GetPagar(PainelCentralizador pc)
        {
            return db.GetDadosGrafico('P', 'A', pc.DataInicial, pc.DataFinal, pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        public DataTable GetSaldo(PainelCentralizador pc)
        {
            // Passes two spaces instead of the character pair the other chart methods use.
            return db.GetDadosGrafico(' ', ' ', pc.DataInicial, pc.DataFinal, pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        public DataTable GetPagos(PainelCentralizador pc)
        {
            return db.GetDadosGrafico('P', 'P', pc.DataInicial, pc.DataFinal, pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        public DataSet GetDataSet(PainelCentralizador pc)
        {
            DataSet Ds = new DataSet();
            DataTable dt = db.GetDadosTabela(pc.DataInicial, pc.DataFinal, TpMovimentacoesToString(pc.Movimentacoes), pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
            Ds.Tables.Add(dt);
            return Ds;
        }

        /// <summary>
        /// Kinds not listed add nothing, and a null or empty list gives an empty list. Duplicates
        /// repeat their code, and the output keeps the input order. Example: [Pago, Receber] gives
        /// ["PP", "AR"].
        /// </summary>
        public List<string> TpMovimentacoesToString(List<TipoMovimentacoes> movs)
        {
            List<string> sts = new List<string>();
            if (movs != null)
            {
                foreach (TipoMovimentacoes mov in movs)
                {
                    if (mov == TipoMovimentacoes.Pagar)
                        sts.Add("AP");
                    if (mov == TipoMovimentacoes.Pago)
                        sts.Add("PP");
                    if (mov == TipoMovimentacoes.Receber)
                        sts.Add("AR");
                    if (mov == TipoMovimentacoes.Recebido)
                        sts.Add("RP");
                }
            }
            return sts;
        }

        /// <summary>
        /// Saldo and the totals are reset before ParseRow is called, so each call starts from zero.
        /// </summary>
        public List<Movimentacao> GetDadosTabela(PainelCentralizador pc)
        {
            List<Movimentacao> list = new List<Movimentacao>();
            saldo = 0;
            total_receber = 0;
            total_recebido = 0;
            total_pago = 0;
            total_apagar = 0;
            foreach (DataRow dr in db.GetDadosTabela(pc.DataInicial, pc.DataFinal, TpMovimentacoesToString(pc.Movimentacoes), pc.id_itens, pc.id_formas_pagamento, pc.id_agentes).Rows)
            {
                list.Add(ParseRow(dr));
            }
            return list;
        }

        public DataTable GetSaldosParaGrafico(PainelCentralizador pc)
        {
            return db.GetSaldoParaGrafico(pc.DataInicial, pc.DataFinal, TpMovimentacoesToString(pc.Movimentacoes), pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
        }

        /// <summary>
        /// Does the same as GetDadosTabela, except that the query runs before the reset. It returns
        /// the parsed rows as a DataTable built by ConvertToDataTable.
        /// </summary>
        public DataTable GetDadosTabelaDT(PainelCentralizador pc)
        {
            List<Movimentacao> list = new List<Movimentacao>();
            DataTable dt = db.GetDadosTabela(pc.DataInicial, pc.DataFinal, TpMovimentacoesToString(pc.Movimentacoes), pc.id_itens, pc.id_formas_pagamento, pc.id_agentes);
            saldo = 0;
            total_receber = 0;
            total_recebido = 0;
            total_pago = 0;
            total_apagar = 0;
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(ParseRow(dr));
            }
            return ConvertToDataTable<Movimentacao>(list);
        }

        /// <summary>
        /// Adds one column per public property of T, using the underlying type for Nullable
        /// properties, then one row per item with null values stored as DBNull. For Movimentacao
        /// this gives seven columns.
        /// </summary>
        public System.Data.DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
       
        /// <summary>
        /// These four totals are computed by the data layer directly and do not depend on the
        /// fields that ParseRow fills.
        /// </summary>
        public decimal GetTotalRecebido(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            return db.GetTotalRecebido(dtInicio, dtFinal, id_itens, id_formas_pagamento, id_agentes);
        }

        public decimal GetTotalReceber(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            return db.GetTotalReceber(dtInicio, dtFinal, id_itens, id_formas_pagamento, id_agentes);
        }

        public decimal GetTotalPago(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            return db.GetTotalPago(dtInicio, dtFinal, id_itens, id_formas_pagamento, id_agentes);
        }
        public decimal GetTotalPagar(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            return db.GetTotalPagar(dtInicio, dtFinal, id_itens, id_formas_pagamento, id_agentes);
        }

        public Movimentacao ParseRow(DataRow dr)
        {
            Movimentacao datos = new Movimentacao();
            // data_vencimento may come as a string, a DateTime, or a byte array decoded as ASCII
            // text. Any other type, DBNull included, reaches the byte-array cast and throws
            // InvalidCastException.
            if ((dr["data_vencimento"]).GetType() == typeof(string))
                datos.Data = DateTime.Parse(dr["data_vencimento"].ToString());
            else if ((dr["data_vencimento"]).GetType() == typeof(DateTime))
                datos.Data = (DateTime)dr["data_vencimento"];
            else
                datos.Data = DateTime.Parse(Encoding.ASCII.GetString((Byte[])dr["data_vencimento"]));

            // data_baixa is read only from a string or a DateTime; for any other type, such as
            // DBNull, Data_baixa stays at DateTime.MinValue.
            if ((dr["data_baixa"]).GetType() == typeof(string))
                datos.Data_baixa = DateTime.Parse(dr["data_baixa"].ToString());
            else if ((dr["data_baixa"]).GetType() == typeof(DateTime))
                datos.Data_baixa = (DateTime)dr["data_baixa"];

            // The amount is parsed from its text with the current culture, so the column's text
            // form must match that culture's number format.
            datos.Valor = decimal.Parse(dr["valor_pago"].ToString());
            datos.id_titulos = Util.Util.ParseInt(dr["id_titulos"].ToString());
            datos.Nome = dr["nome_agente"].ToString();


            // Recebido and Receber add to saldo, and Pago and Pagar subtract from it. Example:
            // rows Recebido 100, Pagar 30 and Receber 50 give Saldo values of 100, 70 and 120,
            // with total_recebido 100, total_apagar 30 and total_receber 50. Any other tipo leaves
            // Tipo at its default and Saldo at 0, and changes no total.
            switch (dr["tipo"].ToString())
            {
                case "Recebido":
                    datos.Tipo = TipoMovimentacoes.Recebido;
                    saldo += decimal.Parse(dr["valor_pago"].ToString());
                    datos.Saldo = saldo;
                    total_recebido += decimal.Parse(dr["valor_pago"].ToString());
                    break;
                case "Receber":
                    datos.Tipo = TipoMovimentacoes.Receber;
                    saldo += decimal.Parse(dr["valor_pago"].ToString());
                    datos.Saldo = saldo;
                    total_receber += decimal.Parse(dr["valor_pago"].ToString());
                    break;
                case "Pago":
                    datos.Tipo = TipoMovimentacoes.Pago;
                    saldo -= decimal.Parse(dr["valor_pago"].ToString());
                    datos.Saldo = saldo;
                    total_pago += decimal.Parse(dr["valor_pago"].ToString());
                    break;
                case "Pagar":
                    datos.Tipo = TipoMovimentacoes.Pagar;
                    saldo -= decimal.Parse(dr["valor_pago"].ToString());
                    datos.Saldo = saldo;
                    total_apagar += decimal.Parse(dr["valor_pago"].ToString());
                    break;
            }

            return datos;
        }
    }
}
