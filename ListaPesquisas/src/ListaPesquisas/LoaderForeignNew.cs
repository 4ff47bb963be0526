/*
 * A lookup field that shows the description of one selected business object in a read-only text
 * box and lets the user replace it through a search dialog. The button or F4 opens dlgPesquisa
 * with the configuration, user id, program id and colour stored here. On OK, the chosen id is
 * loaded through the controller taken from ConfigPesquisa. Delete, Backspace and Clear swap in a
 * fresh object from the configuration and empty the text. Every path that changes the value first
 * raises BeforeObjChanged, which may cancel, and raises ObjChanged only when it was not cancelled;
 * ConfigPesquisa must be assigned before any of these run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using BLBase;

namespace ListaPesquisas
{
    public partial class LoaderForeignNew : UserControl, ILoaderElementar, NorviTro.IControl
    {
        private IConfiguracaoPesquisa _ConfigPesquisa;
        public IConfiguracaoPesquisa ConfigPesquisa
        {

            get { return _ConfigPesquisa; }
            // Assigning a configuration fetches a new object and controller from it; assigning
            // null keeps the previous object and controller.
            set
            {
                _ConfigPesquisa = value;
                if (_ConfigPesquisa != null)
                {
                    _obj = _ConfigPesquisa.GetObj();
                    _Control = _ConfigPesquisa.GetControl();
                    if (!this.DesignMode)
                    {
                        // Outside design mode, a null result from the first call leads to one more
                        // call to the configuration.
                        _obj = (_obj == null) ? _ConfigPesquisa.GetObj() : _obj;
                        _Control = (_Control == null) ? _ConfigPesquisa.GetControl() : _Control;
                    }
                }
            }
        }

        /// <summary>
        /// Property and Obrigatorio forward to the inner text box and hide any inherited members
        /// with the same names.
        /// </summary>
        public new string Property { get { return ctxt.Property; } set { ctxt.Property = value; } }
        public new bool Obrigatorio { get { return ctxt.Obrigatorio; } set { ctxt.Obrigatorio = value; } }

        private busMaster _obj = null;
        private ControlMaster _Control = null;
        private Form fParent = null;
        private Color CorPesquisa;
        private int id_usuario;
        private int id_programa;
        public event EventHandler ObjChanged;//interface ILoaderElementar
        public event ObjChangedEventHandler BeforeObjChanged;//interface ILoaderElementar

        /// <summary>
        /// Codigo and Descricao read the current object, so they are only meaningful once
        /// ConfigPesquisa or SetaValor has supplied one.
        /// </summary>
        public int Codigo { get { return _obj.GetPK(); } }
        public string Descricao { get { return _obj.GetDescription(); } }
        public string frmAdicionar { get { return _frmAdicionar; } set { _frmAdicionar = value; } }
        private string _frmAdicionar = "";

        public LoaderForeignNew()
        {
            InitializeComponent();
            _frmAdicionar = string.Empty;
            frmAdicionar = string.Empty;
        }

        public void setIdPrograma(int id_programa)
        {
            this.id_programa = id_programa;
        }

        public void setIdUsuario(int id_usuario)
        {
            this.id_usuario = id_usuario;
        }

        public void setColor(Color BackColor)
        {
            this.CorPesquisa = BackColor;
        }

        private void btnPesq_Click(object sender, EventArgs e)
        {
            dlgPesquisa dp = new dlgPesquisa();
            dp.IdUsuario = id_usuario;
            dp.IdSistema = id_programa;
            dp.BackColor = CorPesquisa;
            dp.Configuracoes = _ConfigPesquisa;
            DialogResult dr = DialogResult.Cancel;
            // The form found at Load owns the dialog and centres it; with no form found, the
            // dialog is centred on the screen.
            if (fParent == null)
            {
                dp.StartPosition = FormStartPosition.CenterScreen;
                dr = dp.ShowDialog();
            }
            else
            {
                dp.StartPosition = FormStartPosition.CenterParent;
                dr = dp.ShowDialog(fParent);
            }
            if (dr == DialogResult.OK)
            {

                // The arguments start uncancelled; a BeforeObjChanged handler can set Cancel to
                // keep the current object and text unchanged.
                ObjChangedEventArgs e1 = new ObjChangedEventArgs(false);
                if (BeforeObjChanged != null)
                {
                    BeforeObjChanged(this, e1);
                }
                if (!e1.Cancel)
                {
                    // The dialog only returns an id, so the full object is loaded through the
                    // controller before its description is shown.
                    _obj = _Control.getById(dp.ReturnId);
                    this.ctxt.Text = _obj.GetDescription();
                    if (ObjChanged != null)
                    {
                        this.ObjChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The empty override means the base GotFocus handling does not run for this control.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
        }

        /// <summary>
        /// valor is cast to busMaster, so a value of another type throws InvalidCastException after
        /// BeforeObjChanged has already been raised.
        /// </summary>
        public void SetaValor(Object valor)
        {
            ObjChangedEventArgs e1 = new ObjChangedEventArgs(false);
            if (BeforeObjChanged != null)
            {
                BeforeObjChanged(this, e1);
            }
            if (!e1.Cancel)
            {
                _obj = (busMaster)valor;
                this.ctxt.Text = _obj.GetDescription();
                if (ObjChanged != null)
                {
                    this.ObjChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Always reports a change, whatever the current value.
        /// </summary>
        public bool VerificaAlteracao()//interface ILoaderElementar
        {
            return true;
        }

        public void SetaErro(bool valor, string Mensagem)
        {
            ctxt.SetaErro(valor, Mensagem);
        }

        public string GetProperty()
        {
            return ctxt.Property;
        }

        public List<int> Tabindex()
        {
            return ctxt.Tabindex();
        }
      
        /// <summary>
        /// Walks up the parent chain starting above this control. For example, a control inside a
        /// Panel on a Form returns that Form, and a control with no Form above it returns null.
        /// </summary>
        private Control GetParent()
        {
            Control r = this;
            do
            {
                r = r.Parent;
            }
            while (r != null && !(r is Form));
            return r;
        }

        private void ctxt_txtKeyDown(object sender, KeyEventArgs e)
        {
            // F4 behaves exactly like clicking the search button.
            if (e.KeyCode == Keys.F4)
            {
                this.btnPesq_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                ObjChangedEventArgs e1 = new ObjChangedEventArgs(false);
                if (BeforeObjChanged != null)
                {
                    BeforeObjChanged(this, e1);
                }
                if (!e1.Cancel)
                {
                    // Resets to an empty object from the configuration rather than null, so Codigo
                    // and Descricao still have an object to read.
                    _obj = _ConfigPesquisa.GetObj();
                    this.ctxt.Text = string.Empty;
                    if (ObjChanged != null)
                    {
                        this.ObjChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same cancellable reset as Delete and Backspace in the text box.
        /// </summary>
        public void Clear()//interface ILoaderElementar
        {
            ObjChangedEventArgs e1 = new ObjChangedEventArgs(false);
            if (BeforeObjChanged != null)
            {
                BeforeObjChanged(this, e1);
            }
            if (!e1.Cancel)
            {
                _obj = _ConfigPesquisa.GetObj();
                this.ctxt.Text = string.Empty;
                if (ObjChanged != null)
                {
                    this.ObjChanged(this, EventArgs.Empty);
                }
            }
        }

        private void LoaderForeignNew_ParentChanged(object sender, EventArgs e)
        {
            // Hands the new parent to the text box each time this control is moved.
            ctxt.SetFosterParent(this.Parent);
        }

        private void LoaderForeignNew_Load(object sender, EventArgs e)
        {
            // The owning form is resolved once at Load, so it does not follow later reparenting.
            Control pai = GetParent();
            fParent = pai != null ? (Form)pai : null;
            // frmAdicionar must be set before Load for the add button to appear.
            if (_frmAdicionar.Length > 0)
            {
                btnAdicionar.Visible = true;
            }
        }

        private void LoaderForeignNew_EnabledChanged(object sender, EventArgs e)
        {
            // The search button mirrors this control's Enabled state.
            btnPesq.Enabled = this.Enabled;
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            // Type.GetType returns null when the name cannot be resolved, which leads to the
            // message below.
            Type t = Type.GetType(_frmAdicionar);

            if (t != null)
            {
                // The type needs a parameterless constructor and must derive from frmBase. It
                // receives the session ids, is shown modally, and its result does not change this
                // control's value.
                Form f = (Form)Activator.CreateInstance(t);
                f.BackColor = fParent.BackColor;
                f.StartPosition = FormStartPosition.CenterScreen;
                ((frmBase)f)._id_usuario = MenuBase.VariaveisSistema.IdUsuarios;
                ((frmBase)f)._id_oper_logado = MenuBase.VariaveisSistema.idOperador;
                ((frmBase)f).id_programa = MenuBase.VariaveisSistema.IdSistemas;
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("Classe não encontrada");
            }
        }
		
		/// <summary>
		/// Explicit implementation of NorviTro.IControl.Focus that returns whether the base
		/// Control.Focus call obtained focus.
		/// </summary>
		bool NorviTro.IControl.Focus()
		{
			return base.Focus();
		}
    }
}
