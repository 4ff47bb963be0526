using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;


namespace blCnhSystem
{
    /// <summary>
    /// Esta classe é utilizado para Super Visionar cada aluno, a quantidade de questões que cada um respondeu, a quantidade de questões que cada aluno acertou,
    /// o porcentual que cada aluno acertou, a quantidade de questões que o aluno errou e o próprio porcentual que o aluno errou.
    /// </summary>
    public class ConsultaProdutividadeControl : ControlMaster
    {
        /// <summary>
        /// Construtor.
        /// </summary>
        public ConsultaProdutividadeControl()
            : base()
        {

        }

        /// <summary>
        /// Traz cada informação dentro do campo da tabela.
        /// </summary>
        /// <returns></returns>
        public List<ConsultaProdutividade> GetConsultaProdutividade()
        {
            // Builds one object per row, in the order the database returns them; an empty table
            // gives an empty list.
            List<ConsultaProdutividade> consulta_produtividade = new List<ConsultaProdutividade>();

            DataTable tabela = dbConsultaProdutividade.dbGetConsultaProdutividade();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ConsultaProdutividade consulta = new ConsultaProdutividade();
                // The object created just above is replaced by the parsed row, so only the parsed
                // object is added.
                consulta = (ConsultaProdutividade)(ParseSingleRowDataTable(tabela.Rows[i]));

                consulta_produtividade.Add(consulta);
            }
            return consulta_produtividade;

        }

        /// <summary>
        /// Observa cada linha do campo da tabela.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ConsultaProdutividade retorno = new ConsultaProdutividade();

                retorno.IDConsultaProdutividade = Util.Util.ParseInt(dr["id_consulta_produtividade"]);
                retorno.Ip = Util.Util.ParseString(dr["ip"]);
                retorno.Nome = Util.Util.ParseString(dr["nome"]);
                retorno.TotalQuestoes = Util.Util.ParseString(dr["total_questoes"]);
                retorno.QuantidadeAcertos = Util.Util.ParseString(dr["quantidade_acertos"]);
                retorno.PorcentualAcertos = Util.Util.ParseString(dr["porcentual_acertos"]);
                retorno.QuantidadeErros = Util.Util.ParseString(dr["quantidade_erros"]);
                retorno.PorcentualErros = Util.Util.ParseString(dr["porcentual_erros"]);


                return retorno;
            }

            return null;
        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ConsultaProdutividade);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbConsultaProdutividade();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// Deletion is always allowed.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return (true);
        }

        /// <summary>
        /// Popula as validacoes a serem feitas em uma pesquisa.
        /// </summary>
        /// <param name="obj"></param>
        public override void PopulaValidacoes(busMaster obj)
        {

        }

        /// <summary>
        /// Deleta os valores em que o ip igual ao parametro da tabela de consulta produtividade.
        /// </summary>
        /// <param name="ip"></param>
        public void deleteByIp(string ip)
        {
            // Removes every stored result with the given IP, not a single record.
            dbConsultaProdutividade db = new dbConsultaProdutividade();
            db.dbDeleteByIp(ip);
        }
    }
}
