/*
 * Contract for building a receipt from a user, amount, description, student CPF, quantity and the
 * origin record.
 */
using System;
using MenuBase;

namespace blCnhSystem
{
    public interface IRelRecibo
    {
        void GeraRecibo(Usuarios usuario, DateTime dtGeracao, double valor, string descricao, string CPFAluno, int Qtd, int id_origem, string chaveOrigem);
    }
}
