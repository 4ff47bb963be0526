/*
 * Delegate signatures for receipt generation, per-user parameter lookup, and id validation that
 * returns a message.
 */
using System;

namespace BlModuloFinanceiro
{
    public delegate void delGeraRecibo(MenuBase.Usuarios usuario, DateTime dtGeracao, double valor, string descricao, string CPFAluno, int Qtd, int id_origem, string chaveOrigem);
    public delegate string delGetValorParametro(string Chave, int IdUsuario);
    /// <summary>
    /// Message is an out parameter, so every target must assign it before returning.
    /// </summary>
    public delegate bool delIsValidFunction(int Id, out string Mensagem);
}
