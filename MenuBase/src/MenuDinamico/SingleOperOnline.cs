/*
 * Keeps an operator marked online by having a background thread refresh their last-signal time
 * every 10 seconds. StartSend stores the id and starts the loop. StopSend clears the flag, removes
 * the logged-in mark and sets the id to 0.
 */
using System.Threading;
using MenuBase;


namespace MenuDinamico
{
    public static class SingleOperOnline
    {
        static bool SendSignal;
        static OperadoresControl Control;
        static int IdOper = 0;
        static Thread trd = null;
        
        public static void StartSend(int IdOperador)
        {
            IdOper = IdOperador;
            SendSignal = true;
            
            if (Control == null)
                Control = new OperadoresControl();

            if (trd == null || trd.ThreadState != ThreadState.Running)
            {
                trd = new Thread(new ThreadStart(DoSend));
                trd.Start();
            }
        }

        static void DoSend()
        {
            // Either a cleared flag or an id of 0 ends the loop, checked only after each 10-second
            // sleep.
            while (SendSignal && IdOper != 0)
            {
                Control.AtualizaUltimoSinal(IdOper);
                Thread.Sleep(10000);
            }
        }

        public static void StopSend()
        {
            SendSignal = false;
            if (Control == null)
                Control = new OperadoresControl();

            Control.RetiraLogado(IdOper);
            IdOper = 0;
        }
    }
}
