/*
 * Three levels with Portuguese display text.
 */
namespace UtilCNHSystem.Enums
{
    public enum IntegracoesWSDL
    {
        /// <summary>
        /// Values are implicit: A is 0, M is 1 and B is 2.
        /// </summary>
        [System.ComponentModel.Description("Alta")]
        A,
        [System.ComponentModel.Description("Média")]
        M,
        [System.ComponentModel.Description("Baixa")]
        B
    }
}
