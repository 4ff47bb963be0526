/*
 * Education levels and marital status, each with a prompt member at 0 and Portuguese display text.
 */
using System.ComponentModel;

namespace UtilCNHSystem.Enums
{
    public enum Escolaridade
    {
        /// <summary>
        /// T is the prompt at 0, and the levels that follow rise from FI at 1 to SC at 6.
        /// </summary>
        [Description("Selecione...")]T,
        [Description("Fundamental Incompleto")]FI,
        [Description("Fundamental Completo")]FC,
        [Description("Ensino Médio Incompleto")]MI,
        [Description("Ensino Médio Completo")]MC,
        [Description("Superior Incompleto")]SI,
        [Description("Superior Completo")]SC
    }

    /// <summary>
    /// Codes are single letters, and the display text gives the full word.
    /// </summary>
    public enum EstadoCivil
    {
        [Description("Selecione...")]T,
        [Description("Solteiro")]S,
        [Description("Casado")]C,
        /// <summary>
        /// The letter for "Separado" is E, because S is taken by "Solteiro".
        /// </summary>
        [Description("Separado")]E,
        [Description("Divorciado")] D,
        [Description("Viúvo")]V
    }
}
