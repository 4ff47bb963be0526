/*
 * Builds the register form for vehicle models: the constructor lays out the controls, and
 * SetCadControl hands them to frmVeiculosModelosControl with a single grid column over
 * "descricao".
 */
using Util.Annotations;
using BaseForm;
using blCnhSystem;
using BLBase;
using NorviTro;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeiculosModelos
{
    [ExtendedProperties("VCLMDL")]
    public partial class frmVeiculosModelos : frmCadastroBaseNew
    {
        public frmVeiculosModelos()
        {
            this.InitializeComponent();
        }

        protected override void SetCadControl()
        {
            List<CamposRelatorio> Delegate = new List<CamposRelatorio>();
            CamposDataGrid[] CamposGrid ={new CamposDataGrid("Descrição", "descricao", "string")};
            // The report has one field, built from that same grid column, with 100 as its second
            // argument.
            Delegate.Add(new CamposRelatorio(CamposGrid[0], 100));
            // 7 is passed as the records-per-page count, and an empty string as the inactivation
            // field.
            this.ControlerForm = new frmVeiculosModelosControl(this, new blCnhSystem.VeiculosModelos(), new VeiculosModelosControl(),
                7, CamposGrid, TiposCompQuery.Igual, "", "Cadastro de modelos de veículos", Delegate, "Relatório de modelos de veículos");
        }
    }
}
