/*
 * Two statuses with implicit values A = 0 and I = 1, so default(Situacao) is A.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum Situacao
    {
        [Description("Ativo")]
        A,
        [Description("Inativo")]
        I
    }
}
