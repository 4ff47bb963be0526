/*
 * Reads one cash-flow summary for a user and returns it as a FluxoCaixa. FluxoCaixaControl holds
 * the user id given at construction and a dbFluxoCaixa. Each query returns a DataTable;
 * TrataSingleRow keeps its first row, and ParseSingleRowDataTable maps that row, turning a missing
 * row into a zeroed object. FluxoCaixa only carries values: it has no key and nothing to persist.
 */
using System;
using System.Data;
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class FluxoCaixa : busMaster
    {
        /// <summary>
        /// These defaults, zero amounts and empty names, are what callers get when a query finds no
        /// row.
        /// </summary>
        public FluxoCaixa()
        {
            this.Entrada = 0;
            this.Saida = 0;
            this.Saldo = 0;
            this.NomeOperador = "";
            this.Cli_Nome = "";
        }

        public string NomeOperador { get; set; }
        public DateTime Data { get; set; }
        public DateTime Data_Baixa { get; set; }
        public double Entrada { set; get; }
        public double Saida { set; get; }
        public double Saldo { set; get; }
        public string Cli_Nome { set; get; }

        public override string GetDescription()
        {
            return this.Saldo.ToString();
        }

        /// <summary>
        /// GetPK always returns 0, SetPK discards its argument and GetValues is empty, so this type
        /// supplies no key or column values.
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

    public class FluxoCaixaControl
    {
        int id_usuarios;
        dbFluxoCaixa db;
        public FluxoCaixaControl(int id_usuarios)
        {
            this.db = new dbFluxoCaixa();
            this.id_usuarios = id_usuarios;
        }

        public FluxoCaixa GetFluxoCaixa()
        {

            DataTable dt = db.dbGetFluxoCaixa(this.id_usuarios);
            return (this.ParseSingleRowDataTable(TrataSingleRow(dt)));
        }

        public DataTable getFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, DateTime dtInicioBaixa, DateTime dtFimBaixa, int id_caixa, int id_usuarios, int id_agentes)
        {
            // Uses the id_usuarios argument, not the one given to the constructor, and returns the
            // raw table without mapping it.
            return this.db.dbGetFluxoCaixaByPeriodoCaixaCategoria(DtIni, DtFin, dtInicioBaixa, dtFimBaixa, id_caixa, id_usuarios, id_agentes);
        }

        public FluxoCaixa GetByIdTitulo(int id)
        {

            DataTable dt = db.dbGetByID(id, id_usuarios);

            return (this.ParseSingleRowDataTable(this.TrataSingleRow(dt)));
        }

        public DataRow TrataSingleRow(DataTable dt)
        {
            // Rows after the first are ignored, and an empty table gives null.
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Never returns null: a null row gives a default FluxoCaixa.
        /// </summary>
        public virtual FluxoCaixa ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new FluxoCaixa()
                {
                    Entrada = Util.Util.ParseDouble(dr["entrada"]),
                    Saida = Util.Util.ParseDouble(dr["saida"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Data_Baixa = Util.Util.ParseDateTime(dr["data_baixa"]),
                    NomeOperador = Util.Util.ParseString(dr["oper_nome"]),
                    Cli_Nome = Util.Util.ParseString(dr["cli_nome"])
                };
            }
            else
                return new FluxoCaixa();
        }
    }
}
