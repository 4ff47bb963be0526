using System.Windows.Forms;

using Util;

using BLBase;

namespace BaseForm
{
    /// <summary>
    /// CarregaObjeto copies screen data into the object and CarregaTela copies it back.
    /// Implementations must keep both directions consistent.
    /// </summary>
    public abstract class ObjectViewerFormCtl
    {
        protected BLBase.busMaster obj;
        protected ControlMaster objControl;
        #region Methods
        /// <summary>
        /// Limpa os dados do formulário
        /// </summary>
        protected abstract void clear(bool LimpaCombos, bool LimpaPictureBox);

        /// <summary>
        /// Carrega o objeto com os dados da tela
        /// </summary>
        protected abstract void CarregaObjeto();

        /// <summary>
        /// Atualiza a tela com os dados do objeto
        /// </summary>
        protected abstract void CarregaTela();

        /// <summary>
        /// Passa o foco para o primeiro campo de edição do formulário (O que não for Enabled = false ou Readonly = true)
        /// </summary>
        protected abstract void FocusPrimeiroCampoEditor();
        #endregion

    }
}
