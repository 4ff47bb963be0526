/*
 * Lists cash-flow entries for a user, one FluxoCaixaDetalhado for each row returned.
 * FluxoCaixaDetalhadoControl keeps the user id and a dbFluxoCaixaDetalhado, and calls the
 * dbFluxoCaixa query methods on it through a cast. The list methods map every row, while
 * GetByIdTitulo maps only the first row of its result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbModuloFinanceiro;
using Serializacao;

namespace BlModuloFinanceiro
{
    public class FluxoCaixaDetalhado : FluxoCaixa
    {
        /// <summary>
        /// Copies Saldo only; every other inherited value stays as it was.
        /// </summary>
        public void FromFluxoCaixa(FluxoCaixa flx)
        {
            this.Saldo = flx.Saldo;
        }
    }
    public class FluxoCaixaDetalhadoControl
    {
        int id_usuarios;
        dbFluxoCaixaDetalhado db;
        public FluxoCaixaDetalhadoControl(int id_usuarios)
        {
            this.db = new dbFluxoCaixaDetalhado();
            this.id_usuarios = id_usuarios;
        }

        public List<FluxoCaixaDetalhado> GetFluxoCaixa()
        {
            List<FluxoCaixaDetalhado> lst = new List<FluxoCaixaDetalhado>();
            // This cast succeeds at run time only if dbFluxoCaixaDetalhado derives from
            // dbFluxoCaixa. The query uses the user id given to the constructor.
            DataTable dt = ((dbFluxoCaixa)db).dbGetFluxoCaixa(this.id_usuarios);
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(this.ParseSingleRowDataTable(dr));
            }
            return lst;
        }

        public List<FluxoCaixaDetalhado> getFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, DateTime DtIniBaixa, DateTime DtFinBaixa, int id_caixa, int id_agentes)
        {
            // Unlike the FluxoCaixaControl version, this method takes no user id; the
            // constructor's id is passed in that position.
            DataTable dt = ((dbFluxoCaixa)this.db).dbGetFluxoCaixaByPeriodoCaixaCategoria(DtIni, DtFin, DtIniBaixa, DtFinBaixa, id_caixa, this.id_usuarios, id_agentes);
            List<FluxoCaixaDetalhado> lst = new List<FluxoCaixaDetalhado>();
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(this.ParseSingleRowDataTable(dr));
            }
            return lst;
        }

        public FluxoCaixaDetalhado GetByIdTitulo(int id)
        {

            DataTable dt = ((dbFluxoCaixa)db).dbGetByID(id, id_usuarios);

            return (this.ParseSingleRowDataTable(this.TrataSingleRow(dt)));
        }

        public DataRow TrataSingleRow(DataTable dt)
        {
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }

        public virtual FluxoCaixaDetalhado ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new FluxoCaixaDetalhado();
            }
            else
                return new FluxoCaixaDetalhado();
        }
    }
}
