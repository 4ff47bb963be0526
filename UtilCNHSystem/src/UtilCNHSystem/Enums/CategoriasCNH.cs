/*
 * Driver licence categories, with a prompt member first and a second name for that prompt.
 */
namespace UtilCNHSystem.Enums
{
    public enum CategoriasCNH
    {
        /// <summary>
        /// T is 0 and shows "Selecione..." as its text.
        /// </summary>
        [System.ComponentModel.Description("Selecione...")]
        T,
        [System.ComponentModel.Description("A")]
        A,
        /// <summary>
        /// Combined categories are separate members, not flags: AB is 2 and does not equal A | B.
        /// </summary>
        [System.ComponentModel.Description("AB")]
        AB,
        [System.ComponentModel.Description("AC")]
        AC,
        [System.ComponentModel.Description("AD")]
        AD,
        [System.ComponentModel.Description("AE")]
        AE,
        /// <summary>
        /// Single categories come after the combined ones, so B is 6 and E is 9.
        /// </summary>
        [System.ComponentModel.Description("B")]
        B,
        [System.ComponentModel.Description("C")]
        C,
        [System.ComponentModel.Description("D")]
        D,
        [System.ComponentModel.Description("E")]
        E,
        /// <summary>
        /// Nenhum shares value 0 with T. Enum.ToString for 0 may therefore return either name, and
        /// parsing either name gives 0.
        /// </summary>
        [System.ComponentModel.Description("Selecione...")]
        Nenhum = T // the name Processos uses for the prompt
    }
}
