/*
 * Dialog that lets the current operator edit the student filters of the theory ("TR") map: three
 * checkboxes and a process start date. The constructor loads the stored configuration into the
 * controls. Filtrar validates the date, builds a new configuration and writes it only when it
 * differs from the loaded one, setting Alterou. Callers read MapConfig and Alterou after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using blCnhSystem;
using BLBase;
using MenuBase;
using Util;

namespace MapaAulasNovo
{
    public partial class dlgFiltrosAlunoTeorico : Form
    {
        #region Propriedades
        private MapasConfiguracoes _MapConfig;
        public MapasConfiguracoes MapConfig
        {
            get
            {
                return _MapConfig;
            }
        }

        public bool Alterou { get; private set; }
        
        #endregion
        #region Objetos de Acesso a Dados
        MapasConfiguracoesControl MapCtl;
        #endregion
        #region Construtores e Destrutores
        public dlgFiltrosAlunoTeorico()
        {
            InitializeComponent();
            MapCtl = new MapasConfiguracoesControl();
            CarregaTela();

        }
        #endregion

        #region Eventos
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            MapasConfiguracoes mc = new MapasConfiguracoes();
            mc.FAlunosDataInicioProc = Util.Util.ParseDateTime(mskDataInicioProcesso.Text);
            // A MinValue result counts as an error only when the field holds more than slashes and
            // spaces, so a blank field means no date filter.
            if (mc.FAlunosDataInicioProc == DateTime.MinValue && mskDataInicioProcesso.Text.Replace("/", "").Trim() != String.Empty)
            {
                mskDataInicioProcesso.SetaErro(true, "Data inválida");
                mskDataInicioProcesso.Focus();
                return;
            }
            mc.FAlunosCargaHorariaFaltante = chkClientesCargaHorariaNConcluida.Checked;
            mc.FAlunosComContrato = chkSomenteClientesComContrato.Checked;
            mc.FAlunosComProcessoAtivo = chkClienteProcessoAtivo.Checked;
            mc.IDOperadores = VariaveisSistema.idOperador;
            mc.TipoMapa = "TR";
            // The loaded record's identifier is copied before the Equals comparison, so the new
            // object refers to the same stored record.
            mc.IDMapasConfiguracoes = _MapConfig.IDMapasConfiguracoes;
            if (!mc.Equals(_MapConfig))
            {
                mc.IDMapasConfiguracoes = MapCtl.write(mc);
                Alterou = true;
            }
            // The replacement happens even without a write, so MapConfig always holds the values
            // confirmed in this dialog.
            _MapConfig = mc;
            
            Close();
        }

        private void dlgFiltrosAlunoTeorico_Load(object sender, EventArgs e)
        {
            // Reset here and again in Shown, so Alterou only reports a write made by Filtrar
            // during this showing.
            Alterou = false;
            string dataCarregada = mskDataInicioProcesso.Text;
            mskDataInicioProcesso.Text = "1";
            mskDataInicioProcesso.Text = dataCarregada;
        }

        private void mskDataInicioProcesso_txtChanged(object sender, EventArgs e)
        {
            // Any typing clears the error set by Filtrar's date check.
            mskDataInicioProcesso.SetaErro(false, String.Empty);
        }
        private void CarregaTela()
        {
            _MapConfig = MapCtl.GetMapasConfiguracoesByTpIdOperadores(VariaveisSistema.idOperador, "TR");


                // A MinValue date means no filter and is shown as an empty field.
                mskDataInicioProcesso.Text = _MapConfig.FAlunosDataInicioProc != DateTime.MinValue ? _MapConfig.FAlunosDataInicioProc.ToString("dd/MM/yyyy") : String.Empty;
                chkClientesCargaHorariaNConcluida.Checked = _MapConfig.FAlunosCargaHorariaFaltante;
                chkSomenteClientesComContrato.Checked = _MapConfig.FAlunosComContrato;
                chkClienteProcessoAtivo.Checked = _MapConfig.FAlunosComProcessoAtivo;
        }

        private void dlgFiltrosAlunoTeorico_Shown(object sender, EventArgs e)
        {
            Alterou = false;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes without changing _MapConfig or Alterou.
            Close();
        }
        #endregion

    }
}
