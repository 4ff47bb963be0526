/*
 * Scopes M = 0 (Municipal), E = 1 (Estadual) and F = 2 (Nacional), with M as the default.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum  TipoFeriado
    {
        [Description("Municipal")]
        M = 0,
        [Description("Estadual")]
        E = 1,
        [Description("Nacional")]
        F = 2
    }
}
