/*
 * Collects a client's identity or licence data, sends one of six request kinds as XML over a
 * socket to the host in the IP_SND_DETRAN parameter, and closes with OK when a reply is accepted.
 * Picking a type in cboTpDae prefills fields from the constructor's client. Confirming validates
 * those fields, shows an overlay and starts that type's BackgroundWorker with its arguments packed
 * in an object array. Each DoWork returns {reply, message}, and its completion handler shows the
 * message and then either keeps the dialog open or closes it. The add-category type also searches
 * exam hours through the same worker and fills the hour combo from the reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using UtilCNHSystem;
using Util;
using Dialogos;
using Enums = UtilCNHSystem.Enums;
using NorviTro;

namespace Processos
{
    public partial class dlgDAEControl : dlgControlMaster 
    {
        /// <summary>
        /// Delegate type with the same six string parameters as Carrega; m_carrega holds an
        /// instance of it bound in MapeiaEvents.
        /// </summary>
        private delegate void del_Carrega(string identidade, string orgao_exp, string uf_orgao,string nome,string cpf,string cod_municipio);
        del_Carrega m_carrega;

        /// <summary>
        /// Numeric code of the request last started by btnConcluirF_Click (19, 18, 23, 26, 15 or
        /// 16). It stays 0 until a confirm starts a worker, and the hour search never changes it.
        /// It is public, so whoever holds this control can read it.
        /// </summary>
        public int tipo_dae = 0;
        /// <summary>
        /// Host address read once in the constructor from the IP_SND_DETRAN parameter. When it is
        /// empty, every DoWork skips the socket call and returns a message naming that parameter.
        /// </summary>
        string IP = "";
        /// <summary>
        /// The dialog cast to dlgDAE in MapeiaEvents. Every control access goes through it, so it
        /// must be set before any other member touches the form.
        /// </summary>
        dlgDAE frmEsp;
        /// <summary>
        /// Parent form whose _id_usuario each DoWork uses to load the operator's login, password,
        /// domain and UF.
        /// </summary>
        frmBase frm_parent;
        /// <summary>
        /// Loading overlay. Each request that starts replaces it with the instance
        /// Loading.ShowLoading returns for groupBox1, and the completion handlers hide it.
        /// </summary>
        Loading ldgDetran;
        /// <summary>
        /// Result holders, one per request type. In this class only obj_18 receives a value, in
        /// bgWork18_RunWorkerCompleted.
        /// </summary>
        public RetornoDAE16 obj_16 = new RetornoDAE16();
        public RetornoDAE18 obj_18 = new RetornoDAE18();
        public RetornoDAE23 obj_23 = new RetornoDAE23();
        public RetornoDAE26 obj_26 = new RetornoDAE26();
        public RetornoDAE15 obj_15 = new RetornoDAE15();
        /// <summary>
        /// Client used to prefill fields. It stays null when the constructor's client has
        /// IDClientes 0, and then every CarregaDAE method leaves the fields as they are.
        /// </summary>
        blCnhSystem.Clientes cli;
        /// <summary>
        /// Byte content handed to the base through CarregaObjeto. Each completion handler sets it
        /// to null before it looks at the result.
        /// </summary>
        byte[] _conteudo;
        /// <summary>
        /// Notification control placed in groupBox1. Every failed validation check calls
        /// ShowNtf(Erro) on it, once for each failing field.
        /// </summary>
        ctlNotificacao notf;

        /// <summary>
        /// Requires a client object, throwing ArgumentException on null, but keeps it only when
        /// IDClientes is nonzero. Nulling AcceptButton and CancelButton and turning on KeyPreview
        /// route Enter and Escape to frm_KeyDownChild instead of to a default button. MapeiaEvents
        /// must run before the hour combo is configured at the end, because frmEsp is assigned
        /// inside it.
        /// </summary>
        public dlgDAEControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, System.Drawing.Color BackColor, dlgBase frm, blCnhSystem.Clientes Cli, string CategoriaPretendiada, frmBase frmParent)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            if (Cli == null)
            {
                throw new ArgumentException("Cliente não pode ser nulo");
            }

            frm_parent = new frmBase();
            frm_parent = frmParent;
            frm.AcceptButton = null;
            frm.CancelButton = null;
            frm.KeyPreview = true;
            frm.KeyDown += new KeyEventHandler(frm_KeyDownChild);

            // Gives ldgDetran an instance before any request runs; each request replaces it with
            // the one ShowLoading returns.
            ldgDetran = new Loading(LoadingType.DoubleRing);

            MapeiaEvents();
            ParametrosControl control = new ParametrosControl();
            // The parameter is looked up only here, so a change to IP_SND_DETRAN made while this
            // dialog is open takes effect only in the next instance.
            IP = control.GetByChave("IP_SND_DETRAN", MenuBase.VariaveisSistema.IdUsuarios).Valor;

            // With IDClientes 0, cli stays null, so choosing a type leaves the fields blank for
            // manual entry.
            if (Cli.IDClientes != 0)
            {
                cli = Cli;
            }

            // The hour combo gets its Key/Value members here. Its data source comes only from a
            // 3016 reply with code E034 in bgWork16_RunWorkerCompleted, and a change of exam date
            // clears it.
            frmEsp.cbHoras.Combo.DisplayMember = "Value";
            frmEsp.cbHoras.Combo.ValueMember = "Key";
        }

        /// <summary>
        /// Enter confirms only while btnConcluirF is enabled, and it takes the same busy and
        /// validation checks as the button. Escape closes the dialog with Cancel whether or not a
        /// worker is still running.
        /// </summary>
        void frm_KeyDownChild(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && frmEsp.btnConcluirF.Enabled)
            {
                this.btnConcluirF_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                frm.DialogResult = DialogResult.Cancel;
                frm.Close();
            }
        }

        /// <summary>
        /// Casts frm to dlgDAE and binds each enum-backed combo, setting DisplayMember and
        /// ValueMember before DataSource so that items show the Value text and SelectedValue yields
        /// the Key. It then wires both handlers of all six workers, plus the search button and the
        /// exam date field.
        /// </summary>
        private void MapeiaEvents()
        {
            frmEsp = (dlgDAE) frm;

            frmEsp.cboTpDae.Combo.DisplayMember = "Value";
            frmEsp.cboTpDae.Combo.ValueMember = "Key";
            frmEsp.cboTpDae.Combo.DataSource = EnumHelper.ToList(typeof(Enums.TipoDAE));
            // Index 0 is selected before SelectedIndexChanged is wired further down, so this first
            // selection doesn't run Combo_SelectedIndexChanged or prefill anything.
            frmEsp.cboTpDae.Combo.SelectedIndex = 0;

            frmEsp.cboOrgaoExp.Combo.DisplayMember = "Value";
            frmEsp.cboOrgaoExp.Combo.ValueMember = "Key";
            frmEsp.cboOrgaoExp.Combo.DataSource = EnumHelper.ToList(typeof(Enums.OrgaoExp));

            frmEsp.cboUFOrgaoExp.Combo.DisplayMember = "Value";
            frmEsp.cboUFOrgaoExp.Combo.ValueMember = "Key";

            frmEsp.cmbCategoriaAtual.Combo.DisplayMember = "Value";
            frmEsp.cmbCategoriaAtual.Combo.ValueMember = "Key";
            frmEsp.cmbCategoriaAtual.Combo.DataSource = EnumHelper.ToList(typeof(Enums.CategoriasCNH));
            frmEsp.cmbCategoriaAtual.Combo.SelectedIndex = 0;

            // The UF combo's Display and Value members were set earlier, so its data source binds
            // with the same Key/Value shape as the other combos.
            frmEsp.cboUFOrgaoExp.Combo.DataSource = EnumHelper.ToList(typeof(Enums.UF));

            // Both municipality pickers use the same search configuration.
            // loaderForeignNewMunicipios serves the five identity requests, and ldrMunicipio16
            // serves the add-category request.
            frmEsp.loaderForeignNewMunicipios.ConfigPesquisa = new ListaPesquisas.ConfigPesqPesqMunicipios();

            frmEsp.ldrMunicipio16.ConfigPesquisa = new ListaPesquisas.ConfigPesqPesqMunicipios();

            // btnConcluido2 shares btnConcluirF_Click, so both buttons and the Enter key follow
            // one path.
            frmEsp.btnConcluido2.Click += new EventHandler(btnConcluirF_Click);
            frmEsp.cboTpDae.Combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            // Each request kind has its own worker, which is why the busy checks test all six
            // before starting any of them.
            frmEsp.bgWorkDetran.DoWork += new DoWorkEventHandler(bgWorkDetran_DoWork);
            frmEsp.bgWork18.DoWork += new DoWorkEventHandler(bgWork18_DoWork);
            frmEsp.bgWork23.DoWork += new DoWorkEventHandler(bgWork23_DoWork);
            frmEsp.bgWork26.DoWork += new DoWorkEventHandler(bgWork26_DoWork);
            frmEsp.bgWork15.DoWork += new DoWorkEventHandler(bgWork15_DoWork);
            frmEsp.bgWork16.DoWork += new DoWorkEventHandler(bgWork16_DoWork);

            frmEsp.bgWorkDetran.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkDetran_RunWorkerCompleted);
            frmEsp.bgWork18.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork18_RunWorkerCompleted);
            frmEsp.bgWork23.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork23_RunWorkerCompleted);
            frmEsp.bgWork26.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork26_RunWorkerCompleted);
            frmEsp.bgWork15.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork15_RunWorkerCompleted);
            frmEsp.bgWork16.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork16_RunWorkerCompleted);

            m_carrega = new del_Carrega(Carrega);

            // The notification control is created here and placed in groupBox1, the same group the
            // loading overlay is shown on.
            notf = new ctlNotificacao();
            frmEsp.groupBox1.Controls.Add(notf);

            frmEsp.btnBuscarHorarios.Click += new EventHandler(BtnBuscarHorarios_Click);

            // A new exam date makes any hours fetched for the old date invalid.
            frmEsp.mskDataDae16.txtChanged += new EventHandler(MskDataDae16_txtChanged);
        }

        /// <summary>
        /// Empties the hour combo's items and data source, so no hour is selected and ValidaCampos
        /// refuses the hour until a new search fills the list again.
        /// </summary>
        void MskDataDae16_txtChanged(object sender, EventArgs e)
        {
            frmEsp.cbHoras.Item.Clear();
            frmEsp.cbHoras.Combo.DataSource = null;
        }
        void BtnBuscarHorarios_Click(object sender, EventArgs e)
        {
            // Search needs the same fields as confirm, except the hour, which is what the search
            // returns. As with confirm, it starts only when none of the six workers is busy.
            if (frmEsp.bgWorkDetran.IsBusy == false && frmEsp.bgWork18.IsBusy == false && frmEsp.bgWork23.IsBusy == false && frmEsp.bgWork26.IsBusy == false && frmEsp.bgWork15.IsBusy == false && frmEsp.bgWork16.IsBusy == false && ValidaCamposBuscar())
            {
                // The overlay goes up before the worker starts; bgWork16_RunWorkerCompleted hides
                // it.
                ldgDetran = Loading.ShowLoading(frmEsp.groupBox1, LoadingType.DoubleRing);
                string cod_municipio = frmEsp.ldrMunicipio16.Codigo.ToString();
                string CNH = frmEsp.txtCNH.Text.ToString();
                string CATEGORIA = frmEsp.cmbCategoriaAtual.Combo.SelectedValue.ToString();
                string DT_NASCIMENTO = frmEsp.mskDataNascimento.Text;
                string DT_EXAME = frmEsp.mskDataDae16.Text;
                // The hour is sent empty. The hour combo gets a list only when the reply's code is
                // E034, which bgWork16_RunWorkerCompleted checks.
                string H_EXAME = "";
                // A when rdbAgendar is checked, otherwise R.
                string TIPO_EXAME = frmEsp.rdbAgendar.Checked ? "A" : "R";
                // Chooses the operation code in bgWork16_DoWork: true sends 3016 and false sends
                // 3031.
                bool INSC_CATEGORIA = frmEsp.rdbAdicao.Checked;
                // Element order must match the indices bgWork16_DoWork reads: 0 municipality, 1
                // CNH, 2 category, 3 birth date, 4 exam date, 5 hour, 6 A/R type, 7 add-category
                // flag, 8 dialog. A search does not set tipo_dae.
                frmEsp.bgWork16.RunWorkerAsync(new object[] { cod_municipio, CNH, CATEGORIA,DT_NASCIMENTO, DT_EXAME, H_EXAME, TIPO_EXAME, INSC_CATEGORIA, frm });
            }
        }

        /// <summary>
        /// Shows the tab that fits the chosen type and prefills it from cli. The five
        /// identity-based types use tab 0, adicao_categoria uses tab 1, and any other key hides the
        /// tabs. SelectedValue can be null while the combo is being rebound, hence the null check.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (frmEsp.cboTpDae.Combo.SelectedValue != null)
            {
                switch (frmEsp.cboTpDae.Combo.SelectedValue.ToString())
                {
                    case "exame_direcao_repetencia": //DAE - EXAME DE DIREÇÃO OU REPETÊNCIA
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 0;
                        // Prefill runs every time the type is chosen and overwrites anything typed
                        // in these fields, but only when a client is held.
                        CarregaDAE19();
                        break;
                    case "exame_primeira": //DAE - EXAME LEGISL/REPET-PRIMEIRA HABILITAÇÃO
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 0;
                        CarregaDAE18();
                        break;
                    case "expedicao_licenca": //DAE - EXPEDIÇÃO DE LICENÇA DE APRENDIZAGEM
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 0;
                        CarregaDAE23();
                        break;
                    case "alteracao_dados": //DAE - ALTERAÇÃO DE DADOS DA HABILITAÇÃO
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 0;
                        CarregaDAE26();
                        break;
                    case "inscricao_exame_habilitacao"://DAE - Inscrição para exame de habilitação
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 0;
                        CarregaDAE15();
                        break;
                    case "adicao_categoria"://DAE - ADIÇÃO DE CATEGORIA
                        frmEsp.tabControl1.Visible = true;
                        frmEsp.tabControl1.SelectedIndex = 1;
                        // CarregaDAE16 fills the fields on tab 1; the fields on tab 0 keep
                        // whatever they held.
                        CarregaDAE16();
                        break;
                    default:
                        frmEsp.tabControl1.Visible = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Starts nothing while any of the six workers is busy, so a second click or Enter during a
        /// request is ignored. Validation runs only after that check. On success the overlay is
        /// shown and the worker for the chosen type receives its arguments.
        /// </summary>
        private void btnConcluirF_Click(object sender, EventArgs e)
        {
            if (frmEsp.bgWorkDetran.IsBusy == false && frmEsp.bgWork18.IsBusy == false && frmEsp.bgWork23.IsBusy == false && frmEsp.bgWork26.IsBusy == false && frmEsp.bgWork15.IsBusy == false && frmEsp.bgWork16.IsBusy == false)
            {
                if (ValidaCampos())
                {
                    // Clears the error mark on the type combo only; other fields keep any mark
                    // left from an earlier failed attempt.
                    frmEsp.cboTpDae.SetaErro(false,"");
                    ldgDetran = Loading.ShowLoading(frmEsp.groupBox1, LoadingType.DoubleRing);
                    // The case strings below must equal the keys EnumHelper.ToList produces for
                    // Enums.TipoDAE, the same strings that Combo_SelectedIndexChanged tests.
                    string id_tipo_dae = frmEsp.cboTpDae.Combo.SelectedValue.ToString();

                    switch (id_tipo_dae)
                    {
                        case "exame_direcao_repetencia":
                            // The five identity-based types send the same seven arguments, which
                            // the DoWork handlers read by index: 0 identity, 1 issuing body, 2
                            // issuing UF, 3 name, 4 CPF, 5 municipality code, 6 the dialog.
                            frmEsp.bgWorkDetran.RunWorkerAsync(new object[] { frmEsp.txtIdentidade.Text, frmEsp.cboOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.cboUFOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.txtNome.Text, frmEsp.txtCPF.Text, frmEsp.loaderForeignNewMunicipios.Codigo.ToString(), frm });
                            // Set after RunWorkerAsync returns. The completion handler runs later
                            // on the UI thread, so it already sees this value.
                            tipo_dae = 19;
                            break;
                        case "exame_primeira":
                            frmEsp.bgWork18.RunWorkerAsync(new object[] { frmEsp.txtIdentidade.Text, frmEsp.cboOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.cboUFOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.txtNome.Text, frmEsp.txtCPF.Text, frmEsp.loaderForeignNewMunicipios.Codigo.ToString(), frm });
                            tipo_dae = 18;
                            break;
                        case "expedicao_licenca":
                            frmEsp.bgWork23.RunWorkerAsync(new object[] { frmEsp.txtIdentidade.Text, frmEsp.cboOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.cboUFOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.txtNome.Text, frmEsp.txtCPF.Text, frmEsp.loaderForeignNewMunicipios.Codigo.ToString(), frm });
                            tipo_dae = 23;
                            break;
                        case "alteracao_dados":
                            frmEsp.bgWork26.RunWorkerAsync(new object[] { frmEsp.txtIdentidade.Text, frmEsp.cboOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.cboUFOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.txtNome.Text, frmEsp.txtCPF.Text, frmEsp.loaderForeignNewMunicipios.Codigo.ToString(), frm });
                            tipo_dae = 26;
                            break;
                        case "inscricao_exame_habilitacao":
                            frmEsp.bgWork15.RunWorkerAsync(new object[] { frmEsp.txtIdentidade.Text, frmEsp.cboOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.cboUFOrgaoExp.Combo.SelectedValue.ToString(), frmEsp.txtNome.Text, frmEsp.txtCPF.Text, frmEsp.loaderForeignNewMunicipios.Codigo.ToString(), frm });
                            tipo_dae = 15;
                            break;
                        case "adicao_categoria":
                            string cod_municipio = frmEsp.ldrMunicipio16.Codigo.ToString();
                            string CNH = frmEsp.txtCNH.Text.ToString();
                            string CATEGORIA = frmEsp.cmbCategoriaAtual.Combo.SelectedValue.ToString();
                            string DT_NASCIMENTO = frmEsp.mskDataNascimento.Text;
                            string DT_EXAME = frmEsp.mskDataDae16.Text;
                            // Sends an empty hour when the list is empty. ValidaCampos has already
                            // required a selected index above 0, which needs at least one entry.
                            string H_EXAME = frmEsp.cbHoras.Combo.Items.Count > 0 ? frmEsp.cbHoras.Combo.SelectedValue.ToString() : "";
                            string TIPO_EXAME = frmEsp.rdbAgendar.Checked ? "A" : "R";
                            bool INSC_CATEGORIA = frmEsp.rdbAdicao.Checked;
                            // Same nine-element layout as the search in BtnBuscarHorarios_Click,
                            // this time carrying the chosen hour.
                            frmEsp.bgWork16.RunWorkerAsync(new object[] { cod_municipio, CNH, CATEGORIA,DT_NASCIMENTO, DT_EXAME, H_EXAME, TIPO_EXAME, INSC_CATEGORIA, frm });
                            tipo_dae = 16;
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Checks only the fields the hour search needs, and only for adicao_categoria; for any
        /// other type nothing is checked and the result is true. Every check runs even after one
        /// fails, so all required fields get marked in one pass, and each failure calls ShowNtf
        /// again.
        /// </summary>
        bool ValidaCamposBuscar()
        {
            bool ret_ok = true;
            string MSG_OBRIGATORIO = "Campo obrigatório";

            // The type combo has been selected at index 0 since the dialog opened (CarregaTela).
            // SelectedValue is expected to be non-null here.
            string id_tipo_dae = frmEsp.cboTpDae.Combo.SelectedValue.ToString();
            if (id_tipo_dae =="adicao_categoria")
            {
                if (frmEsp.ldrMunicipio16.Codigo == 0)
                {
                    frmEsp.ldrMunicipio16.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.txtCNH.Text.Length == 0)
                {
                    frmEsp.txtCNH.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                // A null SelectedValue, as with an empty category list, counts as no choice, just
                // like the Nenhum value.
                if (frmEsp.cmbCategoriaAtual.Combo.SelectedValue == null || (Enums.TipoDAE)frmEsp.cmbCategoriaAtual.Combo.SelectedValue == Enums.TipoDAE.Nenhum)
                {
                    frmEsp.cmbCategoriaAtual.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                DateTime dtNasc;
                // TryParse uses the current culture. Text that doesn't parse, such as an unfilled
                // mask, is marked as required.
                if (DateTime.TryParse(frmEsp.mskDataNascimento.Text, out dtNasc))
                {
                    // A parsed value equal to DateTime.MinValue (year 1) or DateTime.MaxValue is
                    // also refused, because both bounds are exclusive.
                    if (!(dtNasc > DateTime.MinValue && dtNasc < DateTime.MaxValue))
                    {
                        frmEsp.mskDataNascimento.SetaErro(true, MSG_OBRIGATORIO);
                        notf.ShowNtf(TipoNotificacao.Erro);
                        ret_ok = false;
                    }
                }
                else
                {
                    frmEsp.mskDataNascimento.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                DateTime dtRegistro;
                // The exam date gets the same two checks as the birth date.
                if (DateTime.TryParse(frmEsp.mskDataDae16.Text, out dtRegistro))
                {
                    if (!(dtRegistro > DateTime.MinValue && dtRegistro < DateTime.MaxValue))
                    {
                        frmEsp.mskDataDae16.SetaErro(true, MSG_OBRIGATORIO);
                        notf.ShowNtf(TipoNotificacao.Erro);
                        ret_ok = false;
                    }
                }
                else
                {
                    frmEsp.mskDataDae16.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
            }
            return ret_ok;
        }

        /// <summary>
        /// Checks the fields the chosen request sends: the add-category set (the search's checks
        /// plus the hour) or the identity set for the other types. Failures are marked field by
        /// field with no early exit, and the result is true only when no check failed.
        /// </summary>
        bool ValidaCampos()
        {
            bool ret_ok = true;
            string MSG_OBRIGATORIO = "Campo obrigatório";
            // SelectedValue is read without a null test here; btnConcluirF_Click reads it again
            // after this method returns true.
            string id_tipo_dae = frmEsp.cboTpDae.Combo.SelectedValue.ToString();

            if (id_tipo_dae == "adicao_categoria")
            {
                if (frmEsp.ldrMunicipio16.Codigo == 0)
                {
                    frmEsp.ldrMunicipio16.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.txtCNH.Text.Length == 0)
                {
                    frmEsp.txtCNH.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.cmbCategoriaAtual.Combo.SelectedValue == null || (Enums.TipoDAE)frmEsp.cmbCategoriaAtual.Combo.SelectedValue == Enums.TipoDAE.Nenhum)
                {
                    frmEsp.cmbCategoriaAtual.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                DateTime dtNasc;
                if (DateTime.TryParse(frmEsp.mskDataNascimento.Text, out dtNasc))
                {
                    if (!(dtNasc > DateTime.MinValue && dtNasc < DateTime.MaxValue))
                    {
                        frmEsp.mskDataNascimento.SetaErro(true, MSG_OBRIGATORIO);
                        notf.ShowNtf(TipoNotificacao.Erro);
                        ret_ok = false;
                    }
                }
                else
                {
                    frmEsp.mskDataNascimento.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                DateTime dtRegistro;
                if (DateTime.TryParse(frmEsp.mskDataDae16.Text, out dtRegistro))
                {
                    if (!(dtRegistro > DateTime.MinValue && dtRegistro < DateTime.MaxValue))
                    {
                        frmEsp.mskDataDae16.SetaErro(true, MSG_OBRIGATORIO);
                        notf.ShowNtf(TipoNotificacao.Erro);
                        ret_ok = false;
                    }
                }
                else
                {
                    frmEsp.mskDataDae16.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }

                // Index 0 counts as no choice: the hour list starts with a placeholder entry
                // (Retorno3016.Read).
                if (frmEsp.cbHoras.Combo.SelectedIndex <= 0 || !Validacoes.ValidarHora(frmEsp.cbHoras.Combo.SelectedValue.ToString()))
                {
                    frmEsp.cbHoras.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
            }
            else
            {
                // Index 0 is the type list's first entry; it is refused as no choice, even though
                // its key leads into this branch.
                if (frmEsp.cboTpDae.Combo.SelectedIndex == 0)
                {
                    frmEsp.cboTpDae.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.txtIdentidade.Text.Length == 0)
                {
                    frmEsp.txtIdentidade.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                // Nenhum marks no choice. The CarregaDAE methods set it when the client's stored
                // value is empty or doesn't parse, so such a client needs a manual pick here.
                if (frmEsp.cboOrgaoExp.Combo.SelectedValue == null || (Enums.OrgaoExp)frmEsp.cboOrgaoExp.Combo.SelectedValue == Enums.OrgaoExp.Nenhum)
                {
                    frmEsp.cboOrgaoExp.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.cboUFOrgaoExp.Combo.SelectedValue == null || (Enums.UF)frmEsp.cboUFOrgaoExp.Combo.SelectedValue == Enums.UF.Nenhum)
                {
                    frmEsp.cboUFOrgaoExp.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                if (frmEsp.txtNome.Text.Length == 0)
                {
                    frmEsp.txtNome.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                // For CPF only emptiness is checked; its format is not tested here.
                if (frmEsp.txtCPF.Text.Length == 0)
                {
                    frmEsp.txtCPF.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
                
                // Codigo 0 means no municipality has been picked; the prefill sets the picker from
                // the client's address municipality.
                if (frmEsp.loaderForeignNewMunicipios.Codigo == 0)
                {
                    frmEsp.loaderForeignNewMunicipios.SetaErro(true, MSG_OBRIGATORIO);
                    notf.ShowNtf(TipoNotificacao.Erro);
                    ret_ok = false;
                }
            }            
            return ret_ok;
        }

        #region click bgWork
        /// <summary>
        /// Runs on a worker thread. It loads the operator from frm_parent._id_usuario, builds one
        /// Operacao3019 request, serializes it with the operator's credentials, sends it to IP on
        /// port 3334 and parses the reply as Retorno3019. When no exception escapes, e.Result is
        /// {reply or null, message}, which bgWorkDetran_RunWorkerCompleted reads by index.
        /// </summary>
        private void bgWorkDetran_DoWork(object sender, DoWorkEventArgs e)
        {
            // The indices follow the array built in btnConcluirF_Click; a different order there
            // would send fields under the wrong names.
            object[] args = e.Argument as object[];

            string identidade = (string)args[0];
            string orgao_exp = (string)args[1];
            string uf_orgao = (string)args[2];
            string nome = (string)args[3];
            string cpf = (string)args[4];
            string cod_municipio = (string)args[5];
            dlgBase frm = (dlgBase)args[6];

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            // getById runs on this worker thread. The user record supplies login, password, domain
            // and UF for the request.
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            // The login is user@domain in lower case. For example, USUARIO OPER01 and DOMINIO SEDE
            // give oper01@sede.
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3019> lista = new List<Operacao3019>();
            XmlControl dd = new XmlControl();
            Operacao3019.Operador3019 operador = new Operacao3019.Operador3019(usuario.USUARIO.ToLower(), usuario.SENHA);
            // A one-element list, because the XML writer takes a list and this request carries a
            // single record.
            lista.Add(new Operacao3019 { Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Identidade = identidade, OrgaoExpedidor = orgao_exp, UfExpedicao = uf_orgao, Nome = nome, Cpf = cpf, Municipio = cod_municipio });

            // Only the exact utf-8 declaration text with double quotes is removed; a declaration
            // written any other way would stay in the request.
            string xml_req = dd.Write<Operacao3019>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem;
            Byte[] bytes = null;

            // With no IP the socket is not touched: OK stays false and the message names the
            // parameter to set.
            if (IP != string.Empty)
            {
                // The request goes out UTF-8 encoded. Comunica reports success through OK and any
                // text through Mensagem.
                bytes= ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                // The reply is decoded as UTF-8, and NUL characters are dropped because XML text
                // cannot contain them.
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3019 retorno = null;
                try
                {
                    // A null reply and a parse exception both end in a null reply with a message,
                    // so the completion handler keeps the dialog open.
                    retorno = dd.Read<Retorno3019>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }
                // On OK, Mensagem holds whatever Comunica returned or one of the texts set above.
                // The completion handler shows a non-empty message even when the reply parsed.
                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        /// <summary>
        /// Same flow as bgWorkDetran_DoWork, using Operacao3018 and Retorno3018. The request
        /// properties here are named Orgao_Expedidor, Uf_Expedicao and CPF rather than
        /// OrgaoExpedidor, UfExpedicao and Cpf.
        /// </summary>
        private void bgWork18_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = e.Argument as object[];

            string identidade = (string)args[0];
            string orgao_exp = (string)args[1];
            string uf_orgao = (string)args[2];
            string nome = (string)args[3];
            string cpf = (string)args[4];
            string cod_municipio = (string)args[5];
            dlgBase frm = (dlgBase)args[6];

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3018> lista = new List<Operacao3018>();
            XmlControl dd = new XmlControl();
            Operacao3018.Operador3018 operador = new Operacao3018.Operador3018(usuario.USUARIO.ToLower(), usuario.SENHA);
            lista.Add(new Operacao3018 { Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Identidade = identidade, Orgao_Expedidor = orgao_exp, Uf_Expedicao = uf_orgao, Nome = nome, CPF = cpf, Municipio = cod_municipio });

            string xml_req = dd.Write<Operacao3018>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem="";
            Byte[] bytes=null;

            if (IP != string.Empty)
            {
                bytes = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3018 retorno = null;
                try
                {
                    // bgWork18_RunWorkerCompleted treats any non-null Retorno3018 as success.
                    retorno = dd.Read<Retorno3018>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }
                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        /// <summary>
        /// Same flow as bgWork18_DoWork, using Operacao3023 and Retorno3023. The six DoWork
        /// handlers share every step except the request and reply types, so a change to a shared
        /// step has to be made in each of them.
        /// </summary>
        private void bgWork23_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = e.Argument as object[];

            string identidade = (string)args[0];
            string orgao_exp = (string)args[1];
            string uf_orgao = (string)args[2];
            string nome = (string)args[3];
            string cpf = (string)args[4];
            string cod_municipio = (string)args[5];
            dlgBase frm = (dlgBase)args[6];

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3023> lista = new List<Operacao3023>();
            XmlControl dd = new XmlControl();
            Operacao3023.Operador3023 operador = new Operacao3023.Operador3023(usuario.USUARIO.ToLower(), usuario.SENHA);
            // The fixed Versao, IpInterno and MacAddress values go into every request exactly as
            // written.
            lista.Add(new Operacao3023 { Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Identidade = identidade, Orgao_Expedidor = orgao_exp, Uf_Expedicao = uf_orgao, Nome = nome, CPF = cpf, Municipio = cod_municipio });

            string xml_req = dd.Write<Operacao3023>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem="";
            Byte[] bytes=null;

            if (IP != string.Empty)
            {
                bytes = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3023 retorno = null;
                try
                {
                    retorno = dd.Read<Retorno3023>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }

                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        /// <summary>
        /// Same flow as bgWork18_DoWork, using Operacao3026 and Retorno3026.
        /// </summary>
        private void bgWork26_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = e.Argument as object[];

            string identidade = (string)args[0];
            string orgao_exp = (string)args[1];
            string uf_orgao = (string)args[2];
            string nome = (string)args[3];
            string cpf = (string)args[4];
            string cod_municipio = (string)args[5];
            dlgBase frm = (dlgBase)args[6];

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3026> lista = new List<Operacao3026>();
            XmlControl dd = new XmlControl();
            Operacao3026.Operador3026 operador = new Operacao3026.Operador3026(usuario.USUARIO.ToLower(), usuario.SENHA);
            lista.Add(new Operacao3026 { Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Identidade = identidade, Orgao_Expedidor = orgao_exp, Uf_Expedicao = uf_orgao, Nome = nome, CPF = cpf, Municipio = cod_municipio });

            string xml_req = dd.Write<Operacao3026>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem="";
            Byte[] bytes =null;

            if (IP != string.Empty)
            {
                bytes = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3026 retorno = null;
                
                try
                {
                    retorno = dd.Read<Retorno3026>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }

                // The {reply, message} shape must match what bgWork26_RunWorkerCompleted reads by
                // index.
                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        /// <summary>
        /// Same flow as bgWork18_DoWork, using Operacao3015 and Retorno3015.
        /// </summary>
        private void bgWork15_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = e.Argument as object[];

            string identidade = (string)args[0];
            string orgao_exp = (string)args[1];
            string uf_orgao = (string)args[2];
            string nome = (string)args[3];
            string cpf = (string)args[4];
            string cod_municipio = (string)args[5];
            dlgBase frm = (dlgBase)args[6];

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3015> lista = new List<Operacao3015>();
            XmlControl dd = new XmlControl();
            Operacao3015.Operador3015 operador = new Operacao3015.Operador3015(usuario.USUARIO.ToLower(), usuario.SENHA);
            lista.Add(new Operacao3015 { Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Identidade = identidade, Orgao_Expedidor = orgao_exp, Uf_Expedicao = uf_orgao, Nome = nome, CPF = cpf, Municipio = cod_municipio });

            string xml_req = dd.Write<Operacao3015>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem="";
            Byte[] bytes=null;

            if (IP != string.Empty)
            {
                bytes = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3015 retorno = null;
                
                try
                {
                    // A reply that deserializes to an object counts as success downstream,
                    // whatever it contains.
                    retorno = dd.Read<Retorno3015>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }

                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        /// <summary>
        /// Serves both the hour search and the add-category confirm. It unpacks nine arguments,
        /// picks operation 3016 or 3031 from the add-category flag, and sends an Operacao3016
        /// carrying municipality, CNH registration, birth date, category, exam date, hour and A/R
        /// type. The reply is parsed as Retorno3016 for both operation codes.
        /// </summary>
        private void bgWork16_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = e.Argument as object[];

            string cod_municipio = (string)args[0];
            string CNH = (string)args[1];
            string CATEGORIA = (string)args[2];
            string DT_NASCIMENTO = (string)args[3];
            string DT_EXAME = (string)args[4];
            string H_EXAME = (string)args[5];
            string TIPO_EXAME = (string)args[6];//R REMARCAÇÃO E A - AGENDAMENTO
            bool INSC_CATEGORIA = (bool)args[7];
            dlgBase frm = (dlgBase)args[8];
            // For example, rdbAdicao checked gives true and Operacao 3016; unchecked gives 3031,
            // still sent in the Operacao3016 shape.
            string Operacao = INSC_CATEGORIA ? "3016" : "3031";

            MenuBase.UsuariosControl ucontrol = new MenuBase.UsuariosControl();
            MenuBase.Usuarios usuario = (MenuBase.Usuarios)ucontrol.getById(frm_parent._id_usuario);
            string login = usuario.USUARIO.ToLower() + "@" + usuario.DOMINIO.ToLower();
            string senha = usuario.SENHA;
            string uf = usuario.UF;

            List<Operacao3016> lista = new List<Operacao3016>();
            XmlControl dd = new XmlControl();
            Operacao3016.Operador3016 operador = new Operacao3016.Operador3016(usuario.USUARIO.ToLower(), usuario.SENHA);
            // Registro carries the CNH text, and both dates are sent as typed in the masked
            // fields, with no reformatting.
            lista.Add(new Operacao3016 { Operacao = Operacao, Uf = uf, Usuario = login, Senha = senha, Versao = "1.0.0", IpInterno = "1.1.1.1.1", MacAddress = "HxH", _operador = operador, Municipio = cod_municipio, Registro = CNH, Data_nascimento = DT_NASCIMENTO, Categoria = CATEGORIA, Data_Exame = DT_EXAME, Hora_Exame = H_EXAME, Tipo = TIPO_EXAME });

            string xml_req = dd.Write<Operacao3016>(lista, usuario.USUARIO.ToLower(), usuario.SENHA);
            xml_req = xml_req.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

            bool OK = false;
            string Mensagem = "";
            Byte[] bytes = null;

            if (IP != string.Empty)
            {
                bytes = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(xml_req), out OK, out Mensagem, IP, "3334");
            }
            else
            {
                Mensagem = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";
            }

            if (OK)
            {
                string str = Encoding.UTF8.GetString(bytes);
                str = str.Replace("\0", "");
                Retorno3016 retorno = null;
                
                try
                {
                    // bgWork16_RunWorkerCompleted reads codigo_retorno and lsthora_exame from this
                    // object.
                    retorno = dd.Read<Retorno3016>(str);
                    if (retorno == null)
                    {
                        Mensagem = "Não foram encontrada informações de exames para o aluno";
                    }
                }
                catch (Exception)
                {
                    retorno = null;
                    Mensagem = "Erro na leitura";
                }

                e.Result = new object[] { retorno, Mensagem };
            }
            else
            {
                e.Result = new object[] { null, Mensagem };
            }
        }

        private void Carrega(string identidade, string orgao_exp, string uf_orgao, string nome, string cpf, string cod_municipio)
        {
        }
        #endregion

        #region click bgWork_Completo
        /// <summary>
        /// Runs on the UI thread. An exception thrown in DoWork becomes {null, its message}, and a
        /// non-empty message is shown as an error dialog. A null reply then enables groupBox1 and
        /// hides the overlay, leaving the dialog open for another try. A parsed reply closes the
        /// dialog with OK.
        /// </summary>
        private void bgWorkDetran_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            // For example, a socket exception in DoWork sets e.Error, so retorno becomes {null,
            // that message}, and the dialog stays open after showing it.
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }
            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            else
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();

                frmEsp.DialogResult = DialogResult.OK;
                frmEsp.Close();
            }
        }

        /// <summary>
        /// Same steps as bgWorkDetran_RunWorkerCompleted, except that on success obj_18.Conteudo
        /// takes _conteudo before the dialog closes.
        /// </summary>
        private void bgWork18_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }
            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            else
            {
                obj_18.Conteudo = _conteudo;

                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();

                frmEsp.DialogResult = DialogResult.OK;
                frmEsp.Close();
            }
        }

        /// <summary>
        /// A parsed reply, as in bgWork18_RunWorkerCompleted: the overlay goes and the dialog closes with OK.
        /// </summary>
        private void FechaComOk()
        {
            frmEsp.groupBox1.Enabled = true;
            ldgDetran.Hide();
            frmEsp.DialogResult = DialogResult.OK;
            frmEsp.Close();
        }

        /// <summary>
        /// Like bgWork18_RunWorkerCompleted: a parsed reply closes the dialog with OK.
        /// </summary>
        private void bgWork23_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }

            // A null reply comes from a failed socket call, an empty IP, a parse that gave null,
            // or an exception, and each of these is reported by the message shown above.
            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            FechaComOk();
        }

        /// <summary>
        /// Same steps as bgWork23_RunWorkerCompleted, applied to the 3026 reply.
        /// </summary>
        private void bgWork26_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }

            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            FechaComOk();
        }

        /// <summary>
        /// Same steps as bgWork23_RunWorkerCompleted, applied to the 3015 reply.
        /// </summary>
        private void bgWork15_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }

            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            FechaComOk();
        }

        /// <summary>
        /// Serves both the hour search and the add-category confirm. A reply whose codigo_retorno
        /// isn't P000 hides the overlay, shows that code's text through RetornoMensagem and returns
        /// with the dialog still open; for E034 it first binds the reply's hour list to cbHoras.
        /// P000, or no parsed reply, goes on to the common path: show any message, then stay open
        /// on null or close with OK.
        /// </summary>
        private void bgWork16_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _conteudo = null;
            object[] retorno = e.Error == null ? e.Result as object[] : new object[] { null, e.Error.Message };
            // The as cast yields null both for a failed request and for an exception result, so
            // those cases skip the code check.
            Retorno3016 ret = retorno[0] as Retorno3016;
            // For example, a search with an empty hour answered with E034 fills the hours and
            // keeps the dialog open, and a confirm answered with P000 reaches FechaComOk. A search
            // answered with P000 also reaches FechaComOk and closes the dialog.
            if (ret != null && ret.codigo_retorno != "P000")
            {
                ldgDetran.Hide();
                if ("E034".Equals(ret.codigo_retorno))
                {
                    // The user then picks an hour from this list before confirming; ValidaCampos
                    // refuses any selection at index 0 or below.
                    frmEsp.cbHoras.Combo.DataSource = ret.lsthora_exame;
                }
                RetornoMensagem rm1 = new RetornoMensagem(ret.codigo_retorno, frm);
                rm1.MensagemParaUsuario();
                return;
            }

            string Mensagem = retorno[1] as string;
            if (Mensagem != string.Empty)
            {
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }
            if (retorno[0] == null)
            {
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }
            FechaComOk();
        }
        #endregion
        #region Métodos herdados

        /// <summary>
        /// Hands the base a RetornoDAE wrapping _conteudo. It is rebuilt on each call, so it holds
        /// _conteudo as it is at that moment.
        /// </summary>
        protected override void CarregaObjeto()
        {
            obj = new RetornoDAE { Conteudo = this._conteudo };
        }

        protected override void CarregaTela()
        {
            // The base's Load has just cleared every combo to index -1 (.NET moves a bound combo
            // back to its first entry, Mono leaves it empty), so the type is set back to
            // "Selecione...", which ValidaCampos refuses with the field marked.
            frmEsp.cboTpDae.Combo.SelectedIndex = 0;
        }
        /// <summary>
        /// The type combo gets first focus; choosing a type is what shows and fills the tabs.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.cboTpDae.Focus();
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Prefills tab 0 from cli for the 19 request and does nothing when no client is held.
        /// Issuing body and UF are matched to enum member names after upper-casing; empty or
        /// unmatched values select Nenhum, which ValidaCampos refuses. The municipality is taken
        /// from the client's address.
        /// </summary>
        void CarregaDAE19()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                frmEsp.txtIdentidade.Text = cli.Registro;

                if (cli.RegistroOrgao!="")
                {
                    Enums.OrgaoExp orgaoExp;

                    // Enum.TryParse also accepts numeric text, which parses to the enum value with
                    // that number.
                    if (Enum.TryParse<Enums.OrgaoExp>(cli.RegistroOrgao.ToUpper(),out orgaoExp))
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = orgaoExp;
                    }
                    else
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum ;
                    }
                }
                else
                {
                    frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                }
                if (cli.RegistroUf != "")
                {
                    Enums.UF uf;
                    if (Enum.TryParse<Enums.UF>(cli.RegistroUf.ToUpper(), out uf))
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = uf;
                    }
                    else
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                }

                frmEsp.txtNome.Text = cli.Nome.ToString();
                frmEsp.txtCPF.Text = cli.Inscricao;
                MunicipioControl mc = new MunicipioControl();
                // getById receives the address municipality id, and SetaValor shows the result in
                // the same picker that ValidaCampos checks for Codigo 0.
                Municipio m = (Municipio)mc.getById(cli.EndCompleto.IDMunicipios);
                frmEsp.loaderForeignNewMunicipios.SetaValor(m);
            }
        }

        /// <summary>
        /// Same prefill as CarregaDAE19, run when exame_primeira is chosen. Each of the five
        /// identity types has its own copy, so a change to the mapping must be repeated in all of
        /// them.
        /// </summary>
        void CarregaDAE18()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                frmEsp.txtIdentidade.Text = cli.Registro;

                if (cli.RegistroOrgao != "")
                {
                    Enums.OrgaoExp orgaoExp;

                    if (Enum.TryParse<Enums.OrgaoExp>(cli.RegistroOrgao.ToUpper(), out orgaoExp))
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = orgaoExp;
                    }
                    else
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                }

                if (cli.RegistroUf != "")
                {
                    Enums.UF uf;
                    if (Enum.TryParse<Enums.UF>(cli.RegistroUf.ToUpper(), out uf))
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = uf;
                    }
                    else
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                }

                frmEsp.txtNome.Text = cli.Nome.ToString();
                frmEsp.txtCPF.Text = cli.Inscricao;
                MunicipioControl mc = new MunicipioControl();
                Municipio m = (Municipio)mc.getById(cli.EndCompleto.IDMunicipios);
                frmEsp.loaderForeignNewMunicipios.SetaValor(m);
            }
        }

        /// <summary>
        /// Same prefill as CarregaDAE19, run when expedicao_licenca is chosen.
        /// </summary>
        void CarregaDAE23()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                frmEsp.txtIdentidade.Text = cli.Registro;

                if (cli.RegistroOrgao != "")
                {
                    Enums.OrgaoExp orgaoExp;

                    if (Enum.TryParse<Enums.OrgaoExp>(cli.RegistroOrgao.ToUpper(), out orgaoExp))
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = orgaoExp;
                    }
                    else
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                }

                if (cli.RegistroUf != "")
                {
                    Enums.UF uf;
                    if (Enum.TryParse<Enums.UF>(cli.RegistroUf.ToUpper(), out uf))
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = uf;
                    }
                    else
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                }

                frmEsp.txtNome.Text = cli.Nome.ToString();
                frmEsp.txtCPF.Text = cli.Inscricao;
                MunicipioControl mc = new MunicipioControl();
                Municipio m = (Municipio)mc.getById(cli.EndCompleto.IDMunicipios);
                frmEsp.loaderForeignNewMunicipios.SetaValor(m);
            }
        }

        /// <summary>
        /// Same prefill as CarregaDAE19, run when alteracao_dados is chosen.
        /// </summary>
        void CarregaDAE26()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                frmEsp.txtIdentidade.Text = cli.Registro;

                if (cli.RegistroOrgao != "")
                {
                    Enums.OrgaoExp orgaoExp;

                    if (Enum.TryParse<Enums.OrgaoExp>(cli.RegistroOrgao.ToUpper(), out orgaoExp))
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = orgaoExp;
                    }
                    else
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                }

                if (cli.RegistroUf != "")
                {
                    Enums.UF uf;
                    if (Enum.TryParse<Enums.UF>(cli.RegistroUf.ToUpper(), out uf))
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = uf;
                    }
                    else
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                }

                frmEsp.txtNome.Text = cli.Nome.ToString();
                frmEsp.txtCPF.Text = cli.Inscricao;
                MunicipioControl mc = new MunicipioControl();
                Municipio m = (Municipio)mc.getById(cli.EndCompleto.IDMunicipios);
                frmEsp.loaderForeignNewMunicipios.SetaValor(m);
            }
        }

        /// <summary>
        /// Same prefill as CarregaDAE19, run when inscricao_exame_habilitacao is chosen.
        /// </summary>
        void CarregaDAE15()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                frmEsp.txtIdentidade.Text = cli.Registro;

                if (cli.RegistroOrgao != "")
                {
                    Enums.OrgaoExp orgaoExp;

                    if (Enum.TryParse<Enums.OrgaoExp>(cli.RegistroOrgao.ToUpper(), out orgaoExp))
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = orgaoExp;
                    }
                    else
                    {
                        frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboOrgaoExp.Combo.SelectedValue = Enums.OrgaoExp.Nenhum;
                }

                if (cli.RegistroUf != "")
                {
                    Enums.UF uf;
                    if (Enum.TryParse<Enums.UF>(cli.RegistroUf.ToUpper(), out uf))
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = uf;
                    }
                    else
                    {
                        frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                    }
                }
                else
                {
                    frmEsp.cboUFOrgaoExp.Combo.SelectedValue = Enums.UF.Nenhum;
                }

                frmEsp.txtNome.Text = cli.Nome.ToString();
                frmEsp.txtCPF.Text = cli.Inscricao;
                MunicipioControl mc = new MunicipioControl();
                Municipio m = (Municipio)mc.getById(cli.EndCompleto.IDMunicipios);
                frmEsp.loaderForeignNewMunicipios.SetaValor(m);
            }
        }

        /// <summary>
        /// Prefills tab 1 for add-category with category, birth date, CNH and the birthplace
        /// municipality (IDMunicipiosNaturalidade, not the address municipality used on tab 0).
        /// </summary>
        void CarregaDAE16()
        {
            if (cli != null && cli.IDClientes != 0)
            {
                // An empty stored category selects the list's first entry; any other text is
                // converted by StringToEnum and selected by value.
                if (cli.CnhCategoria == string.Empty)
                {
                    frmEsp.cmbCategoriaAtual.Combo.SelectedIndex = 0;
                }
                else
                {
                    frmEsp.cmbCategoriaAtual.Combo.SelectedValue = EnumsCNHSystemHelper.StringToEnum<Enums.CategoriasCNH>(cli.CnhCategoria);
                }
                
                // ToShortDateString follows the current culture, matching the DateTime.TryParse
                // that the validation methods run on this field.
                frmEsp.mskDataNascimento.Text = cli.Nascimento.ToShortDateString();
                frmEsp.txtCNH.Text = cli.Cnh;

                MunicipioControl mc = new MunicipioControl();
                Municipio m = (Municipio)mc.getById(cli.IDMunicipiosNaturalidade);
                frmEsp.ldrMunicipio16.SetaValor(m);

            }
        }
        #endregion

        #region Classes herdadas do busMaster para controle da Bean e do DataTable

        /// <summary>
        /// Result object the base receives from CarregaObjeto. It holds only the byte content and
        /// has no key (GetPK returns 0 and SetPK ignores its value). CarregaObjeto builds this
        /// class for every request type, so it reports the 19 request's description whichever type
        /// ran.
        /// </summary>
        public class RetornoDAE : busMaster
        {
            public byte[] Conteudo {get; set;}

            public RetornoDAE()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - EXAME DE DIREÇÃO OU REPETÊNCIA";
            }

            public override int GetPK()
            {
                return 0;
            }

            /// <summary>
            /// Exposes the content as a one-element array.
            /// </summary>
            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }
        
        /// <summary>
        /// Same shape as RetornoDAE, described as the add-category request; the public obj_16 field
        /// is one of these.
        /// </summary>
        public class RetornoDAE16 : busMaster
        {
            public byte[] Conteudo { get; set; }

            public RetornoDAE16()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - ADIÇÃO DE CATEGORIA";
            }

            public override int GetPK()
            {
                return 0;
            }

            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same shape for the 3018 request; obj_18 is the only instance whose Conteudo this class
        /// assigns.
        /// </summary>
        public class RetornoDAE18 : busMaster
        {
            public byte[] Conteudo { get; set; }

            public RetornoDAE18()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - EXAME LEGISL/REPET.-PRIMEIRA HABILITAÇÃO";
            }

            public override int GetPK()
            {
                return 0;
            }

            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same shape, described as the learner-licence request; obj_23 holds one.
        /// </summary>
        public class RetornoDAE23 : busMaster
        {
            public byte[] Conteudo { get; set; }

            public RetornoDAE23()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - EXPEDIÇÃO DE LICENÇA DE APRENDIZAGEM";
            }

            public override int GetPK()
            {
                return 0;
            }

            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same shape, described as the data-change request; obj_26 holds one.
        /// </summary>
        public class RetornoDAE26 : busMaster
        {
            public byte[] Conteudo { get; set; }

            public RetornoDAE26()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - ALTERAÇÃO DE DADOS DA HABILITAÇÃO";
            }

            public override int GetPK()
            {
                return 0;
            }

            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same shape, described as the exam-registration request; obj_15 holds one.
        /// </summary>
        public class RetornoDAE15 : busMaster
        {
            public byte[] Conteudo { get; set; }

            public RetornoDAE15()
            {
            }

            #region implementaçao da interface(obrigatorio) - esses metodos sao chamados
            public override string GetDescription()
            {
                return "DAE - Inscrição para exame de habilitação";
            }

            public override int GetPK()
            {
                return 0;
            }

            public override object[] GetValues()
            {
                return new object[] { Conteudo };
            }

            public override void SetPK(int Valor)
            {
            }
            #endregion
        }

        /// <summary>
        /// Pairs a result type with ControlMaster: it sets no validation rules, sets TipoBean to
        /// the matching result class and sets no database type.
        /// </summary>
        public class RetornoDAEControl : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                // An empty list, so the base finds no validation rules for these results.
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE);
            }

            public override void SetTipoObjDB()
            {
            }
        }

        /// <summary>
        /// Same as RetornoDAEControl, for RetornoDAE16.
        /// </summary>
        public class RetornoDAE16Control : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE16);
            }

            public override void SetTipoObjDB()
            {
            }
        }

        /// <summary>
        /// Same as RetornoDAEControl, for RetornoDAE18.
        /// </summary>
        public class RetornoDAE18Control : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE18);
            }

            public override void SetTipoObjDB()
            {
            }
        }

        /// <summary>
        /// Same as RetornoDAEControl, for RetornoDAE23.
        /// </summary>
        public class RetornoDAE23Control : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE23);
            }

            public override void SetTipoObjDB()
            {
            }
        }

        /// <summary>
        /// Same as RetornoDAEControl, for RetornoDAE26.
        /// </summary>
        public class RetornoDAE26Control : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE26);
            }

            public override void SetTipoObjDB()
            {
            }
        }

        /// <summary>
        /// Same as RetornoDAEControl, for RetornoDAE15.
        /// </summary>
        public class RetornoDAE15Control : ControlMaster
        {
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
            }

            public override void SetTipoBean()
            {
                TipoBean = typeof(RetornoDAE15);
            }

            public override void SetTipoObjDB()
            {
            }
        }



        #endregion
    }
}
