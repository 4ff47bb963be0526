/*
 * Reads ControleFrequenciaAulas rows from the data layer, either all of them or those belonging to
 * one ControleFrequencia, and converts each DataRow in ParseSingleRowDataTable. Validation and
 * delete checks impose no rules. ControleFrequenciaControl uses the filtered lookup both to load a
 * record's lessons and to find the rows it deletes before rewriting them.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class ControleFrequenciaAulasControl : ControlMaster
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public ControleFrequenciaAulasControl()
            : base()
        {

        }

        /// <summary>
        /// Pega todo o campos da tabela
        /// </summary>
        /// <returns></returns>
        public List<ControleFrequenciaAulas> GetControleFrequenciaAulas()
        {
            List<ControleFrequenciaAulas> controle_frequencia_aulas = new List<ControleFrequenciaAulas>();

            DataTable tabela = dbControleFrequenciaAulas.dbGetControleFrequenciaAulas();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                // This new object is replaced at once by the parse result; rows taken from the
                // table are non-null, so no null entries are added.
                ControleFrequenciaAulas grid = new ControleFrequenciaAulas();
                
                grid = (ControleFrequenciaAulas)(ParseSingleRowDataTable(tabela.Rows[i]));
                controle_frequencia_aulas.Add(grid);

            }
            return controle_frequencia_aulas;
        }

        public List<ControleFrequenciaAulas> GetControleFrequenciaAulasByIdControleFrequencia(int IdControleFrequencia)
        {
            List<ControleFrequenciaAulas> controle_frequencia_aulas = new List<ControleFrequenciaAulas>();

            // An id with no matching rows yields an empty list, not null.
            DataTable tabela = dbControleFrequenciaAulas.dbGetControleFrequenciaAulasByIdControleFrequencia(IdControleFrequencia);

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                // Discarded immediately; each list entry is the object parsed from its row.
                ControleFrequenciaAulas grid = new ControleFrequenciaAulas();
                
                grid = (ControleFrequenciaAulas)(ParseSingleRowDataTable(tabela.Rows[i]));
                controle_frequencia_aulas.Add(grid);

            }
            return controle_frequencia_aulas;
        }
        
  
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ControleFrequenciaAulas retorno = new ControleFrequenciaAulas();

                retorno.IDControleFrequenciaAulas = Util.Util.ParseInt(dr["id_controle_frequencia_aulas"]);
                retorno.IDControleFrequencia = Util.Util.ParseInt(dr["id_controle_frequencia"]);
                // data and data_saida are parsed as DateTime, while the three hour columns stay
                // strings.
                retorno.Data = Util.Util.ParseDateTime(dr["data"]);
                retorno.Tema = Util.Util.ParseInt(dr["tema"]);
                retorno.HoraChegada = Util.Util.ParseString(dr["hora_chegada"]);
                retorno.HoraInicio = Util.Util.ParseString(dr["hora_inicio"]);
                retorno.DataSaida = Util.Util.ParseDateTime(dr["data_saida"]);
                retorno.HoraSaida = Util.Util.ParseString(dr["hora_saida"]);
                retorno.CargaHoraria = Util.Util.ParseInt(dr["carga_horaria"]);
                retorno.Situacao = Util.Util.ParseString(dr["situacao"]);

                return retorno;

            }
            // Null row in, null out.
            return null;


        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ControleFrequenciaAulas);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbControleFrequenciaAulas();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // Leaves no validation errors, replacing whatever the list held before.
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
