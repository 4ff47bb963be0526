/*
 * Drives the book (LivroAta) entry form, moving data between its fields and a blCnhSystem.LivroAta
 * and managing the book's list of certificate items. The base controller calls CarregaTela to fill
 * the screen from obj and CarregaObjeto to build obj back from the screen; clear and
 * TrataObjetoZerado hook into its reset. Adding and removing items edit lstItens in memory and set
 * _AlteracaoEspecial, and RefreshLists rebinds the grid after each change. The page and
 * items-per-page fields together cap how many items a book can hold.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using BaseForm;
using BLBase;
using ListaPesquisas;
using NorviTro;
using Util;
using blCnhSystem;
using PrintCnhSystem;
using Dialogos;

namespace LivroAta
{
    class frmLivroAtaControl : CadControlMaster
    {
        #region Atributos

        /// <summary>
        /// The same form as the base frm, kept with its concrete type so its controls can be
        /// reached.
        /// </summary>
        private frmLivroAta frmL;
        private blCnhSystem.LivroAta livroAta;

        /// <summary>
        /// Items that are saved with the book through CarregaObjeto; the grid shows them too,
        /// rebound by RefreshLists.
        /// </summary>
        private List<LivroAtaItem> lstItens;
        /// <summary>
        /// Certificates stored for the current book, reloaded on each RefreshLists.
        /// </summary>
        private List<ProcessosCertificados> lstCert;

        /// <summary>
        /// One search configuration, created once and reused by every add dialog.
        /// </summary>
        ConfigPesqCertificados ConfigPesqCert;

        #endregion // Fim Atributos

        /// <summary>
        /// Controlador de tela de LivroAta
        /// </summary>
        public frmLivroAtaControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            // The cast throws unless the form is a frmLivroAta, and Inicializacao relies on frmL
            // being set first.
            frmL = (frmLivroAta)frm;
            Inicializacao();
        }

        /// <summary>
        /// Controlador de tela de LivroAta
        /// </summary>
        public frmLivroAtaControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> Cr, string NomeRealatorio)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, Cr, NomeRealatorio)
        {
            frmL = (frmLivroAta)frm;
            Inicializacao();
        }

        #region Métodos

        private void Inicializacao()
        {
            frmL.btnAdicionar.Click += btnAdicionar_Click;
            frmL.btnRemover.Click += btnRemover_Click;
            frmL.btnImprimirT.Click += btnImprimirT_Click;


            // Both quantity fields feed the same enable rule, so either edit re-evaluates it.
            frmL.mkeQtdPaginas.txtChanged += mkeQtdPaginas_txtChanged;
            frmL.mkeQtdItens.txtChanged += mkeQtdItens_txtChanged;

            frmL.txtNumero.txtKeyPress += txtNumero_KeyPress; 

            frmL.btnRemover.Click    += btnRemover_Click;

            // The search configuration is created here, after the handlers are wired, so it exists
            // before the first add.
            ConfigPesqCert = new ConfigPesqCertificados();
        }

        // somente numeros
        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects any key that is neither a number nor code 8 (backspace), and always rejects
            // codes 178, 179 and 185 whatever the first test gives; && binds before ||.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 || e.KeyChar == 178 || e.KeyChar == 179 || e.KeyChar == 185)
            {
                e.Handled = true;
                // Clearing KeyChar as well as setting Handled keeps the key out of the box.
                e.KeyChar = '\0';
            }
        }

        private void mkeQtdItens_txtChanged(object sender, EventArgs e)
        {
            int qtdPaginas = Util.Util.ParseInt( frmL.mkeQtdPaginas.Text );
            int qtdItens = Util.Util.ParseInt( frmL.mkeQtdItens.Text );
            
            // Item controls are on only when pages times items per page is positive; for example,
            // 10 pages and 0 items give 0 and disable them.
            frmL.btnAdicionar.Enabled 
                = frmL.btnRemover.Enabled 
                = frmL.dgvItens.Enabled = (qtdItens * qtdPaginas > 0); 

        }

        private void mkeQtdPaginas_txtChanged(object sender, EventArgs e)
        {
            int qtdPaginas = Util.Util.ParseInt(frmL.mkeQtdPaginas.Text);
            int qtdItens = Util.Util.ParseInt(frmL.mkeQtdItens.Text);

            frmL.btnAdicionar.Enabled
                = frmL.btnRemover.Enabled
                = frmL.dgvItens.Enabled = (qtdItens * qtdPaginas > 0);
        }

        private void btnImprimirT_Click(object sender, EventArgs e)
        {
            RelLivroAta rel = new RelLivroAta();

            // Passes the book's key to the report through its id_livro_ata formula; a book not yet
            // saved has key 0.
            rel.DataDefinition.FormulaFields[ "id_livro_ata" ].Text = obj.GetPK().ToString();

            RptViewer frmCrystalViewer = new RptViewer(rel);
            frmCrystalViewer.Text = "Relatório de Livro Ata";
            frmCrystalViewer.Show();
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so the checked values below are current.
            frmL.dgvItens.EndEdit();
            int i = 0;
            bool chk;
            foreach (DataGridViewRow row in frmL.dgvItens.Rows)
            {
                if (row.Cells[0].Value != null && bool.TryParse(row.Cells[0].Value.ToString(), out chk) && chk)
                {
                    // Grid rows still follow the list as it was before this loop, so each earlier
                    // removal shifts the index back by one; with rows 1 and 3 checked, row 1
                    // removes item 1 and then row 3 removes item 2, which was item 3 before. This
                    // relies on RefreshLists building the grid in lstItens order.
                    lstItens.Remove(lstItens[row.Index - i]);
                    i++;
                    _AlteracaoEspecial = true;
                }
            }
            RefreshLists();
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            bool chk = true;

            dlgPesquisa d = new dlgPesquisa();
            d.IdUsuario = frm._id_usuario;
            d.IdSistema = frm.id_programa;
            d.BackColor = frm.BackColor;
            d.Configuracoes = ConfigPesqCert;

            d.StartPosition = FormStartPosition.CenterParent;
            if (d.ShowDialog(frm) == DialogResult.OK)
            {
                PesqCerticado objCerti = (PesqCerticado)(new PesqCerticadoControl()).getById(d.ReturnId);
                if (d.ReturnId == 0)
                {
                    chk = false;
                    return;
                }

                // A certificate counts as already in the book when both its number and its
                // category match an existing item.
                if (lstItens.Any(p => p.NumeroCertificado == objCerti.Numero && p.TipoCertificado == objCerti.CategoriaPretendida))
                {
                    DialogosCl.Show("Este item já foi adicionado ao livro.", "Erro", this.frmL.BackColor, TpDialogo.Erro, frmL);
                    chk = false;
                }

                int qtdPaginas = Util.Util.ParseInt(frmL.mkeQtdPaginas.Text);
                int qtdItens   = Util.Util.ParseInt(frmL.mkeQtdItens.Text  );
                int qtdTotal   = qtdPaginas * qtdItens;

                // Capacity is pages times items per page; with 10 pages of 5 items the 51st add is
                // refused once 50 items are present. The duplicate check and this one do not
                // return, so both messages can appear.
                if (lstItens.Count == qtdTotal)
                {
                    DialogosCl.Show("Limite do livro atingido, abra outro", "Erro", this.frmL.BackColor, TpDialogo.Erro, frmL);
                    chk = false;
                }

                if (chk)
                { 
                    blCnhSystem.LivroAta livro = (blCnhSystem.LivroAta)obj;

                    LivroAtaItem item   = new LivroAtaItem();
                    item.NumeroCertificado = objCerti.Numero;
                    item.TipoCertificado   = objCerti.CategoriaPretendida;
                    // New items take the book's current key and 0 as their own key.
                    item.IDLivrosAta       = livro.IDLivrosAta;
                    item.IDUsuarios        = frm._id_usuario;
                    item.IDOperadoresInclusao = frm._id_oper_logado; 
                    item.IDLivrosAtaItens  = 0;
                    item.IDProcessos       = objCerti.IdProcessos;

                    // Only a real addition marks the record changed and rebinds the grid.
                    if (!lstItens.Contains(item))
                    {
                        lstItens.Add(item);
                        _AlteracaoEspecial = true;
                        RefreshLists();
                    }

                }

            }
        }

        private void RefreshLists()
        {
            // Clearing the source first forces the grid to rebind when the new list is set.
            frmL.bsGrid.DataSource = null;

            ProcessosCertificadosControl pcc = new ProcessosCertificadosControl();
            // lstCert holds the certificates stored for this book's key; the grid lists the
            // in-memory items, each through its stored certificate when there is one, so
            // additions and removals show at once.
            lstCert = pcc.GetProcessosCertificadosByIdLivroAta(obj.GetPK());

            // Each in-memory item is shown through the stored certificate with the same number and
            // process, or through a placeholder holding only those two values when none is stored
            // yet.
            frmL.bsGrid.DataSource = lstItens.Select(p => lstCert.FirstOrDefault(c => c.Numero == p.NumeroCertificado && c.IDProcessos == p.IDProcessos)
                ?? new ProcessosCertificados { Numero = p.NumeroCertificado, IDProcessos = p.IDProcessos }).ToList();
        }

        protected override void CarregaObjeto()
        {
            // Key 0 means a new book.
            int idLivroAta = obj.GetPK();
            blCnhSystem.LivroAta objLivroAta = new blCnhSystem.LivroAta();

            if (idLivroAta == 0)
            {
                // A new book records the logged-in operator and the current time as its inclusion
                // data; an existing one keeps the values it already has.
                objLivroAta.IDOperadoresInclusao = frm._id_oper_logado;
                objLivroAta.DataHoraInclusao     = DateTime.Now;
            }
            else
            {
                objLivroAta.IDOperadoresInclusao = ((blCnhSystem.LivroAta)obj).IDOperadoresInclusao;
                objLivroAta.DataHoraInclusao     = ((blCnhSystem.LivroAta)obj).DataHoraInclusao;
            }

            objLivroAta.IDUsuarios = frm._id_usuario;

            objLivroAta.IDLivrosAta     = idLivroAta;

            // Numeric and date fields are parsed from the masked text, while DataFechamento goes
            // through the helper for optional dates.
            objLivroAta.NumeroInicial   = Util.Util.ParseInt(frmL.mskNumeroInicial.Text);
            objLivroAta.PaginaInicial   = Util.Util.ParseInt(frmL.txtPaginaInicial.Text);
            objLivroAta.Numero          = frmL.txtNumero.Text;
            objLivroAta.DataAbertura    = Util.Util.ParseDateTime(frmL.mkeDataAbertura.Text);

            objLivroAta.DataFechamento  = UtilCNHSystem.Tratamentos.TrataDataNaoObrigatoria(frmL.mkeDataFechamento.Text);
            objLivroAta.QuantidadePaginas = Util.Util.ParseInt(frmL.mkeQtdPaginas.Text);
            objLivroAta.QuantidadeItensPagina = Util.Util.ParseInt(frmL.mkeQtdItens.Text);

            // The item list is passed by reference, so later changes to lstItens also reach
            // objLivroAta.
            objLivroAta.Itens = lstItens;

            // obj takes its values from the book built here, replacing the previous ones.
            obj.FromOther(objLivroAta);
        }

        protected override void CarregaTela()
        {
            livroAta = (blCnhSystem.LivroAta)obj;

            frmL.txtNumero.Text          = livroAta.Numero;
            // Dates that parse to DateTime.MinValue are shown as empty; others are shown as
            // day/month/year.
            frmL.mkeDataAbertura.Text    = Util.Util.ParseDateTime(livroAta.DataAbertura) != DateTime.MinValue ? Util.Util.ParseDateTime(livroAta.DataAbertura).ToString("dd/MM/yyyy") : string.Empty;
            frmL.mkeDataFechamento.Text  = Util.Util.ParseDateTime(livroAta.DataFechamento) != DateTime.MinValue ? Util.Util.ParseDateTime(livroAta.DataFechamento).ToString("dd/MM/yyyy") : string.Empty;
            frmL.mkeQtdPaginas.Text      = livroAta.QuantidadePaginas.ToString();
            frmL.mkeQtdItens.Text        = livroAta.QuantidadeItensPagina.ToString();
            frmL.mskNumeroInicial.Text   = livroAta.NumeroInicial.ToString();
            frmL.txtPaginaInicial.Text   = livroAta.PaginaInicial.ToString();

            // Loading a record is not a user change, so the flag is cleared before the items are
            // taken over.
            _AlteracaoEspecial = false;

            // The grid now edits the very list object held by the loaded book.
            lstItens = livroAta.Itens;

            RefreshLists();
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            ((frmLivroAta)frm).txtNumero.Focus();
        }

        protected override void clear(Boolean LimpaCombos, Boolean LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);
            // After the base reset the lists start empty, so the grid shows no rows and add/remove
            // work on a fresh list.
            lstItens = new List<LivroAtaItem>();
            lstCert = new List<ProcessosCertificados>();
            RefreshLists();

        }


        /// <summary>
        /// The zeroed object keeps the user, inclusion operator and inclusion time of the current
        /// one, so a reset does not lose who created the record or when.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((blCnhSystem.LivroAta)objZerado).IDUsuarios           = ((blCnhSystem.LivroAta)obj).IDUsuarios;
            ((blCnhSystem.LivroAta)objZerado).IDOperadoresInclusao = ((blCnhSystem.LivroAta)obj).IDOperadoresInclusao;
            ((blCnhSystem.LivroAta)objZerado).DataHoraInclusao     = ((blCnhSystem.LivroAta)obj).DataHoraInclusao;
        }


        #endregion // Fim Métodos

    }
}
