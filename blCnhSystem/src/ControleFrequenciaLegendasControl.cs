/*
 * Reads ControleFrequenciaLegendas rows, either all of them or those linked to one
 * ControleFrequencia, and turns each DataRow into a legend object in ParseSingleRowDataTable.
 * Validation and delete checks add no rules. ControleFrequenciaControl calls the filtered lookup
 * both to load a record's legends and to find the ones it deletes before saving again.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;
using Serializacao;

namespace blCnhSystem
{
    public partial class ControleFrequenciaLegendasControl : ControlMaster
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public ControleFrequenciaLegendasControl()
            : base()
        {

        }

        /// <summary>
        /// Pega todo o campos da tabela
        /// </summary>
        /// <returns></returns>
        public List<ControleFrequenciaLegendas> GetControleFrequenciaLegendas()
        {
            List<ControleFrequenciaLegendas> controle_frequencia_legendas = new List<ControleFrequenciaLegendas>();

            DataTable tabela = dbControleFrequenciaLegendas.dbGetControleFrequenciaLegendas();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                // Replaced at once by the parse result; table rows are non-null, so no null
                // entries reach the list.
                ControleFrequenciaLegendas grid = new ControleFrequenciaLegendas();
                
                grid = (ControleFrequenciaLegendas)(ParseSingleRowDataTable(tabela.Rows[i]));
                controle_frequencia_legendas.Add(grid);

            }
            return controle_frequencia_legendas;
        }

        public List<ControleFrequenciaLegendas> GetControleFrequenciaLegendasByIdControleFrequencia(int IdControleFrequencia)
        {
            List<ControleFrequenciaLegendas> controle_frequencia_legendas = new List<ControleFrequenciaLegendas>();

            // An id with no matching rows yields an empty list.
            DataTable tabela = dbControleFrequenciaLegendas.dbGetControleFrequenciaLegendasByIdControleFrequencia(IdControleFrequencia);

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                // Discarded immediately in favour of the parsed object.
                ControleFrequenciaLegendas grid = new ControleFrequenciaLegendas();
                
                grid = (ControleFrequenciaLegendas)(ParseSingleRowDataTable(tabela.Rows[i]));
                controle_frequencia_legendas.Add(grid);

            }
            return controle_frequencia_legendas;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ControleFrequenciaLegendas retorno = new ControleFrequenciaLegendas();

                // The five columns map one to one onto the properties, in the same order
                // serializar writes them.
                retorno.IDControleFrequenciaLegendas = Util.Util.ParseInt(dr["id_controle_frequencia_legendas"]);
                retorno.IDControleFrequencia = Util.Util.ParseInt(dr["id_controle_frequencia"]);
                retorno.CodigoTema = Util.Util.ParseInt(dr["codigo_tema"]);
                retorno.Descricao = Util.Util.ParseString(dr["descricao"]);
                retorno.CargaHorariaExigida = Util.Util.ParseInt(dr["carga_horaria_exigida"]);

                return retorno;

            }
            // A null row yields null.
            return null;


        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ControleFrequenciaLegendas);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbControleFrequenciaLegendas();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // Replaces the list with an empty one, so objects pass with no errors.
            obj.Validacoes = new List<Validacao>();
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is never set, so this always returns true.
            Mensagem = string.Empty;

            return (Mensagem == string.Empty);
        }
    }
}
