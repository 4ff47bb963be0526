/*
 * Lays out the DAE request dialog on top of dlgBase. A slip-type combo sits above two tabs: the
 * candidate's identity on the first tab, and on the second the category-addition data with exam
 * date, a button to fetch hours and the hour combo. The controls and the background workers are
 * internal so that other code in the assembly can fill them, read them and run the requests. Apart
 * from building the controls, the class has no behaviour of its own. The base form's confirm
 * button is hidden and replaced by btnConcluido2, which is exposed as btnConcluirF.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ListaPesquisas;
using NorviTro;

namespace Processos
{
    /// <summary>
    /// Request of a traffic department fee slip (DAE) for the process's candidate: slip type, the
    /// candidate's identity (tab 0) or, for a category addition, licence, category and exam date
    /// with its free hours (tab 1). The requests run on the background workers (dlgDAEControl).
    /// </summary>
    public class dlgDAE : BaseForm.dlgBase
    {
        internal GroupBox groupBox1;
        internal CRIARComboBox cboTpDae;
        internal TabControl tabControl1;
        internal CRIARTextBox txtNome;
        internal CRIARTextBox txtCPF;
        internal CRIARTextBox txtIdentidade;
        internal CRIARComboBox cboOrgaoExp;
        internal CRIARComboBox cboUFOrgaoExp;
        internal LoaderForeignNew loaderForeignNewMunicipios;
        internal CRIARTextBox txtCNH;
        internal CRIARComboBox cmbCategoriaAtual;
        internal CRIARMaskEdit mskDataNascimento;
        internal LoaderForeignNew ldrMunicipio16;
        internal CRIARMaskEdit mskDataDae16;
        internal CRIARButton btnBuscarHorarios;
        internal CRIARComboBox cbHoras;
        internal RadioButton rdbAgendar;
        /// <summary>
        /// Only the first radio button of each pair is reachable from outside. Because each pair
        /// sits in its own panel, that button being unchecked means the other one is chosen.
        /// </summary>
        private RadioButton rdbReagendar;
        internal RadioButton rdbAdicao;
        private RadioButton rdbMudanca;
        internal CRIARButton btnConcluido2;
        internal BackgroundWorker bgWorkDetran = new BackgroundWorker();
        internal BackgroundWorker bgWork15 = new BackgroundWorker();
        internal BackgroundWorker bgWork16 = new BackgroundWorker();
        internal BackgroundWorker bgWork18 = new BackgroundWorker();
        internal BackgroundWorker bgWork23 = new BackgroundWorker();
        internal BackgroundWorker bgWork26 = new BackgroundWorker();

        /// <summary>The confirm button; Enter confirms while it is enabled.</summary>
        internal CRIARButton btnConcluirF { get { return btnConcluido2; } }

        public dlgDAE()
        {
            SuspendLayout();
            // Anchored on the right so the group widens when the form does.
            groupBox1 = new GroupBox { Location = new Point(9, 26), Size = new Size(520, 270), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            cboTpDae = Combo(groupBox1, "Tipo de DAE", 8, 30, 300);
            // Tabs are indexed in the order they are added: the candidate data is index 0 and the
            // category addition is index 1.
            tabControl1 = new TabControl { Location = new Point(8, 72), Size = new Size(504, 190) };
            TabPage tabDados = new TabPage("Dados do candidato");
            TabPage tabCategoria = new TabPage("Adição de categoria");
            tabControl1.TabPages.Add(tabDados);
            tabControl1.TabPages.Add(tabCategoria);
            groupBox1.Controls.Add(tabControl1);

            txtNome = Texto(tabDados, "Nome", 6, 20, 300);
            txtCPF = Texto(tabDados, "CPF", 316, 20, 120);
            txtIdentidade = Texto(tabDados, "Identidade", 6, 66, 120);
            cboOrgaoExp = Combo(tabDados, "Órgão expedidor", 136, 66, 120);
            cboUFOrgaoExp = Combo(tabDados, "UF", 266, 66, 70);
            // The lookup is not built by the helpers, so its label is placed by hand with the same
            // 16 px offset the helpers use.
            tabDados.Controls.Add(new Label { Text = "Município", AutoSize = true, Location = new Point(6, 96) });
            loaderForeignNewMunicipios = new LoaderForeignNew { Location = new Point(6, 112), Size = new Size(330, 23), Name = "loaderForeignNewMunicipios" };
            tabDados.Controls.Add(loaderForeignNewMunicipios);

            txtCNH = Texto(tabCategoria, "CNH", 6, 20, 120);
            cmbCategoriaAtual = Combo(tabCategoria, "Categoria atual", 136, 20, 90);
            mskDataNascimento = Data(tabCategoria, "Nascimento", 236, 20);
            tabCategoria.Controls.Add(new Label { Text = "Município", AutoSize = true, Location = new Point(6, 50) });
            ldrMunicipio16 = new LoaderForeignNew { Location = new Point(6, 66), Size = new Size(330, 23), Name = "ldrMunicipio16" };
            tabCategoria.Controls.Add(ldrMunicipio16);
            mskDataDae16 = Data(tabCategoria, "Data do exame", 6, 112);
            btnBuscarHorarios = new CRIARButton { Text = "Buscar horários", Location = new Point(106, 112), Size = new Size(100, 23) };
            tabCategoria.Controls.Add(btnBuscarHorarios);
            cbHoras = Combo(tabCategoria, "Horário", 216, 112, 90);
            // Each pair of radio buttons gets its own panel so the pairs form separate groups.
            // Agendar/Reagendar and Adição/Mudança each keep one button checked, and checking one
            // pair does not clear the other.
            Panel pnlTipo = new Panel { Location = new Point(316, 96), Size = new Size(180, 20) };
            rdbAgendar = new RadioButton { Text = "Agendar", Checked = true, AutoSize = true, Location = new Point(0, 0) };
            rdbReagendar = new RadioButton { Text = "Reagendar", AutoSize = true, Location = new Point(80, 0) };
            pnlTipo.Controls.AddRange(new Control[] { rdbAgendar, rdbReagendar });
            Panel pnlInscricao = new Panel { Location = new Point(316, 120), Size = new Size(180, 20) };
            rdbAdicao = new RadioButton { Text = "Adição", Checked = true, AutoSize = true, Location = new Point(0, 0) };
            rdbMudanca = new RadioButton { Text = "Mudança", AutoSize = true, Location = new Point(80, 0) };
            pnlInscricao.Controls.AddRange(new Control[] { rdbAdicao, rdbMudanca });
            tabCategoria.Controls.Add(pnlTipo);
            tabCategoria.Controls.Add(pnlInscricao);

            // Takes the place of the base form's confirm button, which is hidden below. The base
            // cancel button stays but is moved to the same row.
            btnConcluido2 = new CRIARButton { Text = "Emitir DAE", Location = new Point(9, 304), Size = new Size(100, 23) };
            btnConcluido.Visible = false;
            btnCancelar.Location = new Point(447, 304);
            ClientSize = new Size(538, 336);
            Controls.Add(groupBox1);
            Controls.Add(btnConcluido2);
            Name = "dlgDAE";
            ResumeLayout(false);
        }

        /// <summary>
        /// Puts the label 16 px above the field at the same x, and marks the field as not required.
        /// </summary>
        private static CRIARTextBox Texto(Control pai, string rotulo, int x, int y, int largura)
        {
            pai.Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARTextBox txt = new CRIARTextBox { Location = new Point(x, y), Size = new Size(largura, 22), Obrigatorio = false };
            pai.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Same layout as Texto, but Obrigatorio is not set, so the combo keeps the control's
        /// default.
        /// </summary>
        private static CRIARComboBox Combo(Control pai, string rotulo, int x, int y, int largura)
        {
            pai.Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARComboBox cmb = new CRIARComboBox { Location = new Point(x, y), Size = new Size(largura, 22) };
            pai.Controls.Add(cmb);
            return cmb;
        }

        /// <summary>
        /// The mask keeps the literals, so the text carries the slashes in dd/mm/yyyy form. Unlike
        /// the date in dlgExames, no calendar is turned on.
        /// </summary>
        private static CRIARMaskEdit Data(Control pai, string rotulo, int x, int y)
        {
            pai.Controls.Add(new Label { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARMaskEdit msk = new CRIARMaskEdit { Location = new Point(x, y), Size = new Size(90, 22), Mascara = "99/99/9999", mTextMaskFormat = MaskFormat.IncludeLiterals, PromptChar = '_', Obrigatorio = false };
            pai.Controls.Add(msk);
            return msk;
        }
    }
}
