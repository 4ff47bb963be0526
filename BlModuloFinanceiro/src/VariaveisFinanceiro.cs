using System.Collections.Generic;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// What the program hands this layer at its start: the reader of the per-user parameters
    /// (null until set; the controls that test for null then skip the parameter rules) and the
    /// extra checks run before a payment method or a payment condition is deleted.
    /// </summary>
    public static class VariaveisFinanceiro
    {
        public static delGetValorParametro GetValorParametro;
        public static List<delIsValidFunction> lstFuncoesisValidDelFormasPag = new List<delIsValidFunction>();
        public static List<delIsValidFunction> lstFuncoesisValidDelCondicoesPag = new List<delIsValidFunction>();
    }
}
