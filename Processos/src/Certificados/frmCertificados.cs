/*
 * Issues and prints a course certificate for one process. The screen holds a student lookup, the
 * certificate kind, number and date, a one-row preview grid and an Emitir button. The controller
 * fills the preview from the chosen process and kind, and the base keeps Visualizar off until that
 * preview has a row. Emitir checks that a process and a number are present, writes a
 * ProcessosCertificados record with its new key, passes the number, kind and date to the report,
 * shows it and closes the screen. A caller can preselect the process through
 * CertControl.SetaProcesso and lock the lookup with EnableLdrCpf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using blCnhSystem;
using CrystalDecisions.CrystalReports.Engine;
using Dialogos;
using MenuBase;
using PrintCnhSystem;

namespace Certificados
{
    /// <summary>The course certificate layout (relCertificadosTeorico.rpt).</summary>
    public class relCertificadosTeorico : ReportClass
    {
        /// <summary>
        /// Both setters discard the value, so the report always loads this embedded layout.
        /// </summary>
        public override string ResourceName
        {
            get { return "relCertificadosTeorico.rpt"; }
            set { }
        }

        /// <summary>
        /// The namespace-qualified name under which the layout is embedded in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get { return "Certificados.relCertificadosTeorico.rpt"; }
            set { }
        }
    }

    /// <summary>
    /// Issues the certificate of a process: the process (by its student's CPF, or the one given),
    /// the kind (P practical, T theory), number and date; Emitir records it and prints it.
    /// </summary>
    public class frmCertificados : frmRelatorioBase
    {
        internal ListaPesquisas.LoaderForeignNew ldrCpf;
        internal NorviTro.CRIARComboBox cmbTipo;
        internal NorviTro.CRIARTextBox txtNumero;
        internal NorviTro.CRIARMaskEdit mskData;
        internal DataGridView dgvProcesso;
        internal Elegant.Ui.Button btnEmitir;

        public frmCertificados()
        {
            // Its search lists students who have a process. Choosing one lets the controller pick
            // that student's process.
            ldrCpf = new ListaPesquisas.LoaderForeignNew { Location = new Point(10, 34), Size = new Size(330, 23), Name = "ldrCpf" };
            ldrCpf.ConfigPesquisa = new ConfigPesqClienteComProcesso();
            cmbTipo = new NorviTro.CRIARComboBox { Location = new Point(350, 34), Size = new Size(120, 22), Name = "cmbTipo" };
            txtNumero = new NorviTro.CRIARTextBox { Location = new Point(480, 34), Size = new Size(100, 22), Name = "txtNumero" };
            // IncludeLiterals keeps the slashes, so Text reads as dd/MM/yyyy. That is the form the
            // controller writes today's date in and parses on Emitir.
            mskData = new NorviTro.CRIARMaskEdit { Location = new Point(590, 34), Size = new Size(90, 22), Mascara = "99/99/9999", mTextMaskFormat = MaskFormat.IncludeLiterals, PromptChar = '_', Name = "mskData" };
            // The grid is read-only, has no new-row line and generates no columns. It shows
            // exactly the five bound columns, and its row count is the number of loaded processes,
            // which GetQtdPreview relies on.
            dgvProcesso = new DataGridView { Location = new Point(10, 66), Size = new Size(670, 120), AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvProcesso.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Aluno", DataPropertyName = "Nome" });
            dgvProcesso.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "CPF", DataPropertyName = "Inscricao" });
            dgvProcesso.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Serviço", DataPropertyName = "DescricaoServ" });
            dgvProcesso.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tipo", DataPropertyName = "TpProcFormatado" });
            dgvProcesso.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Situação", DataPropertyName = "SituacaoProcessoFormatada" });
            btnEmitir = new Elegant.Ui.Button { Text = "Emitir", Size = new Size(75, 23), Name = "btnEmitir" };
            groupBox1.Controls.Add(new Label { Text = "CPF do aluno", AutoSize = true, Location = new Point(10, 18) });
            groupBox1.Controls.Add(new Label { Text = "Tipo", AutoSize = true, Location = new Point(350, 18) });
            groupBox1.Controls.Add(new Label { Text = "Número", AutoSize = true, Location = new Point(480, 18) });
            groupBox1.Controls.Add(new Label { Text = "Data", AutoSize = true, Location = new Point(590, 18) });
            // Emitir sits at the left of the button row, next to Visualizar, and Fechar stays on
            // the right.
            groupBox1.Controls.AddRange(new Control[] { ldrCpf, cmbTipo, txtNumero, mskData, dgvProcesso, btnEmitir });
            btnEmitir.Location = new Point(10, 194);
            btnVisualizar.Location = new Point(95, 194);
            btnFechar.Location = new Point(605, 194);
            ClientSize = new Size(700, 260);
        }

        /// <summary>Whether the student lookup can be changed (off when the process is given).</summary>
        public bool EnableLdrCpf
        {
            get { return ldrCpf.Enabled; }
            set { ldrCpf.Enabled = value; }
        }

        public frmCertificadosControl CertControl
        {
            // Valid only after AtribuiRelControl has run, which the base does on load when no
            // controller exists yet.
            get { return (frmCertificadosControl)RelControl; }
        }

        public override void AtribuiRelControl()
        {
            RelControl = new frmCertificadosControl(this, "Emissão de certificado", new relCertificadosTeorico());
        }
    }

    /// <summary>Controller of frmCertificados.</summary>
    public class frmCertificadosControl : RelatorioControlMaster
    {
        private readonly frmCertificados frmEsp;
        private int _idProcesso;

        /// <summary>
        /// The same title is passed twice to the base controller.
        /// </summary>
        public frmCertificadosControl(frmCertificados frm, string TextoTela, ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, TextoTela)
        {
            frmEsp = frm;
            // The kinds are KeyValuePairs: the key ("P" or "T") is the value saved, and the text
            // is what the user sees.
            frmEsp.cmbTipo.Combo.DisplayMember = "Value";
            frmEsp.cmbTipo.Combo.ValueMember = "Key";
            // Both kinds are offered until a caller narrows them with setTpProcesso. This runs
            // before the SelectedIndexChanged handler below is attached.
            setTpProcesso("P, T");
            frmEsp.mskData.Text = DateTime.Today.ToString("dd/MM/yyyy");
            // Choosing a student selects the first process returned for that student. A student
            // with no process gives 0, which empties the preview.
            frmEsp.ldrCpf.ObjChanged += delegate
            {
                List<Processo> lst = new ProcessoControl().GetProcessosByClienteList(frmEsp.ldrCpf.Codigo);
                SetaProcesso(lst.Count > 0 ? lst[0].GetPK() : 0);
            };
            // The preview is looked up by process and kind, so changing the kind reloads it.
            frmEsp.cmbTipo.Combo.SelectedIndexChanged += delegate { CarregaProcesso(); };
            frmEsp.btnEmitir.Click += delegate { Emitir(); };
        }

        /// <summary>The process whose certificate is issued.</summary>
        public void SetaProcesso(int IdProcesso)
        {
            // Setting the process also refreshes the preview, and with it whether Visualizar is
            // enabled.
            _idProcesso = IdProcesso;
            CarregaProcesso();
        }

        /// <summary>The kinds offered: "P", "T" or both ("P, T").</summary>
        public void setTpProcesso(string tp)
        {
            List<KeyValuePair<string, string>> tipos = new List<KeyValuePair<string, string>>();
            // Contains checks for the letters, so "P, T" offers both kinds, "P" or "T" offers one,
            // and any other text leaves the combo empty.
            if (tp.Contains("P"))
                tipos.Add(new KeyValuePair<string, string>("P", "Prático"));
            if (tp.Contains("T"))
                tipos.Add(new KeyValuePair<string, string>("T", "Teórico"));
            frmEsp.cmbTipo.Combo.DataSource = tipos;
        }

        private string Tipo
        {
            // With no kind selected this is an empty string, not null.
            get { return (frmEsp.cmbTipo.Combo.SelectedValue ?? string.Empty).ToString(); }
        }

        private void CarregaProcesso()
        {
            List<PesqEmissaoCerticado> lst = new List<PesqEmissaoCerticado>();
            if (_idProcesso > 0)
            {
                // A result whose IdProcessos is not positive is left out. The grid then stays
                // empty and Visualizar stays off.
                PesqEmissaoCerticado p = new PesqEmissaoCerticadoControl().GetByIdTp(_idProcesso, Tipo);
                if (p.IdProcessos > 0)
                    lst.Add(p);
            }
            frmEsp.dgvProcesso.DataSource = lst;
            AtualizaEnable();
        }

        /// <summary>Records the certificate of the process and prints it.</summary>
        private void Emitir()
        {
            // The process and a non-blank number are both required; the date is not checked here.
            if (_idProcesso == 0 || frmEsp.txtNumero.Text.Trim().Length == 0)
            {
                DialogosCl.Show("Informe o processo e o número do certificado.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                return;
            }
            // The process is read only to take its student's id for the certificate.
            Processo proc = (Processo)new ProcessoControl().getById(_idProcesso);
            ProcessosCertificados cert = new ProcessosCertificados
            {
                IDProcessos = _idProcesso,
                IDClientes = proc.Cliente.IDClientes,
                IDUsuarios = VariaveisSistema.IdUsuarios,
                Numero = frmEsp.txtNumero.Text.Trim(),
                Tipo = Tipo,
                DataCertificado = Util.Util.ParseDateTime(frmEsp.mskData.Text),
                DataHoraInclusao = BLBase.Functions.GetDataHoraAtual()
            };
            // write returns the new key, which is set on the record before it is printed.
            cert.SetPK(new ProcessosCertificadosControl().write(cert));
            Imprimir(cert);
            // The screen is closed after the report is shown.
            frm.Close();
        }

        /// <summary>Shows the certificate with its number, kind and date.</summary>
        public void Imprimir(ProcessosCertificados cert)
        {
            // These three report parameters are set here, which is why CarregaParametros has
            // nothing to add.
            AtribuiParametro("numero", cert.Numero);
            AtribuiParametro("tipo", cert.TipoFormatado);
            AtribuiParametro("data", cert.DataCertificado.ToString("dd/MM/yyyy"));
            // The preview is reset to the issued certificate's process and kind before Visualizar
            // builds the report.
            frmEsp.dgvProcesso.DataSource = new List<PesqEmissaoCerticado> { new PesqEmissaoCerticadoControl().GetByIdTp(cert.IDProcessos, cert.Tipo) };
            Visualizar();
        }

        protected override void CarregaParametros()
        {
        }

        protected override void CarregaOrdenacoes()
        {
        }

        protected override int GetQtdPreview()
        {
            // Because the grid has no new-row line, this equals the number of loaded processes. A
            // count of 0 keeps Visualizar disabled.
            return frmEsp.dgvProcesso.Rows.Count;
        }
    }
}
