using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OExutor
{
    /// <summary>
    /// Janela que lista os scripts da pasta (Path=), executa-os na conexão (Con=) e mostra o
    /// resultado de cada um.
    /// </summary>
    public partial class frmExecucao : Form
    {
        Executor objExecutor = new Executor();
        BindingList<ScriptExecutar> lstScripts = new BindingList<ScriptExecutar>();

        public frmExecucao()
        {
            InitializeComponent();
            dgvScripts.AutoGenerateColumns = false;
            dgvScripts.DataSource = lstScripts;
            objExecutor.ScriptExecuted += new ExecutedEventHandler(objExecutor_ScriptExecuted);
        }

        private void frmExecucao_Load(object sender, EventArgs e)
        {
            string Mensagem;
            // IsValid lê a versão do banco, que CarregalstScripts usa para escolher as pastas.
            if (objExecutor.IsValid(out Mensagem))
                objExecutor.CarregalstScripts(lstScripts);
            else
                MessageBox.Show(Mensagem);
        }

        private void btnExecutar_Click(object sender, EventArgs e)
        {
            string Mensagem;
            btnExecutar.Enabled = false;
            if (!objExecutor.Executar(out Mensagem, lstScripts))
                MessageBox.Show(Mensagem);
            lstScripts.ResetBindings();
            btnExecutar.Enabled = true;
        }

        private void objExecutor_ScriptExecuted(object sender, ExecutedEventArgs e)
        {
            pgbExecucao.Maximum = e.TotalScripts;
            pgbExecucao.Value = e.TotalExecutados;
            lstScripts.ResetBindings();
            Application.DoEvents();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
