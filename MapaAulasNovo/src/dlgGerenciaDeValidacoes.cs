/*
 * Shows a list of validation entries as panels in one scrolling column and writes the user's
 * decisions back into each entry's Resp flag. The constructor builds every panel at once through
 * CarregaErros. CarregaErros drops grouped duplicates and hides questions that are covered by a
 * warning. It then sends warnings to plain info panels and every other type to a question panel,
 * which is an info panel with a yes/no row appended. Concluir reads each question panel's radio
 * buttons and copies the answer to matching entries before closing with OK. Any close without OK
 * sets every entry to no.
 */
using NorviTro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using BLBase;

namespace MapaAulasNovo
{
    public class dlgGerenciaDeValidacoes<MapAl> : Form
        where MapAl : busMaster
    {
        #region "Propriedades"
        /// <summary>
        /// The list passed in by the caller. Resp is set on its entries, including entries that
        /// were never displayed.
        /// </summary>
        List<ErroAgrupamento<MapAl>> _lstErro;
        /// <summary>
        /// Entries actually displayed. It is used only to detect grouped duplicates while loading.
        /// </summary>
        List<ErroAgrupamento<MapAl>> _lstErroCarregados;
        private IContainer components;
        private CRIARButton btnCancelar;
        private CRIARButton btnConcluir;
        private FlowLayoutPanel flwErros;
        #endregion

        #region "Construtores"
        public dlgGerenciaDeValidacoes(List<ErroAgrupamento<MapAl>> lstErro)
        {
            // Must run before CarregaErros, which adds panels to flwErros and sizes them from its
            // width.
            InitializeComponent();
            this._lstErro = lstErro;
            CarregaErros();
        }
        #endregion

        #region "Metodos"
        private void CarregaErros()
        {
            _lstErroCarregados = new List<ErroAgrupamento<MapAl>>();

            // Entries are handled in list order, so panel order follows list order. An entry with
            // null objData never matches an earlier one, because the duplicate test requires
            // p.objData to be non-null.
            foreach (ErroAgrupamento<MapAl> item in _lstErro)
            {
                // Grouped entries show only their first occurrence. Entries whose Agrupar is false
                // are never merged.
                if (!_lstErroCarregados.Any(p => item.Agrupar && 
                    p.CodErro == item.CodErro && 
                    p.Identificador == item.Identificador && p.objData != null && p.objData.Equals(item.objData)))
                {
                    // A question is hidden when a warning exists for the same objData, because
                    // that object gets only the information panel.
                    if (item.TipoErro != TipoErroAgrupamento.Pergunta ||
                        !_lstErro.Any(p => (p.objData != null && p.objData.Equals(item.objData) &&
                                            p.TipoErro == TipoErroAgrupamento.Aviso)))
                    {
                        // Only displayed entries are recorded. A hidden question is not recorded,
                        // so a later grouped duplicate of it reaches the warning check again and
                        // is hidden the same way.
                        _lstErroCarregados.Add(item);
                        if (item.TipoErro == TipoErroAgrupamento.Aviso)
                            this.flwErros.Controls.Add(this.GetControlInfo(item));
                        else
                            this.flwErros.Controls.Add(this.GetControlQuestion(item));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a white, bordered panel holding the bold DataHoraAula label and then the message
        /// label, with its height estimated from measured text and the wrap count.
        /// </summary>
        private Control GetControlInfo(ErroAgrupamento<MapAl> Err)
        {
            Graphics grafico = this.CreateGraphics();
            Font fonteLabel = new Font(this.Font, FontStyle.Regular);
            Font fonteLabelBold = new Font(this.Font, FontStyle.Bold);
            SizeF medLbl = grafico.MeasureString(Err.Mensagem, fonteLabel);
            SizeF medLblDataHoraAula = grafico.MeasureString(Err.DataHoraAula, fonteLabelBold);
            int widthLabel = (int)Math.Round(medLbl.Width, 0);
            // One line of message plus one line of date. For example, with 13 px lines this is 26
            // px.
            int heightLabel = (int)Math.Round(medLbl.Height + medLblDataHoraAula.Height, 0);
            // This is the wrapped line count. For example, a 1480 px message in a 752 px list
            // gives 1480 / 742, rounded up to 2 lines.
            int linecont = (int)Math.Ceiling((double.Parse(widthLabel.ToString())) / (double.Parse((this.flwErros.Width - 10).ToString())));
            // Height is heightLabel times linecont. In the two-line example that is 26 × 2 = 52
            // px. The panel is 25 px narrower than the list.
            FlowLayoutPanel fLtoFl = new FlowLayoutPanel()
            {
                Height = heightLabel * linecont,
                Width = this.flwErros.Width - 25,
                BackColor = System.Drawing.Color.White,
                BorderStyle = BorderStyle.FixedSingle,
                FlowDirection = FlowDirection.LeftToRight
            };
            
            Label lblErr = new Label();
            lblErr.AutoSize = true;
            lblErr.Text = Err.Mensagem;
            lblErr.Dock = DockStyle.None;
            lblErr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblErr.Font = fonteLabel;

            Label lblDataHoraAula = new Label();
            lblDataHoraAula.AutoSize = true;
            lblDataHoraAula.Text = Err.DataHoraAula;
            lblDataHoraAula.Dock = DockStyle.None;
            lblDataHoraAula.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblDataHoraAula.Font = fonteLabelBold;

            // The date label is added first so it becomes Controls[0]. GetControlQuestion and
            // btnConcluir_Click both index children by this order.
            fLtoFl.Controls.Add(lblDataHoraAula);
            fLtoFl.Controls.Add(lblErr);

            return fLtoFl;
        }

        /// <summary>
        /// Extends an info panel with a third child, a row holding the prompt label and the Sim/Não
        /// radio buttons.
        /// </summary>
        private Control GetControlQuestion(ErroAgrupamento<MapAl> Err)
        {
            Control fLtoFl = this.GetControlInfo(Err);
            fLtoFl.Controls[0].Dock = DockStyle.Top;
            fLtoFl.Controls[0].Height = fLtoFl.Height;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Height = 35;
            panel.Width = 600;
            panel.BackColor = System.Drawing.Color.White;
            panel.BorderStyle = BorderStyle.None;
            panel.FlowDirection = FlowDirection.LeftToRight;
            Label label = new Label();
            label.AutoSize = true;
            // "EX" shows the delete prompt; any other identifier shows the insert prompt.
            label.Text = Err.Identificador == "EX" ? "Excluir mesmo assim?" : "Inserir mesmo assim?";
            label.Dock = DockStyle.Left;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Font = new Font(this.Font, FontStyle.Regular);
            panel.Controls.Add(label);
            // Both radio buttons share the row panel as their container, so WinForms clears one
            // when the other is checked.
            RadioButton btnRadioSim = new RadioButton();
            btnRadioSim.Text = "Sim";
            btnRadioSim.Name = "rdbSim";
            // "Sim" starts checked, so concluding without touching a question answers yes.
            btnRadioSim.Checked = true;
            RadioButton btnRadioNao = new RadioButton();
            btnRadioNao.Text = "Não";
            btnRadioNao.Checked = false;
            btnRadioNao.Top = btnRadioSim.Top = label.Top = fLtoFl.Height - btnRadioSim.Height - 5;
            btnRadioSim.Left = 5;
            btnRadioSim.Width = 50;
            btnRadioNao.Left = btnRadioSim.Left + btnRadioSim.Width;
            btnRadioNao.Width = 50;
            panel.Controls.Add(btnRadioSim);
            panel.Controls.Add(btnRadioNao);
            fLtoFl.Controls.Add(panel);
            // The Tag marks this panel as a question. btnConcluir_Click reads answers only from
            // tagged panels.
            fLtoFl.Tag = Err;
            // Grows the panel by the radio button height minus 10. For example, a 24 px radio
            // button turns a 52 px panel into 66 px.
            fLtoFl.Height = fLtoFl.Height + btnRadioSim.Height - 10;

            return fLtoFl;
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Setting Cancel before Close makes the FormClosed handler reset every answer to no.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads answers in display order and updates entries. Closing with OK afterwards keeps
        /// those values.
        /// </summary>
        private void btnConcluir_Click(object sender, EventArgs e)
        {

            foreach (object item in this.flwErros.Controls)
            {
                // FlowLayoutPanel derives from Panel, so the panels built above pass this test.
                // Warning panels have no Tag and are skipped.
                if (item is Panel && ((Panel)item).Tag is ErroAgrupamento<MapAl>)
                {
                    // Controls[2] is the yes/no row, since the date label and message label were
                    // added before it. Inside that row, Controls[2] is the "Não" button, after the
                    // prompt label and "Sim". So apres is true when the answer is yes. Reordering
                    // any of those Add calls breaks this.
                    bool apres = !((RadioButton)((Panel)item).Controls[2].Controls[2]).Checked;
                    // The tagged entry is the first displayed one of its group, and its code,
                    // identifier and objData or DataHoraAula select which entries receive the
                    // answer.
                    ErroAgrupamento<MapAl> errAgr = ((ErroAgrupamento<MapAl>)((Panel)item).Tag);
                    // A yes is kept only if no entry for the same objData already has Resp false.
                    // Panels are read in display order, so an earlier "no" turns later questions
                    // on that objData into "no" as well.
                    if (apres && !_lstErro.Any(p => !p.Resp && p.objData != null && p.objData.Equals(errAgr.objData)))
                    {
                        // The answer is copied to every grouped entry with the same code and
                        // identifier. Entries match by objData, or by DataHoraAula when objData is
                        // null.
                        _lstErro.Where(p => p.CodErro == errAgr.CodErro && p.Identificador == errAgr.Identificador && ((errAgr.objData == null && p.DataHoraAula == errAgr.DataHoraAula)
                            || (errAgr.objData != null && p.objData != null && p.objData.Equals(errAgr.objData)))).ToList().ForEach(q => q.Resp = true);
                    }
                    else
                    {
                        // Reached for a "no", or for a yes overridden by an existing Resp false on
                        // the same objData. The same set of matching entries receives false.
                        _lstErro.Where(p => p.CodErro == errAgr.CodErro && p.Identificador == errAgr.Identificador && ((errAgr.objData == null && p.DataHoraAula == errAgr.DataHoraAula)
                            || (errAgr.objData != null && p.objData != null && p.objData.Equals(errAgr.objData)))).ToList().ForEach(q => q.Resp = false);
                    }
                }
            }

            // OK has to be set before Close so the FormClosed handler leaves the answers alone.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs after every close, whichever handler or window action caused it.
        /// </summary>
        private void dlgGerenciaDeValidacoes_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every close except Concluir sets every entry to no, including entries that were
            // never shown.
            if (this.DialogResult != DialogResult.OK) {
                // ToList materializes the entries before ForEach assigns Resp on each one.
                _lstErro.Select(p => p).ToList().ForEach(q => q.Resp = false);
            }
        }

        #endregion

        #region "Designer"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Concluir keeps DialogResult None, so clicking it does not close the form by itself.
        /// btnConcluir_Click sets OK only after reading the answers. flwErros stacks panels
        /// top-down without wrapping, so they form one scrolling column 752 px wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConcluir = new CRIARButton();
            this.btnCancelar = new CRIARButton();
            this.flwErros = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // btnConcluir
            // 
            this.btnConcluir.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnConcluir.BackColor = System.Drawing.Color.Transparent;
            this.btnConcluir.DialogResult = DialogResult.None;
            this.btnConcluir.Id = "18f73132-4711-4c9d-8a1e-d82c8a049a7e";
            this.btnConcluir.Image = null;
            this.btnConcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcluir.Location = new Point(13, 284);
            this.btnConcluir.Name = "btnConcluir";
            this.btnConcluir.OPEN = false;
            this.btnConcluir.ScreenTipCaption = "";
            this.btnConcluir.ScreenTipText = "";
            this.btnConcluir.Size = new Size(75, 23);
            this.btnConcluir.TabIndex = 1;
            this.btnConcluir.TextBtn = "Concluir";
            this.btnConcluir.Click += new EventHandler(this.btnConcluir_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = DialogResult.None;
            this.btnCancelar.Id = "354d16a9-5c49-456f-a2d9-7fb961e836ee";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new Point(690, 284);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // flwErros
            // 
            this.flwErros.AutoScroll = true;
            this.flwErros.BackColor = System.Drawing.Color.DarkGray;
            this.flwErros.BorderStyle = BorderStyle.FixedSingle;
            this.flwErros.FlowDirection = FlowDirection.TopDown;
            this.flwErros.Location = new Point(13, 13);
            this.flwErros.Name = "flwErros";
            this.flwErros.Size = new Size(752, 265);
            this.flwErros.TabIndex = 3;
            this.flwErros.WrapContents = false;
            // 
            // dlgGerenciaDeValidacoes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(777, 313);
            this.Controls.Add(this.flwErros);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConcluir);
            this.Name = "dlgGerenciaDeValidacoes";
            this.ShowIcon = false;
            this.Text = "Gerenciar restrições";
            this.FormClosed += new FormClosedEventHandler(this.dlgGerenciaDeValidacoes_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
