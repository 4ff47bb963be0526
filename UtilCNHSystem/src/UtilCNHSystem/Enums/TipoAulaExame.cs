/*
 * Two kinds with values Te = 0 and Pr = 1, so default(TipoAulaExame) is Te.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum TipoAulaExame
    {
        [Description("Teórico")]
        Te = 0,
        [Description("Prático")]
        Pr = 1
    }
}
