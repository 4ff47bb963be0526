/*
 * Base controller for modal edit dialogs: it ties a dlgBase form to a business object and its
 * ControlMaster. The constructor stores both, sets the form's title, caption and color, and wires
 * its events. On Load it clears the screen, fills it with CarregaTela and focuses the first
 * editor. On Concluido it copies the screen into the object and checks it with isValidExterno,
 * then either closes with OK or keeps the dialog open and shows the errors.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BLBase;
using Util;

namespace BaseForm
{
    /// <summary>
    /// Classe base para os controladores de dialogo.
    /// </summary>
    public abstract class dlgControlMaster : ObjectViewerFormCtl
    {
        private VisualErrorManager _VsErrMngr;
        private String _NomeEntidade;


        public dlgControlMaster(String NomeEntidade, BLBase.busMaster obj, BLBase.ControlMaster Control, string Acao, Color BackColor, dlgBase frm)
        {
            // Both the object and its controller are required, because the OK handler uses both.
            if (obj == null || Control == null)
            {
                throw new ArgumentException("Obj e ObjControl não podem ser nulos");
            }

            this.obj = obj;
            this.objControl = Control;

            _NomeEntidade = NomeEntidade;
            _VsErrMngr = new VisualErrorManager();
            this.frm = frm;
            // This must come after frm and _NomeEntidade are set, because the Acao setter writes
            // to frm.lblAcao using the entity name.
            this.Acao = Acao;
            frm.Text = _NomeEntidade;
            frm.BackColor = BackColor;
            // An override of SetaEvents runs before the subclass constructor body, so it can only
            // use state set above.
            SetaEvents();
        }

        public virtual BLBase.busMaster Obj
        {
            get { return obj; }
            set { obj = value; }
        }

        public BLBase.ControlMaster ObjControl
        {
            get { return objControl; }
            set { objControl = value; }
        }

        public String Acao
        {
            set { frm.lblAcao.Text = value + " " + _NomeEntidade; }
        }

        public dlgBase frm { get; set; }

        public Color BackColor
        {
            set { frm.BackColor = value; }
        }

        protected virtual void SetaEvents()
        {
            frm.btnConcluido.Click += new EventHandler(btnConcluido_Click);
            frm.btnCancelar.Click += new EventHandler(btnCancelar_Click);
            frm.Load += new EventHandler(frm_Load);
        }

        private void frm_Load(object sender, EventArgs e)
        {
            this.clear(true, true);
            this.CarregaTela();
            FocusPrimeiroCampoEditor();
        }

        void btnConcluido_Click(object sender, EventArgs e)
        {
            this.CarregaObjeto();

            // The key is saved before validation so that a failed check puts the object back on
            // its original key.
            int hashCodeOriginal = obj.GetPK();

            if (objControl.isValidExterno(obj))
            {
                frm.DialogResult = DialogResult.OK;
                frm.Close();
            }
            else
            {
                this.obj.SetPK(hashCodeOriginal);
                _VsErrMngr.AtribuiErros(frm, objControl, obj);
            }
        }

        void btnCancelar_Click(object sender, EventArgs e)
        {
            frm.DialogResult = DialogResult.Cancel;
            frm.Close();
        }

        protected override void   clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            // Every control on the form is cleared recursively, and any leftover error marks are
            // removed.
            Util.Util.LimpaRecusivo(frm, true, true);
            _VsErrMngr.LimpaErros(frm);
        }

        /// <summary>
        /// Exibe o formulário na tela atual.
        /// </summary>
        public DialogResult ShowDlg()
        {
            frm.StartPosition = FormStartPosition.CenterScreen;
            return frm.ShowDialog();
        }

        /// <summary>
        /// Exibe o formulário sobre o formulário pai.
        /// </summary>
        public DialogResult ShowDlg(Form Parent)
        {
            // The dialog is centered over Parent instead of the screen.
            Util.LayoutHelper.CentralizeOnControl(Parent, this.frm);

            return frm.ShowDialog();
        }
    }
}
