/*
 * Sends log events to one shared Log instance, which is created on the first Escrever call.
 */
using Util;

namespace OExutor
{
    public class SingleLog
    {
        static Log objLog = null;

        static void Carregar()
        {
            objLog = new Log();
        }

        public static void Escrever(string Evento)
        {
            if (objLog == null)
                Carregar();

            objLog.Escrever(Evento);
        }
    }
}
