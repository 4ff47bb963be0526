using BLBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Esta classe é utilizado para Super Visionar cada aluno, a quantidade de questões que cada um respondeu, a quantidade de questões que cada aluno acertou,
    /// o porcentual que cada aluno acertou, a quantidade de questões que o aluno errou e o próprio porcentual que o aluno errou.
    /// </summary>
    public class ConsultaProdutividade : busMaster
    {
        /// <summary>
        /// Pk da tabela.
        /// </summary>
        public int IDConsultaProdutividade
        {
            // Primary key, returned by GetPK and set by SetPK.
            get;
            set;
        }

        /// <summary>
        /// Campo que guarda o endereço de internet protocolo do aluno que fez a pesquisa.
        /// </summary>
        public string Ip
        {
            get;
            set;
        }

        /// <summary>
        /// Campo que guarda o nome do aluno que fez a pesquisa.
        /// </summary>
        public string Nome
        {
            get;
            set;
        }

        /// <summary>
        /// Campo que guarda a quantidade de questões que o aluno fez.
        /// </summary>
        public string TotalQuestoes
        {
            // The counts and percentages are kept as text exactly as read from the database, so no
            // arithmetic is done on them here.
            get;
            set;
        }

        /// <summary>
        ///Campo que guarda a quantidade de questões que o aluno que fez acertou.
        /// </summary>
        public string QuantidadeAcertos
        {
            get;
            set;
        }

        /// <summary>
        /// Campo que guarda o porcetual de questão que o aluno acertou.
        /// </summary>
        public string PorcentualAcertos
        {
            get;
            set;
        }

        /// <summary>
        ///Campo que guarda a quantidade de questões que o aluno que fez errou.
        /// </summary>
        public string QuantidadeErros
        {
            get;
            set;
        }

        /// <summary>
        /// Campo que guarda o porcetual de questão que o aluno errou.
        /// </summary>
        public string PorcentualErros
        {
            get;
            set;
        }

        /// <summary>
        ///Construtor.
        /// </summary>
        public ConsultaProdutividade()
        {
            // Text fields start as empty strings, not null, so a new object can be bound or shown
            // straight away.
            this.IDConsultaProdutividade = 0;
            this.Ip = "";
            this.Nome = "";
            this.TotalQuestoes = "";
            this.QuantidadeAcertos = "";
            this.PorcentualAcertos = "";
            this.QuantidadeErros = "";
            this.PorcentualErros = "";
        }

        public override int GetPK()
        {
            return this.IDConsultaProdutividade;
        }
        public override void SetPK(int Valor)
        {
            this.IDConsultaProdutividade = Valor;
        }
        /// <summary>
        /// The order of values matters; it must match the column order the data layer expects for
        /// this table.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
			this.IDConsultaProdutividade, 
			this.Ip, 
			this.Nome, 
			this.TotalQuestoes, 
			this.QuantidadeAcertos, 
			this.PorcentualAcertos, 
			this.QuantidadeErros, 
			this.PorcentualErros};
        }
    }

}
