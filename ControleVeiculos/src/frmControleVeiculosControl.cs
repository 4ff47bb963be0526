/*
 * Drives the vehicle registration screen on top of the CadControlMaster base. It fills the lookup
 * combos and moves a Veiculos record between the form fields and the object held in obj:
 * CarregaTela writes it to the screen and CarregaObjeto reads it back. It also runs the
 * maintenance, fuelling and documentation tabs, where each new, edit or double-click handler opens
 * a dialog and each delete handler deletes by ID, and every one of them then reloads that tab's
 * grid from the vehicle's ID. New entries confirmed with OK may raise a service order when the
 * system parameter read in the constructor is on. Deletions first remove the linked títulos and
 * stop if any of them cannot be removed, and most tab actions are refused while
 * ExisteCondPagamento is false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseForm;
using NorviTro;
using UtilCNHSystem.Enums;
using Util;
using blCnhSystem;
using Dialogos;
using BLBase;
using BlModuloFinanceiro;


namespace ControleVeiculos
{
	public class frmControleVeiculosControl:CadControlMaster
	{
		/// <summary>
		/// The base form cast to its concrete type; it is set first in the constructor, and every
		/// handler reaches the form's controls through it.
		/// </summary>
		frmControleVeiculos frmEsp;
        /// <summary>
        /// Read once in the constructor; when true, GeraOrdemServico writes a service order after
        /// each new maintenance, fuelling or documentation entry confirmed with OK.
        /// </summary>
        private bool Gera_Ordem_Servico_Automatico;
        /// <summary>
        /// Starts true and is set to false by CarregaTela when no active payment condition is
        /// found; nothing in this class sets it back to true, so once false it stays false for the
        /// life of this controller.
        /// </summary>
        private bool ExisteCondPagamento = true;

		public frmControleVeiculosControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio) : 
				base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, CamposRel, NomeRelatorio)
        {
            #region Inicialização dos Combos

            // Must come before everything below, since all combo and event wiring goes through
            // frmEsp; a form of any other type makes this cast throw InvalidCastException.
            frmEsp = (frmControleVeiculos)frm;

            #region Inicialização da área de "Dados do Veículo"
            //---------------------------------------------------
            // Combos da área de "Dados do Veículo"
            //---------------------------------------------------

            // Cores
            frmEsp.cmbCor.Combo.DisplayMember = "Descricao";
            // ValueMember names the ID property of the loaded objects, so SelectedValue yields the
            // colour ID that CarregaObjeto stores and CarregaTela sets back.
            frmEsp.cmbCor.Combo.ValueMember = "IDVeiculosCores";
            // The control raises AtualizaDataSource when it wants its list rebuilt, and the
            // handler simply calls the same loader used here.
            frmEsp.cmbCor.AtualizaDataSource += new EventHandler(AtualizaDataSourceCores);

            CarregaCores();

            // Combustíveis
            frmEsp.cmbCombustivel.Combo.DisplayMember = "Descricao";
            frmEsp.cmbCombustivel.Combo.ValueMember = "IDVeiculosCombustiveis";
            frmEsp.cmbCombustivel.AtualizaDataSource += new EventHandler(AtualizaDataSourceCombustiveis);

            CarregaCombustiveis();

            // Segmentos
            frmEsp.cbSegmento.Combo.DisplayMember = "Descricao";
            frmEsp.cbSegmento.Combo.ValueMember = "IDVeiculosSegmentos";
            frmEsp.cbSegmento.AtualizaDataSource += new EventHandler(AtualizaDataSourceSegmentos);

            CarregaSegmentos();

            // Fabricantes
            frmEsp.cmbFabricante.Combo.DisplayMember = "Descricao";
            frmEsp.cmbFabricante.Combo.ValueMember = "IDVeiculosFabricantes";
            frmEsp.cmbFabricante.AtualizaDataSource += new EventHandler(AtualizaDataSourceFabricantes);

            CarregaFabricantes();

            // Modelos
            frmEsp.cmbModelo.Combo.DisplayMember = "Descricao";
            frmEsp.cmbModelo.Combo.ValueMember = "IDVeiculosModelos";
            frmEsp.cmbModelo.AtualizaDataSource += new EventHandler(AtualizaDataSourceModelo);

            CarregaModelos();
            //---------------------------------------------------
            // Agrupa os combos da área de "Dados do Veículo"
            frmEsp.cmbFabricante.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
            // Subscribed only after both combos have been filled, so the initial DataSource
            // assignments above do not run these handlers; picking a manufacturer re-filters the
            // model list, and picking a model sets the segment.
            frmEsp.cmbModelo.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged2);
            //---------------------------------------------------

            // Câmbios
            frmEsp.cmbCambio.Combo.DisplayMember = "Descricao";
            frmEsp.cmbCambio.Combo.ValueMember = "IDVeiculosCambios";
            frmEsp.cmbCambio.AtualizaDataSource += new EventHandler(AtualizaDataSourceCambios);

            CarregaCambios();

            // Categorias de CNH
            frmEsp.cmbCategoria.Combo.DisplayMember = "Value";
            frmEsp.cmbCategoria.Combo.ValueMember = "Key";
            // Categories come from the enum as key/value pairs, with no placeholder row and no
            // reload event; CarregaObjeto stores the displayed text, not the key, and CarregaTela
            // restores it by setting Text.
            frmEsp.cmbCategoria.Combo.DataSource = EnumHelper.ToList(typeof(UtilCNHSystem.Enums.CategoriasCNHIndividuais));

            //---------------------------------------------------
            //---------------------------------------------------

            //---------------------------------------------------
            // Eventos ligados à área de "Dados do Veículo"
            //---------------------------------------------------

            // Botões de inclusão de manutenção e abastecimento
            frmEsp.btnAddManut.Click += new EventHandler(btnNovaMautencao_Click);
            // Both buttons go to handlers that refuse to open the dialog while the vehicle has no
            // primary key, i.e. before it has been saved.
            frmEsp.btnNovoAbas.Click += new EventHandler(btnNovoAbas_Click);

            //---------------------------------------------------
            // KeyPress
            //---------------------------------------------------
            frmEsp.txtAnoFabricacao.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
            // The same digit filter is shared by every numeric text box; plate, chassis and engine
            // number are not filtered, so they accept any character.
            frmEsp.txtAnoModelo.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
            frmEsp.txtNumPortas.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);

            // Campos onde será aplicado o KeyPress que só aceita números
			frmEsp.txtRenavam.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
			frmEsp.txtCilindrada.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
            frmEsp.txtNumCilindros.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
			frmEsp.txtPotencia.txtKeyPress += new KeyPressEventHandler(txtSoNumero_KeyPress);
            //---------------------------------------------------
            //---------------------------------------------------
            #endregion Inicialização da área de "Dados do Veículo"

            // Eventos ligados à aba de "Manutenções"
            frmEsp.dtgListManut.CellDoubleClick += new DataGridViewCellEventHandler(dtgListManut_CellDoubleClick);
            frmEsp.btnDeleta.Click += new EventHandler(btnDeleta_Click);
            frmEsp.btnEdita.Click += new EventHandler(btnEdita_Click);

            //Eventos ligados a aba de Abastecimentos
            frmEsp.btnAlterarAbas.Click += new EventHandler(btnAlterarAbas_Click);
            frmEsp.btnExcluirAbas.Click += new EventHandler(btnExcluirAbas_Click);
            // Fires when a tab page is selected and shows the main save/new/delete buttons only on
            // the vehicle data tab.
            frmEsp.tbcVeiculos.Selected += new TabControlEventHandler(tbcVeiculos_SelectedTabPageChanged);
            frmEsp.dgvAbast.CellDoubleClick += new DataGridViewCellEventHandler(dgvAbast_CellDoubleClick);

            //Eventos ligados a aba de Documentação
            frmEsp.dgvDocumentacao.CellDoubleClick += new DataGridViewCellEventHandler(dgvDocumentacao_CellDoubleClick);
            frmEsp.btnAddDoc.Click += new EventHandler(btnAddDoc_Click);
            frmEsp.btnRemoverDoc.Click += new EventHandler(btnRemoverDoc_Click);
            frmEsp.btnAlterarDoc.Click += new EventHandler(btnAlterarDoc_Click);

            #endregion Inicialização dos Combos

            // The parameter is fetched for the logged-in user, and only the exact value "S" turns
            // automatic service orders on; since it is read once here, a changed parameter takes
            // effect only for a newly built controller.
            Gera_Ordem_Servico_Automatico = Util.Util.ParseString(new blCnhSystem.ParametrosControl().GetByChave("GERA_ORDEM_SERVICO_AUTOMATICO", MenuBase.VariaveisSistema.IdUsuarios).Valor) == "S";
        }

        //-------------------------------------------------------------------------
        // Métodos da área de "Dados do Veículo"
        //-------------------------------------------------------------------------
        #region Métodos área de "Dados do Veículo"

        #region Métodos áreas dos Combos da área de "Dados do Veículo"
        private void AtualizaDataSourceCambios(object sender, EventArgs e)
        {
            // Rebuilds the gearbox list on request from the combo control; the other
            // AtualizaDataSource handlers below work the same way for their own combos.
            CarregaCambios();
        }

        /// <summary>
        /// Builds a fresh list on every call, with a "Selecione..." row first that has only
        /// Descricao set, so its ID keeps the type's default; replacing the DataSource rebinds the
        /// combo, so a previous selection has to be set again by the caller.
        /// </summary>
        private void CarregaCambios()
        {
            // Carrega a lista do combo de Câmbios sempre com o "Selecione" na primeira posição

            List<VeiculosCambios> lstSource = new List<VeiculosCambios>();
            lstSource.Add(new VeiculosCambios() { Descricao = "Selecione..." });
            lstSource.AddRange(new VeiculosCambiosControl().GetVeiculosCambios());

            frmEsp.cmbCambio.Combo.DataSource = lstSource;
        }

        private void AtualizaDataSourceCombustiveis(object sender, EventArgs e)
        {
            CarregaCombustiveis();
        }

        private void CarregaCombustiveis()
        {
            // Carrega a lista do combo de Combustíveis sempre com o "Selecione" na primeira posição

            List<VeiculosCombustiveis> lstSource = new List<VeiculosCombustiveis>();
            lstSource.Add(new VeiculosCombustiveis() { Descricao = "Selecione..." });
            lstSource.AddRange(new VeiculosCombustiveisControl().GetVeiculosCombustiveis());

            frmEsp.cmbCombustivel.Combo.DataSource = lstSource;
        }

        private void AtualizaDataSourceCores(object sender, EventArgs e)
        {
            CarregaCores();
        }

        private void CarregaCores()
        {
            // Carrega a lista do combo de Cores sempre com o "Selecione" de Cores na primeira posição

            List<VeiculosCores> lstSource = new List<VeiculosCores>();
            lstSource.Add(new VeiculosCores() { Descricao = "Selecione..." });
            lstSource.AddRange(new VeiculosCoresControl().GetVeiculosCores());

            frmEsp.cmbCor.Combo.DataSource = lstSource;
        }

        private void AtualizaDataSourceSegmentos(object sender, EventArgs e)
        {
            CarregaSegmentos();
        }

        /// <summary>
        /// Unlike the other loaders, no "Selecione..." row is added, which is why
        /// Combo_SelectedValueChanged2 clears the segment with -1 instead of 0.
        /// </summary>
        private void CarregaSegmentos()
        {
            // Carrega a lista do combo de Segmentos

            List<VeiculosSegmentos> lstSource = new List<VeiculosSegmentos>();
            lstSource.AddRange(new VeiculosSegmentosControl().GetVeiculosSegmentos());

            frmEsp.cbSegmento.Combo.DataSource = lstSource;
        }

        private void AtualizaDataSourceModelo(object sender, EventArgs e)
        {
            CarregaModelos();
        }

        private void CarregaModelos()
        {
            // Carrega a lista do combo de Modelos sempre com o "Selecione" da Modelos na primeira posição

            List<VeiculosModelos> lstSource = new List<VeiculosModelos>();
            // The model list loaded here holds every model; Combo_SelectedValueChanged later
            // replaces it with a list filtered by manufacturer.
            lstSource.Add(new VeiculosModelos() { Descricao = "Selecione..." });
            lstSource.AddRange(new VeiculosModelosControl().GetVeiculosModelos());

            frmEsp.cmbModelo.Combo.DataSource = lstSource;
        }

        private void AtualizaDataSourceFabricantes(object sender, EventArgs e)
        {
            CarregaFabricantes();
        }

        private void CarregaFabricantes()
        {
            // Carrega a lista do combo de Fabricantes sempre com o "Selecione" da Fabricantes na primeira posição

            List<VeiculosFabricantes> lstSource = new List<VeiculosFabricantes>();
            lstSource.Add(new VeiculosFabricantes() { Descricao = "Selecione..." });
            lstSource.AddRange(new VeiculosFabricantesControl().GetVeiculosFabricantes());

            frmEsp.cmbFabricante.Combo.DataSource = lstSource;
        }
        #endregion Métodos da área dos Combos da área de "Dados do Veículo"

        #endregion Métodos da área de "Dados do Veículo"

        #region Métodos da aba de Abastecimentos
        /// <summary>
        /// Deletes the selected fuelling entry in three steps: linked títulos first, then the entry
        /// itself, then a grid reload.
        /// </summary>
        private void btnExcluirAbas_Click(object sender, EventArgs e)
        {
            if (frmEsp.dgvAbast.CurrentRow != null)
            {
                int ID_ABAST = 0;

                // int.Parse throws if the cell does not hold an integer, unlike the TryParse used
                // by the edit handlers.
                ID_ABAST = int.Parse(frmEsp.dgvAbast.CurrentRow.Cells["id_veiculos_abastecimentos"].Value.ToString());

                // Títulos are looked up under the key "CVA" with this entry's ID; if any of them
                // cannot be deleted, the method returns and the fuelling row itself is kept.
                if (!ExcluirTitulo(ID_ABAST, "CVA"))
                    return;

                VeiculosAbastecimentosControl.DeleteByID(ID_ABAST);

                // Reload so the grid no longer shows the deleted row.
                CarregaAbast();
            }            
        }

        private void btnAlterarAbas_Click(object sender, EventArgs e)
        {
            // Every create and edit handler on the three tabs begins with this same guard and
            // message, while the delete handlers do not check it.
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            if (frmEsp.dgvAbast.CurrentRow != null)
            {
                int ID_ABAST = 0;

                // If the cell is not a valid integer, ID_ABAST stays 0, which is the same value
                // the new-entry button passes to the dialog.
                int.TryParse(frmEsp.dgvAbast.CurrentRow.Cells["id_veiculos_abastecimentos"].Value.ToString(), out ID_ABAST);

                dlgVeiculosAbastecimentos dlg = new dlgVeiculosAbastecimentos((Veiculos)this.obj, ID_ABAST, frmEsp);

                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.BackColor = frmEsp.BackColor;

                // Modal, so the grid reload below runs only after the dialog closes, whatever
                // result it returned.
                dlg.ShowDialog(frmEsp);

                CarregaAbast();               
            }
        }

        private void btnNovoAbas_Click(object sender, EventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            // A vehicle not yet saved has primary key 0, and the click is then ignored without a
            // message, since a new entry needs the vehicle's ID.
            if (this.obj.GetPK() == 0) return;

            dlgVeiculosAbastecimentos dlg = new dlgVeiculosAbastecimentos((Veiculos)this.obj, 0, frmEsp);
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;
            // Only a new entry confirmed with OK can raise a service order; editing an existing
            // entry never does.
            if (dlg.ShowDialog(frmEsp) == System.Windows.Forms.DialogResult.OK)
            {
                // Gera ordem de serviço
                GeraOrdemServico("Abastecimento", dlg.ID_AGENTES, dlg.VALOR);
            }

            // The grid is reloaded even when the dialog was cancelled.
            VeiculosAbastecimentosControl vmc = new VeiculosAbastecimentosControl();
            if (this.obj != null)
                frmEsp.bsGridAbast.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
        }

        /// <summary>
        /// Reloads the fuelling grid for the current vehicle's ID, or empties it when there is no
        /// object.
        /// </summary>
        private void CarregaAbast()
        {
            VeiculosAbastecimentosControl vmc = new VeiculosAbastecimentosControl();
            if (this.obj != null)
                frmEsp.bsGridAbast.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
            else
                frmEsp.bsGridAbast.DataSource = null;
        }

        private void dgvAbast_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            int ID_ABAST = 0;

            // A double-click on the header row gives RowIndex -1 and is ignored; the
            // payment-condition check above still runs first, so its message can appear even for a
            // header click.
            if (e.RowIndex < 0) return;

            ID_ABAST = int.Parse(frmEsp.dgvAbast.Rows[e.RowIndex].Cells["id_veiculos_abastecimentos"].Value.ToString());

            dlgVeiculosAbastecimentos dlg = new dlgVeiculosAbastecimentos((Veiculos)this.obj, ID_ABAST, frmEsp);

            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;

            // Unlike the edit button, which passes frmEsp as owner, this opens the dialog with no
            // owner.
            dlg.ShowDialog();

            CarregaAbast();
        }
        #endregion

        #region Métodos da aba de Documentação
        /// <summary>
        /// Same flow as the fuelling edit button, applied to the documentation grid and
        /// dlgVeiculosDocumentos.
        /// </summary>
        private void btnAlterarDoc_Click(object sender, EventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            if (frmEsp.dgvDocumentacao.CurrentRow != null)
            {
                int ID_DOC = 0;

                // On a parse failure ID_DOC stays 0, the same value btnAddDoc_Click passes for a
                // new document.
                int.TryParse(frmEsp.dgvDocumentacao.CurrentRow.Cells["id_veiculos_documentacao"].Value.ToString(), out ID_DOC);

                dlgVeiculosDocumentos dlg = new dlgVeiculosDocumentos((Veiculos)this.obj, ID_DOC, frmEsp);

                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.BackColor = frmEsp.BackColor;

                dlg.ShowDialog(frmEsp);

                CarregaDocumentacao();
            }
        }

        private void btnRemoverDoc_Click(object sender, EventArgs e)
        {
            if (frmEsp.dgvDocumentacao.CurrentRow != null)
            {
                int ID_DOC = 0;

                ID_DOC = int.Parse(frmEsp.dgvDocumentacao.CurrentRow.Cells["id_veiculos_documentacao"].Value.ToString());

                // Documentation títulos are looked up under the key "CVD"; the document is deleted
                // only if all of them were removed.
                if (!ExcluirTitulo(ID_DOC, "CVD"))
                    return;

                VeiculosDocumentacaoControl.DeleteByID(ID_DOC);

                CarregaDocumentacao();
            }
        }

        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            // Ignored for an unsaved vehicle (primary key 0), as for the other new-entry buttons.
            if (this.obj.GetPK() == 0) return;

            dlgVeiculosDocumentos dlg = new dlgVeiculosDocumentos((Veiculos)this.obj, 0, frmEsp);
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;
            // On OK the service order description starts with "Documentação", followed by the
            // agent and value returned by the dialog.
            if (dlg.ShowDialog(frmEsp) == System.Windows.Forms.DialogResult.OK)
            {
                // Gera ordem de serviço
                GeraOrdemServico("Documentação", dlg.ID_AGENTES, dlg.VALOR);
            }

            VeiculosDocumentacaoControl vmc = new VeiculosDocumentacaoControl();
            if (this.obj != null)
                frmEsp.bsGridDocumentacao.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
        }

        /// <summary>
        /// Reloads the documentation grid for the current vehicle, or clears it when obj is null.
        /// </summary>
        private void CarregaDocumentacao()
        {
            VeiculosDocumentacaoControl vmc = new VeiculosDocumentacaoControl();
            if (this.obj != null)
                frmEsp.bsGridDocumentacao.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
            else
                frmEsp.bsGridDocumentacao.DataSource = null;
        }

        private void dgvDocumentacao_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            int ID_DOC = 0;

            // Skips the header row (RowIndex -1), but only after the payment-condition guard has
            // run.
            if (e.RowIndex < 0) return;

            int.TryParse(frmEsp.dgvDocumentacao.Rows[e.RowIndex].Cells["id_veiculos_documentacao"].Value.ToString(), out ID_DOC);

            dlgVeiculosDocumentos dlg = new dlgVeiculosDocumentos((Veiculos)this.obj, ID_DOC, frmEsp);

            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;

            dlg.ShowDialog();

            CarregaDocumentacao();
        }
        #endregion Métodos da aba de Documentação

        #region Métodos da aba de Manutenções

        /// <summary>
        /// Edits the selected maintenance row through dlgVeiculosManutencoes and reloads the
        /// maintenance grid afterwards, whatever the dialog result.
        /// </summary>
        private void btnEdita_Click(object sender, EventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }
            if (frmEsp.dtgListManut.CurrentRow != null)
            {
                int ID_MANUT = 0;

                // This grid's key column is IDVeiculosManutencoes, not the lower-case style used
                // by the other two grids.
                int.TryParse(frmEsp.dtgListManut.CurrentRow.Cells["IDVeiculosManutencoes"].Value.ToString(), out ID_MANUT);

                dlgVeiculosManutencoes dlg = new dlgVeiculosManutencoes((Veiculos)this.obj, ID_MANUT, frmEsp);

                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.BackColor = frmEsp.BackColor;

                dlg.ShowDialog(frmEsp);

                CarregaManut();
            }
        }

        private void btnDeleta_Click(object sender, EventArgs e)
        {
            if (frmEsp.dtgListManut.CurrentRow != null)
            {
                int ID_MANUT = 0;

                ID_MANUT = int.Parse(frmEsp.dtgListManut.CurrentRow.Cells["IDVeiculosManutencoes"].Value.ToString());

                // Maintenance títulos use the key "CVM"; if any of them cannot be removed, the
                // maintenance row stays.
                if (!ExcluirTitulo(ID_MANUT, "CVM"))
                    return;

                VeiculosManutencoesControl.DeleteByID(ID_MANUT);

                CarregaManut();
            }
        }

        private void dtgListManut_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            int ID_MANUT = 0;

            if (e.RowIndex < 0) return;

            // On a parse failure the ID stays 0 and the dialog opens with the same ID a new entry
            // uses.
            int.TryParse(frmEsp.dtgListManut.Rows[e.RowIndex].Cells["IDVeiculosManutencoes"].Value.ToString(), out ID_MANUT);

            dlgVeiculosManutencoes dlg = new dlgVeiculosManutencoes((Veiculos)this.obj, ID_MANUT, frmEsp);

            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;

            dlg.ShowDialog();

            CarregaManut();
        }

        /// <summary>
        /// Reloads the maintenance grid for the current vehicle, or clears it when obj is null.
        /// </summary>
        private void CarregaManut()
        {
            VeiculosManutencoesControl vmc = new VeiculosManutencoesControl();
            if (this.obj != null)
                frmEsp.bsGridManut.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
            else
                frmEsp.bsGridManut.DataSource = null;
        }

        private void btnNovaMautencao_Click(object sender, EventArgs e)
        {
            MostraDialogo();
        }

        private void MostraDialogo(Materias objMat)
        {
            MostraDialogo();
        }

        /// <summary>
        /// Opens the dialog for a new maintenance entry, rejected while there is no payment
        /// condition or the vehicle is unsaved, then reloads the maintenance grid.
        /// </summary>
        private void MostraDialogo()
        {
            if (!ExisteCondPagamento)
            {
                DialogosCl.Show("Necessário pelo menos uma condição de pagamento padrão para continuar.", "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
                return;
            }

            if (this.obj.GetPK() == 0) return;

            dlgVeiculosManutencoes dlg = new dlgVeiculosManutencoes((Veiculos)this.obj, 0, frmEsp);
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.BackColor = frmEsp.BackColor;
            // On OK the dialog's agent and value feed a service order described as "Manutenção".
            if (dlg.ShowDialog(frmEsp) == System.Windows.Forms.DialogResult.OK)
            {
                // Gera ordem de serviço
                GeraOrdemServico("Manutenção", dlg.ID_AGENTES, dlg.VALOR);
            }

            VeiculosManutencoesControl vmc = new VeiculosManutencoesControl();
            if (this.obj != null)
                frmEsp.bsGridManut.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
        }

        /// <summary>
        /// Does nothing unless Gera_Ordem_Servico_Automatico is set; otherwise it writes one
        /// service order and shows its number. Example: origem "Abastecimento" with valor 150 gives
        /// "Abastecimento do veículo: &lt;model&gt; Placa: &lt;plate&gt; - Valor: " followed by 150
        /// in the current culture's currency format.
        /// </summary>
        private void GeraOrdemServico(string origem, int ID_AGENTES, double valor)
        {
            if (Gera_Ordem_Servico_Automatico)
            {
                // The model is looked up from the IDVeiculosModelos held in obj, not from the
                // model combo, so it reflects the vehicle as last loaded into obj.
                VeiculosModelos modelo = (VeiculosModelos)new VeiculosModelosControl().getById(((Veiculos)this.obj).IDVeiculosModelos);

                // IDOrdemServicos 0 marks a record to be created, and the ID that write returns is
                // shown to the user; the opening date is the local time at the moment of writing.
                OrdemServicos os = new OrdemServicos
                {
                    DataAbertura = DateTime.Now,
                    Descricao = origem + " do veículo: " + modelo.Descricao + " Placa: " + ((Veiculos)this.obj).Placa + " - Valor: " + string.Format("{0:c}", valor),
                    IDAgentes = ID_AGENTES,
                    IDColaboradores = 0,
                    IDOperadores = frmEsp._id_oper_logado,
                    IDOrdemServicos = 0,
                    IDVeiculos = ((Veiculos)this.obj).IDVeiculos,
                    Situacao = "P",
                    Urgencia = "M"
                };


                int id = new OrdemServicosControl().write(os);
                DialogosCl.Show("Ordem de serviço gerada com sucesso.\r\nNúmero: " + id, "Atenção", frmEsp.BackColor, TpDialogo.Ok, frmEsp);
            }
        }
        #endregion Métodos da aba de Manutenções

        

        private void dtgListManut_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes every título found for this origin ID and key and returns whether all of them
        /// went. An empty list returns true, so the caller goes on to delete the record.
        /// </summary>
        private bool ExcluirTitulo(int id_origem, string chave)
        {
            string msg = "";
            bool excluiu = true;
            List<Titulos> lstT = new TitulosControl().GetByIdOrigemChave(id_origem, chave);
            foreach (Titulos T in lstT)
                excluiu &= new TitulosControl().delete(T, out msg);
            if (!excluiu)
            {
                // The notification blames títulos that already have a payment recorded, and the
                // false return makes the caller keep its record.
                this.ctlNotEd.Texto = "Não foi possível excluir os títulos com a baixa já realizada.";
                this.ctlNotEd.ShowNtf(TipoNotificacao.Error);
            }
            return excluiu;
        }

        /// <summary>
        /// Keeps the segment in step with the chosen model: nothing or the "Selecione..." row
        /// clears the segment, and a real model selects the segment stored on that model.
        /// </summary>
        private void Combo_SelectedValueChanged2(object sender, EventArgs e)
        {
            VeiculosModelos objModelos = new VeiculosModelos();
            if ((frmEsp.cmbModelo.Combo.SelectedValue == null) || ((int)frmEsp.cmbModelo.Combo.SelectedValue == 0))
            {
                // The segment list has no placeholder row, so -1 is assigned here instead of 0 to
                // leave no segment selected.
                frmEsp.cbSegmento.Combo.SelectedValue = -1;
                return;
            }
            objModelos = (VeiculosModelos)new VeiculosModelosControl().getById((int)frmEsp.cmbModelo.Combo.SelectedValue);
            // Also guards against a model ID that getById cannot find, in which case the current
            // segment is left as it is.
            if (((int)frmEsp.cmbModelo.Combo.SelectedValue != 0) && (objModelos != null))
            {
                frmEsp.cbSegmento.Combo.SelectedValue = objModelos.IDVeiculosSegmentos;
            }
        }


        //-------------------------------------------------------------------------
        // Métodos comuns a todas as áreas
        //-------------------------------------------------------------------------
        #region Métodos Comuns
        private void tbcVeiculos_SelectedTabPageChanged(object sender, TabControlEventArgs e)
        {

            TabPage tbSelected;

            tbSelected = ((TabControl)sender).SelectedTab;

            if (tbSelected != null)
            {
                // Save, new and delete apply to the vehicle record itself, so they are visible
                // only while the "tbpDadosVeiculo" tab page is selected.
                frmEsp.btnSalvar.Visible = frmEsp.btnNovo.Visible = frmEsp.btnExcluir.Visible = tbSelected.Name == "tbpDadosVeiculo";
            }
        }
        #endregion Métodos Comuns


        #region Eventos que serão compartilhados por mais de uma área

        /// <summary>
        /// Lets through Unicode numeric characters, Backspace and '.', and swallows every other
        /// key. For example, "2a0" typed into the year box ends up as "20".
        /// </summary>
        private void txtSoNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Permite apenas núnmeros digitados
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
            {
                e.Handled = true;
                // Setting Handled stops the character from reaching the text box; the KeyChar
                // reset is done as well.
                e.KeyChar = (char)0;
            }
        }

        #endregion Eventos que serão compartilhados por mais de uma área


        #region Eventos dos Combos que ficam na área de "Dados do Veículo"

        /// <summary>
        /// Rebuilds the model list whenever the manufacturer changes and tries to reselect the
        /// vehicle's stored model. Example: stored model 7 of manufacturer 3 with manufacturer 0
        /// chosen loads all models and selects 7, then sets manufacturer 3, which runs this handler
        /// again and narrows the list to manufacturer 3 with 7 still selected.
        /// </summary>
        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The model to reselect comes from obj, the vehicle as last loaded, not from whatever
            // the user had picked in the model combo.
            Veiculos objVeiculo = (Veiculos)this.obj;


            // Display and value members are set again before rebinding, so the new list shows
            // Descricao and yields model IDs.
            frmEsp.cmbModelo.Combo.DisplayMember = "Descricao";
            frmEsp.cmbModelo.Combo.ValueMember = "IDVeiculosModelos";
            List<VeiculosModelos> lstSourceMod = new List<VeiculosModelos>();
            lstSourceMod.Add(new VeiculosModelos() { Descricao = "Selecione..." });

            // With no manufacturer selected, the model combo keeps only the placeholder, and the
            // manufacturer is forced to 0; if that changes the selection, this handler runs again
            // through the 0 branch.
            if ((frmEsp.cmbFabricante.Combo.SelectedValue == null))
            {
                //Mudou o fabricante para todos, sai todos os modelos
                frmEsp.cmbModelo.Combo.DataSource = lstSourceMod;
                frmEsp.cmbFabricante.Combo.SelectedValue = 0;
                return;
            }

            if ((int)frmEsp.cmbFabricante.Combo.SelectedValue != 0)
            {
                //Filtra modelos com o fabricante escolhido
                lstSourceMod.AddRange(new VeiculosModelosControl().GetVeiculosModelosByFabricantes((int)frmEsp.cmbFabricante.Combo.SelectedValue));
                // The new DataSource and the reselection of the model can both raise the model
                // combo's change event, which updates the segment.
                frmEsp.cmbModelo.Combo.DataSource = lstSourceMod;
                frmEsp.cmbModelo.Combo.SelectedValue = objVeiculo.IDVeiculosModelos;

            }
            else
            {
                lstSourceMod.AddRange(new VeiculosModelosControl().GetVeiculosModelos());
                frmEsp.cmbModelo.Combo.DataSource = lstSourceMod;
                frmEsp.cmbModelo.Combo.SelectedValue = objVeiculo.IDVeiculosModelos;
                if (frmEsp.cmbModelo.Combo.SelectedValue != null)
                {
                    // Setting the manufacturer from the selected model runs this handler again
                    // with a non-zero value, so the list is re-filtered to that manufacturer.
                    frmEsp.cmbFabricante.Combo.SelectedValue = ((VeiculosModelos)frmEsp.cmbModelo.Combo.SelectedItem).IDVeiculosFabricantes;
                }
            }
        }
        #endregion Eventos dos Combos que ficam na área de "Dados do Veículo"

        #region Métodos Sobrescritos

        /// <summary>
        /// Builds a Veiculos from the form fields, reloads the three child grids, passes the built
        /// object to obj.FromOther, and then reloads the grids again from obj's ID.
        /// </summary>
        protected override void CarregaObjeto()
        {
            // The primary key is kept from obj, so the object built below carries the same ID as
            // the record on screen; a new record keeps 0.
            int ID_VEICULOS = this.obj.GetPK();
            
            // Empty or non-numeric text goes through Util.Util.ParseInt/ParseDouble; a combo with
            // nothing selected gives ID 0; Categoria takes the combo's displayed text, or an empty
            // string when nothing is selected or the key is "T"; opcionais come from the check
            // grid, and checkboxes become "S"/"N".
            Veiculos objVeiculo = new Veiculos()
            {
                IDVeiculos = ID_VEICULOS,
                IDUsuarios = frm._id_usuario,
                Placa = frmEsp.txtPlaca.Text,
                AnoFabricacao = Util.Util.ParseInt(frmEsp.txtAnoFabricacao.Text),
                AnoModelo = Util.Util.ParseInt(frmEsp.txtAnoModelo.Text),
                NumPortas = Util.Util.ParseInt(frmEsp.txtNumPortas.Text),
                Chassi = frmEsp.txtChassi.Text,
                Renavam = frmEsp.txtRenavam.Text,
                NumeroMotor = frmEsp.txtNumMotor.Text,
                Cilindrada = Util.Util.ParseDouble(frmEsp.txtCilindrada.Text),
                NumeroCilindros = Util.Util.ParseInt(frmEsp.txtNumCilindros.Text),
                Potencia = Util.Util.ParseDouble(frmEsp.txtPotencia.Text),
                Observacoes = frmEsp.txtObs.Text,
                Categoria = ((frmEsp.cmbCategoria.Combo.SelectedValue != null) && (frmEsp.cmbCategoria.Combo.SelectedValue.ToString() != "T")) ? frmEsp.cmbCategoria.Combo.Text.ToString() : "",
                IDVeiculosCores = (frmEsp.cmbCor.Combo.SelectedValue != null) ? (int)frmEsp.cmbCor.Combo.SelectedValue : 0,
                IDVeiculosCombustiveis = (frmEsp.cmbCombustivel.Combo.SelectedValue != null) ? (int)frmEsp.cmbCombustivel.Combo.SelectedValue : 0,
                IDVeiculosCambios = (frmEsp.cmbCambio.Combo.SelectedValue != null) ? (int)frmEsp.cmbCambio.Combo.SelectedValue : 0,
                IDVeiculosModelos = (frmEsp.cmbModelo.Combo.SelectedValue != null) ? (int)frmEsp.cmbModelo.Combo.SelectedValue : 0,
                Opcionais = GetOpcTela(),
                Inativo = (frmEsp.chkInativo.Checked ? "S" : "N"),
                Simulador = (frmEsp.chkSimulador.Checked ? "S" : "N")
            };

            #region Carrega as grids que são atualizadas quando troca o objeto da tela
            // These loads use obj's ID as it stands before FromOther below.
            CarregaManut();
            CarregaAbast();
            CarregaDocumentacao();
            #endregion Carrega as grids que são atualizadas quando troca o objeto da tela

            #region atualiza o objeto na memória com o que tem na tela caso o usuário salve

            // obj stays the same instance, so later reads such as GeraOrdemServico and
            // Combo_SelectedValueChanged use whatever FromOther leaves in it.
            this.obj.FromOther(objVeiculo);
            #endregion

            #region Carrega as grids que são alteradas depois de salvar
            VeiculosManutencoesControl vmc = new VeiculosManutencoesControl();
            VeiculosAbastecimentosControl vac = new VeiculosAbastecimentosControl();
            VeiculosDocumentacaoControl vdc = new VeiculosDocumentacaoControl();

            // The grids are read again by obj's IDVeiculos once FromOther has run.
            if (this.obj != null)
            {
                frmEsp.bsGridManut.DataSource = vmc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
                frmEsp.bsGridAbast.DataSource = vac.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
                frmEsp.bsGridDocumentacao.DataSource = vdc.GetGridByIdVeiculos(((Veiculos)this.obj).IDVeiculos);
            }
            #endregion Carrega as grids que são alteradas depois de salvar
        }

        /// <summary>
        /// Writes obj to the form: text fields and checkboxes, combo selections with manufacturer
        /// and segment derived from the model, then the opcionais and the three child grids.
        /// </summary>
        protected override void CarregaTela()
        {
            //Verificar se existe condição de pagamento ativa
            if (new CondicoesPagamentoControl().GetCondicoesPagamentoByStatus().IDCondicoesPagamento == 0)
                ExisteCondPagamento = false;

            Veiculos v = (Veiculos)this.obj; //Pega o objeto instanciado na classe mãe

            frmEsp.txtPlaca.Text = v.Placa;
            // Numeric fields whose string form is "0" are left blank, so an unset year shows as
            // empty instead of "0"; for example AnoFabricacao 2015 shows "2015", and 0 shows "".
            frmEsp.txtAnoFabricacao.Text = ((Util.Util.ParseString(v.AnoFabricacao)) == "0") ? "" : Util.Util.ParseString(v.AnoFabricacao);
            frmEsp.txtAnoModelo.Text = ((Util.Util.ParseString(v.AnoModelo)) == "0") ? "" : Util.Util.ParseString(v.AnoModelo);
            frmEsp.txtNumPortas.Text = ((Util.Util.ParseString(v.NumPortas)) == "0") ? "" : Util.Util.ParseString(v.NumPortas);
            frmEsp.txtChassi.Text = v.Chassi;
            frmEsp.txtRenavam.Text = ((Util.Util.ParseString(v.Renavam)) == "0") ? "" : Util.Util.ParseString(v.Renavam);
            frmEsp.txtNumMotor.Text = ((Util.Util.ParseString(v.NumeroMotor)) == "0") ? "" : Util.Util.ParseString(v.NumeroMotor);
            frmEsp.txtCilindrada.Text = ((Util.Util.ParseString(v.Cilindrada)) == "0") ? "" : Util.Util.ParseString(v.Cilindrada);
            frmEsp.txtNumCilindros.Text = ((Util.Util.ParseString(v.NumeroCilindros)) == "0") ? "" : Util.Util.ParseString(v.NumeroCilindros);
            frmEsp.txtPotencia.Text = ((Util.Util.ParseString(v.Potencia)) == "0") ? "" : Util.Util.ParseString(v.Potencia);
            frmEsp.txtObs.Text = v.Observacoes;
            // The category is restored by its displayed text, matching what CarregaObjeto stores.
            frmEsp.cmbCategoria.Combo.Text = v.Categoria;
            frmEsp.cmbCor.Combo.SelectedValue = v.IDVeiculosCores;
            frmEsp.cmbCombustivel.Combo.SelectedValue = v.IDVeiculosCombustiveis;
            frmEsp.cmbCambio.Combo.SelectedValue = v.IDVeiculosCambios;
            // Selecting the model can raise Combo_SelectedValueChanged2, which puts the segment in
            // step with that model.
            frmEsp.cmbModelo.Combo.SelectedValue = v.IDVeiculosModelos;
            frmEsp.chkInativo.Checked = v.Inativo == "S";
            frmEsp.chkSimulador.Checked = v.Simulador == "S";

            if(frmEsp.cmbModelo.Combo.SelectedValue != null)
            {
                // Setting the manufacturer from the selected model runs
                // Combo_SelectedValueChanged, which rebuilds the model list for that manufacturer
                // and reselects the vehicle's model.
                frmEsp.cmbFabricante.Combo.SelectedValue = ((VeiculosModelos)frmEsp.cmbModelo.Combo.SelectedItem).IDVeiculosFabricantes;
                frmEsp.cbSegmento.Combo.SelectedValue = ((VeiculosSegmentos)frmEsp.cbSegmento.Combo.SelectedItem).IDVeiculosSegmentos;
            }

            // This has to run before any later CarregaObjeto, because GetOpcTela reads the list
            // that CarregaOpc binds.
            CarregaOpc(); //Carrega as checkbox dos opcionais
            CarregaManut();
            CarregaAbast();
            CarregaDocumentacao();
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            // Places the cursor on the plate, the first field of the vehicle data area.
            frmEsp.txtPlaca.Focus();
        }

        /// <summary>
        /// Overridden with an empty body, so a reset object gets no extra handling in this class.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {

        }
        #endregion Métodos Sobrescritos


        #region Grids dos Opcionais
        /// <summary>
        /// CheckedListBox é uma barca furada, tive que alocar a grid com check
        /// </summary>
        private void CarregaOpc()
        {
            // Binds one check row per registered optional item, built by LinhaGridOpc.ToLinhagrid
            // with the vehicle's primary key; for an unsaved vehicle that key is 0.
            frmEsp.bsGridCheckListOpc.DataSource = LinhaGridOpc.ToLinhagrid(new VeiculosOpcCadControl().GetVeiculosOpcCad(), this.obj.GetPK());
        }
        /// <summary>
        /// Returns the optional items whose row is ticked. It casts the grid's DataSource to
        /// List&lt;LinhaGridOpc&gt;, so CarregaOpc must have bound that list first.
        /// </summary>
        private List<VeiculosOpcCad> GetOpcTela()
        {
            List<LinhaGridOpc> lst = (List<LinhaGridOpc>)frmEsp.bsGridCheckListOpc.DataSource;
            List<VeiculosOpcCad> lstSelected = new List<VeiculosOpcCad>();

            // Only rows with Incluir set are returned; an empty list means no optional items are
            // saved with the vehicle.
            foreach (LinhaGridOpc lgb in lst)
                if (lgb.Incluir) lstSelected.Add(lgb.Obj);

            return lstSelected;
        }
        #endregion Grids de Checkbox

        #region clear
        /// <summary>
        /// After the base clear, rebinds the opcionais with their ticks removed, reloads the child
        /// grids, and resets three lookup combos.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);

            CarregaOpc(); //Retira os check dos opcionais
            CarregaManut();
            CarregaAbast();
            CarregaDocumentacao();

            // 0 is also the ID that CarregaObjeto stores when nothing is selected in these combos.
            frmEsp.cmbCor.Combo.SelectedValue = 0;
            frmEsp.cmbCombustivel.Combo.SelectedValue = 0;
            frmEsp.cmbCambio.Combo.SelectedValue = 0;
        }
        #endregion clear
    }
}
