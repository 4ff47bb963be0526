/*
 * A dialog that lists a model's template parameters and builds one label and one text box for each
 * parameter that is not a default one. On Load, the template type code "C", "O" or "G" selects an
 * enum whose names fill lstParametrosPadrao; any other code leaves that list empty.
 * carregaParametros then fetches the parameters for id_modelo and splits them against that list
 * into ParametrosPadroes (matching names) and ParametrosComuns (the rest). TipoTemplate and
 * id_modelo must be set before the form is shown, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorviTro;
using blCnhSystem;
using Enums = UtilCNHSystem.Enums;

namespace TemplateParametros
{
    [Util.Annotations.ExtendedProperties("TMPPAR")]
    
    public class frmTemplateParametros : BaseForm.frmBaseSemRibbon
    {
        /// <summary>
        /// Model whose parameters are fetched; read only when Load runs.
        /// </summary>
        public int id_modelo;

        /// <summary>
        /// Names with no match in lstParametrosPadrao; each gets a label and text box pair.
        /// </summary>
        public string[] ParametrosComuns;
        public string[] ParametrosPadroes;

        private IContainer components;
        public CRIARButton btnFechar;
        public FlowLayoutPanel flwParametros;

        Modelos ModAtual = new Modelos();
        List<string> lstParametrosPadrao = new List<string>();

        /// <summary>
        /// "C", "O" or "G" selects which enum supplies the default names.
        /// </summary>
        public string TipoTemplate = "";

        public frmTemplateParametros()
        {
            InitializeComponent();
        }
         
        private void carregaParametros() {
            // Clearing first keeps a repeated load from stacking duplicate controls.
            flwParametros.Controls.Clear();

            CRIARLabel lbl;
            CRIARTextBox txt;
            
            List<ParametrosModelos> lstParametrosModelos = new ParametrosModelosControl().GetParametrosModelosByIdModelos(id_modelo);

            ParametrosComuns = RetornaParametroNormais(lstParametrosModelos);
            ParametrosPadroes = RetornaParametrosPadroes(lstParametrosModelos);

            // With nothing to fill in, the dialog closes itself with OK; the loop below then runs
            // zero times.
            if (ParametrosComuns.Length == 0) {
                this.DialogResult = DialogResult.OK;
                this.Close();            
            }

            foreach (string str in ParametrosComuns) {
                lbl = new CRIARLabel();
                lbl.AutoSize = true;
                lbl.Name = "lbl" + str;
                lbl.Text = "@_" + str;
                lbl.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                txt = new CRIARTextBox();
                // The text box name carries the parameter name, so parameter Cliente gives
                // lblCliente and _txtCliente.
                txt.Name = "_txt" + str;
                txt.Height = 15;
                // Leaves 30 pixels of the panel free, so the designed 401-pixel panel gives a
                // 371-pixel box.
                txt.Width = flwParametros.Width - 30;
                txt.MaxLength = 255;
                flwParametros.Controls.Add(lbl);
                flwParametros.Controls.Add(txt);
            }
        }

        /// <summary>
        /// Keeps only the names found in lstParametrosPadrao, with cont set to -1 marking a match.
        /// The first pass packs matches at the front of a full-size array. The second pass copies
        /// the non-null entries into an array of exact length. For example, 5 parameters with 2
        /// matches give 2 names.
        /// </summary>
        private string[] RetornaParametrosPadroes(List<ParametrosModelos> valor) {
            string[] str = new string[valor.Count];
            int i = 0;
            foreach (ParametrosModelos itemParam in valor) {
                int cont = 0;
                foreach (var itemPadroes in lstParametrosPadrao) {
                    if (itemPadroes.ToString() == itemParam.NomeParametro) {
                        cont = -1;
                        break;
                    }
                }
                if (cont == -1) {
                    str[i] = itemParam.NomeParametro;
                    i++;
                }
            }

            //caso algum parametro nao tenha os @_ ele nao eh carregado no Array, entao, eu pego somente os parametros validos dos @_
            string[] strRetorno = new string[i];
            int x = 0;
            foreach (string item in str) {
                if (item != null) {
                    strRetorno[x] = item;
                    x++;
                }
            }
            return strRetorno;
                        
        }

        /// <summary>
        /// Mirror of RetornaParametrosPadroes. Here cont starts at -1 and is reset to 0 on a match,
        /// so only unmatched names are kept, and the two results together cover the whole list.
        /// </summary>
        private string[] RetornaParametroNormais(List<ParametrosModelos> valor) {
            string[] str = new string[valor.Count];
            int i = 0;
            foreach (ParametrosModelos itemParam in valor) {
                int cont = -1;
                foreach (var itemPadroes in lstParametrosPadrao) {
                    if (itemPadroes.ToString() == itemParam.NomeParametro) {
                        cont = 0;
                        break;
                    }
                }
                if (cont == -1) {
                    str[i] = itemParam.NomeParametro;
                    i++;
                }
            }
            //caso algum parametro nao tenha os @_ ele nao eh carregado no Array, entao, eu pego somente os parametros validos dos @_
            string[] strRetorno = new string[i];
            int x = 0;
            foreach (string item in str) {
                if (item != null) {
                    strRetorno[x] = item;
                    x++;
                }
            }
            return strRetorno;
        }

        /// <summary>
        /// The default names must be loaded before carregaParametros, since both filters compare
        /// against them.
        /// </summary>
        private void frmTemplateParametros_Load(object sender, EventArgs e) {

            #region Carregando os paramentos do template

            //Carrega os parametros padroes no Array lstParametrosPadrao
            if (this.TipoTemplate == "C") {
                foreach (string item in Enum.GetNames(typeof(Enums.TemplateContratoParametrosPadrao))) {
                    lstParametrosPadrao.Add(item);
                }            
            } else if (this.TipoTemplate == "O") {
                foreach (string item in Enum.GetNames(typeof(Enums.TemplateOrcamentoParametrosPadrao))) {
                    lstParametrosPadrao.Add(item);
                }
            } else if (this.TipoTemplate == "G") {
                foreach (string item in Enum.GetNames(typeof(Enums.TemplateGenericoParametrosPadrao))) {
                    lstParametrosPadrao.Add(item);
                }
            } else { 
                // For an unknown type the list stays empty, so every parameter counts as common.
                lstParametrosPadrao.Clear();
            }

            #endregion

            carregaParametros();
        }

        private void btnFechar_Click(object sender, EventArgs e) {
            // Returns OK, the same result as the automatic close when there are no parameters.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// flwParametros sits inside the inherited groupBox1, anchored on all sides with
        /// AutoScroll, so it resizes with the form and scrolls when many pairs are added.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTemplateParametros));
            this.flwParametros = new FlowLayoutPanel();
            this.btnFechar = new CRIARButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flwParametros);
            this.groupBox1.Size = new Size(407, 236);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new Point(393, 1);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.Image = ((Image)(resources.GetObject("btnAjuda.SmallImages.Images")));
            // 
            // flwParametros
            // 
            this.flwParametros.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.flwParametros.AutoScroll = true;
            this.flwParametros.Location = new Point(3, 8);
            this.flwParametros.Name = "flwParametros";
            this.flwParametros.Size = new Size(401, 223);
            this.flwParametros.TabIndex = 0;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnFechar.Id = "804dfd7c-23bb-455f-ae9f-d8de936c46f8";
            this.btnFechar.Location = new Point(345, 247);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new Size(67, 23);
            this.btnFechar.TabIndex = 27;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // frmTemplateParametros
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.BackColor = Color.FromArgb(207, 207, 207);
            this.ClientSize = new Size(416, 279);
            this.Controls.Add(this.btnFechar);
            this.Name = "frmTemplateParametros";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmTemplateParametros_Load);
            this.Controls.SetChildIndex(this.btnFechar, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
