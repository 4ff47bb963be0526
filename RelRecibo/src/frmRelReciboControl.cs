/*
 * Drives the receipt report screen. It wires the form's buttons and grid to its handlers, loads
 * and saves the current user's receipt print settings, and turns valid form input into a stored
 * receipt. On preview, the inputs are checked, the settings are saved through SalvarMargens, the
 * receipt is written and read back, and the grid is searched again. With letterhead paper checked,
 * GeraRecibo then opens a maximized frmGeraRecibo using the saved layout and the preview is
 * cancelled; otherwise the preview is left to proceed with the report chosen by ChangeRpt.
 * objConfigRecibo is shared by CarregaMargens, SalvarMargens and the preview handler.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using PrintCnhSystem;
using blCnhSystem;
using MenuBase;
using Dialogos;
using System.Drawing.Printing;
using BaseForm;
using System.Drawing;
using Util;
using BLBase;

namespace RelRecibo
{
    public class frmRelReciboControl : RelatorioControlMaster, IRelRecibo
    {
        private frmRelRecibo frmEsp;
        /// <summary>
        /// True only while btnConsultar_Click runs, so gridRecibos_BeforeRefresh can tell a user
        /// search apart from other refreshes.
        /// </summary>
        private bool Pesquisando;
        private Recibo ObjRecibo;
        /// <summary>
        /// Loaded in the constructor only when carregaMargens is true, and reloaded by the preview
        /// handler before saving; CarregaMargens and SalvarMargens both work on this object.
        /// </summary>
        private ConfiguracoesRecibo objConfigRecibo;
        private bool carregaMargens;
        /// <summary>
        /// Set in GeraRecibo from the IMPRIME_ITENS_RECIBO parameter and passed on to
        /// frmGeraRecibo.
        /// </summary>
        private bool imprimeItensRecibo;

        public frmRelReciboControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc, bool carregaMargens = true)
            : base(frm, TextoTela, rptDoc, "Visualização de recibos")
        {
            frmEsp = (frmRelRecibo)frm;
            frmEsp.ldrCliente.ConfigPesquisa = new ConfigPesqCliente();
            frmEsp.gridRecibos.BeforeRefresh += gridRecibos_BeforeRefresh;
            frmEsp.btnConsultar.Click += btnConsultar_Click;
            frmEsp.btnVisualizar.PreviewClick += btnVisualizar_PreviewClick;
            frmEsp.btnImprimirTermica.Click += btnImprimirTermica_Click;

            frmEsp.chkImprimePapelTimbrado.CheckedChanged += chkImprimePapelTimbrado_CheckedChanged;
            frmEsp.btnInfTamFolha.Click += btnInfTamFolha_Click;
            frmEsp.btnInfMargens.Click += btnInfMargens_Click;
            frmEsp.btnInfLayout.Click += btnInfLayout_Click;

            ObjRecibo = new Recibo();
            Pesquisando = false;

            this.carregaMargens = carregaMargens;

            frmEsp.btnImprimirTermica.Visible = true;
            frmEsp.btnImprimirTermica.Enabled = true;

            frmEsp.Size = new Size(780, 575);

            // When this is skipped, objConfigRecibo stays null and the fields keep their designer
            // values until a preview reloads the settings.
            if (carregaMargens)
            {
                objConfigRecibo = new ConfiguracoesReciboControl().dbGetByIDUsuarios(frmEsp._id_usuario);
                CarregaMargens();
            }
        }

        /// <summary>
        /// Each of the three info buttons opens a non-modal dlgInformacao for its own topic,
        /// centred on the report form.
        /// </summary>
        void btnInfLayout_Click(object sender, EventArgs e)
        {
            var dlg = new dlgInformacao("Layout");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            dlg.Show();
        }

        void btnInfMargens_Click(object sender, EventArgs e)
        {
            var dlg = new dlgInformacao("Margens");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            dlg.Show();
        }

        void btnInfTamFolha_Click(object sender, EventArgs e)
        {
            var dlg = new dlgInformacao("Folha");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            dlg.Show();
        }

        public void GeraRecibo(Usuarios usuario, DateTime dtGeracao, double valor, string descricao, string CPFAluno, int Qtd, int id_origem, string chaveOrigem)
        {
            // A primary key of 0 means the user has no stored settings, so the method stops with
            // an error dialog before building anything.
            var objconfig = new ConfiguracoesReciboControl().dbGetByIDUsuarios(usuario.GetPK());

            // Item printing is enabled only when the parameter's text is exactly "S"; any other
            // value turns it off.
            imprimeItensRecibo = new ParametrosControl().GetByChave("IMPRIME_ITENS_RECIBO", VariaveisSistema.IdUsuarios).Valor.ToString() == "S";

            if (objconfig.GetPK() == 0)
            {
                DialogosCl.Show("As configurações de impressão do recibo nao foram definidas.", "Atenção", System.Drawing.Color.FromArgb(255, 235, 235, 235), TpDialogo.Erro);
                return;
            }

            var recibo = new Recibo();

            recibo.DataHoraGeracao = dtGeracao;
            recibo.Valor = valor;
            recibo.Descricao = descricao;
            // The client is found by CPF, and that client's ID becomes the receipt's payer.
            recibo.IDAluno = new ClientesControl().GetByCPF(CPFAluno, true).IDClientes;

            recibo.IDOrigem = id_origem;
            recibo.ChaveOrigem = chaveOrigem;

            // The receipt is not written here. It is handed to frmGeraRecibo along with every
            // layout setting, and the stored font code is turned into a scale through FatorFonte.
            new frmGeraRecibo(usuario, recibo, Qtd, objconfig.QtdeItensLinha, objconfig.EspacoHorizontal, objconfig.Altura, objconfig.Largura,
                objconfig.MargemEsquerda, objconfig.MargemDireita, objconfig.MargemInferior, objconfig.MargemSuperior, FatorFonte(objconfig.TamanhoFonte),
                objconfig.EspacoVertical, objconfig.ImprimeCabecalho == "S", imprimeItensRecibo) { WindowState = FormWindowState.Maximized }.Show();

            return;
        }

        private void chkImprimePapelTimbrado_CheckedChanged(object sender, EventArgs e)
        {
            var bTam = frmEsp.grpTamFolha;
            var bLayout = frmEsp.grpLayout;
            var bMargem = frmEsp.grpMargens;
            var bCab = frmEsp.chkImprimeCabecalho;

            // Letterhead paper gates the layout inputs: the sheet size, layout and margin groups
            // and the header checkbox are enabled only while it is checked.
            bLayout.Enabled = bMargem.Enabled = bCab.Enabled = frmEsp.chkImprimePapelTimbrado.Checked;
            bTam.Enabled = bLayout.Enabled;
            bMargem.Enabled = bLayout.Enabled;
        }

        private void btnImprimirTermica_Click(object sender, EventArgs e)
        {
            ProcessarDireto();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The flag brackets the search so that the BeforeRefresh handler resets the query id
            // only for this refresh.
            Pesquisando = true;
            frmEsp.gridRecibos.Pesquisar();
            AtualizaEnable();
            Pesquisando = false;
        }

        public void CarregaMargens()
        {
            frmEsp.txtTop.Text = objConfigRecibo.MargemSuperior.ToString();
            frmEsp.txtBot.Text = objConfigRecibo.MargemInferior.ToString();
            frmEsp.txtDireita.Text = objConfigRecibo.MargemDireita.ToString();
            frmEsp.txtEsquerda.Text = objConfigRecibo.MargemEsquerda.ToString();
            frmEsp.mskAlturaFolha.Text = objConfigRecibo.Altura.ToString();
            frmEsp.mskLarguraFolha.Text = objConfigRecibo.Largura.ToString();
            frmEsp.chkImprimeCabecalho.Checked = objConfigRecibo.ImprimeCabecalho == "S";
            frmEsp.chkImprimePapelTimbrado.Checked = objConfigRecibo.PapelTimbrado == "S";
            frmEsp.mskEspacoHorizontal.Text = objConfigRecibo.EspacoHorizontal.ToString();
            frmEsp.mskEspacoVertical.Text = objConfigRecibo.EspacoVertical.ToString();
            frmEsp.mskItensLinha.Text = objConfigRecibo.QtdeItensLinha.ToString();
            // For codes 0 to 2, exactly one font button ends up pressed; any other code leaves all
            // three released.
            frmEsp.tgbA0.Pressed = objConfigRecibo.TamanhoFonte == 0;
            frmEsp.tgbA1.Pressed = objConfigRecibo.TamanhoFonte == 1;
            frmEsp.tgbA2.Pressed = objConfigRecibo.TamanhoFonte == 2;
        }

        public bool SalvarMargens()
        {
            // Each margin is written both to the stored settings and to the inherited Margin
            // properties.
            objConfigRecibo.MargemSuperior = MarginTop = Util.Util.ParseInt(frmEsp.txtTop.Text);
            objConfigRecibo.MargemDireita = MarginRight = Util.Util.ParseInt(frmEsp.txtDireita.Text);
            objConfigRecibo.MargemInferior = MarginBot = Util.Util.ParseInt(frmEsp.txtBot.Text);
            objConfigRecibo.MargemEsquerda = MarginLeft = Util.Util.ParseInt(frmEsp.txtEsquerda.Text);

            objConfigRecibo.Altura = Util.Util.ParseFloat(frmEsp.mskAlturaFolha.Text);
            objConfigRecibo.Largura = Util.Util.ParseFloat(frmEsp.mskLarguraFolha.Text);
            objConfigRecibo.ImprimeCabecalho = frmEsp.chkImprimeCabecalho.Checked ? "S" : "N";
            objConfigRecibo.PapelTimbrado = frmEsp.chkImprimePapelTimbrado.Checked ? "S" : "N";
            objConfigRecibo.EspacoHorizontal = Util.Util.ParseFloat(frmEsp.mskEspacoHorizontal.Text);
            objConfigRecibo.EspacoVertical = Util.Util.ParseFloat(frmEsp.mskEspacoVertical.Text);
            objConfigRecibo.QtdeItensLinha = Util.Util.ParseInt(frmEsp.mskItensLinha.Text);
            // The first pressed button sets the code (A0 gives 0, A1 gives 1, A2 gives 2). When
            // none is pressed the code falls back to 1, which FatorFonte maps to a scale of 1.
            objConfigRecibo.TamanhoFonte = frmEsp.tgbA0.Pressed ? 0 : frmEsp.tgbA1.Pressed ? 1 : frmEsp.tgbA2.Pressed ? 2 : 1;
            objConfigRecibo.IDUsuarios = frmEsp._id_usuario;

            var ctl = new ConfiguracoesReciboControl();

            ctl.PopulaValidacoes(objConfigRecibo);

            // Validation errors block saving only while letterhead paper is checked; otherwise the
            // settings are written as they are.
            if (objConfigRecibo.Validacoes.Count > 0 && frmEsp.chkImprimePapelTimbrado.Checked)
            {
                new VisualErrorManager().AtribuiErros(frmEsp, ctl, objConfigRecibo);
                return false;
            }

            ctl.write(objConfigRecibo);

            return true;
        }

        private void gridRecibos_BeforeRefresh(object sender, EventArgs e)
        {
            // During a user search, the query's id is set to 0 before the grid reloads.
            if (Pesquisando)
                ((blCnhSystem.MontaQuerys.MontaQueryRelRecibo)frmEsp.gridRecibos.MQuery).id = 0;
        }

        private void btnVisualizar_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every required field is checked before deciding, so all empty fields are flagged at
            // once rather than only the first.
            frmEsp.ctlNtf.Close();
            var valid = true;
            if (frmEsp.ldrCliente.Codigo == 0)
            {
                valid = false;
                frmEsp.ldrCliente.SetaErro(true, "Campo obrigatório");
            }
            if (string.IsNullOrEmpty(frmEsp.txtDescricao.Text))
            {
                valid = false;
                frmEsp.txtDescricao.SetaErro(true, "Campo obrigatório");
            }
            if (string.IsNullOrEmpty(frmEsp.mskValor.ValorString))
            {
                valid = false;
                frmEsp.mskValor.SetaErro(true, "Campo obrigatório");
            }
            float result;
            // The value must parse as a float; the double.Parse further down relies on this check
            // having passed.
            if (!string.IsNullOrEmpty(frmEsp.mskValor.ValorString))
            {
                if (!float.TryParse(frmEsp.mskValor.ValorString, out result))
                {
                    valid = false;
                    frmEsp.mskValor.SetaErro(true, "Formato inválido");
                }
            }
            if (!valid)
                frmEsp.ctlNtf.ShowNtf(NorviTro.TipoNotificacao.Erro);

            // An invalid form cancels the preview here; a valid one can still be cancelled further
            // down.
            e.Cancel = !valid;
            if (valid)
            {
                var ctl = new ReciboControl();
                var data = Functions.GetDataHoraAtual();

                ObjRecibo = new Recibo()
                {
                    IDRecibo = 0,
                    IDAluno = frmEsp.ldrCliente.Codigo,
                    Descricao = frmEsp.txtDescricao.Text,
                    Valor = double.Parse(frmEsp.mskValor.ValorString),
                    DataHoraGeracao = data
                };

                // Reloading here gives SalvarMargens a settings object even when the constructor
                // skipped loading one.
                objConfigRecibo = new ConfiguracoesReciboControl().dbGetByIDUsuarios(frmEsp._id_usuario);

                if (SalvarMargens())
                {
                    // The receipt is saved only once the settings are accepted, and then read
                    // back.
                    ObjRecibo = (Recibo)ctl.getById(ctl.write(ObjRecibo));

                    // A key of 0 after the read-back means the receipt was not stored, and this is
                    // raised as an exception rather than shown on the form.
                    if (ObjRecibo.GetPK() == 0)
                        throw new Exception("Não gerou recibo");

                    // Runs the search again so the new receipt appears in the grid.
                    btnConsultar_Click(sender, e);

                    if (frmEsp.chkImprimePapelTimbrado.Checked)
                    {
                        var cliente = ((Clientes)new ClientesControl().getById(ObjRecibo.IDAluno));
                        // The letterhead path passes a quantity of 2, origin 0 and an empty origin
                        // key, so item printing finds no items and the plain receipt is drawn. The
                        // preview is then cancelled.
                        GeraRecibo((Usuarios)new UsuariosControl().getById(frmEsp._id_usuario),
                            ObjRecibo.DataHoraGeracao, ObjRecibo.Valor, ObjRecibo.Descricao, cliente.Inscricao, 2, 0, "");
                        e.Cancel = true;

                        return;
                    }
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Maps the stored font code to a scale: 0 gives 1.3, 1 gives 1.0, 2 gives 0.7, and any
        /// other code gives 1.0.
        /// </summary>
        private static float FatorFonte(int TamanhoFonte)
        {
            if (TamanhoFonte == 0)
                return 1.3f;

            if (TamanhoFonte == 1)
                return 1f;

            if (TamanhoFonte == 2)
                return 0.7f;


            return 1f;
        }

        protected override void CarregaParametros()
        {
            // Report parameters are taken straight from the form. The Data parameter spells out
            // the month name in the current culture.
            AtribuiParametro("clientes", frmEsp.ldrCliente.Descricao.ToString());
            AtribuiParametro("descricao", frmEsp.txtDescricao.Text);
            AtribuiParametro("valor", frmEsp.mskValor.ValorString);
            var usuario = (Usuarios)new UsuariosControl().getById(frm._id_usuario);
            AtribuiParametro("id_usuario", usuario.ID_USUARIOS.ToString());
            AtribuiParametro("Data", DateTime.Now.ToString("dd 'de' MMMM, yyyy"));
            
            ObjRecibo = new Recibo();
        }

        protected override void CarregaOrdenacoes()
        {
        }

        /// <summary>
        /// The preview count is the number of rows the grid currently holds.
        /// </summary>
        protected override int GetQtdPreview()
        {
            return frmEsp.gridRecibos.QtdRegistros;
        }

        protected override void ChangeRpt()
        {
            // The thermal checkbox selects the thermal layout; otherwise RelReciboNew is used. A
            // new report object is created on every call.
            if (frmEsp.chkTermica.Checked)
            {
                _rptDoc = new RelRecibo_Termica();
            }
            else
            {
                _rptDoc = new RelReciboNew();
            }
        }
    }
}
