/*
 * Form for the students-by-region report. It marks itself final, builds its controls, and hands
 * the paging grid its query builder. AtribuiRelControl then passes reporting to a control object,
 * along with the title and a new report instance.
 */
using System.Windows.Forms;
using ListaPesquisas;
using NorviTro;

namespace RelCandidatosRegiao
{
    [Util.Annotations.ExtendedProperties("RLALRE", false, false, false, true)]
    public partial class frmRelCandidatosRegiao : PrintCnhSystem.frmRelatorioBase
    {

        public frmRelCandidatosRegiao()
        {
            _IsFinalForm = true;

            this.InitializeComponent();

            // MQuery must be assigned first, because the next line reads it back and passes the
            // grid by ref so the builder can apply its settings.
            this.grpVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryRelCandidatosRegiao();
            ((blCnhSystem.MontaQuerys.IMontaQueryConfig)(blCnhSystem.MontaQuerys.MontaQueryRelCandidatosRegiao)this.grpVisualizacao.MQuery).ImplementaConfiguracoes(ref this.grpVisualizacao);
        }

        public override void AtribuiRelControl()
        {
            this.RelControl = new frmRelCandidatosRegiaoControl(this, "Relatório de alunos por região",
                  new RelCandidatosRegiao());
        }
    }
}
