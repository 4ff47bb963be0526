/*
 * Checks the local clock against the time returned by a web-service operation before a class is
 * opened, and can reset the Windows clock to that time. VerificaHoraCorreta sends the request XML,
 * parses the reply and compares its code and time with DateTime.Now. Users whose UF is "MG" and
 * whose operator has DESENVOLVEDOR 'S' skip the check. Change uses the Win32 SetLocalTime call to
 * set the clock.
 */
using Dialogos;
using blCnhSystem.OperacoesXML;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Windows.Forms;
using blCnhSystem.WSDLOperacaoHoraCorreta;

namespace blCnhSystem
{
    public class WindowsClock
    {
        #region hora maquina
        [DllImport("kernel32.dll", EntryPoint = "SetLocalTime", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Field order and ushort sizes must match the Win32 SYSTEMTIME layout passed by reference,
        /// so fields must not be reordered.
        /// </summary>
        internal struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// Copies the date and time parts of dt into the struct and applies them as local time.
        /// SetLastError = true lets a failure be reported as a Win32Exception carrying the OS error
        /// code.
        /// </summary>
        public void Change(System.DateTime dt)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            st.wDay = (ushort)dt.Day;
            st.wMonth = (ushort)dt.Month;
            st.wYear = (ushort)dt.Year;
            st.wHour = (ushort)dt.Hour;
            st.wMinute = (ushort)dt.Minute;
            st.wSecond = (ushort)dt.Second;
            if (!SetLocalTime(ref st))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }
        #endregion

        public bool VerificaHoraCorreta(Form frmPai)
        {
            var retOperacao = new RetornoOperacaoHoraCorreta();
            var wsOperacao = new Operacoes();


            var objUsuario = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(MenuBase.VariaveisSistema.IdUsuarios);
            var objOperador = (MenuBase.Operadores)new MenuBase.OperadoresControl().getById(MenuBase.VariaveisSistema.idOperador);

            // If the call or parsing fails, a warning is shown and execution goes on with
            // retOperacao as it was constructed.
            try
            {
                var req = new EnvioOperacaoHoraCorreta().GetXML();
                var reposta = wsOperacao.executar("532997", req);
                retOperacao.ReadXML(reposta);
            }
            catch 
            {
                DialogosCl.Show("Não foi possível verificar o relógio do computador local.",
                    "Atenção", frmPai.BackColor, TpDialogo.Ok, frmPai);
            }
            
            var horaIncorreta = false;

            // Runs the check for everyone except a user in UF "MG" who is also a developer
            // operator.
            if ((objUsuario.UF != "MG") || (objOperador.DESENVOLVEDOR != 'S'))
            {
                // For example, a local time of 10:00:30 against a returned 10:01:40 differs by 70
                // s, which is more than 59, so the clock counts as wrong.
                if (
                        //Status inválido 
                        retOperacao.Codigo != "B000"
                        //Hora diferendo em mais de um minuto
                        || (System.Math.Abs(System.DateTime.Now.Subtract(retOperacao.DataAtual).TotalSeconds)) > 59
                    )
                {
                    horaIncorreta = true;

                    if (DialogosCl.Show("A hora do computador não está correta.\r\nNão será possível abrir aula dessa maneira, deseja que o sistema ajuste seu relógio?",
                        "Atenção", frmPai.BackColor, TpDialogo.SimNao, frmPai) == DialogResult.Yes)
                    {
                        var clock = new WindowsClock();

                        try
                        {
                            clock.Change(retOperacao.DataAtual);
                            DialogosCl.Show("Horário ajustado.\r\nRepita o procedimento de abertura de aula.",
                                "Atenção", frmPai.BackColor, TpDialogo.Ok, frmPai);
                            // Returns false even after a successful adjustment, so the caller must
                            // repeat the class opening.
                            return false;
                        } 
                        catch 
                        {
                            DialogosCl.Show("Não foi possível ajustar o relógio do computador local.",
                                "Atenção", frmPai.BackColor, TpDialogo.Ok, frmPai);
                        }
                    }
                }
            }
                                
            // Passes when the clock was not flagged and the difference is under 59 s, or for the
            // exempt MG developer. A difference of exactly 59 s is not flagged above, yet it fails
            // here for non-exempt users.
            if (!horaIncorreta
                && ((System.Math.Abs(System.DateTime.Now.Subtract(retOperacao.DataAtual).TotalSeconds)) < 59
                || ((objUsuario.UF == "MG") && (objOperador.DESENVOLVEDOR == 'S'))))
            {
                return true;
            }

            var msg = "Impossível continuar com a abertura de aula.";

            // The extra sentence is added only for MG users who are not developers.
            if ((objUsuario.UF == "MG") && (objOperador.DESENVOLVEDOR != 'S'))
            {
                msg += "\r\nSomente o administrador pode abrir aulas com horário diferenciado.";
            }

            DialogosCl.Show(msg, "Atenção", frmPai.BackColor, TpDialogo.Ok, frmPai);
            return false;
        }
    }
}
