/*
 * Models one totalizer of a dynamic report: a column, a two-letter operation code, a description
 * and a position, with its own key and the parent report key. The code maps to a display label and
 * to a SQL aggregate name. RelatorioDinamicoTotControl builds these objects from rows, either from
 * plain column names or from suffixed names when the row comes from the parent report's joined
 * query, and it loads totalizers by parent id so the parent can sync them.
 */
using dbBase;
using System;
using System.Collections.Generic;
using System.Data;
using Util;

namespace BLBase
{
    public class RelatorioDinamicoTot : busMaster
    {
        public int IDRelatorioDinamicoTot { get; set; }
        public int IDRelatorioDinamico { get; set; }
        public string Campo { get; set; }
        public string Operacao { get; set; }
        /// <summary>
        /// Operacao is upper-cased before matching, so "mé" becomes "MÉ" and gives "Média". Unknown
        /// codes give an empty string.
        /// </summary>
        public string OperacaoExibicao
        {
            get
            {
                switch (Operacao.ToUpper())
                {
                    case "SO":
                        return "Soma";
                    case "MÁ":
                        return "Máximo";
                    case "MÍ":
                        return "Mínimo";
                    case "MÉ":
                        return "Média";
                    case "CO":
                        return "Contagem";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// The same codes map to SQL aggregate names. For example, "co" gives "count" and an
        /// unrecognised code gives an empty string.
        /// </summary>
        public string OperacaoDb
        {
            get
            {
                switch (Operacao.ToUpper())
                {
                    case "SO":
                        return "sum";
                    case "MÁ":
                        return "max";
                    case "MÍ":
                        return "min";
                    case "MÉ":
                        return "avg";
                    case "CO":
                        return "count";
                    default:
                        return string.Empty;
                }
            }
        }
        public string Descricao { get; set; }
        public char PosicaoRelatorio { get; set; }

        /// <summary>
        /// Operacao starts empty, so both getters return an empty string for a fresh object instead
        /// of calling ToUpper on null.
        /// </summary>
        public RelatorioDinamicoTot()
        {
            this.IDRelatorioDinamicoTot = 0;
            this.IDRelatorioDinamico = 0;
            this.Campo = "";
            this.Operacao = "";
            this.Descricao = "";
        }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDRelatorioDinamicoTot;
        }

        public override void SetPK(int Valor)
        {
            IDRelatorioDinamicoTot = Valor;
        }

        /// <summary>
        /// Returns the fields in a fixed order: key, parent key, column, operation, description,
        /// position.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDRelatorioDinamicoTot, IDRelatorioDinamico, Campo, Operacao, Descricao, PosicaoRelatorio };
        }
    }

    public class RelatorioDinamicoTotControl : ControlMaster
    {
        public RelatorioDinamicoTotControl()
        {
        }

        public List<RelatorioDinamicoTot> GetRelatorioDinamicoTot()
        {
            return ParseListDataTable<RelatorioDinamicoTot>(dbRelatorioDinamicoTot.dbGetRelatorioDinamicoTot());
        }

        /// <summary>
        /// RelatorioDinamicoControl.write uses this to compare stored totalizers with the edited
        /// list.
        /// </summary>
        public List<RelatorioDinamicoTot> GetRelatorioDinamicoTotByIdRelatorioDinamico(int IdRelatorioDinamico)
        {
            return ParseListDataTable<RelatorioDinamicoTot>(dbRelatorioDinamicoTot.dbGetByIdRelatorioDinamico(IdRelatorioDinamico));
        }

        /// <summary>
        /// Reads unsuffixed column names. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new RelatorioDinamicoTot()
                {
                    IDRelatorioDinamicoTot = dr["id_relatorio_dinamico_tot"].ParseInt(),
                    IDRelatorioDinamico = dr["id_relatorio_dinamico"].ParseInt(),
                    Campo = dr["campo"].ParseString(),
                    Operacao = dr["operacao"].ParseString(),
                    Descricao = dr["descricao"].ParseString(),
                    PosicaoRelatorio = dr["posicao_relatorio"].ParseChar()
                };
            }
            return null;
        }

        /// <summary>
        /// Only the data columns get the suffix, and the two id columns are read as they are. With
        /// Sulfixo "_tot" the column read is "campo_tot", which lets the totalizer be parsed from a
        /// row it shares with its parent report.
        /// </summary>
        public busMaster ParseSingleRowDataTableChild(DataRow dr, string Sulfixo)
        {
            if (dr != null)
            {
                return new RelatorioDinamicoTot()
                {
                    IDRelatorioDinamicoTot = dr["id_relatorio_dinamico_tot"].ParseInt(),
                    IDRelatorioDinamico = dr["id_relatorio_dinamico"].ParseInt(),
                    Campo = dr["campo" + Sulfixo].ParseString(),
                    Operacao = dr["operacao" + Sulfixo].ParseString(),
                    Descricao = dr["descricao" + Sulfixo].ParseString(),
                    PosicaoRelatorio = dr["posicao_relatorio" + Sulfixo].ParseChar()
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(RelatorioDinamicoTot);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbRelatorioDinamicoTot();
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
        /// No rules apply, so validation always ends with an empty list.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Deletion is always allowed, with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

    }
}
