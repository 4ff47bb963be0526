using System;
using System.Windows.Forms;

namespace UtilCNHSystem
{
    /// <summary>
    /// Delegate para carregar as listas no Datagrid. Específico para a classe.
    /// </summary>
    /// <param name="sender">Quadro de listagem que a informação será atribuida.</param>
    public delegate void del_CarregaDataSource(QuadroListagem sender);
    

}
