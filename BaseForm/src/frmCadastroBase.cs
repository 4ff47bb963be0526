/*
 * Provides a base record-editing form that shows one table row at a time, keeps it as a business
 * object in ObjetoAtual, and moves between records with First, Previous, Next and Last buttons
 * backed by a Navigator. A navigation click asks NavMstr for a one-row DataTable and assigns it to
 * bsPadrao. bsPadrao's CurrentChanged then parses row 0 through Controler into ObjetoAtual, whose
 * setter raises ObjetoAtualChanged to reset the buttons and _id_atual, and CarregaTela fills the
 * controls. Saving copies the screen back through CarregaObjetoAtualCamposTela, writes through
 * Controler and reloads the stored copy, while cached _idFirst and _idLast decide which navigation
 * buttons are enabled. Derived forms must supply Controler, ObjetoAtual, Table and Field_PK, and
 * must override CarregaReadOnly, CarregaTela and CarregaObjetoAtualCamposTela.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLBase;
using Mensagens;

namespace BaseForm
{
    public class frmCadastroBase : BaseForm.frmBase
    {
        /// <summary>
        /// Backing field that stays null until a derived constructor assigns ObjetoAtual; Load
        /// throws if it is still null.
        /// </summary>
        private busMaster _ObjetoAtual = null;
        /// <summary>
        /// The record being edited: CarregaTela reads the screen from it and
        /// CarregaObjetoAtualCamposTela writes the screen back into it.
        /// </summary>
        protected busMaster ObjetoAtual
        {
            get { return _ObjetoAtual; }
            set
            {
                _ObjetoAtual = value;
                // Every assignment raises the event, and the handler reads GetPK on the new value,
                // so only non-null objects may be assigned.
                ObjetoAtualChanged(_ObjetoAtual, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Raised from the ObjetoAtual setter only; the handler subscribed in the constructor
        /// resets the message area and button states.
        /// </summary>
        protected event EventHandler ObjetoAtualChanged;

        /// <summary>
        /// Builds the navigation queries; every call passes Table, Field_PK, id_programa,
        /// _id_usuario and Field_EXCLUIDO.
        /// </summary>
        private Navigator NavMstr;
        /// <summary>
        /// Table and Field_PK name what Navigator queries; whether Field_EXCLUIDO is empty also
        /// selects which Controler.delete overload btnExcluir_Click calls.
        /// </summary>
        protected string Table = "";
        protected string Field_PK = "";
        protected string Field_EXCLUIDO = "";
        /// <summary>
        /// Public wrappers over the protected fields, so code outside the class can set the table
        /// and key names before Load.
        /// </summary>
        public string TABLE
        {
            get { return Table; }
            set { Table = value; }
        }

        public string FIELD_PK
        {
            get { return Field_PK; }
            set { Field_PK = value; }
        }
        public string FIELD_EXCLUIDO
        {
            get { return Field_EXCLUIDO; }
            set { Field_EXCLUIDO = value; }
        }

        /// <summary>
        /// Holds the last value given to TipoRestricaoAdicional, which is also passed on to
        /// NavMstr.
        /// </summary>
        private TiposCompQuery _TpNavegador;

        /// <summary>
        /// Cached primary keys of the first and last records, used to enable or disable the
        /// navigation buttons; both are 0 until Load queries them.
        /// </summary>
        protected int _idFirst = 0;
        /// <summary>
        /// When true, VerificaAlteracao asks to save even if the screen matches the stored or blank
        /// object.
        /// </summary>
        protected bool AlteracaoEspecial = false;
        protected int _idLast = 0;
        /// <summary>
        /// InitializeComponent runs first so every control exists before the handler below can
        /// touch them.
        /// </summary>
        public frmCadastroBase()
        {
            InitializeComponent();
            // Subscribing here means the event always has a handler when the ObjetoAtual setter
            // raises it.
            ObjetoAtualChanged += new EventHandler(frmCadastroBase_ObjetoAtualChanged);
            NavMstr = new Navigator();
        }

        public TiposCompQuery TipoRestricaoAdicional
        {
            get { return _TpNavegador; }
            set
            {
                this._TpNavegador = value;
                // NavMstr is created in the constructor, so setting this changes how every later
                // navigation query is built.
                this.NavMstr.ChangeMontaQuery(value);
            }
        }

        /// <summary>
        /// Runs after every ObjetoAtual assignment. It hides the result message, copies the new
        /// object's PK into _id_atual and derives the button states from it. PK 0 marks an unsaved
        /// record, which cannot be deleted.
        /// </summary>
        void frmCadastroBase_ObjetoAtualChanged(object sender, EventArgs e)
        {
            lblResultadoOperacao.Text = String.Empty;
            lblResultadoOperacao.Visible = false;
            groupBox2.Visible = false;

            // Save depends on the alter right here; clear then sets it again from the include
            // right for a blank record.
            btnSalvar.Enabled = _Alterar && !_isReadOnly;

            _id_atual = ObjetoAtual.GetPK();

            if (_id_atual == 0)
                this.btnExcluir.Enabled = false;
            else
                this.btnExcluir.Enabled = _Excluir && !_isReadOnly;

            // Example: with _idFirst 3 and _idLast 9, record 3 disables First and Previous and
            // keeps Next and Last enabled.
            btnPrevious.Enabled = btnFirst.Enabled = !(_id_atual == _idFirst);
            btnNext.Enabled = btnLast.Enabled = !(_id_atual == _idLast);
        }
        /// <summary>
        /// Data access for the form's object type (write, getById, delete, isValidExterno,
        /// ParseSingleRowDataTable); Load throws if a derived constructor left it null.
        /// </summary>
        protected ControlMaster Controler;

        /// <summary>
        /// Outside design mode this checks the derived setup and loads the cached bounds. In design
        /// mode only button states are set, and both bounds stay 0.
        /// </summary>
        protected override void frmBase_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Runs before the checks below. Derived forms must override it, must set Controler
                // and ObjetoAtual in their constructor, and must set Table and Field_PK before
                // Load.
                this.CarregaReadOnly();
                if (this.Controler == null)
                    throw new Exception("Controler não instanciado no contrutor");
                if (this.ObjetoAtual == null)
                    throw new Exception("ObjetoAtual não instanciado no contrutor");
            }

            // At load, Save follows the include right, the same rule clear applies to a blank
            // record.
            btnNovo.Enabled = _Incluir;
            btnSalvar.Enabled = _Incluir && !_isReadOnly;

            if (!this.DesignMode)
            {
                // The first and last ids are cached. After this they are refreshed only when a new
                // record is saved or when the first or last record is deleted.
                this.AtualizIdfIrst();
                this.AtualizaIdLast();
            }
            // Example: with _id_atual 0, _idFirst 3 and _idLast 9, all four navigation buttons
            // start enabled.
            btnPrevious.Enabled = btnFirst.Enabled = !(_id_atual == _idFirst);
            btnNext.Enabled = btnLast.Enabled = !(_id_atual == _idLast);
        }
        /// <summary>
        /// Each navigation handler runs VerificaAlteracao first; a false result (the user
        /// cancelled) leaves the current record on screen.
        /// </summary>
        protected virtual void btnFirst_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
            {
                DataTable dt = null;
                NavMstr.GetFirst(Table, Field_PK, out dt, id_programa, _id_usuario, Field_EXCLUIDO);
                // Setting the data source fires bsPadrao_CurrentChanged, which loads ObjetoAtual
                // and the screen from the new table.
                bsPadrao.DataSource = dt;
            }
        }
        protected virtual void btnLast_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
            {
                DataTable dt = null;
                NavMstr.GetLast(Table, Field_PK, out dt, id_programa, _id_usuario, Field_EXCLUIDO);
                bsPadrao.DataSource = dt;
            }
        }
        /// <summary>
        /// Previous and Next pass _id_atual so Navigator can find the neighbour of the record now
        /// shown.
        /// </summary>
        protected virtual void btnPrevious_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
            {
                DataTable dt = null;
                NavMstr.GetPrevious(Table, Field_PK, out dt, this._id_atual, id_programa, this._id_usuario, Field_EXCLUIDO);
                bsPadrao.DataSource = dt;
            }
        }
        protected virtual void btnNext_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
            {
                DataTable dt = null;
                this.NavMstr.GetNext(Table, Field_PK, out dt, this._id_atual, id_programa,
                                        _id_usuario, Field_EXCLUIDO);
                bsPadrao.DataSource = dt;
            }
        }
        /// <summary>
        /// Closing goes through the same unsaved-changes check as navigation.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
                this.Close();
        }
        /// <summary>
        /// _id_atual is zeroed first. clear then replaces ObjetoAtual with a blank instance, whose
        /// change handler reads PK 0 and disables Delete.
        /// </summary>
        protected virtual void btnNovo_Click(object sender, EventArgs e)
        {
            if (this.VerificaAlteracao())
            {

                this._id_atual = 0;
                Util.Util.LimpaRecusivo(this);
                this.clear(true);
            }
        }
        /// <summary>
        /// Copies the screen into ObjetoAtual, checks the right for insert or update, writes
        /// through Controler, and on success reloads the stored copy and updates the cached bounds.
        /// </summary>
        protected virtual void btnSalvar_Click(object sender, EventArgs e)
        {
            this.CarregaObjetoAtualCamposTela();
            int idLocal = ObjetoAtual.GetPK();
            // The screen is copied into the object first, so PK 0 means insert (needs _Incluir)
            // and any other PK means update (needs _Alterar).
            if ((_Alterar && idLocal != 0) || (_Incluir && idLocal == 0))
            {
                // The id returned by write becomes the PK, and an id of 0 is treated as a failed
                // save below.
                ObjetoAtual.SetPK(this.Controler.write(ObjetoAtual));
                // Interval is in milliseconds: the result message is hidden by TimerPadrao_Tick
                // after 5 seconds, on success or failure.
                TimerPadrao.Interval = 5000;
                TimerPadrao.Enabled = true;

                // This is the id that write returned, now stored as the object's PK.
                int idSalvo = ObjetoAtual.GetPK();
                // Success needs both the external validation and a non-zero id. Otherwise the
                // failure text is shown, and ObjetoAtual keeps the PK write returned, which may be
                // 0.
                if (Controler.isValidExterno(ObjetoAtual) && idSalvo != 0)
                {
                    // FromOther fills the existing object instead of going through the ObjetoAtual
                    // setter, so ObjetoAtualChanged is not raised and the success message set
                    // below is not cleared.
                    ObjetoAtual.FromOther(Controler.getById(idSalvo));
                    CarregaTela();

                    // Only an insert (idLocal 0) can move the cached bounds; an update leaves them
                    // and the navigation buttons unchanged.
                    if (idLocal == 0)
                    {
                        this._id_atual = ObjetoAtual.GetPK();
                        // This must run before _idLast is updated: a record inserted into an empty
                        // set (_idLast still 0) leaves First and Previous disabled.
                        this.btnPrevious.Enabled = this.btnFirst.Enabled = !(_idLast == 0);
                        // The new record becomes last only if its id is higher than the cached
                        // one, e.g. cached 9 and saved 12 gives 12.
                        _idLast = idSalvo > _idLast ? idSalvo : _idLast;

                        if (this._id_atual == 0)
                            this.btnExcluir.Enabled = false;
                        else
                            this.btnExcluir.Enabled = _Excluir && !_isReadOnly;

                        // The first record saved into an empty set is also the first one.
                        if (_idFirst == 0)
                            _idFirst = _id_atual;
                        // Example: cached last 9 and saved 12 makes _idLast 12, so Next and Last
                        // are disabled; saved 5 leaves _idLast 9, so they stay enabled.
                        this.btnNext.Enabled = this.btnLast.Enabled = !(this._idLast == idSalvo);
                    }

                    this.groupBox2.Visible = true;
                    this.lblResultadoOperacao.Text = "Operação realizada com sucesso";
                    this.lblResultadoOperacao.Visible = true;
                }
                else
                {
                    this.lblResultadoOperacao.Text = "Problemas encontrados.";
                    this.lblResultadoOperacao.Visible = true;
                    this.groupBox2.Visible = true;
                }
            }
            else
                MostrarMensagens.PrivilegioInsuficiente(this.BackColor, this);
        }
        /// <summary>
        /// Evento do botão Excluir: Verifica se a Exclusão deve ser realizada,
        /// seta o objeto e chama o método do Objeto para Excluí-lo.
        /// Caso o objeto atual seja o primeiro ou o último, são atualizados
        /// os identificadores do primeiro e do último registro.
        /// No fim chama o método <i>clear</i> para limpar os campos a serem apresentados.
        /// Se o controlador recusar a exclusão, mostra a mensagem devolvida e a tela fica como está.
        /// </summary>
        protected virtual void btnExcluir_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (MostrarMensagens.ConfirmacaoExclusao(this.BackColor, this) == DialogResult.Yes)
            {
                int idLocal = ObjetoAtual.GetPK();
                String reterno;
                bool excluido;
                // An empty FIELD_EXCLUIDO calls the overload that also takes the current time;
                // otherwise the two-argument overload is used. Both return success and fill
                // reterno.
                if (String.IsNullOrEmpty(this.FIELD_EXCLUIDO))
                    excluido = this.Controler.delete(ObjetoAtual, DateTime.Now, out reterno);
                else
                    excluido = this.Controler.delete(ObjetoAtual, out reterno);
                if (!excluido)
                {
                    // If the controller gave no message, a generic text is shown; the return
                    // leaves the bounds and the screen untouched.
                    MostrarMensagens.MostrarErro(String.IsNullOrEmpty(reterno) ? "Não foi possível excluir" : reterno, this.BackColor, this);
                    return;
                }
                // idLocal is read before the delete, so the cached bounds are re-queried only when
                // the deleted record was one of them.
                if (idLocal == _idLast)
                {
                    AtualizaIdLast();
                }
                if (idLocal == _idFirst)
                {
                    AtualizIdfIrst();
                }
                // After deleting, the form shows a blank record rather than moving to a neighbour.
                clear(true);
            }
        }
        /// <summary>
        /// F2 and F6 respect the same read-only and enabled checks as the buttons. Prior and Next
        /// are Page Up and Page Down, and they call the handlers directly.
        /// </summary>
        protected virtual void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter behaves like Tab: the key press is suppressed so the focused control does
                // not receive it.
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F2 && !_isReadOnly && btnSalvar.Enabled)
                btnSalvar_Click(sender, e);
            else if (e.KeyCode == Keys.F6 && !_isReadOnly && btnNovo.Enabled)
                btnNovo_Click(sender, e);
            else if (e.KeyCode == Keys.Prior)
                this.btnPrevious_Click(sender, e);
            else if (e.KeyCode == Keys.Next)
                this.btnNext_Click(sender, e);
            else if (e.KeyCode == Keys.Escape)
                this.btnFechar_Click(sender, e);
        }
        /// <summary>
        /// Does nothing in the base form; derived forms override it to search.
        /// </summary>
        protected virtual void btnBuscar_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fires once after a save has shown its result message, then clears and hides the message
        /// area.
        /// </summary>
        protected virtual void TimerPadrao_Tick(object sender, EventArgs e)
        {
            lblResultadoOperacao.Text = String.Empty;
            lblResultadoOperacao.Visible = false;
            // The timer turns itself off, so the message is hidden once per save.
            TimerPadrao.Enabled = false;
            groupBox2.Visible = false;
        }
        /// <summary>
        /// The object must be loaded before CarregaTela, because CarregaTela reads ObjetoAtual.
        /// </summary>
        protected void bsPadrao_CurrentChanged(object sender, EventArgs e)
        {
            this.CarregaObjetoAtual((DataTable)bsPadrao.DataSource);
            this.CarregaTela();
        }
        ///<summary>
        ///Limpa a tela
        ///</summary>
        ///<param name="LimpaCombos">
        ///Indica se os DropDowns da tela também devem ser reiniciados.
        ///</param>
        protected virtual void clear(bool LimpaCombos)
        {
            // Assigning raises ObjetoAtualChanged, which sets Save from _Alterar. The lines below
            // run afterwards so that Save follows _Incluir for a blank record. The type needs a
            // public parameterless constructor.
            ObjetoAtual = (busMaster)Activator.CreateInstance(ObjetoAtual.GetType());
            // LimpaCombos decides whether dropdowns are reset along with the other controls.
            Util.Util.LimpaRecusivo(this, LimpaCombos, false);
            lblResultadoOperacao.Text = String.Empty;
            lblResultadoOperacao.Visible = false;
            groupBox2.Visible = false;
            // A blank record has no PK yet, so it cannot be deleted.
            btnExcluir.Enabled = false;
            btnSalvar.Enabled = _Incluir && !_isReadOnly;
        }

        /// <summary>
        /// Empty in the base form; VerificaAlteracao passes it the blank comparison object so a
        /// derived form can apply its screen defaults.
        /// </summary>
        protected virtual void TrataObjetoZerado(busMaster ObjetoZerado)
        { }
        /// <summary>
        /// Navigator writes the first id straight into _idFirst through the out parameter;
        /// AtualizaIdLast does the same for _idLast.
        /// </summary>
        protected void AtualizIdfIrst()
        {
            NavMstr.AtualizaFirst(Table, Field_PK, id_programa, _id_usuario, out this._idFirst, Field_EXCLUIDO);
        }
        protected void AtualizaIdLast()
        {
            NavMstr.AtualizaLast(Table, Field_PK, id_programa, _id_usuario, out _idLast, Field_EXCLUIDO);
        }

        /// <summary>
        /// Returns true when the caller may go on: no rights to change, nothing changed, the user
        /// declined, or the save succeeded. Returns false when the user cancels. AlteracaoEspecial
        /// forces the question even when the objects compare equal.
        /// </summary>
        public virtual bool VerificaAlteracao()
        {
            // Without the alter right an existing record cannot be saved, so there is nothing to
            // ask; a new record still can be with the include right.
            if (!_Alterar && (ObjetoAtual.GetPK() != 0 || !_Incluir))
                return true;

            // A fresh instance of the same runtime type serves as the baseline when deciding
            // whether a new record was changed.
            busMaster objZerado = (busMaster)Activator.CreateInstance(ObjetoAtual.GetType());
            // ObjetoAtual now holds the screen's values, including any edits, even if the user
            // later answers No.
            this.CarregaObjetoAtualCamposTela();
            // Hook for derived forms to give the blank object the same defaults the screen starts
            // with, so untouched defaults do not count as changes.
            this.TrataObjetoZerado(objZerado);
            if (ObjetoAtual != null)
            {
                if (ObjetoAtual.GetPK() != 0)
                {
                    // An existing record is compared, through Equals, with a copy freshly read
                    // from Controler.
                    busMaster objOld = this.Controler.getById(ObjetoAtual.GetPK());
                    if (!ObjetoAtual.Equals(objOld) || this.AlteracaoEspecial)
                    {
                        // No continues without saving, Yes saves and then checks again, and any
                        // other answer returns false so the caller stops.
                        DialogResult retorno = MostrarMensagens.SalvarAlteracoes(this.BackColor, this);
                        if (retorno == DialogResult.No)
                            return true;
                        else if (retorno == DialogResult.Yes)
                        {
                            this.btnSalvar_Click(new object(), new EventArgs());
                            // Checks again after saving, so if the screen still differs from the
                            // stored copy, the user is asked again.
                            return VerificaAlteracao();
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    // A new record counts as changed when it differs from the blank baseline.
                    if (!ObjetoAtual.Equals(objZerado) || this.AlteracaoEspecial)
                    {
                        DialogResult retorno = MostrarMensagens.SalvarNovoRegistro(this.BackColor, this);
                        if (retorno == DialogResult.No)
                            return true;
                        else if (retorno == DialogResult.Yes)
                        {
                            this.btnSalvar_Click(new object(), new EventArgs());
                            return VerificaAlteracao();
                        }
                        else
                            return false;
                    }
                }
            }
            else
            {
                if (!ObjetoAtual.Equals(objZerado) || this.AlteracaoEspecial)
                {
                    DialogResult retorno = MostrarMensagens.SalvarNovoRegistro(this.BackColor, this);
                    if (retorno == DialogResult.No)
                        return true;
                    else if (retorno == DialogResult.Yes)
                    {
                        this.btnSalvar_Click(new object(), new EventArgs());
                        return VerificaAlteracao();
                    }
                    else
                        return false;
                }
            }
            // Nothing differs, so the caller may go on without asking.
            return true;
        }
        /// <summary>
        /// Called from Load outside design mode; the base version throws, so every derived form
        /// must override it.
        /// </summary>
        protected virtual void CarregaReadOnly()
        {
            throw new NotImplementedException("Implemente o método CarregaReadOnly");
        }

        private void CarregaObjetoAtual(DataTable dt)
        {
            // Only row 0 is used. A null or empty source gives a blank object of the same runtime
            // type.
            if (bsPadrao.DataSource != null && ((DataTable)bsPadrao.DataSource).Rows.Count > 0)
                this.ObjetoAtual = Controler.ParseSingleRowDataTable(((DataTable)bsPadrao.DataSource).Rows[0]);
            else
                this.ObjetoAtual = (busMaster)(Activator.CreateInstance(ObjetoAtual.GetType()));
        }
        /// <summary>
        /// Derived forms must override this and CarregaObjetoAtualCamposTela, because the base
        /// versions throw.
        /// </summary>
        protected virtual void CarregaTela()
        {
            throw new Exception("CarregaTela não implementado, esse método atualiza a tela com as propriedades do objeto atual.");
        }
        protected virtual void CarregaObjetoAtualCamposTela()
        {
            throw new Exception("CarregaObjetoAtualCamposTela não implementado, esse método atualiza o objeto atual com os dados atuais da tela");
        }

        /// <summary>
        /// Releases the designer container, then, if btnCall is set, resets its OPEN flag after the
        /// base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (this.btnCall != null)
            {
                this.btnCall.OPEN = false;
            }
        }

        /// <summary>
        /// Owns bsPadrao and TimerPadrao, which are created with this container and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Elegant.Ui.FormFrameSkinner ffs1;
        public Elegant.Ui.Ribbon ribbon1;
        /// <summary>
        /// Its DataSource is the table returned by Navigator, and its CurrentChanged loads the
        /// object and the screen.
        /// </summary>
        public System.Windows.Forms.BindingSource bsPadrao;
        public Util.Button btnNovo;
        public Util.Button btnExcluir;
        public Util.Button btnFechar;
        public Util.Button btnSalvar;
        public Elegant.Ui.RibbonGroup ribbonGroup2;
        public Elegant.Ui.RibbonTabPage tabDefault;
        public System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Hides the save result message; btnSalvar_Click sets the interval and starts it.
        /// </summary>
        public System.Windows.Forms.Timer TimerPadrao;
        public System.Windows.Forms.GroupBox groupBox2;
        public Elegant.Ui.Label lblResultadoOperacao;
        /// <summary>
        /// button1, button2 and button3 are created disabled, with no text or handler, and sit
        /// between the button groups in ribbonGroup2.
        /// </summary>
        private Elegant.Ui.Button button1;
        public Elegant.Ui.Button btnBuscar;
        public Util.Button btnFirst;
        public Util.Button btnPrevious;
        public Util.Button btnNext;
        public Util.Button btnLast;
        public Elegant.Ui.Button button3;
        public Elegant.Ui.Button button2;

        /// <summary>
        /// Builds the ribbon with one row of buttons in ribbonGroup2 and wires each button's Click,
        /// bsPadrao.CurrentChanged, the timer tick, and the form's Load and KeyDown to the
        /// overridable handlers above. The screen tips name the keys that frmBase_KeyDown handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroBase));
            this.bsPadrao = new System.Windows.Forms.BindingSource(this.components);
            this.ffs1 = new Elegant.Ui.FormFrameSkinner();
            this.ribbon1 = new Elegant.Ui.Ribbon();
            this.tabDefault = new Elegant.Ui.RibbonTabPage();
            this.ribbonGroup2 = new Elegant.Ui.RibbonGroup();
            this.btnNovo = new Util.Button();
            this.btnSalvar = new Util.Button();
            this.btnBuscar = new Elegant.Ui.Button();
            this.button1 = new Elegant.Ui.Button();
            this.btnFirst = new Util.Button();
            this.btnPrevious = new Util.Button();
            this.btnNext = new Util.Button();
            this.btnLast = new Util.Button();
            this.button2 = new Elegant.Ui.Button();
            this.btnExcluir = new Util.Button();
            this.button3 = new Elegant.Ui.Button();
            this.btnFechar = new Util.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblResultadoOperacao = new Elegant.Ui.Label();
            this.TimerPadrao = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsPadrao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDefault)).BeginInit();
            this.tabDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup2)).BeginInit();
            this.ribbonGroup2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bsPadrao
            // 
            this.bsPadrao.CurrentChanged += new System.EventHandler(this.bsPadrao_CurrentChanged);
            // 
            // ffs1
            // 
            this.ffs1.Form = this;
            // 
            // ribbon1
            // 
            this.ribbon1.ApplicationButtonAccessibleDescription = null;
            this.ribbon1.ApplicationButtonAccessibleName = null;
            this.ribbon1.ApplicationButtonAnimationEnabled = false;
            this.ribbon1.ApplicationButtonEnabled = false;
            this.ribbon1.ApplicationButtonStyle = default(Elegant.Ui.RibbonApplicationButtonStyle);
            this.ribbon1.ApplicationButtonVisible = false;
            this.ribbon1.CurrentTabPage = this.tabDefault;
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.HelpButtonAccessibleDescription = null;
            this.ribbon1.HelpButtonAccessibleName = null;
            this.ribbon1.Id = "bd1a9614-4c8a-481e-8b9a-83ace273090d";
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.MinimizeButtonAccessibleDescription = null;
            this.ribbon1.MinimizeButtonAccessibleName = null;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.QuickAccessToolbarCustomizationDialogEnabled = false;
            this.ribbon1.QuickAccessToolbarCustomizationEnabled = false;
            this.ribbon1.QuickAccessToolbarPlacementMode = default(Elegant.Ui.QuickAccessToolbarPlacementMode);
            this.ribbon1.Size = new System.Drawing.Size(611, 147);
            this.ribbon1.TabIndex = 1;
            this.ribbon1.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.tabDefault});
            this.ribbon1.Text = "ribbon1";
            // 
            // tabDefault
            // 
            this.tabDefault.Controls.Add(this.ribbonGroup2);
            this.tabDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDefault.Id = "883ff7e4-8f51-4bb0-a723-0f77fb1e1feb";
            this.tabDefault.KeyTip = null;
            this.tabDefault.Location = new System.Drawing.Point(0, 0);
            this.tabDefault.Name = "tabDefault";
            this.tabDefault.Size = new System.Drawing.Size(611, 101);
            this.tabDefault.TabIndex = 0;
            this.tabDefault.Text = "Controles";
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.Controls.Add(this.btnNovo);
            this.ribbonGroup2.Controls.Add(this.btnSalvar);
            this.ribbonGroup2.Controls.Add(this.btnBuscar);
            this.ribbonGroup2.Controls.Add(this.button1);
            this.ribbonGroup2.Controls.Add(this.btnFirst);
            this.ribbonGroup2.Controls.Add(this.btnPrevious);
            this.ribbonGroup2.Controls.Add(this.btnNext);
            this.ribbonGroup2.Controls.Add(this.btnLast);
            this.ribbonGroup2.Controls.Add(this.button2);
            this.ribbonGroup2.Controls.Add(this.btnExcluir);
            this.ribbonGroup2.Controls.Add(this.button3);
            this.ribbonGroup2.Controls.Add(this.btnFechar);
            this.ribbonGroup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ribbonGroup2.Id = "8175ef7d-3c66-4264-8b04-d0db453c6347";
            this.ribbonGroup2.Location = new System.Drawing.Point(4, 3);
            this.ribbonGroup2.Name = "ribbonGroup2";
            this.ribbonGroup2.Size = new System.Drawing.Size(553, 94);
            this.ribbonGroup2.TabIndex = 0;
            // 
            // btnNovo
            // 
            this.btnNovo.Id = "07940304-427c-46ec-9fa4-88e6e568a8c3";
            this.btnNovo.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnNovo.LargeImages.Images"))))});
            this.btnNovo.Location = new System.Drawing.Point(4, 2);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.OPEN = false;
            this.btnNovo.ScreenTip.Caption = "<F6>";
            this.btnNovo.ScreenTip.Text = "Inserir um novo registro";
            this.btnNovo.Size = new System.Drawing.Size(42, 72);
            this.btnNovo.TabIndex = 0;
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Id = "325a1139-9537-4389-bcef-47d10ec127e4";
            this.btnSalvar.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSalvar.LargeImages.Images"))))});
            this.btnSalvar.Location = new System.Drawing.Point(48, 2);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.OPEN = false;
            this.btnSalvar.ScreenTip.Caption = "<F2>";
            this.btnSalvar.ScreenTip.Text = "Salvar os dados atuais";
            this.btnSalvar.Size = new System.Drawing.Size(42, 72);
            this.btnSalvar.TabIndex = 1;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Id = "ac186593-d3c5-46a9-9282-0d62548cf143";
            this.btnBuscar.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnBuscar.LargeImages.Images"))))});
            this.btnBuscar.Location = new System.Drawing.Point(92, 2);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.ScreenTip.Caption = "Buscar";
            this.btnBuscar.ScreenTip.Text = "Realizar pesquisa";
            this.btnBuscar.Size = new System.Drawing.Size(42, 72);
            this.btnBuscar.TabIndex = 11;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Id = "3c1e7ed4-7f32-461d-a282-dbda840dd26a";
            this.button1.Location = new System.Drawing.Point(136, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 72);
            this.button1.TabIndex = 8;
            // 
            // btnFirst
            // 
            this.btnFirst.Id = "e4dfa69e-90ac-4995-9f33-b458aed4bf69";
            this.btnFirst.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnFirst.LargeImages.Images"))))});
            this.btnFirst.Location = new System.Drawing.Point(180, 2);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.OPEN = false;
            this.btnFirst.ScreenTip.Caption = "";
            this.btnFirst.ScreenTip.Text = "Ir para o primeiro registro";
            this.btnFirst.Size = new System.Drawing.Size(49, 72);
            this.btnFirst.TabIndex = 4;
            this.btnFirst.Text = "Primeiro";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Id = "cc01fd6a-b813-4bb6-8fa7-164c1cf480d0";
            this.btnPrevious.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPrevious.LargeImages.Images"))))});
            this.btnPrevious.Location = new System.Drawing.Point(231, 2);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.OPEN = false;
            this.btnPrevious.ScreenTip.Caption = "<Page Up>";
            this.btnPrevious.ScreenTip.Text = "Ir para o registro anterior";
            this.btnPrevious.Size = new System.Drawing.Size(47, 72);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "Anterior";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Id = "b61f8187-8d82-48ca-b344-af5e8444a9af";
            this.btnNext.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnNext.LargeImages.Images"))))});
            this.btnNext.Location = new System.Drawing.Point(280, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.OPEN = false;
            this.btnNext.ScreenTip.Caption = "<Page Down>";
            this.btnNext.ScreenTip.Text = "Ir para o próximo registro";
            this.btnNext.Size = new System.Drawing.Size(48, 72);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Próximo";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Id = "c4673a63-1cd6-4bb1-a2f0-72e2ca959bf7";
            this.btnLast.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnLast.LargeImages.Images"))))});
            this.btnLast.Location = new System.Drawing.Point(330, 2);
            this.btnLast.Name = "btnLast";
            this.btnLast.OPEN = false;
            this.btnLast.ScreenTip.Caption = "";
            this.btnLast.ScreenTip.Text = "Ir para o último registro";
            this.btnLast.Size = new System.Drawing.Size(42, 72);
            this.btnLast.TabIndex = 7;
            this.btnLast.Text = "Último";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Id = "b108141b-a1fb-4c8b-87e9-391daa16081f";
            this.button2.Location = new System.Drawing.Point(374, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(42, 72);
            this.button2.TabIndex = 9;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Id = "8ec64516-7bf4-4776-9f8a-93d44c2eb1de";
            this.btnExcluir.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnExcluir.LargeImages.Images"))))});
            this.btnExcluir.Location = new System.Drawing.Point(418, 2);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.OPEN = false;
            this.btnExcluir.ScreenTip.Text = "Excluir o registro atual";
            this.btnExcluir.Size = new System.Drawing.Size(42, 72);
            this.btnExcluir.TabIndex = 2;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Id = "a91d5d9e-4992-4ea0-80ee-2170d6f53be9";
            this.button3.Location = new System.Drawing.Point(462, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(42, 72);
            this.button3.TabIndex = 10;
            // 
            // btnFechar
            // 
            this.btnFechar.Id = "d95b14a8-7ff0-4321-99c3-f3682c3a6ab7";
            this.btnFechar.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnFechar.LargeImages.Images"))))});
            this.btnFechar.Location = new System.Drawing.Point(506, 2);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTip.Caption = "<Esc>";
            this.btnFechar.ScreenTip.Text = "Fechar o formulário";
            this.btnFechar.Size = new System.Drawing.Size(42, 72);
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(5, 149);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(602, 253);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblResultadoOperacao);
            this.groupBox2.Location = new System.Drawing.Point(207, 205);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(208, 22);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // lblResultadoOperacao
            // 
            this.lblResultadoOperacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadoOperacao.Id = "fbb448f8-a869-41ba-9ad1-f4d5007e74ab";
            this.lblResultadoOperacao.Location = new System.Drawing.Point(2, 6);
            this.lblResultadoOperacao.Name = "lblResultadoOperacao";
            this.lblResultadoOperacao.Size = new System.Drawing.Size(202, 16);
            this.lblResultadoOperacao.TabIndex = 17;
            this.lblResultadoOperacao.Text = "lblSituacao";
            this.lblResultadoOperacao.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResultadoOperacao.Visible = false;
            // 
            // TimerPadrao
            // 
            this.TimerPadrao.Tick += new System.EventHandler(this.TimerPadrao_Tick);
            // 
            // frmCadastroBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(195, 218, 242);
            this.ClientSize = new System.Drawing.Size(611, 413);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ribbon1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmCadastroBase";
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bsPadrao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDefault)).EndInit();
            this.tabDefault.ResumeLayout(false);
            this.tabDefault.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup2)).EndInit();
            this.ribbonGroup2.ResumeLayout(false);
            this.ribbonGroup2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
