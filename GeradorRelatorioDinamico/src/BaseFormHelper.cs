/*
 * Builds a filter form at run time for a RelatorioDinamico and turns what the user types into a
 * filter string for the report. TelaDinamicaRelatorio creates one input per filter, choosing a
 * lookup, a text box or a masked date editor from the column type. It wraps each input in a
 * ControlFiltro, lays the wrappers out left to right with wrapping, and sizes the form around
 * them. Each wrapper keeps a delegate that reads its input back as text. On Gerar, GetFiltro joins
 * the non-empty values into conditions and opens RelCadastros with them, so GetTelaRelatorio must
 * run first to fill the wrapper list and the form field.
 */
namespace GeradorRelatorioDinamico
{
    using BaseForm;
    using BLBase;
    using Util.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Linq;
    using Util;
    using NorviTro;
    using MenuBase;
    using ListaPesquisas;
    using Dialogos;

    public class TelaDinamicaRelatorio
    {
        #region Fields (11)

        /// <summary>
        /// Gap in pixels used for the first control, for the start of each wrapped row and around
        /// the buttons.
        /// </summary>
        const int MyPadding = 10;
        const int HeightFormPadrao = 300;
        const int WidthFormPadrao = 400;
        /// <summary>
        /// WidthMax bounds row width through WidthUtilMax; HeightMax is the top limit past which a
        /// filter control is dropped.
        /// </summary>
        const int WidthMax = 800;
        const int HeightMax = 600;

        RelatorioDinamico RelDin;
        /// <summary>
        /// One wrapper per filter that received an input, in filter order; GetFiltro reads its
        /// values from here, so GetTelaRelatorio must have filled it.
        /// </summary>
        List<ControlFiltro> lstUnitedControl;
        /// <summary>
        /// Form built by GetTelaRelatorio; btnGerar_Click uses it as the message owner and passes
        /// its back color to the report.
        /// </summary>
        Form frm;
        BancoDeDados db;

        /// <summary>
        /// Usable row width, 780 with WidthMax at 800; a control whose right edge plus padding goes
        /// past it wraps to a new row.
        /// </summary>
        int WidthUtilMax
        {
            get { return WidthMax - 20; }
        }
        int HeightUtilMax
        {
            get { return HeightMax - 20; }
        }

        #endregion Fields

        #region Constructors (1)

        public TelaDinamicaRelatorio(RelatorioDinamico RelDin)
        {
            this.RelDin = RelDin;
            lstUnitedControl = new List<ControlFiltro>();
            // db.get() is called here so that db.CAMINHO is available when GetTelaRelatorio asks
            // for the column sizes.
            db = new BancoDeDados();
            db.get();
        }

        #endregion Constructors

        #region Methods (9)

        // Public Methods (1) 

        public Form GetTelaRelatorio()
        {
            // Cleared so that a second call does not keep wrappers from an earlier form, whose
            // values would otherwise join the filter.
            lstUnitedControl.Clear();
            CRIARButton btnGerar, btnFechar;
            Panel pnl;

            GetBaseControls(this.RelDin, out frm, out btnGerar, out btnFechar, out pnl);
            Control LastCtl = null, Ctl;
            int ChildTabIndex = 0;

            // Sizes are read by position below, so the returned list must follow the order of
            // Filtros; a size of zero or less leaves a text box with no length limit.
            var TamanhosFields = InformationSchemaHelper.GetSizeFields(this.RelDin.Filtros.Select(p => p.Campo).ToList(),
                this.RelDin.Visao, db.CAMINHO);

            for (int i = 0; i < this.RelDin.Filtros.Count; i++)
            {
                Ctl = GetControlFiltro(this.RelDin.Filtros[i], LastCtl, TamanhosFields[i]);
                // A filter without a control (unsupported type, lookup that failed to load, or
                // past the height limit) leaves LastCtl unchanged, so the next control is placed
                // after the last one added and tab order stays contiguous.
                if (Ctl != null)
                {
                    Ctl.TabIndex = ChildTabIndex;
                    pnl.Controls.Add(Ctl);
                    LastCtl = Ctl;
                    ChildTabIndex++;
                }
            }

            // Runs after every filter is placed, because the form size is derived from the last
            // control's position.
            DimensionaEDistribuiControles(frm, LastCtl, btnGerar, btnFechar, pnl, ChildTabIndex);
            return frm;
        }


        // Private Methods (8) 
        /// <summary>
        /// Transforma um Filtro em controle e o posiciona após o último controle
        /// </summary>
        /// <param name="Filtro"></param>
        /// <param name="LastCtl"></param>
        /// <param name="MaxLength"></param>
        private Control GetControlFiltro(RelatorioDinamicoFiltros Filtro, Control LastCtl, int MaxLength)
        {
            // A control goes on the same row as the previous one with a 20 px gap, or else starts
            // a new row 20 px lower. With text boxes 150 wide the lefts are 10, 180, 350, 520 and
            // 690; the fifth needs 690+150+10 = 850 > 780, so it moves to Left 10, Top 10+41+20 =
            // 71.
            Control ctl = GetControlFiltroNaked(Filtro, MaxLength);
            if (ctl != null)
            {
                if (LastCtl == null)
                {
                    ctl.Top = ctl.Left = MyPadding;
                }
                else
                {
                    ctl.Top = LastCtl.Top;
                    ctl.Left = LastCtl.Left + LastCtl.Width + 20;

                    if (ctl.Left + ctl.Width + MyPadding > WidthUtilMax)
                    {
                        ctl.Top = LastCtl.Top + LastCtl.Height + 20;
                        ctl.Left = MyPadding;
                    }
                    // A null return makes GetTelaRelatorio leave this filter off the panel.
                    if (ctl.Top > HeightMax)
                    {
                        //Ultrapassou o limite do form!!!!!!
                        return null;
                    }
                }
            }
            return ctl;
        }

        /// <summary>
        /// Picks the input from the lower-cased column type by substring match, in this order: an
        /// int type with a Pesquisa gets a lookup; char, double, float or int gets a text box;
        /// timestamp or date gets a masked editor. Any other type gets no control.
        /// </summary>
        private Control GetControlFiltroNaked(RelatorioDinamicoFiltros Filtro, int MaxLength)
        {
            ControlFiltro ctlUnit;
            Control ctl = null;
            Func<Control, string> GetValue = null;
            int Width = 150;
            string tipoCampo = Filtro.TipoCampo.ToLower();

            // If the lookup configuration can't be loaded, ctl stays null and this filter gets no
            // input, because the text box branch below is an else.
            if (tipoCampo.Contains("int") && (Filtro.Pesquisa != string.Empty))
            {
                IConfiguracaoPesquisa cfg = GetConfigPesq(Filtro.Pesquisa);
                if (cfg != null)
                {
                    LoaderForeignNew lda = new LoaderForeignNew();
                    lda.ConfigPesquisa = cfg;
                    lda.setIdUsuario(VariaveisSistema.IdUsuarios);
                    lda.setIdPrograma(VariaveisSistema.IdSistemas);
                    lda.Obrigatorio = false;

                    ctl = lda;
                    Width = 200;
                    GetValue = p =>
                    {
                        // A code of zero counts as nothing chosen and yields an empty string,
                        // which GetFiltro skips.
                        if (((LoaderForeignNew)p).Codigo == 0)
                            return string.Empty;
                        return ((LoaderForeignNew)p).Codigo.ToString();
                    };
                }
            }
            else if (tipoCampo.Contains("char") || tipoCampo.Contains("double") || tipoCampo.Contains("float") || tipoCampo.Contains("int"))
            {
                CRIARTextBox ctlTxt = new CRIARTextBox();
                ctlTxt.Obrigatorio = false;
                GetValue = p =>
                {
                    return ((CRIARTextBox)p).Text;
                };
                // The text box length follows the column size from the schema, but only when that
                // size is positive.
                if (MaxLength > 0)
                    ctlTxt.MaxLength = MaxLength;
                ctl = ctlTxt;
            }
            else if (tipoCampo.Contains("timestamp") || tipoCampo.Contains("date"))
            {
                CRIARMaskEdit ctlDate = new CRIARMaskEdit();
                ctlDate.Obrigatorio = false;
                ctlDate.Mascara = "99/99/9999";
                ctlDate.mCutCopyMaskFormat = MaskFormat.IncludeLiterals;
                ctlDate.mTextMaskFormat = MaskFormat.IncludeLiterals;
                Width = 70;

                ctl = ctlDate;
                GetValue = p =>
                {
                    // Text that parses to DateTime.MinValue counts as empty; any other date is
                    // rewritten as yyyy-MM-dd for the filter.
                    if (((CRIARMaskEdit)p).Text.ParseDateTime() == DateTime.MinValue)
                        return string.Empty;
                    return ((CRIARMaskEdit)p).Text.ParseDateTime().ToString("yyyy-MM-dd");
                };
            }
            // The wrapper is registered before Generate returns its outer control, so each control
            // placed on the form has an entry in lstUnitedControl. A height of 41 fits the 18 px
            // title strip above the input.
            if ((ctl != null) && (GetValue != null))
            {
                ctlUnit = new ControlFiltro(ctl, GetValue, Filtro);
                ctlUnit.Descricao = Filtro.Descricao;
                ctlUnit.Width = Width;
                ctlUnit.Height = 41;
                lstUnitedControl.Add(ctlUnit);
                return ctlUnit.Generate();
            }
            return null;
        }

        private void GetBaseControls(RelatorioDinamico RelDin, out Form frm, out CRIARButton btnGerar, out CRIARButton btnFechar, out Panel pnl)
        {
            // Creates the fixed-size form with a bordered panel that holds both buttons;
            // DimensionaEDistribuiControles sets their positions later, once the form size is
            // known.
            frm = new Form();
            frm.Text = RelDin.Nome;
            frm.ShowIcon = false;
            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;

            pnl = new Panel();
            frm.Controls.Add(pnl);

            btnGerar = new CRIARButton();
            btnGerar.Text = "Gerar";
            btnGerar.Click += new EventHandler(btnGerar_Click);

            btnFechar = new CRIARButton();
            btnFechar.Text = "Fechar";
            btnFechar.Click += new EventHandler(btnFechar_Click);

            pnl.Controls.Add(btnGerar);
            pnl.Controls.Add(btnFechar);

            pnl.BorderStyle = BorderStyle.FixedSingle;
        }

        void btnGerar_Click(object sender, EventArgs e)
        {
            // A report without fields is refused with a message owned by the filter form.
            if (this.RelDin.Campos.Count == 0)
            {
                DialogosCl.Show("Impossível gerar um relatório que não possui campos",
                    "Atenção", frm.BackColor, TpDialogo.Information, frm);
                return;
            }

            // The report window is shown modeless, so the filter form stays open for another run
            // with different values.
            RelCadastros rel = new RelCadastros(this.RelDin, GetFiltro(), frm.BackColor);
            rel.Show();
        }

        private string GetFiltro()
        {
            // Joins one condition per non-empty input with " and ", each written as Campo +
            // TipoFiltro + value. Numeric types stay unquoted only if the text parses under the
            // invariant culture; all other values are wrapped in single quotes, with any single
            // quotes inside doubled. Example: Campo idade, TipoFiltro >=, type int and value 30
            // give idade>=30; adding a char field nome with = and value d'agua gives idade>=30 and
            // nome='d''agua'.
            string Filtro = string.Empty;
            bool Numerico;
            string Value, Tipo;
            double ValorNumerico;

            for (int i = 0; i < lstUnitedControl.Count; i++)
            {
                Value = lstUnitedControl[i].GetControlValue();
                if (Value != string.Empty)
                {

                    Tipo = lstUnitedControl[i].ObjFiltro.TipoCampo.ToLower();
                    Numerico = (Tipo.Contains("double") || Tipo.Contains("float") || Tipo.Contains("int"));
                    // A numeric column whose text fails to parse, such as 3,5 under the invariant
                    // culture, is quoted like text.
                    if (Numerico && !double.TryParse(Value, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out ValorNumerico))
                        Numerico = false;
                    if (!Numerico)
                        Value = Value.Replace("'", "''");
                    Filtro += (Filtro != string.Empty ? " and " : string.Empty) +
                        lstUnitedControl[i].ObjFiltro.Campo + lstUnitedControl[i].ObjFiltro.TipoFiltro + (Numerico ? string.Empty : "'") + Value + (Numerico ? string.Empty : "'");
                }
            }
            return Filtro;
        }

        void btnFechar_Click(object sender, EventArgs e)
        {
            // The form is found from the clicked button, and its DialogResult is set to Cancel
            // before it closes.
            Form frm = LayoutHelper.GetParentForm((Control)sender);
            frm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            frm.Close();
        }

        /// <summary>
        /// Dimensiona o form e os controles nele contidos.
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="LastCtl"></param>
        /// <param name="btnGerar"></param>
        /// <param name="btnFechar"></param>
        /// <param name="pnl"></param>
        private void DimensionaEDistribuiControles(Form frm, Control LastCtl, CRIARButton btnGerar, CRIARButton btnFechar, 
            Panel pnl, int ChildTabIndex)
        {
            // Height leaves room below the last control for two button heights plus 50 px; width
            // is the last control's right edge plus 40. Both are raised to at least 400 x 300. For
            // example, a single text box at Left 10 gives a width of 10+150+40 = 200, which is
            // raised to 400.
            if (LastCtl != null)
            {
                frm.Height = LastCtl.Top + LastCtl.Height + 50 + (btnGerar.Height * 2);
                frm.Width = LastCtl.Left + LastCtl.Width + 40;
                if (frm.Height < HeightFormPadrao)
                    frm.Height = HeightFormPadrao;
                if (frm.Width < WidthFormPadrao)
                    frm.Width = WidthFormPadrao;
            }
            else
            {
                frm.Height = HeightFormPadrao;
                frm.Width = WidthFormPadrao;
            }
            frm.Padding = new Padding(MyPadding);
            // Form size, padding and docking are set before the buttons, because the button
            // positions are read from the panel's bottom and width.
            pnl.Dock = DockStyle.Fill;

            btnGerar.TabIndex = ChildTabIndex + 1;
            btnFechar.TabIndex = ChildTabIndex + 1;
            btnGerar.Top = btnFechar.Top = pnl.Bottom - btnGerar.Height - MyPadding;
            btnGerar.Left = MyPadding;
            btnFechar.Left = pnl.Width - btnFechar.Width - MyPadding;
        }

        /// <summary>
        /// Pesquisa holds an assembly file name and a type full name, split at the first ';'. The
        /// file is loaded from the executable's folder, and an instance of the named type that
        /// implements IConfiguracaoPesquisa is created. A missing ';', a missing file or a matching
        /// name without that interface all return null through the catch.
        /// </summary>
        private IConfiguracaoPesquisa GetConfigPesq(string Pesquisa)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                    Pesquisa.Substring(0, Pesquisa.IndexOf(";"))));

                if (assembly.GetTypes().Any(p => p.FullName == Pesquisa.Substring(Pesquisa.IndexOf(";") + 1, Pesquisa.Length - Pesquisa.IndexOf(";") - 1)))
                {
                    return (IConfiguracaoPesquisa)Activator.CreateInstance(assembly.GetTypes().First(p =>
                        p.FullName == Pesquisa.Substring(Pesquisa.IndexOf(";") + 1, Pesquisa.Length - Pesquisa.IndexOf(";") - 1)
                        && p.GetInterface("IConfiguracaoPesquisa") != null));

                } return null;
            }
            catch
            {
                return null;
            }

        }




        #endregion Methods
    }

    /// <summary>
    /// Wraps one filter input with a title strip above it and exposes position and size through the
    /// outer control, so the layout code can treat wrapper and input as one control;
    /// GetControlValue reads the input as text through the delegate given to the constructor.
    /// </summary>
    public class ControlFiltro
    {
        public RelatorioDinamicoFiltros ObjFiltro { get; private set; }
        protected CRIARLabel lblTitulo;
        protected Panel pnlTop;
        protected Panel pnlCorpo;
        protected Control ControlBase;
        protected Control ControlValue;
        /// <summary>
        /// Reads ControlValue as text; an empty result means this filter is left out of the
        /// condition string.
        /// </summary>
        private Func<Control, string> GetValue;

        public ControlFiltro(Control ControlValue, Func<Control, string> GetValue, RelatorioDinamicoFiltros ObjFiltro)
        {
            this.ControlValue = ControlValue;
            this.GetValue = GetValue;
            ControlBase = new Control();
            lblTitulo = new CRIARLabel();
            pnlTop = new Panel();
            pnlCorpo = new Panel();

            //Border de 1 pixel em todos os lados da pnlCorpo
            pnlCorpo.Padding = new Padding(1);

            //Border de 1 pixel em todos os lados da pnlTop
            pnlTop.Padding = new Padding(1);

            //Altura padrão é 18
            pnlTop.Height = 18;

            this.ObjFiltro = ObjFiltro;
        }

        public string Descricao
        {
            get { return lblTitulo.Text; }
            set { lblTitulo.Text = value; }
        }

        public int Left
        {
            get { return ControlBase.Left; }
            set { ControlBase.Left = value; }
        }

        public int Top
        {
            get { return ControlBase.Top; }
            set { ControlBase.Top = value; }
        }

        public int Right
        {
            get { return ControlBase.Right; }
        }

        public int Width
        {
            get { return ControlBase.Width; }
            set { ControlBase.Width = value; }
        }

        public int Height
        {
            get { return ControlBase.Height; }
            set { ControlBase.Height = value; }
        }

        public int Bottom
        {
            get { return ControlBase.Bottom; }
        }

        /// <summary>
        /// Nests pnlTop (docked at the top, holding the label) and pnlCorpo (filling the rest,
        /// holding the input) inside the outer control and returns that control; the caller
        /// positions it.
        /// </summary>
        public Control Generate()
        {
            ControlBase.Controls.Add(pnlTop);
            ControlBase.Controls.Add(pnlCorpo);


            pnlTop.Dock = DockStyle.Top;
            pnlCorpo.Dock = DockStyle.Fill;
            pnlTop.Controls.Add(lblTitulo);
            lblTitulo.TextAlignment = ContentAlignment.MiddleLeft;
            lblTitulo.AutoSize = false;
            lblTitulo.Dock = DockStyle.Fill;
            pnlCorpo.Controls.Add(ControlValue);
            ControlValue.Dock = DockStyle.Fill;

            // Bringing pnlCorpo to the front makes WinForms dock it after pnlTop, so it fills only
            // the space below the title instead of covering it.
            pnlCorpo.BringToFront();


            return ControlBase;
        }

        public string GetControlValue()
        {
            return GetValue(ControlValue);
        }
    }
}
