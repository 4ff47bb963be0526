/*
 * Sets up the service-order registration form by handing its list columns, report columns and
 * business objects to frmOrdemServicosControl, which becomes the form's ControlerForm. The editor
 * controls declared in the designer are tied to business fields through Property names such as
 * Descricao, Veiculo and Situacao. GrpBase exposes the inherited paging grid, which the designer
 * sets up for printing with a single filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using Util;
using ListaPesquisas;
using CrystalDecisions.CrystalReports.Engine;
using NorviTro;

namespace OrdemServicos
{
    public partial class frmOrdemServicos : BaseForm.frmCadastroBaseNew
    {
        public frmOrdemServicos()
        {
            InitializeComponent();
        }

        protected override void SetCadControl()
        {
            // Each grid column pairs a visible header with a data column name, and all five are
            // typed "string", id_ordem_servicos included.
            CamposDataGrid[] origemDados = new CamposDataGrid[] 
            {
                new CamposDataGrid("Número", "id_ordem_servicos", "string"),
                new CamposDataGrid("Placa", "placa", "string"),
                new CamposDataGrid("Instrutor", "colaboradores_nome", "string"),
                new CamposDataGrid("Situação", "situacao_descricao", "string"),
                new CamposDataGrid("Urgência", "urgencia_descricao", "string"), 
            };

            // The report columns repeat the grid's headers and data columns in the same order;
            // only Número gets 10 as its third argument, while the others get 90.
            var listaColunasRelatorio = new List<CamposRelatorio>();
            listaColunasRelatorio.Add(new CamposRelatorio("Número", "id_ordem_servicos", 10));
            listaColunasRelatorio.Add(new CamposRelatorio("Placa", "placa", 90));
            listaColunasRelatorio.Add(new CamposRelatorio("Instrutor", "colaboradores_nome", 90));
            listaColunasRelatorio.Add(new CamposRelatorio("Situação", "situacao_descricao", 90));
            listaColunasRelatorio.Add(new CamposRelatorio("Urgência", "urgencia_descricao", 90));

            // Creates a new blCnhSystem.OrdemServicos and OrdemServicosControl on each call, and
            // passes TiposCompQuery.NENHUM with an empty string, followed by the window title and
            // the report title.
            ControlerForm = new frmOrdemServicosControl(this,
                                                        new blCnhSystem.OrdemServicos(),
                                                        new OrdemServicosControl(),
                                                        9,
                                                        origemDados,
                                                        TiposCompQuery.NENHUM,
                                                        String.Empty,
                                                        "Ordem de Serviços",
                                                        listaColunasRelatorio,
                                                        "Relatório de ordem de serviços");
        }

        /// <summary>
        /// Read-only accessor that lets code outside the form reach grpagBase.
        /// </summary>
        public GridPaginacao GrpBase
        {
            get { return grpagBase; }
        }
    }
}
