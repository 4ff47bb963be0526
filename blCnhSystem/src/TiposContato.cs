/*
 * Contact kinds: telephone or email, with TL as the zero default.
 */
using System.ComponentModel;

namespace blCnhSystem
{
    public enum TiposContato
    {
        [Description("Telefone")]
        TL,
        [Description("Email")]
        EM
    }
}
