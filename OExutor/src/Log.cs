/*
 * Appends timestamped event text to a daily log file in the scripts folder and keeps writes that
 * fail in memory to retry later. Escrever opens the file and writes a time line and an event line.
 * On any error it queues the pair and starts a Windows Forms timer, and each tick sends the queue
 * back through Escrever.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;


namespace OExutor
{
    public class Log
    {
        /// <summary>
        /// Set once in Carregar, so the date in the file name is the day the log was loaded, not
        /// the day of each write.
        /// </summary>
        private string PathArquivo;
        public List<KeyValuePair<DateTime, string>> lstEventos;
        private Timer tm;

        public Log()
        {
            Carregar();
        }

        public void Carregar()
        {
            PathArquivo = Path.Combine(VariaveiSistema.PathScripts, "LogExecutor_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            lstEventos = new List<KeyValuePair<DateTime, string>>();
            tm = new Timer();
            // Retries run every ten seconds, and a Windows Forms timer ticks on the UI message
            // loop.
            tm.Interval = 10000;
            tm.Tick += new EventHandler(tm_Tick);
        }

        private void tm_Tick(object sender, EventArgs e)
        {
            if (lstEventos.Count > 0)
            {
                // The queue is copied and cleared first because Escrever adds to it again when a
                // retry fails, which would otherwise change the list while it is being enumerated.
                List<KeyValuePair<DateTime, string>> lst = new List<KeyValuePair<DateTime, string>>();
                lst.AddRange(lstEventos);
                lstEventos.Clear();
                foreach (KeyValuePair<DateTime, string> item in lst)
                {
                    Escrever(item.Value, item.Key);
                }
            }
        }

        /// <summary>
        /// Método que escreve no log do sistema.
        /// </summary>
        /// <param name="Evento"></param>
        public void Escrever(string Evento)
        {
            this.Escrever(Evento, DateTime.Now);
        }

        public void Escrever(string Evento, DateTime dt)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                if (!File.Exists(PathArquivo))
                    fs = new FileStream(PathArquivo, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                else
                    fs = new FileStream(PathArquivo, FileMode.Append, FileAccess.Write, FileShare.Read);
                sw = new StreamWriter(fs);
                sw.AutoFlush = true;
                // The time written is dt, so a retried event keeps the time it first happened
                // rather than the time of the retry.
                sw.WriteLine("Horário:" + dt.ToString("dd/MM/yyyy HH:mm:ss") + "\r\nEvento:" + Evento);

            }
            catch
            {
                // Se ocorrer algum erro de acesso adiciona na lista para escrever depois.
                lstEventos.Add(new KeyValuePair<DateTime, string>(dt, Evento));
                tm.Start();
            }
            finally
            {
                if (sw != null)
                    sw.Close();
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
