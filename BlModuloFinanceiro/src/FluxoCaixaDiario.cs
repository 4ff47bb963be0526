/*
 * Holds a daily cash-flow summary: amounts to pay, paid, to receive and received, the balance, and
 * currency-formatted text for each. FluxoCaixaDiarioControl keeps the user id from its constructor
 * and a dbFluxoCaixaDiario. Every query returns a table of which only the first row is mapped, and
 * an empty table gives a zeroed object, so no method returns null. The summary type has no key and
 * nothing to persist.
 */
using System;
using System.Data;
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class FluxoCaixaDiario : busMaster
    {
        /// <summary>
        /// These zero defaults are what callers see when a query finds no row.
        /// </summary>
        public FluxoCaixaDiario()
        {
            this.TotalPagar = 0;
            this.TotalPago = 0;
            this.TotalReceber = 0;
            this.TotalRecebido = 0;
            this.Saldo = 0;
            this.Cli_Nome = "";
        }

        public double TotalPagar { get; set; }
        public double TotalPago { get; set; }
        public double TotalReceber { get; set; }
        public double TotalRecebido { get; set; }
        public double Saldo { get; set; }
        public string Cli_Nome { get; set; }

        /// <summary>
        /// The {0:C} format uses the current culture's currency symbol, decimal places and
        /// separators, so the same amount reads differently on machines with different regional
        /// settings.
        /// </summary>
        public string TotalPagarFormatado
        {
            get
            {
                return string.Format("{0:C}", TotalPagar);
            }
        }

        public string TotalPagoFormatado
        {
            get
            {
                return string.Format("{0:C}", TotalPago);
            }
        }

        public string TotalReceberFormatado
        {
            get
            {
                return string.Format("{0:C}", TotalReceber);
            }
        }

        public string TotalRecebidoFormatado
        {
            get
            {
                return string.Format("{0:C}", TotalRecebido);
            }
        }

        public string SaldoFormatado
        {
            get
            {
                return string.Format("{0:C}", Saldo);
            }
        }

        public override string GetDescription()
        {
            return this.Saldo.ToString();
        }

        /// <summary>
        /// GetPK always returns 0, SetPK ignores its argument and GetValues is empty.
        /// </summary>
        public override int GetPK()
        {
            return 0;
        }

        public override object[] GetValues()
        {

            return new object[] { }; ;
        }

        public override void SetPK(int Valor)
        {
        }
    }

    public class FluxoCaixaDiarioControl
    {
        int id_usuarios;
        dbFluxoCaixaDiario db;
        public FluxoCaixaDiarioControl(int id_usuarios)
        {
            this.db = new dbFluxoCaixaDiario();
            this.id_usuarios = id_usuarios;
        }

        public FluxoCaixaDiario GetFluxoCaixa()
        {

            DataTable dt = db.dbGetFluxoCaixa(this.id_usuarios);
            return (this.ParseSingleRowDataTable(TrataSingleRow(dt)));
        }

        /// <summary>
        /// Returns one summary, not a list. The user id from the constructor is passed after the
        /// cash box and the category.
        /// </summary>
        public FluxoCaixaDiario getFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, int id_caixa, int id_categoria)
        {

            DataTable dt = db.dbGetFluxoCaixaByPeriodoCaixaCategoria(DtIni, DtFin, id_caixa, id_categoria, this.id_usuarios);
            return (this.ParseSingleRowDataTable(TrataSingleRow(dt)));
        }

        public FluxoCaixaDiario GetByIdTitulo(int id)
        {

            DataTable dt = db.dbGetByID(id, id_usuarios);

            return (this.ParseSingleRowDataTable(this.TrataSingleRow(dt)));
        }

        public DataRow TrataSingleRow(DataTable dt)
        {
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Maps the five totals. A null row gives a new FluxoCaixaDiario with zero totals.
        /// </summary>
        public virtual FluxoCaixaDiario ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new FluxoCaixaDiario()
                {
                    TotalPagar = Util.Util.ParseDouble(dr["total_pagar"]),
                    TotalPago = Util.Util.ParseDouble(dr["total_pago"]),
                    TotalReceber = Util.Util.ParseDouble(dr["total_receber"]),
                    TotalRecebido = Util.Util.ParseDouble(dr["total_recebido"]),
                    Saldo = Util.Util.ParseDouble(dr["saldo"])
                };
            }
            else
                return new FluxoCaixaDiario();
        }
    }
}
