/*
 * Reads the exam attempts of a process from the database, checks an attempt before it is saved and
 * turns its codes into display text. The controller's list methods call static queries on
 * dbProcessosExames and map each row with ParseSingleRowDataTable, and PopulaValidacoes rebuilds
 * the validation list of one attempt. ProcessosExames holds an attempt and loads its Item through
 * ItemControl on first use, sharing one cached field between Descricao and ItemObj. It gives the
 * ControlMaster persistence its key through GetPK and SetPK and its stored values through
 * GetValues.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;
using Util.Annotations;

namespace blCnhSystem
{
    /// <summary>
    /// Controller for the exam attempts of a process.
    /// </summary>
    public class ProcessosExamesControl : ControlMaster
    {
        public ProcessosExamesControl()
            : base()
        {
        }

        public List<ProcessosExames> GetProcessosExames()
        {
            // Maps every row of the full query into one attempt; an empty table gives an empty
            // list.
            List<ProcessosExames> lista_ProcessosExamess = new List<ProcessosExames>();
            DataTable tbl_ProcessosExamess = dbProcessosExames.dbGetProcessosExames();

            for (int i = 0; i < tbl_ProcessosExamess.Rows.Count; i++)
            {
                ProcessosExames ProcessosExames = new ProcessosExames();
                ProcessosExames = (ProcessosExames)ParseSingleRowDataTable(tbl_ProcessosExamess.Rows[i]);
                lista_ProcessosExamess.Add(ProcessosExames);
            }

            return lista_ProcessosExamess;
        }

        /// <summary>
        /// Ids of 0 or less skip the query and return an empty list.
        /// </summary>
        public List<ProcessosExames> GetProcessosExamesByIdProcesso(int IdProcesso)
        {
            List<ProcessosExames> lista_ProcessosExamess = new List<ProcessosExames>();
            if (IdProcesso > 0)
            {
                // Each row becomes one attempt, in the order the query returns them.
                DataTable tbl_ProcessosExamess = dbProcessosExames.dbGetProcessosExamesByIdProcesso(IdProcesso);

                for (int i = 0; i < tbl_ProcessosExamess.Rows.Count; i++)
                {
                    ProcessosExames ProcessosExames = new ProcessosExames();
                    ProcessosExames = (ProcessosExames)ParseSingleRowDataTable(tbl_ProcessosExamess.Rows[i]);
                    lista_ProcessosExamess.Add(ProcessosExames);
                }
            }
            return lista_ProcessosExamess;
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Alterou is not a column, so mapped attempts start with it false, as set by the
                // constructor.
                ProcessosExames ProcessosExames = new ProcessosExames()
                {
                    IDProcessosExames = Util.Util.ParseInt(dr["id_processos_exames"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDItens = Util.Util.ParseInt(dr["id_itens"]),
                    DataHoraRealizacao = Util.Util.ParseDateTime(dr["data_hora_realizacao"]),
                    Tentativa = Util.Util.ParseInt(dr["tentativa"]),
                    Situacao = Util.Util.ParseString(dr["situacao"]),
                    Pontuacao = Util.Util.ParseInt(dr["pontuacao"]),
                    NomeMedicoPsicologo = Util.Util.ParseString(dr["nome_medico_psicologo"])
                };
                return ProcessosExames;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            // Records ProcessosExames as the business type handled by this controller.
            TipoBean = typeof(ProcessosExames);
        }

        public override void SetTipoObjDB()
        {
            // objDB gets an instance of the database class, while the list queries here are called
            // on the type itself.
            objDB = new dbProcessosExames();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// An exam needs an item, a date and a result; a Situacao of "S", in either case, counts as
        /// no result, just like an empty one.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            // A new list on each call keeps errors from an earlier check from carrying over.
            obj.Validacoes = new List<Validacao>();

            ProcessosExames provas = (ProcessosExames)obj;

            // 0 is the constructor default, meaning no item was chosen.
            if (provas.IDItens == 0)
            {
                obj.Validacoes.Add(new Validacao("Item", "Campo obrigatório"));
            }
            // DateTime.MinValue is the unset value the constructor leaves in DataHoraRealizacao.
            if (provas.DataHoraRealizacao == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("Data", "Campo obrigatório"));
            }
            // Example: Situacao "s" becomes "S" and fails, "" fails by the second test, and "A"
            // passes; a null Situacao throws at ToUpper before either test.
            if (provas.Situacao.ToUpper() == "S" || provas.Situacao == String.Empty)
            {
                obj.Validacoes.Add(new Validacao("Situacao", "Campo obrigatório"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // The message is always empty, so deleting an attempt is never refused.
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Lists the passed attempts of one exam item within a process, as selected by the query.
        /// </summary>
        public List<ProcessosExames> GetProcessosExamesAprovadosByIdItens(int id_processos, int id_itens)
        {
            List<ProcessosExames> lista_ProcessosExamess = new List<ProcessosExames>();
            // Both ids go to the query, which decides which attempts count as passed; each row is
            // then mapped like the other lists.
            DataTable tbl_ProcessosExamess = dbProcessosExames.dbGetProcessosExamesAprovadosByIdItens(id_processos, id_itens);

            for (int i = 0; i < tbl_ProcessosExamess.Rows.Count; i++)
            {
                ProcessosExames ProcessosExames = new ProcessosExames();
                ProcessosExames = (ProcessosExames)ParseSingleRowDataTable(tbl_ProcessosExamess.Rows[i]);
                lista_ProcessosExamess.Add(ProcessosExames);
            }

            return lista_ProcessosExamess;
        }
    }

    /// <summary>
    /// One exam attempt with its number, score, result code and the name of the doctor or
    /// psychologist.
    /// </summary>
    public class ProcessosExames : busMaster
    {
        /// <summary>
        /// Cached Item shared by Descricao and ItemObj; whichever is read first loads it, and it is
        /// then reused for the life of this object.
        /// </summary>
        private Item _Item;

        public ProcessosExames()
        {
            // Ids and Tentativa start at 0, Situacao empty and DataHoraRealizacao at
            // DateTime.MinValue, so a new attempt fails every rule in PopulaValidacoes until item,
            // date and result are filled.
            IDProcessosExames = 0;
            IDProcessos = 0;
            IDItens = 0;
            Tentativa = 0;
            Situacao = string.Empty;
            Alterou = false;
            NomeMedicoPsicologo = string.Empty;
        }

        public int IDProcessosExames { get; set; }
        public int IDProcessos { get; set; }
        public int IDItens { get; set; }
        /// <summary>
        /// Lazily loads and caches the item; the cache is not refreshed if IDItens changes later.
        /// </summary>
        public string Descricao
        {
            get
            {
                if (_Item == null)
                {
                    _Item = (Item)new ItemControl().getById(this.IDItens);
                }
                // Loading uses the IDItens value current at first access, and the text comes from
                // the Item's own GetDescription.
                return _Item.GetDescription();
            }
        }

        public Item ItemObj
        {
            get
            {
                // Same cache as Descricao, so after one of them has run the other does not query
                // again.
                if (_Item == null)
                {
                    _Item = (Item)new ItemControl().getById(this.IDItens);
                }

                return _Item;
            }
        }
        public DateTime DataHoraRealizacao { get; set; }
        public int Tentativa { get; set; }
        public string Situacao { get; set; }
        /// <summary>
        /// Result codes are read case-insensitively: R failed, A passed, F absent; anything else
        /// shows as "Não realizado".
        /// </summary>
        public string SituacaoFormatada
        {
            get
            {
                // Calling ToUpper throws if Situacao has been set to null; the constructor starts
                // it empty.
                string _Situacao = this.Situacao.ToUpper();
                // Example: "a" is raised to "A" and shows "Aprovado"; "S", which PopulaValidacoes
                // rejects, shows "Não realizado" like any unknown code.
                if (_Situacao == "R")
                {
                    return "Reprovado";
                }
                else if (_Situacao == "A")
                {
                    return "Aprovado";
                }
                else if (_Situacao == "F")
                {
                    return "Faltou";
                }
                else
                {
                    return "Não realizado";
                }
            }
        }
        public string DataFormatada
        {
            get
            {
                // An unset date shows the same "Não realizado" text as an unknown result code; a
                // set date shows day, month and year without the time.
                if (this.DataHoraRealizacao != DateTime.MinValue)
                {
                    return this.DataHoraRealizacao.ToString("dd/MM/yyyy");
                }
                else
                {
                    return "Não realizado";
                }
            }
        }
        /// <summary>
        /// Alterou is neither read from rows nor included in GetValues, so it lives only in memory.
        /// </summary>
        public bool Alterou { get; set; }
        public int Pontuacao { get; set; }
        public string NomeMedicoPsicologo { get; set; }

        public string getNomeClasse()
        {
            return "ProcessosExames";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDProcessosExames;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosExames = Valor;
        }

        public override object[] GetValues()
        {
            // Column order handed to persistence; Alterou and the cached Item are not part of it,
            // so keep this in step with the table when fields change.
            return new object[] { IDProcessosExames, IDProcessos, IDItens, DataHoraRealizacao, Tentativa, Situacao, Pontuacao, NomeMedicoPsicologo };
        }
    }

}
