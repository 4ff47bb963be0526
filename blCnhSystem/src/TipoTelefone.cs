/*
 * Phone kinds for selection; SL is the placeholder and the zero default value.
 */
using System.ComponentModel;

namespace blCnhSystem
{
    public enum TipoTelefone {
        [Description("Selecione")]
        SL,
        [Description("Residencial")]
        RS,
        [Description("Celular")]
        CL,
        [Description("Comercial")]
        CM
    };
}
