/*
 * Reads exam approval figures through one dbAprovacoesAlunos instance and shapes them for charts,
 * a summary table and lists of approved clients. PainelCentralizador carries a date range and
 * movement types. Those types become two-letter codes through TpMovimentacoesToString before every
 * table query.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// Filter passed in from the panel: a start and end date plus the movement types to include; a
    /// null Movimentacoes list produces no codes.
    /// </summary>
    public class PainelCentralizador
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public List<TipoMovimentacoes> Movimentacoes { get; set; }
    }

    public class AprovacoesAlunosControl
    {
        private dbAprovacoesAlunos db;

        public AprovacoesAlunosControl() {
            this.db = new dbAprovacoesAlunos();
        }

        /// <summary>
        /// Passes 'A' to the chart query; GetReprovados passes 'R', and GetTodos passes a space.
        /// </summary>
        public DataTable GetAprovados(string mes)
        {
            return this.db.GetDadosGrafico('A', mes);
        }

        public DataTable GetReprovados(string mes)
        {
            return this.db.GetDadosGrafico('R', mes);
        }

        public DataTable GetTodos(string mes)
        {
            return this.db.GetDadosGrafico(' ', mes);
        }

        /// <summary>
        /// Uses DataFinal exactly as given, unlike GetDadosTabela, which widens the end date.
        /// </summary>
        public DataSet GetDataSet(PainelCentralizador pc)
        {
            DataSet ds = new DataSet();
            DataTable dt = this.db.GetDadosTabela(pc.DataInicial, pc.DataFinal, this.TpMovimentacoesToString(pc.Movimentacoes));
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Maps Pagar→AP, Pago→PP, AReceber→AR and Recebido→RP. Other values are skipped,
        /// duplicates are kept, and null gives an empty list; for example [Pago, Pago, AReceber]
        /// gives ["PP","PP","AR"].
        /// </summary>
        public List<string> TpMovimentacoesToString(List<TipoMovimentacoes> movs)
        {
            List<string> strs = new List<string>();

            if (movs != null)
            {
                foreach (TipoMovimentacoes Tipo in movs)
                {
                    if (Tipo == TipoMovimentacoes.Pagar)
                    {
                        strs.Add("AP");
                    }
                    else if (Tipo == TipoMovimentacoes.Pago)
                    {
                        strs.Add("PP");
                    }
                    else if (Tipo == TipoMovimentacoes.AReceber)
                    {
                        strs.Add("AR");
                    }
                    else if (Tipo == TipoMovimentacoes.Recebido)
                    {
                        strs.Add("RP");
                    }
                }
            }

            return strs;
        }

        public List<AprovacoesAlunos> GetDadosTabela(PainelCentralizador pc)
        {
            List<AprovacoesAlunos> lista = new List<AprovacoesAlunos>();

            // The end becomes DataFinal plus (days in its month − 1). With DataFinal on the 1st of
            // a 31-day month this adds 30 days and reaches the last day of that month; a later
            // day-of-month pushes the end into the next month.
            DataTable dt = this.db.GetDadosTabela(pc.DataInicial, pc.DataFinal.AddDays(DateTime.DaysInMonth(pc.DataFinal.Year, pc.DataFinal.Month) - 1), this.TpMovimentacoesToString(pc.Movimentacoes));

            foreach (DataRow row in dt.Rows)
            {
                lista.Add(this.ParseRow(row));
            }
            return lista;
        }

        /// <summary>
        /// Only "A" in situacao_filtro maps to Aprovado; any other text, including empty, becomes
        /// Reprovado. int.Parse throws FormatException when nro_alunos is empty or not numeric.
        /// </summary>
        public AprovacoesAlunos ParseRow(DataRow dr)
        {
            return new AprovacoesAlunos() { DataRealizacao = dr["data_hora_realizacao"].ToString()
                , situacao_aluno = dr["situacao_filtro"].ToString() == "A" ? Situacao_Exame.Aprovado : Situacao_Exame.Reprovado
                , NroAlunos = int.Parse(dr["nro_alunos"].ToString()) };
        }

        /// <summary>
        /// "T" selects theory exams. The first column of each row must hold a client id, and every
        /// id triggers its own getById lookup, so the number of queries grows with the row count.
        /// </summary>
        public List<Clientes> GetAprovadosTeorico(DateTime dataExameIni, DateTime dataExameFin)
        {
            List<Clientes> retorno = new List<Clientes>();

            ClientesControl cc = new ClientesControl();
            
            foreach (DataRow row in this.db.dbGetAprovados("T", dataExameIni, dataExameFin).Rows)
            {
                retorno.Add((Clientes)cc.getById(int.Parse(row[0].ToString())));
            }
            
            return retorno;
        }

        /// <summary>
        /// Same flow as GetAprovadosTeorico, with "P" selecting practical exams.
        /// </summary>
        public List<Clientes> GetAprovadosPratico(DateTime dataExameIni, DateTime dataExameFin)
        {
            List<Clientes> retorno = new List<Clientes>();

            ClientesControl cc = new ClientesControl();

            foreach (DataRow row in this.db.dbGetAprovados("P", dataExameIni, dataExameFin).Rows)
            {
                retorno.Add((Clientes)cc.getById(int.Parse(row[0].ToString())));
            }

            return retorno;
        }
    }
}
