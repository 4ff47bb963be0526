/*
 * frmLivroAta builds its designer controls in the constructor, and SetCadControl supplies the list
 * grid columns and the controller that ties the form to its LivroAta data objects.
 */
namespace LivroAta
{
    using BaseForm;

    public partial class frmLivroAta : frmCadastroBaseNew
    {
        public frmLivroAta()
        {
            InitializeComponent();
        }

        protected override void SetCadControl()
        {
            // Each entry pairs a header with a column or SQL expression and its type; the date
            // expression renders as day/month/year.
            BLBase.CamposDataGrid[] campos = new BLBase.CamposDataGrid[]{
                                                new BLBase.CamposDataGrid("Número", "numero", "int"),
                                                new BLBase.CamposDataGrid("Quantidade de páginas", "quantidade_paginas", "int"),
                                                new BLBase.CamposDataGrid("Itens por página", "quantidade_itens_pagina", "int"), 
                                                new BLBase.CamposDataGrid("Data de abertura", "date_format(data_abertura, '%d/%m/%Y')", "datetime")};

            // The controller is assigned to the inherited ControlerForm and uses Like comparisons
            // for queries.
            ControlerForm = new frmLivroAtaControl(this, new blCnhSystem.LivroAta(), new blCnhSystem.LivroAtaControl(), 10, campos, BLBase.TiposCompQuery.Like, string.Empty, "Livros Ata");

        }
    }
}
