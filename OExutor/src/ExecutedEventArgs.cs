using System;

namespace OExutor
{
    /// <summary>
    /// Argumentos do evento de execução de um script.
    /// </summary>
    public class ExecutedEventArgs : EventArgs
    {
        /// <summary>
        /// Number of scripts queued for this run, set before the first script executes.
        /// </summary>
        public int TotalScripts { get; set; }
        /// <summary>
        /// Count of scripts attempted so far, whether they succeeded or failed.
        /// </summary>
        public int TotalExecutados { get; set; }

        public ExecutedEventArgs(int TotalScripts, int TotalExecutados)
        {
            this.TotalScripts = TotalScripts;
            this.TotalExecutados = TotalExecutados;
        }
    }
}
