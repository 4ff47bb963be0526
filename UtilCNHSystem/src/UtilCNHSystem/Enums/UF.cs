/*
 * The 26 states and the Distrito Federal, 27 in all, are numbered 1 to 27 in the alphabetical
 * order of their Description names, e.g. AC = 1, SP = 25, TO = 27. S = 0 is the prompt and
 * default. These numbers are list positions, so sorting by value keeps the alphabetical order, and
 * inserting an entry anywhere but the end renumbers every entry after it.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum UF
    {
        //linha abaixo sempre no topo
        [Description("Selecione...")]
        S = 0,
        [Description("Acre")]
        AC = 1,
        [Description("Alagoas")]
        AL = 2,
        [Description("Amapá")]
        AP = 3,
        [Description("Amazonas")]
        AM = 4,
        [Description("Bahia")]
        BA = 5,
        [Description("Ceará")]
        CE = 6,
        [Description("Distrito Federal")]
        DF = 7,
        [Description("Espírito Santo")]
        ES = 8,
        [Description("Goiás")]
        GO = 9,
        [Description("Maranhão")]
        MA = 10,
        [Description("Mato Grosso")]
        MT = 11,
        [Description("Mato Grosso do Sul")]
        MS = 12,
        [Description("Minas Gerais")]
        MG = 13,
        [Description("Pará")]
        PA = 14,
        [Description("Paraíba")]
        PB = 15,
        [Description("Paraná")]
        PR = 16,
        [Description("Pernambuco")]
        PE = 17,
        [Description("Piauí")]
        PI = 18,
        [Description("Rio de Janeiro")]
        RJ = 19,
        [Description("Rio Grande do Norte")]
        RN = 20,
        [Description("Rio Grande do Sul")]
        RS = 21,
        [Description("Rondônia")]
        RO = 22,
        [Description("Roraima")]
        RR = 23,
        [Description("Santa Catarina")]
        SC = 24,
        [Description("São Paulo")]
        SP = 25,
        [Description("Sergipe")]
        SE = 26,
        [Description("Tocantins")]
        TO = 27,
        /// <summary>
        /// Nenhum shares 0 with S, so Enum.GetNames gives 29 names for 28 distinct values, and
        /// ToString of 0 may return either name.
        /// </summary>
        [Description("Selecione...")]
        Nenhum = S // the name Processos uses for the prompt
    }
}
