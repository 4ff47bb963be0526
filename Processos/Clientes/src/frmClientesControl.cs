/*
 * Moves a student between the editor controls and a Clientes object for the base registration
 * controller. CarregaTela fills the screen from obj, and CarregaObjeto writes the screen back into
 * obj before a save. The constructor links the municipality lookups to their UF boxes and binds
 * the nationality list. It also hooks the save button so that the financial agent and ReturnId
 * follow each save, and it loads and opens the student at once when one was given. The main phone
 * is kept as one entry of the student's contact list, not as a field of its own.
 */
using System;
using System.Linq;
using BaseForm;
using BLBase;
using blCnhSystem;
using ListaPesquisas;

namespace Clientes
{
    /// <summary>Controller of frmClientes.</summary>
    public class frmClientesControl : CadControlMaster
    {
        /// <summary>
        /// The same screen the base receives, typed as frmClientes so that its internal fields can
        /// be reached.
        /// </summary>
        private readonly frmClientes frm;

        public frmClientesControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, global::blCnhSystem.Clientes cli)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            this.frm = (frmClientes)frm;
            MostraUf(this.frm.ldrMunicipio, this.frm.txtUF);
            MostraUf(this.frm.ldrNaturalidade, this.frm.txtUFNaturalidade);
            this.frm.cmbNacionalidade.Combo.DisplayMember = "Descricao";
            this.frm.cmbNacionalidade.Combo.ValueMember = "IDNacionalidades";
            this.frm.cmbNacionalidade.Combo.DataSource = new NacionalidadesControl().GetNacionalidades();
            // Runs after the save of the base: a saved student is also the financial agent (type 'C',
            // with the student's CPF) that the bills of the student's processes name.
            this.frm.btnSalvar.Click += delegate { RegistraAgente(); this.frm.ReturnId = this.obj.GetPK(); };
            // Opened with a student: its record is shown for editing; a new one (the quote's
            // customer) is shown with its data, contacts included, to be saved.
            if (cli != null)
            {
                // A student with a key is read again from the database, so the editor shows the
                // stored record. A student without a key is shown as given, and saving it will
                // insert it.
                this.obj = cli.GetPK() > 0 ? objControl.getById(cli.GetPK()) : cli;
                CarregaTela();
                ShowEditor();
            }
        }

        protected override void CarregaObjeto()
        {
            global::blCnhSystem.Clientes cli = (global::blCnhSystem.Clientes)obj;
            cli.IDUsuarios = frm._id_usuario;
            cli.Nome = frm.txtNome.Text;
            cli.Inscricao = frm.mskCPF.Text;
            // The mask gives eight digits, e.g. "01021990": inserting a slash at 4 gives
            // "0102/1990", then at 2 gives "01/02/1990". Any other length, such as a half-typed
            // date, is parsed as an empty string.
            cli.Nascimento = Util.Util.ParseDateTime(frm.mskNascimento.Text.Length == 8 ? frm.mskNascimento.Text.Insert(4, "/").Insert(2, "/") : string.Empty);
            cli.Registro = frm.txtRG.Text;
            cli.NomeMae = frm.txtNomeMae.Text;
            cli.EndCompleto.Cep = frm.mskCep.Text;
            cli.EndCompleto.Logradouro = frm.txtLogradouro.Text;
            cli.EndCompleto.Numero = frm.txtNumero.Text;
            cli.EndCompleto.Bairro = frm.txtBairro.Text;
            cli.EndCompleto.IDMunicipios = frm.ldrMunicipio.Codigo;
            cli.EndCompleto.Uf = frm.txtUF.Text;
            cli.RegistroOrgao = frm.txtRegistroOrgao.Text;
            cli.RegistroUf = frm.txtRegistroUf.Text;
            // Stores the first letter of the chosen item, 'M' or 'F'. With nothing chosen it
            // stores the null character, which CarregaTela maps back to no selection.
            cli.Sexo = frm.cmbSexo.Combo.SelectedIndex < 0 ? '\0' : frm.cmbSexo.Combo.Text[0];
            cli.NomePai = frm.txtNomePai.Text;
            // ValueMember is IDNacionalidades, so SelectedValue is the nationality's id. A value
            // of 0 means none was chosen.
            cli.IDNacionalidade = frm.cmbNacionalidade.Combo.SelectedValue != null ? (int)frm.cmbNacionalidade.Combo.SelectedValue : 0;
            cli.IDMunicipiosNaturalidade = frm.ldrNaturalidade.Codigo;
            cli.UfNaturalidade = frm.txtUFNaturalidade.Text;
            // The main phone is the student's principal TL contact (stored as digits); emptied, it
            // is left out of the contacts, which the save then deletes.
            ClientesContatos tel = TelefonePrincipal(cli);
            if (frm.mskTelefone.Text == string.Empty)
                cli.Contatos.Remove(tel);
            else
            {
                // A student without a main phone gets a new principal TL contact, stamped with the
                // student's user and the current time.
                if (tel == null)
                    cli.Contatos.Add(tel = new ClientesContatos { Tipo = TiposContato.TL, Principal = "S", IDUsuarios = cli.IDUsuarios, DataHoraInclusao = Functions.GetDataHoraAtual() });
                tel.Valor = frm.mskTelefone.Text;
            }
            // Only a record that is not yet stamped gets the inclusion time and operator, so
            // editing a saved student keeps the original ones.
            if (cli.DataHoraInclusao == DateTime.MinValue)
                cli.DataHoraInclusao = Functions.GetDataHoraAtual();
            cli.IDOperadoresInclusao = cli.IDOperadoresInclusao == 0 ? frm._id_oper_logado : cli.IDOperadoresInclusao;
        }

        protected override void CarregaTela()
        {
            global::blCnhSystem.Clientes cli = (global::blCnhSystem.Clientes)obj;
            frm.txtNome.Text = cli.Nome;
            frm.mskCPF.Text = cli.Inscricao;
            // Written as ddMMyyyy because the mask field holds digits only. An unset date leaves
            // the field empty.
            frm.mskNascimento.Text = cli.Nascimento == DateTime.MinValue ? string.Empty : cli.Nascimento.ToString("ddMMyyyy");
            frm.txtRG.Text = cli.Registro;
            frm.txtNomeMae.Text = cli.NomeMae;
            frm.mskCep.Text = cli.EndCompleto.Cep;
            frm.txtLogradouro.Text = cli.EndCompleto.Logradouro;
            frm.txtNumero.Text = cli.EndCompleto.Numero;
            frm.txtBairro.Text = cli.EndCompleto.Bairro;
            // The lookup shows the stored municipality. The UF box is then set from the stored UF,
            // not from the municipality.
            frm.ldrMunicipio.SetaValor(new MenuBase.MunicipiosControl().getById(cli.EndCompleto.IDMunicipios));
            frm.txtUF.Text = cli.EndCompleto.Uf;
            frm.txtRegistroOrgao.Text = cli.RegistroOrgao;
            frm.txtRegistroUf.Text = cli.RegistroUf;
            // Reverses the first-letter encoding used by CarregaObjeto. It depends on Masculino
            // and Feminino being the combo's first and second items.
            frm.cmbSexo.Combo.SelectedIndex = cli.Sexo == 'M' ? 0 : cli.Sexo == 'F' ? 1 : -1;
            frm.txtNomePai.Text = cli.NomePai;
            frm.cmbNacionalidade.Combo.SelectedValue = cli.IDNacionalidade;
            frm.ldrNaturalidade.SetaValor(new MenuBase.MunicipiosControl().getById(cli.IDMunicipiosNaturalidade));
            frm.txtUFNaturalidade.Text = cli.UfNaturalidade;
            ClientesContatos tel = TelefonePrincipal(cli);
            frm.mskTelefone.Text = tel == null ? string.Empty : tel.Valor;
        }

        /// <summary>A municipality lookup shows the chosen municipality's UF in the field beside it.</summary>
        private static void MostraUf(LoaderForeignNew ldr, NorviTro.CRIARTextBox txtUf)
        {
            ldr.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            ldr.ObjChanged += delegate
            {
                // The UF is read from the chosen municipality each time the lookup changes, and
                // clearing the lookup (code 0) clears the UF. The box stays editable, and whatever
                // it holds is what gets saved.
                txtUf.Text = ldr.Codigo == 0 ? string.Empty : ((MenuBase.Municipios)new MenuBase.MunicipiosControl().getById(ldr.Codigo)).Uf;
            };
        }

        /// <summary>The student's main phone: its principal TL contact, or null.</summary>
        private static ClientesContatos TelefonePrincipal(global::blCnhSystem.Clientes cli)
        {
            // If several contacts qualify, the first one is the one shown and edited; the others
            // are left as they are.
            return cli.Contatos.FirstOrDefault(c => c.Tipo == TiposContato.TL && c.Principal == "S");
        }

        private void RegistraAgente()
        {
            global::blCnhSystem.Clientes cli = (global::blCnhSystem.Clientes)obj;
            // Nothing is written when the student has no key, as when the save did not go through.
            if (cli.GetPK() == 0)
                return;
            BlModuloFinanceiro.AgentesControl ctl = new BlModuloFinanceiro.AgentesControl();
            // The agent is looked up by the student's CPF, user and kind 'C'. Its name, document
            // and address are then rewritten from the student on each save.
            BlModuloFinanceiro.Agentes agente = ctl.GetByCpnjCpfUsuariosTp(cli.Inscricao, cli.IDUsuarios, 'C');
            agente.IDUSUARIOS = cli.IDUsuarios;
            agente.NOME = cli.Nome;
            agente.CNPJCPF = cli.Inscricao;
            agente.TIPO = 'F';
            agente.TipoAgente = "C";
            agente.ENDERECO = cli.EndCompleto.Logradouro;
            agente.Numero = cli.EndCompleto.Numero;
            agente.Bairro = cli.EndCompleto.Bairro;
            agente.CEP = cli.EndCompleto.Cep;
            agente.IDMUNICIPIOS = cli.EndCompleto.IDMunicipios;
            ctl.write(agente);
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frm.txtNome.Focus();
        }

        /// <summary>
        /// The blank record for a new student starts with the same user as the record just shown.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((global::blCnhSystem.Clientes)objZerado).IDUsuarios = ((global::blCnhSystem.Clientes)obj).IDUsuarios;
        }
    }
}
