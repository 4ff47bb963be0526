using System.Windows.Forms;
using Mensagens;

namespace ApplicativoBackupCNH
{
    /// <summary>
    /// The program's saved connection (MenuBase.BancoDeDados, which BackMngr reads too), tested on
    /// behalf of a window that is told when it fails.
    /// </summary>
    public class BancoDeDados : MenuBase.BancoDeDados
    {
        /// <summary>
        /// Testa a conexão; em caso de falha avisa na janela informada (também de outra thread).
        /// </summary>
        public bool ConexaoValida(Form owner)
        {
            if (ConexaoValida())
                return true;
            owner.Invoke((MethodInvoker)delegate
            {
                MostrarMensagens.MostrarErro("Não foi possível conectar ao banco de dados.\r\nVerifique os dados de conexão.", owner.BackColor, owner);
            });
            return false;
        }
    }
}
