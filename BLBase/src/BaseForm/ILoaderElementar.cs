using System.Windows.Forms;
using System.Drawing;

namespace BaseForm
{
    /// <summary>
    /// Interface que representa a barra de progresso simples na parte 
    /// inferior do formulário
    /// </summary>
    public interface ILoaderElementar
    {
        /// <summary>
        /// Sets the program and user identifiers used by the progress bar.
        /// </summary>
        void setIdPrograma(int id_programa);
        void setIdUsuario(int id_usuario);

        void setColor(Color BackColor);
        void Clear();
    }
}
