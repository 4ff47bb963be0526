using System.ComponentModel;

namespace blCnhSystem
{
    /// <summary>
    /// O sistema trabalha com 4 tipos de aula, uma Teórica,
    /// outra Prática, um com ambas ( Teórica/Prática ) e a clássica
    /// sempre inicial que nada existe
    /// </summary>
    public enum TipoProcesso
    {
        /// <summary>
        /// S is the default value and only a "Selecione..." placeholder, not a real process type.
        /// </summary>
        [Description("Selecione...")]
        S,
        [Description("Prático")]
        P,
        [Description("Teórico")]
        T,
        [Description("Teórico/Prático")]
        TP
    }
}
