/*
 * Builds the receipt screen entirely in code on top of the report base form, placing every control
 * inside groupBox1 by fixed coordinates. The helpers Rotulo, Grupo, Campo and Ajuda create labels,
 * boxes, small mask fields and help buttons. The constructor lays out the receipt fields, the
 * sheet, margin and layout boxes, three font toggles, print options, action buttons, a paged
 * receipts grid and a notification area. Controls are internal so frmRelReciboControl, attached in
 * AtribuiRelControl, can read and fill them.
 */
using System.Drawing;
using System.Windows.Forms;
using NorviTro;
using blCnhSystem.MontaQuerys;

namespace RelRecibo
{
    /// <summary>
    /// Receipt screen: the student, description and value of the receipt, the receipts grid and
    /// the print settings (sheet size, margins, layout, font size, letterhead, header, thermal
    /// printer) that frmRelReciboControl reads and saves. Visualizar saves the receipt and shows it.
    /// </summary>
    [Util.Annotations.ExtendedProperties("RLRECI", false, false, false, true)]
    public class frmRelRecibo : PrintCnhSystem.frmRelatorioBase
    {
        internal ListaPesquisas.LoaderForeignNew ldrCliente;
        internal CRIARTextBox txtDescricao;
        internal CRIARMaskEditValor mskValor;
        internal CRIARButton btnConsultar;
        internal CRIARButton btnImprimirTermica;
        internal GridPaginacao gridRecibos;
        internal ctlNotificacao ctlNtf;
        internal CheckBox chkTermica;
        internal CheckBox chkImprimePapelTimbrado;
        internal CheckBox chkImprimeCabecalho;
        internal GroupBox grpTamFolha;
        internal CRIARMaskEdit mskAlturaFolha;
        internal CRIARMaskEdit mskLarguraFolha;
        internal Button btnInfTamFolha;
        internal GroupBox grpMargens;
        internal CRIARMaskEdit txtTop;
        internal CRIARMaskEdit txtBot;
        internal CRIARMaskEdit txtEsquerda;
        internal CRIARMaskEdit txtDireita;
        internal Button btnInfMargens;
        internal GroupBox grpLayout;
        internal CRIARMaskEdit mskItensLinha;
        internal CRIARMaskEdit mskEspacoHorizontal;
        internal CRIARMaskEdit mskEspacoVertical;
        internal Button btnInfLayout;
        internal Elegant.Ui.ToggleButton tgbA0;
        internal Elegant.Ui.ToggleButton tgbA1;
        internal Elegant.Ui.ToggleButton tgbA2;

        public frmRelRecibo()
        {
            _IsFinalForm = true;
            ClientSize = new Size(764, 536);
            groupBox1.Size = new Size(760, 534);

            // The student, description and value are marked Obrigatorio, as required fields of the
            // receipt.
            ldrCliente = new ListaPesquisas.LoaderForeignNew { Location = new Point(10, 32), Size = new Size(300, 23), Obrigatorio = true };
            txtDescricao = new CRIARTextBox { Location = new Point(320, 32), Size = new Size(280, 23), Obrigatorio = true };
            mskValor = new CRIARMaskEditValor { Location = new Point(610, 32), Size = new Size(90, 23), Obrigatorio = true };
            // Labels sit at y 16, sixteen pixels above the fields at y 32, the same offset Campo
            // uses.
            Rotulo(groupBox1, "Aluno", 10, 16);
            Rotulo(groupBox1, "Descrição", 320, 16);
            Rotulo(groupBox1, "Valor", 610, 16);

            // Sheet size (mm), margins (mm) and layout of the receipts on the sheet; each field's
            // Property names the validation of ConfiguracoesReciboControl it shows.
            grpTamFolha = Grupo("Tamanho da folha (mm)", 10, 64, 230, 72);
            mskLarguraFolha = Campo(grpTamFolha, "Largura", "mskLarguraFolha", 10, 16);
            mskAlturaFolha = Campo(grpTamFolha, "Altura", "mskAlturaFolha", 80, 16);
            // Each box's help button is placed from the box width: 230 minus 28 puts this one at x
            // 202.
            btnInfTamFolha = Ajuda(grpTamFolha);

            grpMargens = Grupo("Margens (mm)", 250, 64, 290, 72);
            txtTop = Campo(grpMargens, "Superior", "txtTop", 10, 16);
            txtBot = Campo(grpMargens, "Inferior", "txtBot", 75, 16);
            txtEsquerda = Campo(grpMargens, "Esquerda", "txtEsquerda", 140, 16);
            txtDireita = Campo(grpMargens, "Direita", "txtDireita", 205, 16);
            btnInfMargens = Ajuda(grpMargens);

            grpLayout = Grupo("Layout", 550, 64, 200, 72);
            mskItensLinha = Campo(grpLayout, "Itens/linha", "mskItensLinha", 10, 16);
            mskEspacoHorizontal = Campo(grpLayout, "Esp. horiz.", "mskEspacoHorizontal", 70, 16);
            mskEspacoVertical = Campo(grpLayout, "Esp. vert.", "mskEspacoVertical", 130, 16);
            btnInfLayout = Ajuda(grpLayout);

            // Font size of the receipt: large, normal or small.
            tgbA0 = new Elegant.Ui.ToggleButton { RadioGroupName = "Fonte", Text = "A", Font = new Font(Font.FontFamily, 11f), Location = new Point(10, 144), Size = new Size(30, 26) };
            // tgbA1 sets no Font and so takes the form's font, between tgbA0 at 11 points and
            // tgbA2 at 7; the three share the group name Fonte.
            tgbA1 = new Elegant.Ui.ToggleButton { RadioGroupName = "Fonte", Text = "A", Location = new Point(44, 144), Size = new Size(30, 26) };
            tgbA2 = new Elegant.Ui.ToggleButton { RadioGroupName = "Fonte", Text = "A", Font = new Font(Font.FontFamily, 7f), Location = new Point(78, 144), Size = new Size(30, 26) };
            chkImprimePapelTimbrado = new CheckBox { Text = "Papel timbrado", Location = new Point(120, 148), AutoSize = true };
            chkImprimeCabecalho = new CheckBox { Text = "Imprime cabeçalho", Location = new Point(250, 148), AutoSize = true };
            chkTermica = new CheckBox { Text = "Impressora térmica", Location = new Point(390, 148), AutoSize = true };

            btnConsultar = new CRIARButton { TextBtn = "Consultar", Location = new Point(540, 144), Size = new Size(100, 26) };
            btnImprimirTermica = new CRIARButton { TextBtn = "Imprimir térmica", Location = new Point(650, 144), Size = new Size(100, 26) };

            // The grid spans y 180 to 480, leaving room below for the notification strip at 490
            // and the button row at 496.
            gridRecibos = new GridPaginacao { Location = new Point(10, 180), Size = new Size(740, 300) };
            ctlNtf = new ctlNotificacao { Location = new Point(100, 490), Size = new Size(450, 30) };

            // Visualizar writes the receipt from the fields above, so it is on from the start.
            btnVisualizar.Enabled = true;
            // btnVisualizar and btnFechar come from the base form and are moved to the bottom row,
            // at its left and right ends.
            btnVisualizar.Location = new Point(10, 496);
            btnFechar.Location = new Point(675, 496);

            // Labels and box fields are already in place, added by Rotulo and Campo; the boxes
            // made by Grupo join groupBox1 only here.
            groupBox1.Controls.AddRange(new Control[] { ldrCliente, txtDescricao, mskValor, grpTamFolha, grpMargens, grpLayout,
                tgbA0, tgbA1, tgbA2, chkImprimePapelTimbrado, chkImprimeCabecalho, chkTermica, btnConsultar, btnImprimirTermica,
                gridRecibos, ctlNtf });

            // The query is set before ImplementaConfiguracoes is called on it with the grid by
            // reference; the cast requires MontaQueryRelRecibo to implement IMontaQueryConfig.
            gridRecibos.MQuery = new MontaQueryRelRecibo();
            ((IMontaQueryConfig)gridRecibos.MQuery).ImplementaConfiguracoes(ref gridRecibos);
        }

        public override void AtribuiRelControl()
        {
            // The controller receives the form, the screen title and a new RelReciboNew report
            // document.
            RelControl = new frmRelReciboControl(this, "Emissão de recibo", new RelReciboNew());
        }

        private static void Rotulo(Control pai, string texto, int x, int y)
        {
            pai.Controls.Add(new CRIARLabel { Text = texto, Location = new Point(x, y), AutoSize = true });
        }

        /// <summary>
        /// Grupo only creates the box; it has no parent until the constructor adds it to groupBox1.
        /// </summary>
        private GroupBox Grupo(string texto, int x, int y, int largura, int altura)
        {
            return new GroupBox { Text = texto, Location = new Point(x, y), Size = new Size(largura, altura) };
        }

        /// <summary>
        /// The label goes at (x, y) and the 55-by-23 field 16 pixels below it; Name and Property
        /// both take the given property name.
        /// </summary>
        private static CRIARMaskEdit Campo(GroupBox grupo, string rotulo, string property, int x, int y)
        {
            Rotulo(grupo, rotulo, x, y);
            CRIARMaskEdit campo = new CRIARMaskEdit { Name = property, Property = property, Location = new Point(x, y + 16), Size = new Size(55, 23) };
            grupo.Controls.Add(campo);
            return campo;
        }

        /// <summary>
        /// Reads grupo.Width, so the box must be sized first, as Grupo does; for the 290-wide
        /// margins box the button lands at x 262. The button is returned so the caller can hook its
        /// Click.
        /// </summary>
        private static Button Ajuda(GroupBox grupo)
        {
            Button btn = new Button { Text = "?", Location = new Point(grupo.Width - 28, 8), Size = new Size(22, 22) };
            grupo.Controls.Add(btn);
            return btn;
        }
    }

    /// <summary>A money field: ValorString is the typed amount, empty when nothing is typed.</summary>
    internal class CRIARMaskEditValor : CRIARMaskEdit
    {
        public string ValorString
        {
            // Trimming makes a field holding only spaces read as empty.
            get { return Text.Trim(); }
        }
    }
}
