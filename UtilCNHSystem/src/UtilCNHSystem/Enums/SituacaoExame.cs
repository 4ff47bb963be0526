/*
 * Exam outcomes are numbered 0 to 4. S = 0 is the prompt entry and the value an uninitialized
 * SituacaoExame field holds.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum SituacaoExame
    {
        [Description("Selecione...")]
        S = 0,
        [Description("Aprovado")]
        A = 1,
        [Description("Não Realizado")]
        N = 2,
        [Description("Faltou")]
        F = 3,
        [Description("Reprovado")]
        R = 4,
    }
}
