/*
 * Runs the CFC registration form, whose records are saved as Agentes with TipoAgente "Q" and CFC
 * set to true. The constructor wires the form's events. Switching between person and company
 * changes the labels and the document mask and puts back the last document the user typed. The
 * document is checked as a CPF or CNPJ when the field loses focus, and leaving the CEP field fills
 * in the address. The base class calls CarregaObjeto, CarregaTela, clear and TrataObjetoZerado to
 * move data between the form and the Agentes object.
 */
using System.Collections.Generic;
using BaseForm;
using BLBase;
using BlModuloFinanceiro.MontaQueryCustom;
using BlModuloFinanceiro;
using NorviTro;
using ListaPesquisas;

namespace CFC
{
    class frmCFCControl : CadControlMaster
    {
        /// <summary>
        /// The same form that is passed to the base class, cast to frmCFC to reach its controls;
        /// the constructor throws if it gets another form type.
        /// </summary>
        frmCFC frm;

        /// <summary>
        /// Holds the document text the user last typed, so it can be put back after the mask
        /// changes.
        /// </summary>
        private string LastDocVal;
        /// <summary>
        /// Is true while the code itself writes the document field, so mskCNPJ_txtChanged does not
        /// treat that write as user input.
        /// </summary>
        private bool SetandoDoc;

        private bool salvar;

        public frmCFCControl(BaseForm.frmCadastroBaseNew frm, BLBase.busMaster obj, BLBase.ControlMaster objControl, int RegistrosPorPagina, BLBase.CamposDataGrid[] CamposGrid, BLBase.TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, CamposRel, NomeRelatorio)
        {
            this.frm = (frmCFC) frm;

            this.frm.ldrMunicipios.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            // Uses the same 'Q' that CarregaObjeto stores as TipoAgente.
            SetaMontaQueryCustom(new MontaQueryCustomAgentes('Q'));

            // Both radio buttons share one handler, and the handler reads only rdbFisica.Checked,
            // so running it on both buttons during one switch gives the same result.
            this.frm.rdbFisica.CheckedChanged += rdbFisica_CheckedChanged;
            this.frm.rdbJuridica.CheckedChanged += rdbFisica_CheckedChanged;

            this.frm.mskCNPJ.Leave += mskCNPJ_Leave;
            this.frm.mskCNPJ.txtChanged += mskCNPJ_txtChanged;

            this.frm.mskCep.Leave += mskCep_Leave;

            LastDocVal = string.Empty;
            SetandoDoc = false;

            this.frm.ldrMunicipios.ObjChanged += ldrMunicipios_ObjChanged;
        }

        private void mskCep_Leave(object sender, System.EventArgs e)
        {
            // When the lookup finds no municipality (IdMunicipios not above zero), the address
            // fields are left as the user typed them.
            BaseCep baseCep = new BaseCepControl().GetBaseCepByCEP(frm.mskCep.Text);
            if(baseCep.IdMunicipios > 0)
            {
                frm.txtEndereco.Text = baseCep.Endereco;
                frm.txtBairro.Text = baseCep.Bairro;

                MenuBase.Municipios municipios = (MenuBase.Municipios) new MenuBase.MunicipiosControl().getById(baseCep.IdMunicipios);
                frm.ldrMunicipios.SetaValor(municipios);

                frm.txtUF.Text = municipios.Uf;

            }
        }

        #region Validação do Documento na tela de edição

        private void mskCNPJ_txtChanged(object sender, System.EventArgs e)
        {
            if (!SetandoDoc)
            {
                // Example: the user types 123.456.789-09 and then switches to Jurídica. The mask
                // change that follows fires this event with SetandoDoc true, so LastDocVal keeps
                // the typed value.
                LastDocVal = frm.mskCNPJ.Text;
            }
        }

        private void mskCNPJ_Leave(object sender, System.EventArgs e)
        {
            if (frm.rdbFisica.Checked)
            {
                // An empty field counts as valid, so a blank document clears any error instead of
                // setting one.
                if (Util.Util.ValidaCPF(frm.mskCNPJ.Text) || frm.mskCNPJ.Text.Trim() == "")
                {
                    frm.mskCNPJ.SetaErro(false, "");
                }
                else
                {
                    frm.mskCNPJ.SetaErro(true, "CPF inválido");
                }
            }
            else
            {
                if (Util.Util.ValidaCNPJ(frm.mskCNPJ.Text) || frm.mskCNPJ.Text.Trim() == "")
                {
                    frm.mskCNPJ.SetaErro(false, "");
                }
                else
                {
                    frm.mskCNPJ.SetaErro(true, "CNPJ inválido");
                }
            }
        }

        private void rdbFisica_CheckedChanged(object sender, System.EventArgs e)
        {
            if(frm.rdbFisica.Checked)
            {
                frm.lblNome.Text = "Nome";
                frm.lblDocumento1.Text = "CPF";
                frm.lblRazaoSocial.Text = "Apelido";

                // The mask is set before SetaDocVal so that the remembered value is written into
                // the new mask and not wiped by the mask change.
                SetaDocMascara("000.000.000-00");
            }
            else
            {
                frm.lblNome.Text = "Nome fantasia";
                frm.lblDocumento1.Text = "CNPJ";
                frm.lblRazaoSocial.Text = "Razão social";

                SetaDocMascara("00.000.000/0000-00");
            }

            SetaDocVal(LastDocVal);
        }

        public void SetaDocVal(string txt)
        {
            SetandoDoc = true;
            frm.mskCNPJ.Text = txt;
            SetandoDoc = false;
        }

        public void SetaDocMascara(string Msk)
        {
            SetandoDoc = true;
            frm.mskCNPJ.Mascara = Msk;
            SetandoDoc = false;
        }

        #endregion

        protected override void CarregaObjeto()
        {
            char tp;
            if(frm.rdbFisica.Checked)
            {
                tp = 'F';
            }
            else if(frm.rdbJuridica.Checked)
            {
                tp = 'J';
            }
            else
            {
                // 'A' is stored when neither radio button is checked.
                tp = 'A';
            }

            // Keeps the key of the current object so that FromOther updates the same record
            // instead of creating a new one.
            int PK = obj.GetPK();

            Agentes novoObj = new Agentes();
            novoObj.IDAGENTES = PK;
            novoObj.IDUSUARIOS = frm._id_usuario;
            novoObj.NOME = frm.txtNome.Text;
            // Strips the mask characters before saving; for example, "123.456.789-09" becomes
            // "12345678909".
            novoObj.CNPJCPF = frm.mskCNPJ.Text.Replace("_","").Replace("-","").Replace(".","").Replace(",","").Trim();
            novoObj.RAZAOSOCIAL = frm.txtRazaoSocial.Text;
            novoObj.ENDERECO = frm.txtEndereco.Text;
            novoObj.COMPLEMENTO = frm.txtComplemento.Text;
            novoObj.CEP = frm.mskCep.Text;
            novoObj.IDMUNICIPIOS = frm.ldrMunicipios.Codigo;
            novoObj.TIPO = tp;
            novoObj.Bairro = frm.txtBairro.Text;
            novoObj.Numero = frm.txtNumero.Text;
            novoObj.TipoAgente = "Q";
            novoObj.CFC = true;
            novoObj.Observacoes = string.Empty;

            obj.FromOther(novoObj);
        }

        protected override void CarregaTela()
        {
            Agentes agentes = (Agentes) obj;

            // A record with TIPO 'A' leaves both radio buttons unchecked.
            frm.rdbFisica.Checked = agentes.TIPO == 'F';
            frm.rdbJuridica.Checked = agentes.TIPO == 'J';
            frm.txtNome.Text = agentes.NOME;
            // This is written directly and not through SetaDocVal, so the change handler records
            // it as LastDocVal.
            frm.mskCNPJ.Text = agentes.CNPJCPF;
            frm.txtRazaoSocial.Text = agentes.RAZAOSOCIAL;
            frm.txtEndereco.Text = agentes.ENDERECO;
            frm.txtComplemento.Text = agentes.COMPLEMENTO;
            frm.mskCep.Text = agentes.CEP;

            MenuBase.Municipios municipios = (MenuBase.Municipios) new MenuBase.MunicipiosControl().getById(agentes.IDMUNICIPIOS);
            frm.ldrMunicipios.SetaValor(municipios);

            frm.txtUF.Text = municipios.Uf;
            frm.txtNumero.Text = agentes.Numero;
            frm.txtBairro.Text = agentes.Bairro;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frm.txtNome.Focus();
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);
            // Selecting Física after the base clear fires CheckedChanged when the selection
            // changes, which puts back the CPF labels and mask.
            frm.rdbFisica.Checked = true;
        }

        /// <summary>
        /// Carries the user, TIPO and TipoAgente of the current object over to the reset object, so
        /// a new record keeps them.
        /// </summary>
        protected override void TrataObjetoZerado(BLBase.busMaster objZerado)
        {
            ((Agentes) objZerado).IDUSUARIOS = ((Agentes) obj).IDUSUARIOS;
            ((Agentes) objZerado).TIPO = ((Agentes) obj).TIPO;
            ((Agentes) objZerado).TipoAgente = ((Agentes) obj).TipoAgente;
        }

        private void ldrMunicipios_ObjChanged(object sender, System.EventArgs e)
        {
            // A Codigo of 0 means no municipality is selected, so UF is cleared instead of looked
            // up.
            if(frm.ldrMunicipios.Codigo != 0)
            {
                MenuBase.Municipios municipios = (MenuBase.Municipios)new MenuBase.MunicipiosControl().getById(frm.ldrMunicipios.Codigo);
                frm.txtUF.Text = municipios.Uf;
            }
            else
            {
                frm.txtUF.Text = string.Empty;
            }
        }
    }
}
