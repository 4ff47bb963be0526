using System;
using System.Windows.Forms;
using dbBase;
using Dialogos;
using Util;
using CsLibImag;

namespace MenuBase
{
    /// <summary>
    /// Classe que contém todas as variáveis do sistema. Todos os parâmetros utilizados nesta classe são setados no form de login do sistema.
    /// As variáveis são globais.
    /// </summary>
    public static class VariaveisSistema
    {
        private static int _idOperador;

        /// <summary>
        /// The setter also copies the operator id to the data layer, so both layers stay in sync.
        /// </summary>
        public static int idOperador
        {
            get
            {
                return _idOperador;
            }
            set
            {
                _idOperador = value;
                dbBase.dbVariaveisSistema.idOperador = value;
            }
        }
        /// <summary>
        /// Guarda o id do usuario que está logado no sistema
        /// </summary>
        public static int IdUsuarios { get; set; }

        /// <summary>
        /// Guarda o id do Sistema (Valviza, Contab, Holerites,...)
        /// </summary>
        public static int IdSistemas { get; set; }
        /// <summary>
        /// Se é para inverter o domínio da variável
        /// </summary>
        public static bool InverteDominio { get; set; }
        /// <summary>
        /// Se é para usar o banco DEV
        /// </summary>
        public static Boolean Debuging { get; set; }
        /// <summary>
        /// Guarda o panel que estão os status do campo lock e num terminal
        /// </summary>
        public static Panel PnlRightStatusBar { get; set; }

        /// <summary>
        /// Global setting filled at login like the others; this class does not read it.
        /// </summary>
        public static int TempoTravarSesssao { get; set; }

    }
    
}
