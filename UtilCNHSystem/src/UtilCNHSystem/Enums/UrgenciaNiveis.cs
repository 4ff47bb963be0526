/*
 * Lower value means higher urgency: A (Alta) = 0 sorts first and is the default.
 */
using System.ComponentModel;


namespace UtilCNHSystem.Enums
{
    public enum UrgenciaNiveis
    {
        [Description("Alta")]
        A = 0,
        [Description("Média")]
        M = 1,
        [Description("Baixa")]
        B = 2
    }
}
