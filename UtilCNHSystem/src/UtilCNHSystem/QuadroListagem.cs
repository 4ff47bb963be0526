using System.Windows.Forms;

namespace UtilCNHSystem
{
    /// <summary>
    /// Quadro de listagem: a grade que recebe a lista carregada por um del_CarregaDataSource.
    /// Nothing in the program creates one; it is the grid the delegate's signature names.
    /// </summary>
    public class QuadroListagem : DataGridView
    {
    }
}
