namespace BLBase
{
    /// <summary>
    /// Kinds of agent (the tipo_agente column), used as their char: (char)TipoAgente.Fornecedor is 'F'.
    /// Todos lists every kind but CFC; Meu only restricts to the user's own agents.
    /// Funcionario is accepted by ConfigPesqAgentes but no caller passes it or stores it.
    /// </summary>
    public enum TipoAgente
    {
        Aluno = 'C',
        Fornecedor = 'F',
        Todos = 'T',
        CFC = 'Q',
        Meu = 'M',
        Funcionario = 'U'
    }
}
