/*
 * Sets up the exam schedule registration form on a shared base form: the constructor builds the
 * designer controls, and the SetCadControl override defines five listing columns as SQL
 * expressions, reuses them as report columns with widths, and passes both to a controller.
 */
using System.Collections.Generic;

namespace AgendaExames
{
    [Util.Annotations.ExtendedProperties("AGEXMS")]
    public partial class frmAgendaExames : BaseForm.frmCadastroBaseNew
    {
        public frmAgendaExames() {
            InitializeComponent();
        }

        protected override void SetCadControl() {
            // The second string of each entry is the SQL expression; date_format turns data_exame
            // into day/month/year text.
            BLBase.CamposDataGrid[] campos = new BLBase.CamposDataGrid[] {
                new BLBase.CamposDataGrid("Data", "date_format(data_exame, '%d/%m/%Y')", "string"),
                new BLBase.CamposDataGrid("Tipo", "tipo_exame", "string"),
                new BLBase.CamposDataGrid("Categoria", "categoria", "string"),
                new BLBase.CamposDataGrid("Local Exame", "local_exame", "string"),
                new BLBase.CamposDataGrid("Municipio", "municipio", "string")
            };

            List<NorviTro.CamposRelatorio> camposRelatorio = new List<NorviTro.CamposRelatorio>();
            // Report columns pick grid fields by array index, so reordering campos also reassigns
            // these widths.
            camposRelatorio.Add(new NorviTro.CamposRelatorio(campos[0], 25));
            camposRelatorio.Add(new NorviTro.CamposRelatorio(campos[1], 25));
            camposRelatorio.Add(new NorviTro.CamposRelatorio(campos[2], 25));
            camposRelatorio.Add(new NorviTro.CamposRelatorio(campos[3], 150));
            camposRelatorio.Add(new NorviTro.CamposRelatorio(campos[4], 50));

            ControlerForm = new frmAgendaExamesControl(this, new blCnhSystem.AgendaExames(), new blCnhSystem.AgendaExamesControl(), 6, campos, default(BLBase.TiposCompQuery), "null", "Agenda de Exames", camposRelatorio, "Relatório de agenda de exames");
        }
    }
}
