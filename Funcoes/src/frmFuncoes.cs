/*
 * Declares the edit form for Funcoes records. SetCadControl builds its grid and report columns and
 * hands them, together with a blCnhSystem.Funcoes business object, to frmFuncoesControl, which
 * loads and saves the editor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using blCnhSystem;
using BaseForm;
using BLBase;
using NorviTro;

namespace Funcoes
{
    [Util.Annotations.ExtendedProperties("FNCS")]
    public partial class frmFuncoes : frmCadastroBaseNew
    {
        public frmFuncoes()
        {
            InitializeComponent();
        }
        protected override void SetCadControl()
        {

            CamposDataGrid[] CD = new CamposDataGrid[1];
            // The grid shows one string column bound to descricao, while the report also lists
            // regulamentado, with widths 80 and 10.
            CD[0] = new CamposDataGrid("Descrição", "descricao", "string");

            List<CamposRelatorio> cr = new List<CamposRelatorio>();

            cr.Add(new CamposRelatorio("Descrição", "descricao", 80));
            cr.Add(new CamposRelatorio("Regulamentado", "regulamentado", 10));

            // Passes 5 records per page, a SqlQuery extra-query type and the string "null" as the
            // inactivation field.
            ControlerForm = new frmFuncoesControl(this, new blCnhSystem.Funcoes(), new FuncoesControl(), 5, CD, BLBase.TiposCompQuery.SqlQuery, "null", "Funções", cr, "Relatório de funções");
        }
    }
}
