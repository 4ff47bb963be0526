/*
 * Lists daily cash-flow totals for a user, one FluxoCaixaDetalhadoDiario for each row, and each
 * carries the day it belongs to. The type extends FluxoCaixaDiario with Data. Its control keeps
 * the user id and a dbFluxoCaixaDetalhadoDiario, and calls the dbFluxoCaixaDiario query methods on
 * it through a cast. The list methods map every row, while GetByIdTitulo maps only the first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbModuloFinanceiro;
using Serializacao;

namespace BlModuloFinanceiro
{
    public class FluxoCaixaDetalhadoDiario : FluxoCaixaDiario
    {
        public DateTime Data { get; set; }

        /// <summary>
        /// Copies the four totals, Saldo and Cli_Nome. Data is left as it was, so it must be set
        /// separately.
        /// </summary>
        public void FromFluxoCaixa(FluxoCaixaDiario flx)
        {
            this.TotalPagar = flx.TotalPagar;
            this.TotalPago = flx.TotalPago;
            this.TotalReceber = flx.TotalReceber;
            this.TotalRecebido = flx.TotalRecebido;
            this.Saldo = flx.Saldo;
            this.Cli_Nome = flx.Cli_Nome;
        }
    }
    public class FluxoCaixaDetalhadoDiarioControl
    {
        int id_usuarios;
        dbFluxoCaixaDetalhadoDiario db;
        public FluxoCaixaDetalhadoDiarioControl(int id_usuarios)
        {
            this.db = new dbFluxoCaixaDetalhadoDiario();
            this.id_usuarios = id_usuarios;
        }

        public List<FluxoCaixaDetalhadoDiario> GetFluxoCaixa()
        {
            List<FluxoCaixaDetalhadoDiario> lst = new List<FluxoCaixaDetalhadoDiario>();
            // This cast succeeds at run time only if dbFluxoCaixaDetalhadoDiario derives from
            // dbFluxoCaixaDiario.
            DataTable dt = ((dbFluxoCaixaDiario)db).dbGetFluxoCaixa(this.id_usuarios);
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(this.ParseSingleRowDataTable(dr));
            }
            return lst;
        }

        public List<FluxoCaixaDetalhadoDiario> getFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, int id_caixa, int id_categoria)
        {
            // The order of arguments here differs from this method's own order: the constructor's
            // user id goes last, after the cash box and the category.
            DataTable dt = ((dbFluxoCaixaDiario)this.db).dbGetFluxoCaixaByPeriodoCaixaCategoria(DtIni, DtFin, id_caixa, id_categoria, this.id_usuarios);
            List<FluxoCaixaDetalhadoDiario> lst = new List<FluxoCaixaDetalhadoDiario>();
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(this.ParseSingleRowDataTable(dr));
            }
            return lst;
        }

        public FluxoCaixaDetalhadoDiario GetByIdTitulo(int id)
        {

            DataTable dt = ((dbFluxoCaixaDiario)db).dbGetByID(id, id_usuarios);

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
        /// A null row, such as an empty GetByIdTitulo result gives, produces an object with zero
        /// totals, an empty Cli_Nome and DateTime.MinValue as Data.
        /// </summary>
        public virtual FluxoCaixaDetalhadoDiario ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new FluxoCaixaDetalhadoDiario()
                {
                    TotalPagar = Util.Util.ParseDouble(dr["total_pagar"]),
                    TotalPago = Util.Util.ParseDouble(dr["total_pago"]),
                    TotalReceber = Util.Util.ParseDouble(dr["total_receber"]),
                    TotalRecebido = Util.Util.ParseDouble(dr["total_recebido"]),
                    Saldo = Util.Util.ParseDouble(dr["saldo"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Cli_Nome = Util.Util.ParseString(dr["cli_nome"])
                };
            }
            else
                return new FluxoCaixaDetalhadoDiario();
        }
    }
}
