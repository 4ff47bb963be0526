using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using ListaPesquisas;
using NorviTro;

namespace ControleVeiculos
{
    /// <summary>
    /// What the three expense dialogs of a vehicle (fuel, documents, maintenance) share: the
    /// supplier and value fields, the save through the expense's control class with its messages on
    /// the fields, and, for a new expense, the payable bills of its value by the default payment
    /// condition, keyed by the expense (origin key CVA, CVD or CVM, which the screen deletes with
    /// the expense). ID_AGENTES and VALOR tell the screen what was saved (its service order).
    /// </summary>
    public class dlgDespesaVeiculo : dlgBase
    {
        protected readonly blCnhSystem.Veiculos veiculo;
        protected readonly frmControleVeiculos frmVeiculos;
        protected readonly int id;
        private readonly ControlMaster controle;
        private readonly string chaveOrigem;
        internal LoaderForeignNew ldrAgente;
        internal CRIARTextBox txtValor;
        private int x = 10, y = 30;

        public int ID_AGENTES { get; private set; }
        public double VALOR { get; private set; }

        protected dlgDespesaVeiculo(blCnhSystem.Veiculos veiculo, int id, frmControleVeiculos frm, ControlMaster controle, string chaveOrigem, string titulo)
        {
            this.veiculo = veiculo;
            this.id = id;
            this.frmVeiculos = frm;
            this.controle = controle;
            this.chaveOrigem = chaveOrigem;
            Text = titulo;
            lblAcao.Text = (id == 0 ? "Incluindo " : "Alterando ") + titulo.ToLower();
            btnConcluido.Click += btnConcluido_Click;
            ldrAgente = Campo("Fornecedor", new LoaderForeignNew { ConfigPesquisa = new ConfigPesqAgentes((char)TipoAgente.Fornecedor), Property = "Agente", Obrigatorio = true }, 340, true);
            ldrAgente.setIdUsuario(frm._id_usuario);
        }

        /// <summary>Places a captioned field: on a new line, or beside the previous one.</summary>
        protected T Campo<T>(string rotulo, T campo, int largura, bool novaLinha) where T : Control
        {
            if (novaLinha && x > 10) { x = 10; y += 42; }
            Controls.Add(new CRIARLabel { Text = rotulo, Location = new Point(x, y), AutoSize = true });
            campo.Location = new Point(x, y + 16);
            campo.Width = largura;
            Controls.Add(campo);
            x += largura + 10;
            ClientSize = new Size(Math.Max(ClientSize.Width, x + 10), y + 100);
            return campo;
        }

        protected CRIARMaskEdit Data(string rotulo, string property, bool novaLinha)
        {
            return Campo(rotulo, new CRIARMaskEdit { Mascara = "99/99/9999", Calendario = true, Property = property, Obrigatorio = property != null, mTextMaskFormat = MaskFormat.IncludeLiterals }, 100, novaLinha);
        }

        protected CRIARTextBox Numero(string rotulo, string property, bool novaLinha)
        {
            return Campo(rotulo, new CRIARTextBox { Property = property, Obrigatorio = property != null, MaxLength = 15 }, 100, novaLinha);
        }

        protected CRIARComboBox Lista(string rotulo, string property, object itens, string display, string valor, int largura, bool novaLinha)
        {
            CRIARComboBox cmb = Campo(rotulo, new CRIARComboBox { Property = property, Obrigatorio = true }, largura, novaLinha);
            cmb.Combo.DisplayMember = display;
            cmb.Combo.ValueMember = valor;
            cmb.Combo.DataSource = itens;
            return cmb;
        }

        protected static string Texto(DateTime data)
        {
            return data == DateTime.MinValue ? string.Empty : data.ToString("dd/MM/yyyy");
        }

        /// <summary>Loads the stored expense (id above 0) into the fields.</summary>
        protected void Carrega()
        {
            if (id > 0)
                Carrega(controle.getById(id));
        }

        protected virtual void Carrega(busMaster despesa) { }

        /// <summary>The expense as the fields give it.</summary>
        protected virtual busMaster Monta() { return null; }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            VisualErrorManager erros = new VisualErrorManager();
            erros.LimpaErros(this);
            busMaster despesa = Monta();
            int gravado = controle.write(despesa);
            if (gravado <= 0)
            {
                erros.AtribuiErros(this, controle, despesa);
                return;
            }
            ID_AGENTES = ldrAgente.Codigo;
            VALOR = Util.Util.ParseDouble(txtValor.Text);
            if (id == 0)
                GeraTitulos(gravado);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void GeraTitulos(int idOrigem)
        {
            TitulosControl titulos = new TitulosControl();
            List<Titulos> parcelas = OperacoesFinanceiras.CalculaParcelas(VALOR, new CondicoesPagamentoControl().GetCondicoesPagamentoByStatus());
            foreach (Titulos t in parcelas)
            {
                t.IDUsuarios = frmVeiculos._id_usuario;
                t.IDAgentes = ID_AGENTES;
                t.Tipo = 'P';
                t.Numero = titulos.GetProxNum(0);
                t.DataEmissao = Functions.GetDataHoraAtual();
                t.ChaveOrigem = chaveOrigem;
                t.IdOrigem = idOrigem;
                t.IDOperadores_inclusao = frmVeiculos._id_oper_logado;
                t.Historico = Text + " do veículo " + veiculo.Placa;
                titulos.write(t);
            }
        }
    }
}
