using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using NorviTro;

namespace MenuDinamico
{
    public partial class frmWizard : frmBase
    {
        public frmWizard()
        {

            InitializeComponent();

            // ValueMember and DisplayMember are set before any DataSource is bound. SelectedValue
            // then yields the ID column, which the handlers cast to int.
            cboSistemas.Combo.ValueMember = "ID_SISTEMAS";
            cboSistemas.Combo.DisplayMember = "DESCRICAO";

            cboUsuarios.Combo.ValueMember = "ID_USUARIOS";
            cboUsuarios.Combo.DisplayMember = "NOME";
            cboUsuarios.Combo.SelectedIndexChanged += new EventHandler(cboUsuarios_SelectedIndexChanged);
        }

        /// <summary>
        /// Retorna descrição de acordo com status
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private string GetDescStatus(char st)
        {
            // Only 'A' means pending. Any other character is shown as done.
            return st == 'A' ? "Em aberto" : "Concluído";
        }

        /// <summary>
        /// Obtem imagem de acordo o status
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private Image GetImgStatus(char st)
        {
            // Uses the same rule as GetDescStatus: only 'A' shows the alert icon.
            return st == 'A' ? Properties.Resources.grad_alert_icon : Properties.Resources.right_icon;
        }

        /// <summary>
        /// Obter status sistemas
        /// </summary>
        private void AtualizaStatusSistema()
        {
            List<MenuBase.Sistemas> data = new MenuBase.SistemasControl().GetSistemas();
            if (data.Count > 0)
            {
                //Mostra os sistemas cadastrados.
                // Bound without the handler, then set to id_programa, so the combo shows the system
                // the steps use; from then on choosing another system updates id_programa.
                cboSistemas.Combo.SelectedIndexChanged -= new EventHandler(cboSistemas_SelectedIndexChanged);
                cboSistemas.Combo.DataSource = data;
                cboSistemas.Combo.SelectedValue = id_programa;
                cboSistemas.Combo.SelectedIndexChanged += new EventHandler(cboSistemas_SelectedIndexChanged);

                lblStatusCadSistema.Text = GetDescStatus('C');
                pctSistema.Image = GetImgStatus('C');

                grpUsuario.Enabled = true;

                lblSistema.Visible = 
                cboSistemas.Visible = true;

                // Each step refreshes the one after it. Calling the first step therefore updates
                // the whole chain in order: system, user, group, operator.
                AtualizaStatusUsarios();
            }
            else
            {

                // With no system, every later step is locked. This matches the designer, which
                // starts steps 2 to 4 disabled.
                grpGrupoOper.Enabled =
                grpUsuario.Enabled =
                grpOper.Enabled = false; 

                lblStatusCadSistema.Text = GetDescStatus('A');
                pctSistema.Image = GetImgStatus('A');
            }
        }

        /// <summary>
        /// Obter status usuários
        /// </summary>
        private void AtualizaStatusUsarios()
        {
            // Users are queried per id_programa. When that value changes, this list and every step
            // after it must be reloaded.
            List<MenuBase.Usuarios> data = new MenuBase.UsuariosControl().GetUsuarios(id_programa);
            if (data.Count > 0)
            {
                //Mostra os usuários cadastrados
                cboUsuarios.Combo.DataSource = data;

                lblStatusUsuario.Text = GetDescStatus('C');
                pctUsuarios.Image = GetImgStatus('C');
                
                grpGrupoOper.Enabled = true;

                lblUsuario.Visible = 
                cboUsuarios.Visible = true;

                AtualizaStatusGruposOperadores();
            }
            else
            {

                grpGrupoOper.Enabled =
                grpOper.Enabled = false;

                lblUsuario.Visible =
                cboUsuarios.Visible = false;

                lblStatusUsuario.Text = GetDescStatus('A');
                pctUsuarios.Image = GetImgStatus('A');

                // Continues the cascade even with no users, so the group and operator statuses
                // below are refreshed too.
                AtualizaStatusGruposOperadores();
            }
        }

        /// <summary>
        /// Obter status grupos
        /// </summary>
        private void AtualizaStatusGruposOperadores()
        {
            if (new MenuBase.PerfisOperadoresControl().GetGruposOperadores(id_programa).Count > 0)
            {
                lblCadGrOper.Text = GetDescStatus('C');
                pctGrOper.Image = GetImgStatus('C');

                grpOper.Enabled = true;

                AtualizaStatusOperadores();
            }
            else
            {
                grpOper.Enabled = false;                

                lblCadGrOper.Text = GetDescStatus('A');
                pctGrOper.Image = GetImgStatus('A');

                // Runs even when no group exists, so the operator status and btnConcluido are
                // always recomputed. Otherwise they could keep a stale "done" state.
                AtualizaStatusOperadores();
            }
        }

        /// <summary>
        /// Obter status operadores
        /// </summary>
        private void AtualizaStatusOperadores()
        {
            // The operator count is filtered by both id_programa and _id_usuario. Changing either
            // selection changes whether the wizard can finish.
            if (new MenuBase.OperadoresControl().GetLogins(id_programa, _id_usuario).Count > 0)
            {
                //Apenas se existir operador que representa o usuario logado!
                cboSistemas.Combo.SelectedIndexChanged -= new EventHandler(cboSistemas_SelectedIndexChanged);
                // Remove before add so the handler is attached at most once, however often this
                // runs.
                cboSistemas.Combo.SelectedIndexChanged += new EventHandler(cboSistemas_SelectedIndexChanged);
                
                lblStatusOper.Text = GetDescStatus('C');
                pctOper.Image = GetImgStatus('C');

                // Finishing is allowed only while at least one matching operator exists.
                // btnConcluido is the only path that returns DialogResult.OK.
                btnConcluido.Enabled = true;
            }
            else
            {                

                lblStatusOper.Text = GetDescStatus('A');
                pctOper.Image = GetImgStatus('A');

                btnConcluido.Enabled = false;
            }
        }

        /// <summary>
        /// Atualiza os grupos quando mudar o sistema selecionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSistemas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSistemas.Combo.SelectedValue != null)
            {
                // Assumes ID_SISTEMAS holds an int. Any other type makes this unboxing cast throw.
                id_programa = (int)cboSistemas.Combo.SelectedValue;
                AtualizaStatusUsarios();
            }
        }

        /// <summary>
        /// Atualiza os grupos quando mudar o usuario selecionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboUsuarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboUsuarios.Combo.SelectedValue != null)
            {
                // _id_usuario comes from the users combo and feeds the operator query in
                // AtualizaStatusOperadores.
                _id_usuario = (int)cboUsuarios.Combo.SelectedValue;
                AtualizaStatusGruposOperadores();
            }
        }

        private void frmWizard_Load(object sender, EventArgs e)
        {
            // Loading the form starts the full status cascade from the first step.
            AtualizaStatusSistema();
        }

        /// <summary>
        /// Faz a chamada do formulario Usuario Novo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCadUsr_Click(object sender, EventArgs e)
        {
            frmUsuariosNew frm = new frmUsuariosNew()
            {
                id_programa = id_programa,
                _id_usuario = _id_usuario,
                BackColor = this.BackColor
            };

            frm.ShowDialog(FormWindowState.Normal, 0, 0, this.BackColor);
            frm.StartPosition = FormStartPosition.WindowsDefaultLocation;

            // ShowDialog blocks until the child form closes. The refresh then picks up anything it
            // registered.
            AtualizaStatusUsarios();
        }

        /// <summary>
        /// Faz a chamada do formulario Programas Novo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCadSistema_Click(object sender, EventArgs e)
        {
            frmProgramasN frm = new frmProgramasN() 
            { 
                id_programa = id_programa, 
                _id_usuario = _id_usuario, 
                BackColor = this.BackColor 
            };

            frm.ShowDialog(FormWindowState.Normal, 0, 0, this.BackColor);
            frm.StartPosition = FormStartPosition.WindowsDefaultLocation;

            // A new system can unlock every later step, so this restarts from the top of the
            // cascade.
            AtualizaStatusSistema();
        }

        /// <summary>
        /// Faz a chamada do formulario Grupo Operadores Novo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCadGrOper_Click(object sender, EventArgs e)
        {
            frmPerfisAcessosNew frm = new frmPerfisAcessosNew() 
            { 
                id_programa = id_programa, 
                _id_usuario = _id_usuario, 
                BackColor = this.BackColor 
            };

            frm.ShowDialog(FormWindowState.Normal, 0, 0, this.BackColor);
            frm.StartPosition = FormStartPosition.WindowsDefaultLocation;

            // Refreshing from the group step also re-evaluates the operator step.
            AtualizaStatusGruposOperadores();
        }

        /// <summary>
        /// Faz a chamada do formulario Operadores Novo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCadOper_Click(object sender, EventArgs e)
        {
            frmOperadoresNew frm = new frmOperadoresNew() 
            { 
                id_programa = id_programa, 
                _id_usuario = _id_usuario, 
                BackColor = this.BackColor 
            };

            frm.ShowDialog(FormWindowState.Normal, 0, 0, this.BackColor);
            frm.StartPosition = FormStartPosition.WindowsDefaultLocation;

            AtualizaStatusOperadores();
        }

        /// <summary>
        /// Botão cancelar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly, so the caller can tell this apart from completion.
            DialogResult = DialogResult.Cancel;
            
            this.Close();
        }

        /// <summary>
        /// Botão concluído
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConcluido_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            
            this.Close();
        }

    }
}
