/*
 * Display labels for phone and contact types, read through DescriptionAttribute.
 */
using System.ComponentModel;

namespace BlModuloFinanceiro
{
    public enum TipoTelefone : int
    {
        /// <summary>
        /// SL is 0, so default(TipoTelefone) is the Selecione placeholder, not a real phone type.
        /// </summary>
        [Description("Selecione")]
        SL = 0,
        [Description("Residencial")]
        RS = 1,
        [Description("Celular")]
        CL = 2,
        [Description("Comercial")]
        CM = 3,
    }

    public enum TiposContato : int
    {
        [Description("Telefone")]
        TL = 0,
        [Description("Email")]
        EM = 1,
    }
}
