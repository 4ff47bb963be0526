using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MenuBase;

namespace Processos
{
    /// <summary>
    /// The promissory notes (carnê) of the bills of an item grouping (NotaPromissoria.rpt), filtered
    /// by its formula fields id_titulo, id_origem and situacao.
    /// </summary>
    public class NotaPromissoria : ReportClass
    {
        public override string ResourceName
        {
            get { return "NotaPromissoria.rpt"; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "Processos.NotaPromissoria.rpt"; }
            set { }
        }
    }

    /// <summary>
    /// A report opened on its own, outside a report screen: its connections point at the program's
    /// database and its formula fields take the values given.
    /// </summary>
    public class RelatorioAvulso
    {
        public static void ConexaoRPT(ReportDocument rpt)
        {
            BancoDeDados banco = new BancoDeDados();
            banco.get();
            foreach (IConnectionInfo cnInfo in rpt.DataSourceConnections)
            {
                cnInfo.SetConnection(banco.SERVIDOR.Trim(), banco.CAMINHO.Trim(), banco.USUARIO.Trim(), banco.SENHA.Trim());
                cnInfo.SetLogon(banco.USUARIO.Trim(), banco.SENHA.Trim());
            }
        }

        public void AtribuiParametro(string Parametro, string Valor, ReportDocument rpt)
        {
            rpt.DataDefinition.FormulaFields[Parametro].Text = Valor;
        }
    }
}
