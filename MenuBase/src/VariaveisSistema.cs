/*
 * Holds session-wide values as static properties. Setting idOperador also copies the value into
 * dbVariaveisSistema.idOperador, so this class and that one report the same operator.
 */
using System;
using System.Windows.Forms;
using dbBase;

namespace MenuBase
{
    public static class VariaveisSistema
    {
        private static int _idOperador;
        public static int idOperador
        {
            get
            {
                return _idOperador;
            }
            set
            {
                _idOperador = value;
                // Both copies change only through this setter, so writing to _idOperador directly
                // would leave them out of step.
                dbVariaveisSistema.idOperador = value;
            }
        }
        public static int IdUsuarios { get; set; }
        public static int IdSistemas { get; set; }
        public static Boolean InverteDominio { get; set; }
        public static Boolean Debuging { get; set; }
        public static Panel PnlRightStatusBar{ get; set; }

        public static int TempoTravarSesssao { get; set; }

    }
}
