/*
 * Drives the instructor registration screen on top of the base cadastro controller. It casts the
 * generic form to frmInstrutores, binds combos to enum lists and wires the screen's buttons and
 * grids. CarregaTela copies the Colaboradores held in obj into the editor fields, and
 * CarregaObjeto builds a new Colaboradores from those fields. Schedules stay in the grid's list
 * until CarregaObjeto copies them into the object. Vehicle links and deleted contacts are written
 * at once. Contacts confirmed in the dialog wait in colcont, are shown merged with the stored
 * ones, and are written in CarregaTela.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mensagens;
using Util;

namespace Instrutores
{
    /// <summary>
    /// Classes de controle dos objetos do tipo Colaborador.
    /// </summary> 
    public class frmInstrutoresControl : BaseForm.CadControlMaster
    {
        /// <summary>
        /// The same form the base receives, cast to its concrete type by Inicializador; every field
        /// access in this class goes through it, so Inicializador must run before any other member
        /// touches it.
        /// </summary>
        private frmInstrutores frmEsp;

        #region Variáveis

        /// <summary>
        /// Controller of the fingerprint capture dialog, rebuilt on every click of the scanner
        /// picture.
        /// </summary>
        private UtilCNHSystem.dlgCapturaBiometriaControl dlgAbCrl;

        /// <summary>
        /// Stored version of the contact last confirmed in the edit dialog, fetched by id_edit;
        /// RecarregarContatos passes it to Remove on the merged contact list, and it stays null
        /// until a contact has been edited.
        /// </summary>
        blCnhSystem.ColaboradoresContatos cliedit;

        /// <summary>
        /// Key of the contact picked in EditaContato, used only to fetch cliedit.
        /// </summary>
        int id_edit;
        #endregion

        /// <summary>
        /// Builds the plate combo's source: a placeholder Veiculos whose Placa is "Selecione..." at
        /// index 0, then the vehicles from VeiculosControl. btnAddVeiculo_Click compares the combo
        /// text against that placeholder and resets SelectedIndex to 0 to return to it.
        /// </summary>
        protected List<BLBase.busMaster> GetComboEntidadeList()
        {
            List<BLBase.busMaster> colVeiculos = new List<BLBase.busMaster>();
            colVeiculos.Add(new blCnhSystem.Veiculos { Placa = "Selecione..." });
            colVeiculos.AddRange(new blCnhSystem.VeiculosControl("").GetVeiculos());

            return colVeiculos;
        }

        /// <summary>
        /// Fingerprint flag copied into Biometria by CarregaObjeto: '1' after a successful capture
        /// or when the loaded record has '1', otherwise '0'; clear sets it back to '0'.
        /// </summary>
        private char biometria_aux = '0';

    


        /// <summary>
        /// Last contact confirmed in either contact dialog; CarregaTela writes pending contacts
        /// only while this is non-null.
        /// </summary>
        blCnhSystem.ColaboradoresContatos contato;
        /// <summary>
        /// Set to true when a contact dialog returns Yes; CarregaTela needs it to write pending
        /// contacts.
        /// </summary>
        bool salvar;
       

        /// <summary>
        /// Read in a field initializer, so the parameter lookup by user id runs before the
        /// constructor body; only the value "S" turns on the fingerprint controls.
        /// </summary>
        private string CAPTURA_BIOMETRIA = Util.Util.ParseString((new blCnhSystem.ParametrosControl()).GetByChave("CAPTURA_BIOMETRIA",MenuBase.VariaveisSistema.IdUsuarios).Valor);

              /// <summary>
              /// Contacts confirmed in the dialogs but not yet written; RecarregarContatos appends
              /// them to the stored ones for display.
              /// </summary>
              public List<blCnhSystem.ColaboradoresContatos> colcont = new List<blCnhSystem.ColaboradoresContatos>();
              /// <summary>
              /// Inicializador runs first because the next lines reach controls through frmEsp.
              /// When Inicia_Dados is true, the editor opens straight away on the data already in
              /// obj.
              /// </summary>
              public frmInstrutoresControl(BaseForm.frmCadastroBaseNew frm, BLBase.busMaster obj, BLBase.ControlMaster objControl, int RegistrosPorPagina, BLBase.CamposDataGrid[] CamposGrid, BLBase.TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<NorviTro.CamposRelatorio> Cr, string NomeRelatorio, bool Inicia_Dados)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, Cr, NomeRelatorio)
        {
            Inicializador(frm);
            // An empty list rather than null, so GetColHorarios returns the list the grid is bound
            // to and schedules added to it belong to the grid.
            frmEsp.dtgHorarios.DataSource = new List<blCnhSystem.ColaboradoresHorarios>();
            frmEsp.crgEndereco.CarregaEndereco_Load(null, null);

            if (Inicia_Dados) 
            {
                IniciaComDados();
            }
        }

        /// <summary>
        /// Iniciado caso a tela de Colaborador seja iniciada com dados.
        /// </summary>
        public  void IniciaComDados()
        {
            // Fills the fields before the editor is shown.
            CarregaTela();
            frm.btnFecharEditor.Text = "Fechar";
            // Reads, by reflection, the private static key Control uses for Click and the
            // protected Events list of the close button, so that every Click handler attached
            // earlier can be taken off.
            object eventClick = typeof(System.Windows.Forms.Control).GetField("EventClick", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(frm.btnFecharEditor);
            System.ComponentModel.EventHandlerList eventHandlerList = (System.ComponentModel.EventHandlerList)frm.btnFecharEditor.GetType().GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm.btnFecharEditor, null);
            // The indexer returns the combined delegate for the Click key, so one RemoveHandler
            // call detaches all earlier handlers together.
            eventHandlerList.RemoveHandler(eventClick, eventHandlerList[eventClick]);
            // With the earlier handlers gone, the close button now only closes the whole form
            // through FechaInstrutores.
            frm.btnFecharEditor.Click += new EventHandler(FechaInstrutores);
            ShowEditor();
        }

        /// <summary>
        /// Método que fecha a tela de instrutores
        /// </summary>
        private void FechaInstrutores(object sender, EventArgs e)
        {
            // Closes the host form itself, not just the editor panel.
            frm.Close();
        }

        /// <summary>
        /// Inicializador da Tela de Instrutores.
        /// </summary>
        private void Inicializador(BaseForm.frmCadastroBaseNew frm)
        {
            // Throws InvalidCastException if the form handed to the controller is not a
            // frmInstrutores.
            frmEsp = (frmInstrutores)frm;
         

            // Each combo shows the Value of the pairs from EnumHelper.ToList and stores the Key.
            // That is why later code casts SelectedValue to DiasDaSemana and parses Situacao's
            // SelectedValue as a char.
            frmEsp.cmbSituacao.Combo.DisplayMember = "Value";
            frmEsp.cmbSituacao.Combo.ValueMember = "Key";
            frmEsp.cmbCategoria.Combo.DisplayMember = "Value";
            frmEsp.cmbCategoria.Combo.ValueMember = "Key";
            frmEsp.cmbFrequencia.Combo.DisplayMember = "Value";
            frmEsp.cmbFrequencia.Combo.ValueMember = "Key";
            frmEsp.cmbCategoria.Combo.DataSource = Util.EnumHelper.ToList(typeof(UtilCNHSystem.Enums.CategoriasCNH));
            frmEsp.cmbSituacao.Combo.DataSource = Util.EnumHelper.ToList(typeof(UtilCNHSystem.Enums.Situacao));
            // Two checks on the inscription field: Leave flags an invalid CPF, and txtValidated
            // pushes the text into obj and runs VerificaReativacao.
            frmEsp.mskInscricao.Leave += new EventHandler(mskInscricao_Leave);
            frmEsp.cmbFrequencia.Combo.DataSource = Util.EnumHelper.ToList(typeof(blCnhSystem.DiasDaSemana));
            frmEsp.ldrFuncao.ConfigPesquisa = new blCnhSystem.ConfigPesqFuncoes();
            frmEsp.mskInscricao.txtValidated += new EventHandler(mskInscricao_txtValidated);

            frmEsp.dgvContatos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dgvContatos_CellFormatting);
            frmEsp.dgvContatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvContatos_CellDoubleClick);
            frmEsp.btnEditaContato.Click += new EventHandler(btnEditaContato_Click);
            frmEsp.btnNovoContato.Click += new EventHandler(btnNovoContato_Click);
            frmEsp.btnDeletaContato.Click += new EventHandler(btnDeletaContato_Click);
            frmEsp.pctFoto.ImageChanged += new EventHandler(pctFoto_ImageChanged);
            frmEsp.pctBiometriaScanner.Click += new EventHandler(pctBiometriaScanner_Click);
            frmEsp.btnAddCargaHoraria.Click += new EventHandler(btnAddCargaHoraria_Click);
            frmEsp.btnRemoveCargaHoraria.Click += new EventHandler(btnRemoveCargaHoraria_Click);
            frmEsp.btnInformacaoFrequencia.Click += new EventHandler(btnInformacaoFrequencia_Click);
            frmEsp.btnAddVeiculo.Click += new EventHandler(btnAddVeiculo_Click);
            frmEsp.btnRemoveVeiculo.Click += new EventHandler(btnRemoveVeiculo_Click);

            // Only when the parameter is "S" are the fingerprint picture, scanner, label and
            // no-fingerprint warning made visible here.
            if (CAPTURA_BIOMETRIA == "S")
            {
                frmEsp.pctBiometria.Visible = true;
                frmEsp.pctBiometriaScanner.Visible = true;
                frmEsp.lblBiometria.Visible = true;
                frmEsp.lblSemDigital.Visible = true;
            }

        }

        /// <summary>
        /// Links a vehicle to the instructor and writes the link at once. Checks run in order:
        /// placeholder selected, instructor not yet saved (key 0 or less, so the link would have no
        /// owner), then plate already in the grid. Each outcome, success included, leaves one
        /// message in erro that is shown at the end.
        /// </summary>
        void btnAddVeiculo_Click(object sender, EventArgs e)
        {
            List<blCnhSystem.ColaboradoresVeiculos> colVeiculos = GetColVeiculos();
            string erro = string.Empty;
            if (frmEsp.cmbPlacas.Combo.Text == "Selecione...")
            {
                erro = "Selecione uma placa na lista para adicionar na grade!";
            }
            else if (obj.GetPK() <= 0)
            {
                erro = "Salve o instrutor antes de adicionar placas.";
            }
            else
            {
                blCnhSystem.ColaboradoresVeiculos heldVeiculo = new blCnhSystem.ColaboradoresVeiculos();
                blCnhSystem.ColaboradoresVeiculosControl heldVeiculoControl = new blCnhSystem.ColaboradoresVeiculosControl();
                // The combo's SelectedItem is a Veiculos; the active vehicle with that plate is
                // fetched again to get its key, model and category.
                blCnhSystem.Veiculos veic = (new blCnhSystem.VeiculosControl("")).GetVeiculosAtivosByPlaca(((blCnhSystem.Veiculos)frmEsp.cmbPlacas.Combo.SelectedItem).Placa);
                heldVeiculo.IDColaboradores = obj.GetPK();
                heldVeiculo.IDVeiculos = veic.IDVeiculos;
                heldVeiculo.Placa = veic.Placa;
                heldVeiculo.DataHoraInclusao = DateTime.Now;
                heldVeiculo.IDOperadoresInclusao = frm._id_oper_logado;
                heldVeiculo.IDVeiculosModelos = veic.IDVeiculosModelos;
                heldVeiculo.Categoria = veic.Categoria;
                heldVeiculo.Modelos = veic.Modelos.Descricao;

                // Duplicate check compares only the plate; a match nulls heldVeiculo, which the
                // next test turns into the "already added" message.
                foreach (blCnhSystem.ColaboradoresVeiculos x in colVeiculos)
                {
                    if (x.Placa == heldVeiculo.Placa)
                    {
                        heldVeiculo = null;
                    }
                }
                if (heldVeiculo == null)
                {
                    erro = "À placa já está adicionada!";
                }
                else
                {
                    // The link is written to the database before the grid is rebound.
                    colVeiculos.Add(heldVeiculo);
                    heldVeiculoControl.write(heldVeiculo);
                    // Setting DataSource to null first makes the grid rebind; the sorted copy from
                    // ToList then becomes the grid's list.
                    frmEsp.dtgVeliculos.DataSource = null;
                    colVeiculos = colVeiculos.OrderBy(p => p.Placa).ThenBy(p => p.Placa).ToList();
                    frmEsp.dtgVeliculos.DataSource = colVeiculos;
                    // Back to the "Selecione..." entry, so the next add starts from the
                    // placeholder.
                    frmEsp.cmbPlacas.Combo.SelectedIndex = 0;
                    frmEsp.cmbPlacas.Focus();
                    _AlteracaoEspecial = true;
                    erro = "Placa adicionada com sucesso!";
                }
            }

            // Shown for errors and for the success text alike, since both are put into erro.
            if (erro != string.Empty)
            {
                Dialogos.DialogosCl.Show(erro, "Atenção", frm.BackColor, Dialogos.TpDialogo.Alerta, frm);
            }
        }

        /// <summary>
        /// Removes the selected vehicle link from the database and from the grid after a Yes to the
        /// confirmation.
        /// </summary>
        void btnRemoveVeiculo_Click(object sender, EventArgs e)
        {
            if (frmEsp.dtgVeliculos.SelectedRows.Count > 0 &&
            Dialogos.DialogosCl.Show("Deseja realmente excluir?", "Atenção", frm.BackColor, Dialogos.TpDialogo.Pergunta, frm) == System.Windows.Forms.DialogResult.Yes)
            {
                List<blCnhSystem.ColaboradoresVeiculos> colVeiculos = GetColVeiculos();
                blCnhSystem.ColaboradoresVeiculosControl heldVeiculoControl = new blCnhSystem.ColaboradoresVeiculosControl();
                string msge;
                // The selected row's index is used as the list index, for the delete and for
                // RemoveAt alike, which relies on the grid showing the list in its own order.
                heldVeiculoControl.delete(colVeiculos[frmEsp.dtgVeliculos.SelectedRows[0].Index], out msge);
                colVeiculos.RemoveAt(frmEsp.dtgVeliculos.SelectedRows[0].Index);
                frmEsp.dtgVeliculos.DataSource = null;
                frmEsp.dtgVeliculos.DataSource = colVeiculos;
                _AlteracaoEspecial = true;
            }
        }


        void btnInformacaoFrequencia_Click(object sender, EventArgs e)
        {
            UtilCNHSystem.dlgInformacaoFrequencia dlg = new UtilCNHSystem.dlgInformacaoFrequencia();
            dlg.BackColor = frm.BackColor;
            // Manual start position keeps the place chosen by CentralizeOnControl instead of
            // letting Windows place the dialog.
            dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Obtém a lista que está dentro do grid.
        /// </summary>
        private List<blCnhSystem.ColaboradoresHorarios> GetColHorarios()
        {
            // Returns the very list bound to the grid, so additions and removals change the grid's
            // data; with no source bound it returns a new list that the grid does not see.
            if (frmEsp.dtgHorarios.DataSource == null)
            {
                return new List<blCnhSystem.ColaboradoresHorarios>();
            }
            return (List<blCnhSystem.ColaboradoresHorarios>)frmEsp.dtgHorarios.DataSource;
        }

        private List<blCnhSystem.ColaboradoresVeiculos> GetColVeiculos()
        {
            // Same contract as GetColHorarios, for the vehicle grid.
            if (frmEsp.dtgVeliculos.DataSource == null)
            {
                return new List<blCnhSystem.ColaboradoresVeiculos>();
            }
            return (List<blCnhSystem.ColaboradoresVeiculos>)frmEsp.dtgVeliculos.DataSource;
        }

        /// <summary>
        /// Removes a schedule only from the grid's list; nothing reaches the database until
        /// CarregaObjeto copies the list into HorariosColaboradores.
        /// </summary>
        void btnRemoveCargaHoraria_Click(object sender, EventArgs e)
        {
            if (frmEsp.dtgHorarios.SelectedRows.Count > 0 &&
            Dialogos.DialogosCl.Show("Deseja realmente excluir?", "Atenção", frm.BackColor, Dialogos.TpDialogo.Pergunta, frm) == System.Windows.Forms.DialogResult.Yes)
            {
                List<blCnhSystem.ColaboradoresHorarios> colHorarios = GetColHorarios();
                colHorarios.RemoveAt(frmEsp.dtgHorarios.SelectedRows[0].Index);
                frmEsp.dtgHorarios.DataSource = null;
                frmEsp.dtgHorarios.DataSource = colHorarios;
                _AlteracaoEspecial = true;
            }
        }

        /// <summary>
        /// Validates and adds one schedule to the grid. Format errors on start and end are
        /// collected together; only if both pass are order, frequency and overlap checked. Any
        /// message gets the "Impossível incluir o período." prefix before being shown.
        /// </summary>
        void btnAddCargaHoraria_Click(object sender, EventArgs e)
        {
            List<blCnhSystem.ColaboradoresHorarios> colHorarios = GetColHorarios();
            String strNomesCampos = string.Empty;


            if (!blCnhSystem.ColaboradoresHorariosControl.VerificaHoraValida(frmEsp.mskInicio.Text))
            {
                // The start error is assigned and the end error appended, so both can appear at
                // once.
                strNomesCampos = "Hora início inválida\r\n";
            }
            if (!blCnhSystem.ColaboradoresHorariosControl.VerificaHoraValida(frmEsp.mskFinal.Text))
            {
                strNomesCampos += "Hora término inválida\r\n";
            }

            if (strNomesCampos == string.Empty)
            {
                // Start must be strictly earlier than end: with start 08:00 and end 07:30, or both
                // 08:00, the period is rejected.
                if (blCnhSystem.ColaboradoresHorariosControl.StringToTimeSpan(frmEsp.mskInicio.Text) >=
                blCnhSystem.ColaboradoresHorariosControl.StringToTimeSpan(frmEsp.mskFinal.Text))
                {
                    strNomesCampos = "A data início deve ser menor que a data término.";
                }
                else if (frmEsp.cmbFrequencia.Combo.SelectedValue == null || (blCnhSystem.DiasDaSemana)frmEsp.cmbFrequencia.Combo.SelectedValue ==
                    blCnhSystem.DiasDaSemana.S)
                {
                    strNomesCampos = "Selecione uma frequência";
                }
                else if (blCnhSystem.ColaboradoresHorariosControl.VerificaPeriodoValido(colHorarios, frmEsp.mskInicio.Text, frmEsp.mskFinal.Text, (blCnhSystem.DiasDaSemana)frmEsp.cmbFrequencia.Combo.SelectedValue))
                {
                    colHorarios.Add(new blCnhSystem.ColaboradoresHorarios
                    {
                        IdColaboradores = obj.GetPK(),
                        HoraInicio = frmEsp.mskInicio.Text,
                        HoraFim = frmEsp.mskFinal.Text,
                        Frequencia = (blCnhSystem.DiasDaSemana)frmEsp.cmbFrequencia.Combo.SelectedValue
                    });
                    frmEsp.dtgHorarios.DataSource = null;
                    // Ordered by the weekday value of the frequency, then by start time.
                    colHorarios = colHorarios.OrderBy(p => UtilCNHSystem.Tratamentos.AtribuiValorDiaSemana(p.Frequencia)).ThenBy(p => p.HoraInicioTs).ToList();
                    frmEsp.dtgHorarios.DataSource = colHorarios;
                    frmEsp.mskInicio.Clear();
                    frmEsp.mskFinal.Clear();
                    // Resets the inputs, so the next schedule starts from the first frequency
                    // entry.
                    frmEsp.cmbFrequencia.Combo.SelectedIndex = 0;
                    frmEsp.cmbFrequencia.Focus();
                    _AlteracaoEspecial = true;
                }
                else
                {
                    strNomesCampos = "A data início e/ou a data término estão compreendidas em outro período na mesma frequência.";
                }
            }
            if (strNomesCampos != string.Empty)
            {
                strNomesCampos = "Impossível incluir o período.\r\n" + strNomesCampos;
                Dialogos.DialogosCl.Show(strNomesCampos, "Atenção", frm.BackColor, Dialogos.TpDialogo.Alerta, frm);
            }
        }

        /// <summary>
        /// Opens the fingerprint capture for this instructor, using a fresh Clientes object and
        /// control, the biometric service URL from settings, type "2" and three attempts.
        /// </summary>
        void pctBiometriaScanner_Click(object sender, EventArgs e)
        {
            dlgAbCrl = new UtilCNHSystem.dlgCapturaBiometriaControl("Biometria", new blCnhSystem.Clientes(), new blCnhSystem.ClientesControl(), "Incluindo", frmEsp.BackColor, new UtilCNHSystem.dlgCapturaBiometria());
            dlgAbCrl.IP = blCnhSystem.ServicosSet.Default.UrlBiometria;
            dlgAbCrl.tipo = "2";

            // Dots and hyphens are stripped, so "111.222.333-44" is sent as "11122233344"; the
            // same value is used for inscricao and registro.
            dlgAbCrl.inscricao = frmEsp.mskInscricao.Text.Replace("-", "").Replace(".", "");
            dlgAbCrl.registro = frmEsp.mskInscricao.Text.Replace("-", "").Replace(".", "");
            dlgAbCrl.nome = frmEsp.txtNome.Text;
            dlgAbCrl.area = "0000";
            dlgAbCrl.tentativas = "3";
            if (dlgAbCrl.ShowDlg(frmEsp) == System.Windows.Forms.DialogResult.OK)
            {
                biometria_aux = '1';
            }
            else
            {
                // A cancelled or failed capture keeps an existing '1', so a fingerprint already on
                // file is not lost.
                biometria_aux = biometria_aux == '1' ? '1' : '0';
            }

            // The icon and the no-fingerprint warning follow biometria_aux, the same way
            // CarregaTela sets them for a loaded record.
            if (biometria_aux == '1')
            {
                frmEsp.pctBiometria.Image = global::Instrutores.Properties.Resources.fingerprint2;
                frmEsp.lblSemDigital.Visible = false;
            }
            else
            {
                frmEsp.pctBiometria.Image = null;
                frmEsp.lblSemDigital.Visible = CAPTURA_BIOMETRIA == "S" ? true : false;
            }
        }

        void pctFoto_ImageChanged(object sender, EventArgs e)
        {
            // A changed photo counts as an edit the base controller must notice.
            _AlteracaoEspecial = true;
        }

        protected override void grpagBase_RegistroAtualMudado(object sender, EventArgs e)
        {
            base.grpagBase_RegistroAtualMudado(sender, e);
            // After the base moves to the new record, the grid permissions are refreshed for it.
            AtualizaPermissoesGrid();
        }

        /// <summary>
        /// The camera window is shown modeless, so the editor panel is disabled until its
        /// TelaFinalizada event enables it again.
        /// </summary>
        void pctFotoWebCam_Click(object sender, EventArgs e)
        {
            CsLibImag.dlgCapturaCamera dlgCaptura = new CsLibImag.dlgCapturaCamera();
            frm.pnlEditor.Enabled = false;
            dlgCaptura.BackColor = frm.BackColor;
            dlgCaptura.TelaFinalizada += new CsLibImag.dlgCapturaCamera.TelaFinalizadaHandler(dlgCaptura_TelaFinalizada);
            dlgCaptura.Show();
        }

        void dlgCaptura_TelaFinalizada(object sender, EventArgs e)
        {
            frm.pnlEditor.Enabled = true;
            // The photo is replaced only when the camera window returns an image; the window is
            // disposed in both cases.
            if (((CsLibImag.dlgCapturaCamera)sender).ImgCapturada != null)
            {
                frmEsp.pctFoto.Image = ((CsLibImag.dlgCapturaCamera)sender).ImgCapturada;
            }
            ((IDisposable)sender).Dispose();
        }

        void pctFotoArquivo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
            // Limits the picker to common image types; if the user cancels, FileName stays empty
            // and the photo is kept.
            openDialog.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            openDialog.ShowDialog();
            if (!string.IsNullOrEmpty(openDialog.FileName))
            {
                frmEsp.pctFoto.Image = Image.FromFile(openDialog.FileName);
                _AlteracaoEspecial = true;
            }
        }

        void mskInscricao_txtValidated(object sender, EventArgs e)
        {
            ((blCnhSystem.Colaboradores)obj).Inscricao = frmEsp.mskInscricao.Text;
            string msg;
            VerificaReativacao(out msg);
        }

        void pctFoto_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
            openDialog.ShowDialog();
            if (!string.IsNullOrEmpty(openDialog.FileName))
            {
                frmEsp.pctFoto.Image = Image.FromFile(openDialog.FileName);
                _AlteracaoEspecial = true;
            }
        }

        void mskInscricao_Leave(object sender, EventArgs e)
        {
            // Only marks the field with the "CPF inválido" error or clears that mark; nothing
            // blocks leaving the field.
            if (!Util.Util.ValidaCPF(frmEsp.mskInscricao.Text))
            {
                frmEsp.mskInscricao.SetaErro(true, "CPF inválido");
            }
            else
            {
                frmEsp.mskInscricao.SetaErro(false, string.Empty);
            }
        }
        /// <summary>
        /// Carrega o objeto com os dados do formulário.
        /// </summary>
        protected override void CarregaObjeto()
        {
            // Key and previous object are taken before obj is replaced, so an existing record
            // keeps its original inclusion operator and time while a new one (key 0) gets the
            // logged operator and now.
            int id = obj.GetPK();
            blCnhSystem.Colaboradores colab = (blCnhSystem.Colaboradores)obj;
            blCnhSystem.BaseCep cep = new blCnhSystem.BaseCep();
            blCnhSystem.BaseCepControl cepControl = new blCnhSystem.BaseCepControl();
            // int.Parse throws FormatException if either parameter value is not an integer.
            int funcTeorico = int.Parse((new blCnhSystem.ParametrosControl()).GetByChave("ID_FUNCAO_INSTRUTOR_TEORICO", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            int funcPratico = int.Parse((new blCnhSystem.ParametrosControl()).GetByChave("ID_FUNCAO_INSTRUTOR_PRATICO", MenuBase.VariaveisSistema.IdUsuarios).Valor);

            // Builds a new Colaboradores from the fields. Situacao is '\0' when nothing is
            // selected, and char.Parse needs the selected key to be a single character. Biometria
            // comes from biometria_aux, not from the picture.
            obj = new blCnhSystem.Colaboradores
            {
                IDColaboradores = id,
                Nome = frmEsp.txtNome.Text,
                Registro = frmEsp.mskRegistro.Text,
                Inscricao = frmEsp.mskInscricao.Text,
                Pis = frmEsp.mskPis.Text,
                RegistroInstrutor = frmEsp.mskRegistroInstrutor.Text,
                Apelido = frmEsp.txtApelido.Text,
                CnhCategoria = frmEsp.cmbCategoria.Combo.SelectedValue != null ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty,
                Cnh = frmEsp.mskCNH.Text,
                Ctps = frmEsp.mskCtps.Text,
                CtpsSerie = frmEsp.mskSerieCTPS.Text,
                DataAdmissao = Util.Util.ParseDateTime(frmEsp.mskDataAdm.Text),
                DataRescisao = UtilCNHSystem.Tratamentos.TrataDataNaoObrigatoria(frmEsp.mskDtRec.Text),
                CnhVencimento = Util.Util.ParseDateTime(frmEsp.mskCnhVencimento.Text),
                RegistroInstrutorVencimento = UtilCNHSystem.Tratamentos.TrataDataNaoObrigatoria(frmEsp.mskVencimentoRegistro.Text),
                EndCompleto = frmEsp.crgEndereco.InformacoesEndereco,
                IDOperadores = frm._id_oper_logado,
                IDUsuarios = frm._id_usuario,
                IDFuncoes = frmEsp.ldrFuncao.Codigo,
                IDOperadoresInclusao = id == 0 ? frm._id_oper_logado : colab.IDOperadoresInclusao,
                DataHoraInclusao = id == 0 ? DateTime.Now : colab.DataHoraInclusao,
                Situacao = frmEsp.cmbSituacao.Combo.SelectedValue == null ? '\0' : char.Parse(frmEsp.cmbSituacao.Combo.SelectedValue.ToString()),
                Foto = frmEsp.pctFoto.Image,
                Biometria = biometria_aux,
                Observacoes = frmEsp.txtObservacoes.Text
            };

            ((blCnhSystem.Colaboradores)obj).HorariosColaboradores.Clear();
            ((blCnhSystem.Colaboradores)obj).HorariosColaboradores.AddRange(GetColHorarios());

            // Looks up the typed CEP; when it has no municipality (IdMunicipios 0 or less) a new
            // base CEP row is written from the address control, with IDBaseCep 0 marking it as
            // new.
            cep = cepControl.GetBaseCepByCEP(frmEsp.crgEndereco.InformacoesEndereco.Cep);
            if (cep.IdMunicipios <= 0)
            {
                cep.Bairro = frmEsp.crgEndereco.InformacoesEndereco.Bairro;
                cep.Cep = frmEsp.crgEndereco.InformacoesEndereco.Cep;
                cep.Endereco = frmEsp.crgEndereco.InformacoesEndereco.Logradouro;
                cep.IdMunicipios = frmEsp.crgEndereco.InformacoesEndereco.IDMunicipios;
                cep.IDBaseCep = 0;
                cepControl.write(cep);
            }
        }

        /// <summary>
        /// Carrega a tela com os dados de Colaborador.
        /// </summary>
        protected override void CarregaTela()
        {
            int funcTeorico = int.Parse((new blCnhSystem.ParametrosControl()).GetByChave("ID_FUNCAO_INSTRUTOR_TEORICO", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            // Every field below is read from this cast of obj.
            blCnhSystem.Colaboradores colab = (blCnhSystem.Colaboradores)obj;

            frmEsp.txtNome.Text = obj.GetDescription();
            frmEsp.mskRegistro.Text = colab.Registro;
            frmEsp.mskInscricao.Text = colab.Inscricao;
            frmEsp.mskPis.Text = colab.Pis;
            frmEsp.mskRegistroInstrutor.Text = colab.RegistroInstrutor;
            frmEsp.txtApelido.Text = colab.Apelido;
            // Stored category and situation strings are turned back into the enums that the combos
            // use as keys, so the matching entry gets selected.
            frmEsp.cmbCategoria.Combo.SelectedValue = blCnhSystem.EnumsCNHSystemHelper.StringToEnum<UtilCNHSystem.Enums.CategoriasCNH>(colab.CnhCategoria);
            // DateTime.MinValue stands for no date and is shown as an empty field; any other date
            // is formatted as day/month/four-digit year.
            frmEsp.mskDataAdm.Text = colab.DataAdmissao != DateTime.MinValue ? colab.DataAdmissao.ToString("dd/MM/yyyy") : string.Empty;
            // The nullable dates treat null and MinValue alike as empty.
            frmEsp.mskDtRec.Text = colab.DataRescisao == null || colab.DataRescisao == DateTime.MinValue ? string.Empty : ((DateTime)colab.DataRescisao).ToString("dd/MM/yyyy");
            frmEsp.mskCnhVencimento.Text = colab.CnhVencimento != DateTime.MinValue ? colab.CnhVencimento.ToString("dd/MM/yyyy") : string.Empty;
            frmEsp.mskVencimentoRegistro.Text = colab.RegistroInstrutorVencimento == null || colab.RegistroInstrutorVencimento == DateTime.MinValue ? string.Empty : ((DateTime)colab.RegistroInstrutorVencimento).ToString("dd/MM/yyyy");
            frmEsp.mskCNH.Text = colab.Cnh;
            frmEsp.mskCtps.Text = colab.Ctps;
            frmEsp.mskSerieCTPS.Text = colab.CtpsSerie;
            frmEsp.crgEndereco.InformacoesEndereco = colab.EndCompleto;
            frmEsp.cmbSituacao.Combo.SelectedValue = blCnhSystem.EnumsCNHSystemHelper.StringToEnum<UtilCNHSystem.Enums.Situacao>(colab.Situacao);
            frmEsp.ldrFuncao.SetaValor(new blCnhSystem.FuncoesControl().getById(colab.IDFuncoes));

            frmEsp.pctFoto.Image = colab.Foto;
            frmEsp.dgvContatos.AutoGenerateColumns = false;
            frmEsp.dgvContatos.DataSource = colab.Contatos;
            frmEsp.dtgHorarios.DataSource = colab.HorariosColaboradores;
            // Keeps the loaded fingerprint flag, so saving without a new capture writes it back
            // unchanged.
            biometria_aux = colab.Biometria;
            if (colab.Biometria == '1')
            {
                frmEsp.pctBiometria.Image = global::Instrutores.Properties.Resources.fingerprint2;
                frmEsp.lblSemDigital.Visible = false;
            }
            else
            {
                frmEsp.pctBiometria.Image = null;
                frmEsp.lblSemDigital.Visible = CAPTURA_BIOMETRIA == "S" ? true : false;
            }
            // Capture is allowed only for a record that already has a key.
            frmEsp.pctBiometriaScanner.Enabled = colab.IDColaboradores > 0 ? true : false;
            frmEsp.txtObservacoes.Text = colab.Observacoes;

            // Contacts added or edited in the dialog are held in colcont and written only here,
            // after the instructor exists, so they receive its key. That is while the editor
            // shows: a record opened from the grid was left without saving, and its pending
            // contacts are dropped, not written to the record now loaded.
            foreach (blCnhSystem.ColaboradoresContatos cont in colcont)
            {
                // The pending contact gets the instructor's key, which is 0 until the instructor
                // has been saved.
                if (cont != null)
                {
                    cont.IDColaboradores = obj.GetPK();
                }
                blCnhSystem.ColaboradoresContatosControl contcontrol = new blCnhSystem.ColaboradoresContatosControl();

                // Writing requires the salvar flag, a non-null last-edited contact and the editor
                // showing.
                if (salvar && frm.pnlEditor.Visible)
                    if (contato != null)
                        contcontrol.write(cont);
            }
            // The pending list is emptied before reloading, so contacts now persisted are not
            // shown twice, and those dropped are not written later.
            colcont.Clear();
            // colcont is empty here, so the grid shows only the stored contacts.
            RecarregarContatos(colcont);

            // Reset after every field is filled, since assigning the photo above fires
            // ImageChanged, which sets the flag.
            _AlteracaoEspecial = false;
            ((blCnhSystem.ColaboradoresControl)objControl).GetBiometria(colab.IDColaboradores, frm._id_usuario);

            // The plate combo is rebuilt on every load, so vehicles registered in the meantime
            // appear.
            frmEsp.cmbPlacas.Combo.DataSource = GetComboEntidadeList();
            frmEsp.dtgVeliculos.DataSource = colab.VeiculosColaboradores;
        }

        /// <summary>
        /// Foca o cursor no primeiro painel.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            // The inscription field is the first to take focus in the editor.
            frmEsp.mskInscricao.Focus();
        }
        /// <summary>
        /// Limpa o formulário e o deixa pronto para a entrada de novos dados.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            // The picture boxes are not cleared by the base (false is passed); the lines below
            // clear the photo and fingerprint images here.
            base.clear(LimpaCombos, false);
            // Contacts still pending belong to the record left behind, not to the new one.
            colcont.Clear();
            // A new record starts without a fingerprint and with the scanner disabled until it is
            // saved.
            biometria_aux = '0';
            frmEsp.pctBiometria.Image = null;
            frmEsp.pctFoto.Image = null;
            frmEsp.pctBiometriaScanner.Enabled = false;
            frmEsp.lblSemDigital.Visible = false;
            frmEsp.txtApelido.Focus();
            frmEsp.dgvContatos.DataSource = null;
            frmEsp.dtgVeliculos.DataSource = null;
            // The address control's CEP and municipality are cleared directly on its
            // InformacoesEndereco object.
            frmEsp.crgEndereco.InformacoesEndereco.Cep = string.Empty;
            frmEsp.crgEndereco.InformacoesEndereco.IDMunicipios = 0;
            // An empty list instead of null, for the same reason as in the constructor.
            frmEsp.dtgHorarios.DataSource = new List<blCnhSystem.ColaboradoresHorarios>();
            _AlteracaoEspecial = false;
            // Each new entry starts on the first tab.
            frmEsp.tabControl1.SelectedTab = frmEsp.tabControl1.TabPages[0];
        }

        /// <summary>
        /// Trata objeto zerado.
        /// </summary>
        protected override void TrataObjetoZerado(BLBase.busMaster objZerado)
        {
            ((blCnhSystem.Colaboradores)objZerado).IDUsuarios = ((blCnhSystem.Colaboradores)obj).IDUsuarios;
            ((blCnhSystem.Colaboradores)objZerado).IDOperadores = ((blCnhSystem.Colaboradores)obj).IDOperadores;
            ((blCnhSystem.Colaboradores)objZerado).IDOperadoresInclusao = ((blCnhSystem.Colaboradores)obj).IDOperadoresInclusao;
            ((blCnhSystem.Colaboradores)objZerado).Situacao = ((blCnhSystem.Colaboradores)obj).Situacao;
            ((blCnhSystem.Colaboradores)objZerado).IDFuncoes = ((blCnhSystem.Colaboradores)obj).IDFuncoes;
            ((blCnhSystem.Colaboradores)objZerado).DataHoraInclusao = ((blCnhSystem.Colaboradores)obj).DataHoraInclusao;
            ((blCnhSystem.Colaboradores)objZerado).Foto = ((blCnhSystem.Colaboradores)obj).Foto;
            ((blCnhSystem.Colaboradores)objZerado).CnhCategoria = ((blCnhSystem.Colaboradores)obj).CnhCategoria;
        }

        void dgvContatos_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 holds the contact type; its value must name a TiposContato member (case
            // ignored) and is shown as that member's description.
            if (e.ColumnIndex == 0)
            {
                e.Value = Util.EnumHelper.GetDescription((blCnhSystem.TiposContato)Enum.Parse(typeof(blCnhSystem.TiposContato), e.Value.ToString(), true));
            }
        }

        void dgvContatos_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Double-clicking a contact row does the same as the edit button.
            EditaContato();
        }

        private void EditaContato()
        {
            // Opens the selected contact in the contact dialog and, on Yes, queues it in colcont
            // as the latest version. The row index is used against obj.Contatos, which
            // RecarregarContatos binds to the grid, so the two line up.
            if (frmEsp.dgvContatos.SelectedRows.Count > 0)
            {
                frmColaboradoresContato frm = new frmColaboradoresContato();
                frm.BackColor = frmEsp.BackColor;
                frm.Contato = ((blCnhSystem.Colaboradores)obj).Contatos[frmEsp.dgvContatos.SelectedRows[0].Index];
                id_edit = ((blCnhSystem.Colaboradores)obj).Contatos[frmEsp.dgvContatos.SelectedRows[0].Index].IDColaboradoresContatos;
                frm.lblAcao.Text = "Editando Contato";
                if (frm.ShowDialog(frmEsp) == System.Windows.Forms.DialogResult.Yes)
                {

                    // Removed before being added, so a contact edited twice appears once in
                    // colcont.
                    colcont.Remove(frm.Contato);
                    contato = frm.Contato;
                    colcont.Add(contato);
                    salvar = true;
                    // The stored version is kept in cliedit for RecarregarContatos to take out of
                    // the merged list.
                    cliedit = (blCnhSystem.ColaboradoresContatos)new blCnhSystem.ColaboradoresContatosControl().getById(this.id_edit);

                }
                // Reloads even when the dialog was cancelled.
                RecarregarContatos(colcont);
            }
        }

        /// <summary>
        /// A new contact starts with the instructor's current key (0 if unsaved) and the user id,
        /// and is queued in colcont only when the dialog returns Yes.
        /// </summary>
        void btnNovoContato_Click(object sender, EventArgs e)
        {
            contato = new blCnhSystem.ColaboradoresContatos();
            contato.IDColaboradores = obj.GetPK();
            contato.IDUsuarios = frmEsp._id_usuario;
            frmColaboradoresContato frm = new frmColaboradoresContato();
            frm.BackColor = frmEsp.BackColor;
            frm.Contato = contato;
            frm.lblAcao.Text = "Incluindo Contato";
            if (frm.ShowDialog(frmEsp) == System.Windows.Forms.DialogResult.Yes)
            {
                contato = frm.Contato;
                colcont.Add(contato);
                salvar = true;
            }
            RecarregarContatos(colcont);
        }

        /// <summary>
        /// Rebuilds obj.Contatos as the stored contacts of the current instructor plus the given
        /// pending list, minus cliedit, and binds it to the grid. Because obj.Contatos is replaced,
        /// the row indexes used by edit and delete refer to this merged list.
        /// </summary>
        private void RecarregarContatos(List<blCnhSystem.ColaboradoresContatos> colaborador)
        {
            blCnhSystem.ColaboradoresContatosControl contController = new blCnhSystem.ColaboradoresContatosControl();

            blCnhSystem.Colaboradores col = ((blCnhSystem.Colaboradores)obj);
            col.Contatos = contController.GetByIdColaborador(col.IDColaboradores);

            frmEsp.dgvContatos.AutoGenerateColumns = false;
            col.Contatos.AddRange(colaborador);
            col.Contatos.Remove(cliedit);
            frmEsp.dgvContatos.DataSource = col.Contatos;
        }

        void btnEditaContato_Click(object sender, EventArgs e)
        {
            EditaContato();
        }
        void btnDeletaContato_Click(object sender, EventArgs e)
        {
            // Deletes the selected contact from the database at once, after confirmation.
            if (frmEsp.dgvContatos.SelectedRows.Count > 0 &&
            Mensagens.MostrarMensagens.ConfirmacaoExclusao(frm.BackColor, frm) == System.Windows.Forms.DialogResult.Yes)
            {
                string msge;
                blCnhSystem.ColaboradoresContatosControl controler = new blCnhSystem.ColaboradoresContatosControl();
                // Taken from the merged list by row index, so it may be a stored contact or one
                // still pending.
                blCnhSystem.ColaboradoresContatos contatoExcluido = ((blCnhSystem.Colaboradores)obj).Contatos[frmEsp.dgvContatos.SelectedRows[0].Index];
                controler.delete(contatoExcluido, out msge);
                // The grid is reloaded, the contact is dropped from colcont, and the grid is
                // reloaded again, so it reflects both the database delete and the pending list
                // without it.
                RecarregarContatos(colcont);
                colcont.Remove(contatoExcluido);
                RecarregarContatos(colcont);

            }
        }
    }
}
