using System;

namespace OExutor
{
    public class ScriptExecutar
    {
        #region Variáveis
        private bool _Executado;
        private bool _Sucesso;
        #endregion

        #region Construtores
        /// <summary>
        /// Sucesso always starts false; the Executado setter runs after Situacao is assigned and
        /// replaces it with "Não executado" when Executado is false.
        /// </summary>
        public ScriptExecutar(string NomeScript, DateTime HoraExecucao, string Situacao, bool Executado, string Versao)
        {
            this.NomeScript = NomeScript;
            this.HoraExecucao = HoraExecucao;
            this.Situacao = Situacao;
            this.Executado = Executado;
            this.Sucesso = false;
            this.Versao = Versao;
        }

        /// <summary>
        /// Situacao given as empty ends up "Não executado", because Executado is false.
        /// </summary>
        public ScriptExecutar(string NomeScript)
            : this(NomeScript, DateTime.MinValue, string.Empty, false, "")
        {

        }

        public ScriptExecutar(string NomeScript, string Situacao)
            : this(NomeScript, DateTime.MinValue, Situacao, false, "")
        {

        }

        public ScriptExecutar(string NomeScript, bool Executado, string Versao)
            : this(NomeScript, DateTime.MinValue, "", Executado, Versao)
        {
        }
        #endregion

        /// <summary>
        /// Nome do script
        /// </summary>
        public string NomeScript { get; set; }

        /// <summary>
        /// Hora que o script foi executado
        /// </summary>
        public DateTime HoraExecucao { get; set; }

        /// <summary>
        /// Mostra a situação do Script
        /// </summary>
        public string Situacao { get; set; }

        /// <summary>
        /// True - Se for totalmente executado
        /// </summary>
        public bool Executado
        {
            // Setting Executado to true leaves Situacao unchanged.
            get { return this._Executado; }
            set
            {
                _Executado = value;
                if (!_Executado)
                    Situacao = "Não executado";

            }
        }

        /// <summary>
        /// True - Se for totalmente executado e sem erros
        /// </summary>
        public bool Sucesso
        {
            // Setting Sucesso to false leaves Situacao unchanged; only true overwrites it.
            get { return this._Sucesso; }
            set
            {
                _Sucesso = value;
                if (Sucesso)
                    Situacao = "Executado com sucesso";
            }
        }

        /// <summary>
        /// Retorna a hora de execução no formato HH:mm:ss
        /// </summary>
        public string HoraExecucaoFormat
        {
            // DateTime.MinValue marks a script that has not run, shown as an empty string, e.g.
            // 14:05:09 shows as "14:05:09".
            get { return this.HoraExecucao == DateTime.MinValue ? string.Empty : this.HoraExecucao.ToString("HH:mm:ss"); }
        }

        /// <summary>
        /// Versão do script
        /// </summary>
        public string Versao { get; set; }
    }
}
