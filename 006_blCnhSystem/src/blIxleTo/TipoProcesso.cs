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
        TP,
        // Other names the callers give the same kinds.
        Indefinido = S, SemAulas = S,
        Pratico = P, Pratica = P, PRATICA = P,
        Teorico = T, Teorica = T, TEORICA = T,
        Ambos = TP, TeoricaPratica = TP, TEO_PRAT = TP
    }
}
