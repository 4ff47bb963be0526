/*
 * Modal search dialog built around a paginated grid. The caller assigns an IConfiguracaoPesquisa,
 * which is copied into the grid: table, key field, inactivation field, page size, restriction
 * type, columns, an optional custom query and the window title. When the dialog loads, the grid
 * runs its first search. Ok or a double-click on a cell closes the dialog with DialogResult.OK,
 * and the caller then reads ReturnId.
 */
using System;
using System.Windows.Forms;
using NorviTro;
using BaseForm;

namespace ListaPesquisas
{
    public partial class dlgPesquisa : Form
    {
        IConfiguracaoPesquisa _Configuracoes;

        public dlgPesquisa()
        {
            InitializeComponent();
        }

        public IConfiguracaoPesquisa Configuracoes
        {
            get { return _Configuracoes; }
            set
            {
                _Configuracoes = value;
                

                // The configuration is pushed to the grid at once, so it has to be assigned before
                // the dialog loads. The designer check stops it from being applied at design time.
                if (!this.DesignMode)
                {
                    ImplementaConfiguracoes();
                }

            }
        }

        public int ReturnId
        {
            get
            {

                // Returns 0 when no row is selected, so callers must treat 0 as "nothing chosen".
                if (grPagPesq.SelectedRow == null)
                {
                    return 0;
                }

                // Reads the column named by FieldPk and unboxes it to int, which requires that
                // column to hold an int.
                return (int)grPagPesq.SelectedRow[grPagPesq.FieldPk];
            }
        }

        public int IdUsuario
        {
            get { return grPagPesq.id_usuario; }
            set { grPagPesq.id_usuario = value; }
        }

        public int IdSistema
        {
            get { return grPagPesq.id_programa; }
            set { grPagPesq.id_programa = value; }
        }

        public void ImplementaConfiguracoes()
        {
            grPagPesq.Table = _Configuracoes.GetNomeTabela();
            grPagPesq.FieldPk = _Configuracoes.GetNomePk();
            grPagPesq.FieldInativacao = _Configuracoes.GetFieldInativacao();
            grPagPesq.RegistrosPorPagina = _Configuracoes.GetRegistroPorPagina();
            grPagPesq.TipoRestricaoAdicional = _Configuracoes.GetTpRestricao();

            grPagPesq.AddCampoDataGrid(_Configuracoes.GetFields());

            // Only configurations that also implement IConfigPesqCustom supply their own query.
            // Any other configuration leaves MQuery unchanged.
            if (_Configuracoes is IConfigPesqCustom)
            {
                grPagPesq.MQuery = ((IConfigPesqCustom)_Configuracoes).GetMQueryCustom();
            }

            Text = _Configuracoes.GetTituloPesquisa();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void grPagPesq_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOk_Click(sender, e);
        }

        private void dlgPesquisa_Load(object sender, EventArgs e)
        {
            // Focus goes first to the grid and then to its text box, and only then does the first
            // search run. The user can therefore type a filter straight away.
            grPagPesq.Focus();
            grPagPesq.Focustxt();
            grPagPesq.Pesquisar();
        }

        private void grPagPesq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter, which re-runs the search with the current filter.
            if (e.KeyChar == 13)
            {
                grPagPesq.Pesquisar();
            }
        }

        private void grPagPesq_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
