using System.Collections.Generic;
using BLBase;
using NorviTro;

namespace Instrutores
{
    /// <summary>
    /// Registration of instructors (colaboradores): personal data, address, contacts, weekly
    /// working hours and the vehicles they drive. frmInstrutoresControl drives the screen; the
    /// lesson screens open it (LoaderForeignNew.frmAdicionar) to add an instructor.
    /// </summary>
    [Util.Annotations.ExtendedProperties("INSTRTRS")]
    public partial class frmInstrutores : BaseForm.frmCadastroBaseNew
    {
        public frmInstrutores()
        {
            InitializeComponent();
        }

        protected override void SetCadControl()
        {
            CamposDataGrid[] campos = {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("CPF", "inscricao", "string")
            };

            List<CamposRelatorio> cr = new List<CamposRelatorio>();
            cr.Add(new CamposRelatorio(campos[0], 120));
            cr.Add(new CamposRelatorio(campos[1], 40));

            ControlerForm = new frmInstrutoresControl(this, new blCnhSystem.Colaboradores(), new blCnhSystem.ColaboradoresControl(),
                10, campos, TiposCompQuery.Default, "data_hora_exclusao", "Instrutores", cr, "Relatório de instrutores", false);
        }
    }
}
