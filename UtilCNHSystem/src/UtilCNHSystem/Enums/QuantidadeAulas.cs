/*
 * Lists lesson counts from one to five. Each value equals its count, so a cast gives the number:
 * (int)tripla is 3. selecione = 0 is the default.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum QuantidadeAulas
    {
        [Description("Selecione...")]
        selecione = 0,
        [Description("Aula simples")]
        simples = 1,
        [Description("Aula dupla")]
        dupla = 2,
        [Description("Aula tripla")]
        tripla = 3,
        [Description("Aula quadruplas")]
        quadrupla = 4,
        [Description("Aulas quintuplas")]
        quintupla = 5,
    }
}
