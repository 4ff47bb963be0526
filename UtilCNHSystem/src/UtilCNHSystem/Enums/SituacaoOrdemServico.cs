/*
 * Statuses are numbered 0 to 4, with P = 0 as the default. ToString yields the one-letter name and
 * (int) gives the number, so renaming or renumbering a member changes that form.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
      public enum SituacaoOrdemServico
      {
          [Description("Pendente")]
            P = 0,
          [Description("Aprovado")]
            A = 1,
          [Description("Reprovado")]
            R = 2,
          [Description("Cancelado")]
            C = 3,
          [Description("Finalizado")]
            F = 4,
      }
}
