/*
 * Sets up the certificate tab, the header info labels, the process action buttons, the Detran
 * popup menu and the grid columns, then resumes layout and ends grid initialization.
 */
using System.Windows.Forms;

namespace Processos
{
    public partial class frmProcessos
    {
        private void InitializeComponentPart5() {
            tabCertificado.Padding = new System.Windows.Forms.Padding(10);
            tabCertificado.Size = new System.Drawing.Size(921, 294);
            tabCertificado.TabIndex = 8;
            tabCertificado.Text = "Certificado";
            tabCertificado.UseVisualStyleBackColor = true;
            // 
            // flwCertificados
            // 
            this.flwCertificados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwCertificados.Location = new System.Drawing.Point(10, 10);
            this.flwCertificados.Name = "flwCertificados";
            this.flwCertificados.Size = new System.Drawing.Size(822, 274);
            this.flwCertificados.TabIndex = 2;
            // 
            // pnlCertRight
            // 
            this.pnlCertRight.Controls.Add(this.btnEmitirCertificado);
            this.pnlCertRight.Dock = DockStyle.Right;
            this.pnlCertRight.Location = new System.Drawing.Point(832, 10);
            this.pnlCertRight.Name = "pnlCertRight";
            this.pnlCertRight.Size = new System.Drawing.Size(79, 274);
            this.pnlCertRight.TabIndex = 3;
            // 
            // btnEmitirCertificado
            // 
            this.btnEmitirCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmitirCertificado.BackColor = System.Drawing.Color.Transparent;
            this.btnEmitirCertificado.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEmitirCertificado.Enabled = false;
            this.btnEmitirCertificado.Id = "d4d801c9-b6ce-4ac6-9b03-3c2106023ab8";
            this.btnEmitirCertificado.Image = ((System.Drawing.Image)(null));
            this.btnEmitirCertificado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmitirCertificado.Location = new System.Drawing.Point(6, 11);
            this.btnEmitirCertificado.Name = "btnEmitirCertificado";
            this.btnEmitirCertificado.OPEN = false;
            this.btnEmitirCertificado.ScreenTipCaption = "";
            this.btnEmitirCertificado.ScreenTipText = "";
            this.btnEmitirCertificado.Size = new System.Drawing.Size(69, 26);
            this.btnEmitirCertificado.TabIndex = 0;
            this.btnEmitirCertificado.TextBtn = "Emitir";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel2.Controls.Add(this.lblNrProcesso);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblVSituacao);
            this.panel2.Controls.Add(this.lblTeoricoPratico);
            this.panel2.Controls.Add(this.lblCategoria);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblServico);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblNome);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(3, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(929, 26);
            this.panel2.TabIndex = 16;
            // 
            // lblNrProcesso
            // 
            this.lblNrProcesso.Dock = DockStyle.Left;
            this.lblNrProcesso.Id = null;
            this.lblNrProcesso.Location = new System.Drawing.Point(846, 0);
            this.lblNrProcesso.Name = "lblNrProcesso";
            this.lblNrProcesso.Size = new System.Drawing.Size(79, 26);
            this.lblNrProcesso.TabIndex = 12;
            this.lblNrProcesso.Text = "000000000000";
            this.lblNrProcesso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNrProcesso.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNrProcesso.UseVisualThemeForBackground = false;
            this.lblNrProcesso.Visible = false;
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Left;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(796, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 26);
            this.label4.TabIndex = 11;
            this.label4.Text = "Número";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // lblVSituacao
            // 
            this.lblVSituacao.Dock = DockStyle.Left;
            this.lblVSituacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVSituacao.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblVSituacao.Id = null;
            this.lblVSituacao.Location = new System.Drawing.Point(698, 0);
            this.lblVSituacao.Name = "lblVSituacao";
            this.lblVSituacao.Size = new System.Drawing.Size(98, 26);
            this.lblVSituacao.TabIndex = 10;
            this.lblVSituacao.Text = "Não iniciado";
            this.lblVSituacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVSituacao.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVSituacao.UseVisualThemeForBackground = false;
            this.lblVSituacao.Visible = false;
            // 
            // lblTeoricoPratico
            // 
            this.lblTeoricoPratico.Dock = DockStyle.Left;
            this.lblTeoricoPratico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeoricoPratico.ForeColor = System.Drawing.Color.Orange;
            this.lblTeoricoPratico.Id = null;
            this.lblTeoricoPratico.Location = new System.Drawing.Point(602, 0);
            this.lblTeoricoPratico.Name = "lblTeoricoPratico";
            this.lblTeoricoPratico.Size = new System.Drawing.Size(96, 26);
            this.lblTeoricoPratico.TabIndex = 8;
            this.lblTeoricoPratico.Text = "Teórico/Prático";
            this.lblTeoricoPratico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTeoricoPratico.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTeoricoPratico.UseVisualThemeForBackground = false;
            // 
            // lblCategoria
            // 
            this.lblCategoria.Dock = DockStyle.Left;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(576, 0);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(26, 26);
            this.lblCategoria.TabIndex = 7;
            this.lblCategoria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            this.lblCategoria.Visible = false;
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Left;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Id = null;
            this.label6.Location = new System.Drawing.Point(515, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 26);
            this.label6.TabIndex = 3;
            this.label6.Text = "Categoria";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.UseVisualThemeForBackground = false;
            // 
            // lblServico
            // 
            this.lblServico.Dock = DockStyle.Left;
            this.lblServico.Id = null;
            this.lblServico.Location = new System.Drawing.Point(312, 0);
            this.lblServico.Name = "lblServico";
            this.lblServico.Size = new System.Drawing.Size(203, 26);
            this.lblServico.TabIndex = 6;
            this.lblServico.Text = "CURSOS DE FORMAÇÃO PARA";
            this.lblServico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServico.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServico.UseVisualThemeForBackground = false;
            this.lblServico.Visible = false;
            // 
            // label5
            // 
            this.label5.Dock = DockStyle.Left;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Id = null;
            this.label5.Location = new System.Drawing.Point(262, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 26);
            this.label5.TabIndex = 2;
            this.label5.Text = "Serviço";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // lblNome
            // 
            this.lblNome.Dock = DockStyle.Left;
            this.lblNome.Id = null;
            this.lblNome.Location = new System.Drawing.Point(39, 0);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(223, 26);
            this.lblNome.TabIndex = 4;
            this.lblNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNome.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNome.UseVisualThemeForBackground = false;
            this.lblNome.Visible = false;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nome";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // cmnDocumentos
            // 
            this.cmnDocumentos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsSalvDoc,
            this.tlsDesmarcarEntrega});
            this.cmnDocumentos.Name = "cmnDocumentos";
            this.cmnDocumentos.Size = new System.Drawing.Size(174, 48);
            // 
            // tlsSalvDoc
            // 
            this.tlsSalvDoc.Name = "tlsSalvDoc";
            this.tlsSalvDoc.Size = new System.Drawing.Size(173, 22);
            this.tlsSalvDoc.Text = "Salvar documento";
            // 
            // tlsDesmarcarEntrega
            // 
            this.tlsDesmarcarEntrega.Name = "tlsDesmarcarEntrega";
            this.tlsDesmarcarEntrega.Size = new System.Drawing.Size(173, 22);
            this.tlsDesmarcarEntrega.Text = "Desmarcar entrega";
            // 
            // btnCancelarProcesso
            // 
            this.btnCancelarProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelarProcesso.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelarProcesso.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelarProcesso.Enabled = false;
            this.btnCancelarProcesso.Id = "6eaf8452-012e-4ae4-9a27-e86763b22432";
            this.btnCancelarProcesso.Image = ((System.Drawing.Image)(null));
            this.btnCancelarProcesso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarProcesso.Location = new System.Drawing.Point(273, 440);
            this.btnCancelarProcesso.Name = "btnCancelarProcesso";
            this.btnCancelarProcesso.OPEN = false;
            this.btnCancelarProcesso.ScreenTipCaption = "";
            this.btnCancelarProcesso.ScreenTipText = "";
            this.btnCancelarProcesso.Size = new System.Drawing.Size(109, 23);
            this.btnCancelarProcesso.TabIndex = 16;
            this.btnCancelarProcesso.TextBtn = "Cancelar processo";
            // 
            // btnReativarProcesso
            // 
            this.btnReativarProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReativarProcesso.BackColor = System.Drawing.Color.Transparent;
            this.btnReativarProcesso.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReativarProcesso.Enabled = false;
            this.btnReativarProcesso.Id = "b3899032-a14c-44fc-8d56-71ca1a303588";
            this.btnReativarProcesso.Image = ((System.Drawing.Image)(null));
            this.btnReativarProcesso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReativarProcesso.Location = new System.Drawing.Point(393, 440);
            this.btnReativarProcesso.Name = "btnReativarProcesso";
            this.btnReativarProcesso.OPEN = false;
            this.btnReativarProcesso.ScreenTipCaption = "";
            this.btnReativarProcesso.ScreenTipText = "";
            this.btnReativarProcesso.Size = new System.Drawing.Size(109, 23);
            this.btnReativarProcesso.TabIndex = 17;
            this.btnReativarProcesso.TextBtn = "Reativar processo";
            // 
            // btnDetran
            // 
            this.btnDetran.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetran.DescriptionText = null;
            this.btnDetran.Id = "02a9da79-a482-4ba1-9b44-f61c58165be7";
            this.btnDetran.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDetran.Location = new System.Drawing.Point(513, 440);
            this.btnDetran.Name = "btnDetran";
            this.btnDetran.Popup = this.popupMenu1;
            this.btnDetran.Size = new System.Drawing.Size(90, 23);
            this.btnDetran.TabIndex = 4;
            this.btnDetran.Text = "       Detran";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnConsultarExames,
            this.btnIncluirCandidato,
            this.btnCertificadoDetran,
            this.btnLadv,
            this.btnEmitirDAE});
            this.popupMenu1.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Top;
            this.popupMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // btnConsultarExames
            // 
            this.btnConsultarExames.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultarExames.Id = "04178a8f-b96b-4a20-a8cc-ad1ad8ac7d5f";
            this.btnConsultarExames.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultarExames.Location = new System.Drawing.Point(2, 2);
            this.btnConsultarExames.Name = "btnConsultarExames";
            this.btnConsultarExames.Size = new System.Drawing.Size(152, 23);
            this.btnConsultarExames.TabIndex = 2;
            this.btnConsultarExames.Text = "Consultar exames";
            // 
            // btnIncluirCandidato
            // 
            this.btnIncluirCandidato.BackColor = System.Drawing.Color.Transparent;
            this.btnIncluirCandidato.Id = "f2cd9126-c3f0-49b5-a2d6-2df0f4da5a02";
            this.btnIncluirCandidato.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIncluirCandidato.Location = new System.Drawing.Point(2, 25);
            this.btnIncluirCandidato.Name = "btnIncluirCandidato";
            this.btnIncluirCandidato.Size = new System.Drawing.Size(152, 23);
            this.btnIncluirCandidato.TabIndex = 3;
            this.btnIncluirCandidato.Text = "Incluir candidato";
            // 
            // btnCertificadoDetran
            // 
            this.btnCertificadoDetran.BackColor = System.Drawing.Color.Transparent;
            this.btnCertificadoDetran.Id = "e8acbcd9-97d9-4a6e-98c1-0bd55d0027b4";
            this.btnCertificadoDetran.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCertificadoDetran.Location = new System.Drawing.Point(2, 48);
            this.btnCertificadoDetran.Name = "btnCertificadoDetran";
            this.btnCertificadoDetran.Size = new System.Drawing.Size(152, 23);
            this.btnCertificadoDetran.TabIndex = 4;
            this.btnCertificadoDetran.Text = "Emitir certificado";
            // 
            // btnLadv
            // 
            this.btnLadv.BackColor = System.Drawing.Color.Transparent;
            this.btnLadv.Id = "5f06ddf3-ad42-43cb-820d-991f3c95d91b";
            this.btnLadv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLadv.Location = new System.Drawing.Point(2, 71);
            this.btnLadv.Name = "btnLadv";
            this.btnLadv.Size = new System.Drawing.Size(152, 23);
            this.btnLadv.TabIndex = 5;
            this.btnLadv.Text = "Emitir LADV";
            // 
            // btnEmitirDAE
            // 
            this.btnEmitirDAE.BackColor = System.Drawing.Color.Transparent;
            this.btnEmitirDAE.Id = "523f2094-eac3-4126-b948-c0a5cbac94b7";
            this.btnEmitirDAE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmitirDAE.Location = new System.Drawing.Point(2, 94);
            this.btnEmitirDAE.Name = "btnEmitirDAE";
            this.btnEmitirDAE.Size = new System.Drawing.Size(152, 23);
            this.btnEmitirDAE.TabIndex = 6;
            this.btnEmitirDAE.Text = "Emitir DAE";
            // 
            // clnDatPag
            // 
            this.clnDatPag.DataPropertyName = "DataHoraInclusao";
            this.clnDatPag.FillWeight = 137.0558F;
            this.clnDatPag.HeaderText = "Data";
            this.clnDatPag.Name = "clnDatPag";
            this.clnDatPag.ReadOnly = true;
            // 
            // colForma
            // 
            this.colForma.DataPropertyName = "DescForma";
            this.colForma.FillWeight = 89.41262F;
            this.colForma.HeaderText = "Forma de pagamento";
            this.colForma.Name = "colForma";
            this.colForma.ReadOnly = true;
            // 
            // colCondicoes
            // 
            this.colCondicoes.DataPropertyName = "DescCond";
            this.colCondicoes.FillWeight = 89.41262F;
            this.colCondicoes.HeaderText = "Condição de pagamento";
            this.colCondicoes.Name = "colCondicoes";
            this.colCondicoes.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "ValorTotalComDescontoFormatado";
            this.colTotal.FillWeight = 44.70631F;
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // ColSitProcEnum
            // 
            this.ColSitProcEnum.DataPropertyName = "SitProcEnum";
            this.ColSitProcEnum.FillWeight = 89.41262F;
            this.ColSitProcEnum.HeaderText = "Situação";
            this.ColSitProcEnum.Name = "ColSitProcEnum";
            this.ColSitProcEnum.ReadOnly = true;
            // 
            // frmProcessos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(934, 494);
            this.Controls.Add(this.btnConfiguracoes);
            this.Name = "frmProcessos";
            this.Text = "Processos";
            this.Controls.SetChildIndex(this.btnConfiguracoes, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.pnlEditor, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.pnlEtapas.ResumeLayout(false);
            this.tabEtapas.ResumeLayout(false);
            this.tabDados.ResumeLayout(false);
            this.grpObservacoes.ResumeLayout(false);
            this.grpObservacoes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabServicos.ResumeLayout(false);
            this.tabServicos.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.grpTipoProcesso.ResumeLayout(false);
            this.tabDocumentos.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).EndInit();
            this.tabTaxas.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxas)).EndInit();
            this.tabExames.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExames)).EndInit();
            this.tabResumo.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgExamesRes)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgDocumentosRes)).EndInit();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTaxaRes)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgItAgrRes)).EndInit();
            this.tabContrato.ResumeLayout(false);
            this.tabContrato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDistrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContratos)).EndInit();
            this.tabAulas.ResumeLayout(false);
            this.tabAulaTeoricaPratica.ResumeLayout(false);
            this.tabTeorica.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPorModulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasTeoricas)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPratica.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tbAulasPraticas.ResumeLayout(false);
            this.tbCategoriaA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasA)).EndInit();
            this.pblBot.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tbpCategoriaB.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasB)).EndInit();
            this.tbpCategoriaC.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasC)).EndInit();
            this.tbpCategoriaD.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasD)).EndInit();
            this.tbpCategoriaE.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasE)).EndInit();
            this.tbSimulador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimulador)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.tabCertificado.ResumeLayout(false);
            this.pnlCertRight.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.cmnDocumentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsAulasModulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
