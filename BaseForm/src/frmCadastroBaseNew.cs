using System;
using System.Windows.Forms;
using BLBase;

namespace BaseForm
{
    public partial class frmCadastroBaseNew : frmBase
    {
        protected CadControlMaster ControlerForm;

        public frmCadastroBaseNew()
        {
           
            
            InitializeComponent();

            ReiniciarAbas = true;
            
        }

        public bool ReiniciarAbas { get; set; }

      

        /// <summary>
        /// Deve setar o ControlerForm onde será realizado as funções básicas, novo,
        /// salvar,editar, excluir, inicializar grid/editor, e as variáveis obrigatórias
        /// para as funções do ControlMaster
        /// </summary>
        protected virtual void SetCadControl()
        {
        }

     
        private void frmCadastroBaseNew_Load(object sender, EventArgs e)
        {
            // The menu strip spans the whole top edge, so the help button must be raised to stay
            // visible.
            btnAjuda.BringToFront();
            grpagBase.Imprimir = _Imprimir;
           
            // Striped grids drop their border.
            if (grpagBase.Zebrar)
                grpagBase.BorderStyle = BorderStyle.None;

            // Skipped in the designer so derived SetCadControl overrides run only at runtime.
            if (!DesignMode)
            {


                SetCadControl();
              
            }
        }
        
       
      

      

       

       

      
    }
}
