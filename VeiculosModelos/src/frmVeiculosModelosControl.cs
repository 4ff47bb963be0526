/*
 * Moves data between the vehicle-model form and a blCnhSystem.VeiculosModelos object. The
 * constructor casts the form, sets both combos to show Descricao and hold the matching ID,
 * subscribes to their AtualizaDataSource events and fills them once. CarregaTela copies the
 * object's description and IDs into the controls. CarregaObjeto copies the controls back, keeping
 * the primary key from the current object. clear resets both combos to ID 0 after the base reset.
 */
using BLBase;
using blCnhSystem;
using NorviTro;
using System;
using System.Collections.Generic;

namespace VeiculosModelos
{
    public class frmVeiculosModelosControl : BaseForm.CadControlMaster
    {
        private frmVeiculosModelos frmEsp;
        public frmVeiculosModelosControl(BaseForm.frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, 
            int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao,
                nomeEntidade, CamposRel, NomeRelatorio)
        {
            // The form passed in must be a frmVeiculosModelos, since the cast fails for any other
            // frmCadastroBaseNew before the combos are set up.
            this.frmEsp = (frmVeiculosModelos)frm;
            frmEsp.cmbMarca.Combo.DisplayMember = "Descricao";
            frmEsp.cmbMarca.Combo.ValueMember = "IDVeiculosFabricantes";
            // Each time this event is raised, CarregaFabricante rebuilds the whole manufacturer
            // list.
            frmEsp.cmbMarca.AtualizaDataSource += AtualizaDataSourceFabricante;
            this.CarregaFabricante();

            frmEsp.cmbSegmento.Combo.DisplayMember = "Descricao";
            frmEsp.cmbSegmento.Combo.ValueMember = "IDVeiculosSegmentos";
            frmEsp.cmbSegmento.AtualizaDataSource += AtualizaDataSourceSegmento;
            this.CarregaSegmentos();
        }
        
        private void AtualizaDataSourceSegmento(object sender, EventArgs e)
        {
            CarregaSegmentos();
        }

        private void CarregaSegmentos()
        {
            List<VeiculosSegmentos> ListaSegmentos = new List<VeiculosSegmentos>();
            // The prompt item goes first, ahead of the segments returned by
            // VeiculosSegmentosControl, so the combo opens on it.
            ListaSegmentos.Add(new VeiculosSegmentos()
            {
                Descricao = "Selecione um segmento"
            });
            ListaSegmentos.AddRange(new VeiculosSegmentosControl().GetVeiculosSegmentos());
            // A new list is built on every call, so reloading after the event never stacks a
            // second copy of the items.
            this.frmEsp.cmbSegmento.Combo.DataSource = ListaSegmentos;
        }

        private void AtualizaDataSourceFabricante(object sender, EventArgs e)
        {
            CarregaFabricante();
        }

        private void CarregaFabricante()
        {
            List<VeiculosFabricantes> listaFabricantes = new List<VeiculosFabricantes>();
            // The prompt item sits in front of the manufacturers returned by
            // VeiculosFabricantesControl.
            listaFabricantes.Add(new VeiculosFabricantes()
            {
                Descricao = "Selecione um fabricante"
            });
            listaFabricantes.AddRange(new VeiculosFabricantesControl().GetVeiculosFabricantes());
            this.frmEsp.cmbMarca.Combo.DataSource = listaFabricantes;
        }
        protected override void CarregaObjeto()
        {
            int id = base.obj.GetPK();
            // With no selection, SelectedValue is null and the ID becomes 0; otherwise the value
            // is unboxed directly as int.
            blCnhSystem.VeiculosModelos tmpobj = new blCnhSystem.VeiculosModelos()
            {
                IDVeiculosModelos = id,
                Descricao = this.frmEsp.txtDescricao.Text,
                IDVeiculosFabricantes = this.frmEsp.cmbMarca.Combo.SelectedValue != null ? (int)this.frmEsp.cmbMarca.Combo.SelectedValue : 0,
                IDVeiculosSegmentos = this.frmEsp.cmbSegmento.Combo.SelectedValue != null ? (int)this.frmEsp.cmbSegmento.Combo.SelectedValue : 0
            };
            // Field values reach base.obj only through FromOther, and the key from GetPK goes
            // along unchanged.
            base.obj.FromOther(tmpobj);
        }

        protected override void grpagBase_RegistroAtualMudado(object sender, EventArgs e)
        {
            base.grpagBase_RegistroAtualMudado(sender, e);
            // Permissions are refreshed only after the base handler has finished switching
            // records.
            this.AtualizaPermissoesGrid();
        }

        protected override void CarregaTela()
        {
            blCnhSystem.VeiculosModelos tmpObj = (blCnhSystem.VeiculosModelos)base.obj;
            this.frmEsp.txtDescricao.Text = tmpObj.Descricao;
            // The combo selects the item whose ValueMember ID matches the stored ID.
            this.frmEsp.cmbMarca.Combo.SelectedValue = tmpObj.IDVeiculosFabricantes;
            this.frmEsp.cmbSegmento.Combo.SelectedValue = tmpObj.IDVeiculosSegmentos;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            this.frmEsp.txtDescricao.Focus();
        }

        protected override void TrataObjetoZerado(busMaster objZerado) { }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);
            // Runs after base.clear, so the selection of ID 0 for both combos is not undone by the
            // base reset.
            this.frmEsp.cmbMarca.Combo.SelectedValue = 0;
            this.frmEsp.cmbSegmento.Combo.SelectedValue = 0;
        }
    }
}
