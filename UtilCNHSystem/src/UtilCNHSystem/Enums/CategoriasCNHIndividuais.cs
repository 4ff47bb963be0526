/*
 * Single licence categories only, with a prompt member first.
 */
using System.ComponentModel;

namespace UtilCNHSystem.Enums
{
    public enum CategoriasCNHIndividuais
    {
        /// <summary>
        /// T is 0, then A is 1 through E is 5. These numbers differ from CategoriasCNH, where B is
        /// 6, so converting between the two enums by number gives the wrong category.
        /// </summary>
        [Description("Selecione...")]
        T,
        [Description("A")]
        A,
        [Description("B")]
        B,
        [Description("C")]
        C,
        [Description("D")]
        D,
        [Description("E")]
        E

    }
}
