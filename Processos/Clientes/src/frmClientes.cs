/*
 * Builds the student registration editor in code. Each field is a label plus an input, placed by
 * small helpers on rows 46 pixels apart inside one group box, and that group goes into the base
 * editor panel. SetCadControl hands the base a frmClientesControl set up with a blank student, 14
 * rows per grid page, the Nome and CPF search columns, the exclusion timestamp field and the
 * student passed to the second constructor, so the controller can open that student at once. The
 * controls are internal so the controller can read and write them directly.
 */
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using ListaPesquisas;
using NorviTro;
using Util.Annotations;

namespace Clientes
{
    /// <summary>
    /// Registration of the students: name, CPF, birth date, identity and its issuer, parents' names,
    /// address, sex, nationality, place of birth and main phone.
    /// Opened with a student it shows that student's record for editing.
    /// </summary>
    [ExtendedProperties("CLNTS")]
    public class frmClientes : frmCadastroBaseNew
    {
        /// <summary>
        /// The student given to the second constructor, or null. It is only read in SetCadControl,
        /// which passes it on so the controller can open that record.
        /// </summary>
        private readonly global::blCnhSystem.Clientes _cliente;

        /// <summary>
        /// The controller reaches each input through these fields, not through its Name.
        /// </summary>
        internal CRIARTextBox txtNome;
        internal CRIARMaskEdit mskCPF;
        internal CRIARMaskEdit mskNascimento;
        internal CRIARTextBox txtRG;
        internal CRIARTextBox txtNomeMae;
        internal CRIARMaskEdit mskCep;
        internal CRIARTextBox txtLogradouro;
        internal CRIARTextBox txtNumero;
        internal CRIARTextBox txtBairro;
        internal LoaderForeignNew ldrMunicipio;
        internal CRIARTextBox txtUF;
        internal CRIARTextBox txtRegistroOrgao;
        internal CRIARTextBox txtRegistroUf;
        internal CRIARComboBox cmbSexo;
        internal CRIARTextBox txtNomePai;
        internal CRIARComboBox cmbNacionalidade;
        internal LoaderForeignNew ldrNaturalidade;
        internal CRIARTextBox txtUFNaturalidade;
        internal CRIARMaskEdit mskTelefone;

        /// <summary>The saved student's id (0 until it is saved), read by the screen that opened it.</summary>
        public int ReturnId { get; set; }

        public frmClientes()
        {
            // Every input sits in this one 630x300 group. Rows start at y 36 and step by 46 (36,
            // 82, 128, 174, 220, 266), leaving 16 pixels above each input for its label.
            GroupBox grpDados = new GroupBox { Text = "Dados do aluno", Location = new Point(7, 7), Size = new Size(630, 300) };
            txtNome = Texto(grpDados, "Nome", "Nome", 10, 36, 380, true);
            // Name and CPF are the only required fields. The helper strips the mask's literals, so
            // the controller reads the CPF as digits only.
            mskCPF = Mascara(grpDados, "CPF", "CPF", 400, 36, 120, "000.000.000-00", true);
            // The birth date comes out as eight digits, ddMMyyyy, which the controller turns back
            // into a slashed date before parsing it.
            mskNascimento = Mascara(grpDados, "Nascimento", "DataNascimento", 530, 36, 90, "00/00/0000", false);
            txtRG = Texto(grpDados, "Identidade", "RG", 10, 82, 150, false);
            txtNomeMae = Texto(grpDados, "Nome da mãe", "NomeMae", 170, 82, 450, false);
            mskCep = Mascara(grpDados, "CEP", "CEP", 10, 128, 90, "00000-000", false);
            txtLogradouro = Texto(grpDados, "Logradouro", "Logradouro", 110, 128, 400, false);
            txtNumero = Texto(grpDados, "Número", "Numero", 520, 128, 100, false);
            txtBairro = Texto(grpDados, "Bairro", "Bairro", 10, 174, 240, false);
            // The two municipality lookups get their labels by hand because no helper builds a
            // LoaderForeignNew. The controller sets up their search and the UF fields beside them.
            grpDados.Controls.Add(new CRIARLabel { Text = "Município", AutoSize = true, Location = new Point(260, 158) });
            ldrMunicipio = new LoaderForeignNew { Location = new Point(260, 174), Size = new Size(300, 23), Name = "ldrMunicipio", Property = "Municipio", Obrigatorio = false };
            grpDados.Controls.Add(ldrMunicipio);
            txtUF = Texto(grpDados, "UF", "UF", 570, 174, 50, false);
            txtRegistroOrgao = Texto(grpDados, "Órgão emissor", "RegistroOrgao", 10, 220, 100, false);
            txtRegistroUf = Texto(grpDados, "UF emissor", "RegistroUf", 120, 220, 60, false);
            cmbSexo = Combo(grpDados, "Sexo", "Sexo", 190, 220, 100);
            // Item order matters: the controller saves the first letter of the chosen text, and
            // when loading it maps 'M' to index 0 and 'F' to index 1.
            cmbSexo.Item.AddRange(new object[] { "Masculino", "Feminino" });
            txtNomePai = Texto(grpDados, "Nome do pai", "NomePai", 300, 220, 320, false);
            // Its items come from the controller, which binds the nationality list as the data
            // source.
            cmbNacionalidade = Combo(grpDados, "Nacionalidade", "Nacionalidade", 10, 266, 140);
            grpDados.Controls.Add(new CRIARLabel { Text = "Naturalidade", AutoSize = true, Location = new Point(160, 250) });
            ldrNaturalidade = new LoaderForeignNew { Location = new Point(160, 266), Size = new Size(260, 23), Name = "ldrNaturalidade", Property = "Naturalidade", Obrigatorio = false };
            grpDados.Controls.Add(ldrNaturalidade);
            txtUFNaturalidade = Texto(grpDados, "UF", "UFNaturalidade", 430, 266, 50, false);
            // The phone is kept without the parentheses and space and is saved as the student's
            // main phone contact.
            mskTelefone = Mascara(grpDados, "Telefone", "Telefone", 490, 266, 130, "(99) 999999999", false);
            pnlEditor.Controls.Add(grpDados);
            // The buttons keep their distance to the editor's bottom and right edges as it fills
            // the window: the editor takes its size before they are placed.
            pnlEditor.Size = new Size(650, 347);
            btnNovo.Location = new Point(7, 320);
            btnSalvar.Location = new Point(89, 320);
            btnExcluir.Location = new Point(171, 320);
            btnFecharEditor.Location = new Point(557, 320);
            Size = new Size(660, 420);
        }

        /// <summary>Opens with the given student: a saved one's record, or a new one's data to save.</summary>
        public frmClientes(global::blCnhSystem.Clientes cli)
            : this()
        {
            _cliente = cli;
        }

        protected override void SetCadControl()
        {
            ControlerForm = new frmClientesControl(this, new global::blCnhSystem.Clientes(), new ClientesControl(), 14,
                new[] { new CamposDataGrid("Nome", "nome", "string"), new CamposDataGrid("CPF", "inscricao", "string") },
                TiposCompQuery.Where, "data_hora_exclusao", "Aluno", _cliente);
        }

        /// <summary>
        /// Adds a label 16 pixels above (x, y) and a text box of the given width at that point. The
        /// box's Name is "txt" plus the property, so "Nome" gives "txtNome".
        /// </summary>
        private static CRIARTextBox Texto(Control pai, string rotulo, string propriedade, int x, int y, int largura, bool obrigatorio)
        {
            pai.Controls.Add(new CRIARLabel { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARTextBox txt = new CRIARTextBox { Location = new Point(x, y), Size = new Size(largura, 22), Property = propriedade, Obrigatorio = obrigatorio, Name = "txt" + propriedade };
            pai.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Same layout as Texto, but for a combo box. Combos are never required and are named "cmb"
        /// plus the property.
        /// </summary>
        private static CRIARComboBox Combo(Control pai, string rotulo, string propriedade, int x, int y, int largura)
        {
            pai.Controls.Add(new CRIARLabel { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARComboBox cmb = new CRIARComboBox { Location = new Point(x, y), Size = new Size(largura, 23), Property = propriedade, Obrigatorio = false, Name = "cmb" + propriedade };
            pai.Controls.Add(cmb);
            return cmb;
        }

        /// <summary>
        /// Same layout, for a masked field. ExcludePromptAndLiterals makes its Text only the typed
        /// characters, which the controller relies on for the date and the phone.
        /// </summary>
        private static CRIARMaskEdit Mascara(Control pai, string rotulo, string propriedade, int x, int y, int largura, string mascara, bool obrigatorio)
        {
            pai.Controls.Add(new CRIARLabel { Text = rotulo, AutoSize = true, Location = new Point(x, y - 16) });
            CRIARMaskEdit msk = new CRIARMaskEdit { Location = new Point(x, y), Size = new Size(largura, 22), Mascara = mascara, Property = propriedade, Obrigatorio = obrigatorio, Name = "msk" + propriedade, mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals };
            pai.Controls.Add(msk);
            return msk;
        }
    }
}
