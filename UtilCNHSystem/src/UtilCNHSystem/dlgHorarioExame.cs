/*
 * Asks for a start time or a period for a lesson slot and reports acceptance through the public Ok
 * flag. The constructor that takes hours fills in the start time and reads three duration
 * parameters. Leaving the time box or closing the form runs SetPeriodo, which works out the period
 * from the typed hour and locks the combo. Gravar accepts only when the time is valid or a period
 * other than the first is chosen, and Enter triggers it because it is the AcceptButton.
 */
using System;
using NorviTro;
using BaseForm;
using Dialogos;
using System.Windows.Forms;
using blCnhSystem;
using MenuBase;
using System.Globalization;

namespace UtilCNHSystem
{
    public class dlgHorarioExame : dlgBase
    {
        private delegate bool del_focus();
        public bool Ok;
        /// <summary>
        /// Defaults kept when the parameterless constructor runs; the other constructor overwrites
        /// all three from stored parameters.
        /// </summary>
        int tempo_aula_teorica = 50;
        int tempo_aula_pratica = 50;
        int quantidade_maximo_de_aulas = 2;
        private System.ComponentModel.IContainer components = null;
        private CRIARLabel label2;
        private CRIARLabel label1;
        public CRIARMaskEdit mskHora;
        public CRIARButton btnGravar;
        public CRIARComboBox cboPeriodo;

        public dlgHorarioExame()
        {
            InitializeComponent();
        }

        public dlgHorarioExame(string hora_abertura, string hora_fechamento)
        {
            InitializeComponent();
            //Só verifica se a hora for válida para evitar exceção
            if (Validacoes.ValidarHora(hora_abertura) && Validacoes.ValidarHora(hora_fechamento))
            {
                // Both hours must be valid, but only the opening hour is placed in the box.
                mskHora.Text = hora_abertura;
            }
            
            //Busca o tempo de duração de aulas
            tempo_aula_teorica = int.Parse(new ParametrosControl().GetByChave("TEMPO_AULA_TEORICA", VariaveisSistema.IdUsuarios).Valor);
            // int.Parse throws if a stored parameter value is not a whole number.
            tempo_aula_pratica = int.Parse(new ParametrosControl().GetByChave("TEMPO_AULA_PRATICA", VariaveisSistema.IdUsuarios).Valor);
            quantidade_maximo_de_aulas = int.Parse(new ParametrosControl().GetByChave("QUANTIDADE_MAXIMA_DE_AULAS", VariaveisSistema.IdUsuarios).Valor);


            // Index 0 is the Selecione... placeholder, which Gravar treats as no period chosen.
            cboPeriodo.Combo.SelectedIndex = 0;


        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Either condition is enough; for example, an empty time with Tarde selected still
            // sets Ok.
            if (Validacoes.ValidarHora(mskHora.Text) || cboPeriodo.Combo.SelectedIndex != 0)
            {
                Ok = true;
            }
            else
            {
                DialogosCl.Show("Insira um horário ou um período válido.", "Atenção", this.BackColor, TpDialogo.Alerta, this);
                return;
            }
            Close();
        }


        private void dlgHorarioExame_Load(object sender, EventArgs e)
        {
            new dlgHorarioExame();
            // Opens the dialog at the mouse pointer; the deferred Focus call runs after Load
            // finishes, so the time box keeps focus once the form is shown.
            Location = System.Windows.Forms.Control.MousePosition;
            mskHora.Focus();
            BeginInvoke(new del_focus(mskHora.Focus));

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds Qtdade lessons of tempo_aula_teorica minutes to an hh:mm start and returns hh:mm;
        /// for example, 2 lessons from 08:00 at 50 minutes add 100 minutes, giving 09:40.
        /// </summary>
        private string Calcular_Aulas(int Qtdade, string HoraInicial, char tipo_aula)
        {
            var horaInicial = new TimeSpan(Int32.Parse(HoraInicial.Substring(0, 2)), Int32.Parse(HoraInicial.Substring(3, 2)), 0);

            var qtdAulas = new TimeSpan(0, tempo_aula_teorica * Qtdade, 0);

            return horaInicial.Add(qtdAulas).ToString().Substring(0, 5);
        }

        private void hrFechamento_Enter(object sender, EventArgs e)
        {

        }

        private void numQtdadeAulas_TextChanged(object sender, EventArgs e)
        {

        }

        private void numQtdadeAulas_ValueChanged(object sender, EventArgs e)
        {

        }
        private void hrAbertura_Leave(object sender, EventArgs e)
        {
            SetPeriodo();
        }

        void SetPeriodo()
        {
            DateTime hora;
            // A time still showing mask prompts does not parse, so the combo is unlocked for a
            // manual choice.
            if (DateTime.TryParse(mskHora.Text, out hora))
            {
                // Hours 7 to 11 map to Manhã, 12 to 17 to Tarde, and all others, including 0 to 6,
                // to Noite; for example, 13:30 selects index 2.
                if (hora.Hour >= 7 && hora.Hour < 12)
                    cboPeriodo.Combo.SelectedIndex = 1;

                else if (hora.Hour >= 12 && hora.Hour < 18)
                    cboPeriodo.Combo.SelectedIndex = 2;

                else
                    cboPeriodo.Combo.SelectedIndex = 3;

                cboPeriodo.Combo.Enabled = false;
            }

            else
                cboPeriodo.Combo.Enabled = true;
        }

        /// <summary>
        /// Recomputes the period on close so it matches the final typed time even if the box never
        /// lost focus.
        /// </summary>
        private void dlgHorarioExame_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetPeriodo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgHorarioExame));
            this.mskHora = new NorviTro.CRIARMaskEdit();
            this.label2 = new NorviTro.CRIARLabel();
            this.label1 = new NorviTro.CRIARLabel();
            this.btnGravar = new NorviTro.CRIARButton();
            this.cboPeriodo = new NorviTro.CRIARComboBox();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 155);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(296, 157);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(211, 23);
            this.pnlTopo.TabIndex = 0;
            this.pnlTopo.Visible = false;
            // 
            // mskHora
            // 
            this.mskHora.AllowPromptAsInput = true;
            this.mskHora.BackColor = System.Drawing.Color.Transparent;
            this.mskHora.Calendario = false;
            this.mskHora.CorDaBorda = System.Drawing.Color.Black;
            this.mskHora.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskHora.HidePromptOnLeave = false;
            this.mskHora.Id = null;
            this.mskHora.IsPassword = false;
            this.mskHora.Location = new System.Drawing.Point(85, 41);
            this.mskHora.Mascara = "99:99";
            this.mskHora.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHora.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskHora.Name = "mskHora";
            this.mskHora.Obrigatorio = false;
            this.mskHora.PermiteEspacos = true;
            this.mskHora.PromptChar = '_';
            this.mskHora.Property = "";
            this.mskHora.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mskHora.Size = new System.Drawing.Size(48, 22);
            this.mskHora.SoNumeros = false;
            this.mskHora.TabIndex = 0;
            this.mskHora.TamanhoPadrao = true;
            this.mskHora.UsePassowrd = false;
            this.mskHora.Leave += new System.EventHandler(this.hrAbertura_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(20, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Hora início:";
            ((System.Windows.Forms.Label)(this.label2)).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.UseVisualThemeForBackground = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(34, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Período:";
            ((System.Windows.Forms.Label)(this.label1)).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.Transparent;
            this.btnGravar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGravar.Id = "c4ad889a-5ee3-4474-9532-2471efe9b877";
            this.btnGravar.Image = null;
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(85, 113);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.OPEN = false;
            this.btnGravar.ScreenTipCaption = "";
            this.btnGravar.ScreenTipText = "";
            this.btnGravar.Size = new System.Drawing.Size(65, 21);
            this.btnGravar.TabIndex = 7;
            this.btnGravar.TextBtn = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriodo.Id = null;
            this.cboPeriodo.Item.AddRange(new object[] {
            "Selecione...",
            "Manhã",
            "Tarde",
            "Noite"});
            this.cboPeriodo.Location = new System.Drawing.Point(85, 68);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Obrigatorio = true;
            this.cboPeriodo.Property = null;
            this.cboPeriodo.Size = new System.Drawing.Size(107, 23);
            this.cboPeriodo.TabIndex = 10;
            this.cboPeriodo.TamanhoPadrao = true;
            // 
            // dlgHorarioExame
            // 
            this.AcceptButton = this.btnGravar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(211, 139);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.mskHora);
            this.Controls.Add(this.cboPeriodo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "dlgHorarioExame";
            this.Text = "Marcação de Aula";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dlgHorarioExame_FormClosing);
            this.Load += new System.EventHandler(this.dlgHorarioExame_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cboPeriodo, 0);
            this.Controls.SetChildIndex(this.mskHora, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.btnGravar, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
