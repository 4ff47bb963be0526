/*
 * Edits which menu items an operator or a profile may open, and with which rights; the constructor
 * argument picks which of the two. The left tree holds the program's full menu, loaded once on
 * Load. The right tree holds the permission records (MenuAcessos in each node's Tag) of the entity
 * picked in ldrEntidade. Adding, removing and moving nodes edits those Tags in place and queues
 * nodes in ItensGravar and ItensDeletar, and every selection change first copies the side-panel
 * controls back into the outgoing Tag through CarregaItemAtual. Saving drains both queues on
 * bgWork and then reloads the tree from the database; closing the form or switching entity first
 * offers to save pending changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Linq;

namespace MenuDinamico
{
    [Util.Annotations.ExtendedProperties("PRMSPR")]
    public partial class frmPermissoesNew : BaseForm.frmBaseSemRibbon
    {
        /// <summary>
        /// Root of the system-menu tree. It has no Tag, which is why btnIncluir_Click handles a
        /// selection of it separately instead of casting its Tag to MenuItem.
        /// </summary>
        TreeNode NodeBaseMenu;
        /// <summary>
        /// Nodes whose Tag must be written on save. AddBufferGravacao keeps entries unique through
        /// the Tag's Gravar flag, and RemoveGravarCFilhos takes out removed subtrees.
        /// </summary>
        List<TreeNode> ItensGravar;
        /// <summary>
        /// Removed nodes that already have a database Id; on save each one is deleted together with
        /// its children.
        /// </summary>
        List<TreeNode> ItensDeletar;
        /// <summary>
        /// Separate copies of the records as loaded from the database, refilled on every reload.
        /// CarregaItemAtual compares the live Tag against its copy by Id to detect edits, and
        /// GetNodeParent uses it to know which parents are already stored.
        /// </summary>
        List<MenuBase.MenuAcessos> ItensDB;
        /// <summary>
        /// Data access for permission records, built in the constructor with the same "Operador" or
        /// "Perfil" string as the form parameter.
        /// </summary>
        MenuBase.MenuAcessosControl ControlPermissoes;
        /// <summary>
        /// Root of the permission tree. Its Tag is an empty MenuAcessos so that casts on it
        /// succeed, and AddBufferGravacao never queues it.
        /// </summary>
        TreeNode NodeBasePermissoes;
        //Utilizado para não acessar itens no treeview da direita durante o carregamento
        List<KeyValuePair<string, FuncoesTelas>> Telas = new List<KeyValuePair<string, FuncoesTelas>>(); // Name/FuncoesTelas
        /// <summary>
        /// True only while CarregaTela copies a record into the controls;
        /// trvPermissoes_BeforeSelect skips its flush while it is set.
        /// </summary>
        private bool Carregando;
        /// <summary>
        /// Used by GetNodeParent to fetch a parent menu item by id when that parent is not yet in
        /// the permission tree.
        /// </summary>
        MenuBase.MenuItemControl ItControl;
        /// <summary>
        /// Progress overlay shown over groupBox1 while a save runs and hidden in
        /// bgWork_RunWorkerCompleted.
        /// </summary>
        NorviTro.Loading ldgSalvar;
        /// <summary>
        /// Set by VerificaAlteracao when the user chooses to save while closing.
        /// bgWork_RunWorkerCompleted closes the form only after a successful save and then resets
        /// the flag; an error resets it without closing.
        /// </summary>
        private bool FecharAposSalvar;
        private bool Salvando;

        /// <summary>
        /// Only "Operador" and "Perfil" are accepted; any other value throws, after
        /// InitializeComponent has already run.
        /// </summary>
        public frmPermissoesNew(string Parametro)
        {
            InitializeComponent();
            this.parametro = Parametro;
            if (parametro != "Operador" && parametro != "Perfil")
            {
                throw new ArgumentException("Os valores para o parâmetro são:Operador e Perfil");
            }

            // Both roots show the same text, but only the permission root carries a Tag.
            NodeBaseMenu = new TreeNode();
            NodeBasePermissoes = new TreeNode();
            NodeBasePermissoes.Text = NodeBaseMenu.Text = "Menu";
            NodeBasePermissoes.Tag = new MenuBase.MenuAcessos();

            // The image positions are fixed by insertion order: 0 is the folder image, 1 the
            // open-folder image, 2 the form image. SetImageIndex, TryGetNewParent and the loaders
            // all rely on 0 meaning folder.
            trvMenus.ImageList = new ImageList();
            trvMenus.ImageList.Images.Add(MenuDinamico.Properties.Resources.folder11);
            trvMenus.ImageList.Images.Add(MenuDinamico.Properties.Resources.openfolder);
            trvMenus.ImageList.Images.Add(MenuDinamico.Properties.Resources.form);

            // Shared list, so both trees use the same indices.
            trvPermissoes.ImageList = trvMenus.ImageList;
            trvPermissoes.Nodes.Add(NodeBasePermissoes);

            // The parameter picks both the search used by ldrEntidade and the string passed to
            // MenuAcessosControl, so the loader and the data access always refer to the same kind
            // of entity.
            if (parametro == "Operador")
            {
                this.Text = "Permissões de operadores";
                lblEntidade.Text = "Operador";
                lblRotuloTrvPerm.Text = "Operador";
                this.ldrEntidade.ConfigPesquisa = new ListaPesquisas.ConfigPesqLogin();
                this.ControlPermissoes = new MenuBase.MenuAcessosControl("Operador");
            }
            else
            {
                this.Text = "Permissões de perfil";
                lblEntidade.Text = "Perfil";
                lblRotuloTrvPerm.Text = "Perfil";
                this.ldrEntidade.ConfigPesquisa = new ListaPesquisas.ConfigPesqGruposOperadores();
                ControlPermissoes = new MenuBase.MenuAcessosControl("Perfil");
            }

            ItensDB = new List<MenuBase.MenuAcessos>();
            ItensGravar = new List<TreeNode>();
            ItensDeletar = new List<TreeNode>();
            ItControl = new MenuBase.MenuItemControl();
            this.Carregando = false;
            this.FecharAposSalvar = false;
        }

        #region Funcoes Auxiliares

        /// <summary>
        /// A node counts as a folder when it has children or sits directly under the permission
        /// root. For example, a leaf added at the top level still becomes Pasta.
        /// </summary>
        private Util.Enums.TipoMenu GetTpMenu(TreeNode trn)
        {
            if (trn.Nodes.Count > 0 || trn.Parent == NodeBasePermissoes) 
            { return Util.Enums.TipoMenu.Pasta; }
            else
            { return Util.Enums.TipoMenu.Tela; }
        }
        #endregion

        #region FormEvents

        /// <summary>
        /// The menu tree is filled once for the current program. The permission tree stays empty
        /// until an entity is chosen in ldrEntidade.
        /// </summary>
        private void frmPermissoesNew_Load(object sender, EventArgs e)
        {
            trvMenus.Nodes.Add(NodeBaseMenu);
            CarregaTreeViewMenu(NodeBaseMenu, new MenuBase.MenuItemControl().GetAllItemsMenu(this.id_programa));
            NodeBaseMenu.Expand();
            NodeBasePermissoes.Expand();
        }

        /// <summary>
        /// Este metodo é recursivo para colocar cada item em seu Nó
        /// </summary>
        /// <param name="NodePai">TreeNode principal onde será adicionado os filhos</param>
        /// <param name="lst">Lista com os itens</param>
        public void CarregaTreeViewMenu(TreeNode NodePai, List<MenuBase.MenuItem> lst)
        {
            if (NodePai == null)
            {
                throw new ArgumentException("O node pai não pode ser nulo");
            }
            TreeNode trn;
            // Each MenuItem becomes a node whose Tag is the item itself, and the recursion on
            // FILHOS builds the whole subtree below it.
            foreach (MenuBase.MenuItem MI in lst)
            {
                trn = new TreeNode(MI.TEXTOITEM);
                trn.Tag = MI;
                if (NodePai != null)
                {
                    NodePai.Nodes.Add(trn);
                    SetImageIndex(trn);
                    // Any node that receives a child is shown with the folder image.
                    NodePai.SelectedImageIndex = NodePai.ImageIndex = 0;
                }
                CarregaTreeViewMenu(trn, MI.FILHOS);
            }
        }

        /// <summary>
        /// Image 0 (folder) goes to Sistema or Pasta records, to either root, to any node with
        /// children, and to a direct child of NodeBaseMenu; anything else gets 2 (form). The
        /// &amp;&amp; binds tighter than ||, so each root test stands on its own. Example: a Tela
        /// record with no children under a folder gets 2.
        /// </summary>
        private void SetImageIndex(TreeNode trn)
        {
            if (trn.Tag is MenuBase.MenuAcessos && IsPasta(((MenuBase.MenuAcessos)trn.Tag).TipoItem) || trn == this.NodeBasePermissoes)
            { trn.ImageIndex = trn.SelectedImageIndex = 0; }

            else if (trn.Tag is MenuBase.MenuItem && IsPasta(((MenuBase.MenuItem)trn.Tag).TIPOITEM) || trn == this.NodeBaseMenu)
            { trn.ImageIndex = trn.SelectedImageIndex = 0; }

            else
            { trn.ImageIndex = trn.SelectedImageIndex = trn.Nodes.Count > 0 ? 0 : trn.Parent == NodeBaseMenu ? 0 : 2; }
        }
        #endregion

        #region ButtonEvents

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region LoaderEvents


        /// <summary>
        /// BeforeObjChanged has already offered to save, so pending buffers are dropped here.
        /// Editing buttons and the tree are enabled only when Codigo is non-zero; with Codigo 0
        /// they stay disabled.
        /// </summary>
        private void ldrEntidade_ObjChanged(object sender, EventArgs e)
        {
            if (!Salvando)
            {
                CarregaTreeViewPermissoes(ldrEntidade.Codigo);
                btnRetirar.Enabled = btnSalvar.Enabled = trvPermissoes.Enabled = btnIncluir.Enabled = (ldrEntidade.Codigo != 0);
                ItensGravar.Clear();
                ItensDeletar.Clear();
                trvPermissoes.SelectedNode = NodeBasePermissoes;
            }
        }
        #endregion

        #region TreeViewPermissoes

        /// <summary>
        /// Este método carrega as permissões de um operador em um TreeView
        /// </summary>
        /// <param name="id_operadores">Id do operador a buscar permissões</param>
        private void CarregaTreeViewPermissoes(int id_operadores)
        {
            // Old nodes are cleared before the reload, so nodes are never duplicated across
            // entities.
            NodeBasePermissoes.Nodes.Clear();
            CarregaTreeViewPermissoes(NodeBasePermissoes, ControlPermissoes.GetFilhos(id_operadores, 0, true));
            NodeBasePermissoes.Expand();
        }

        /// <summary>
        /// Este metodo é recursivo para colocar cada item em seu Nó
        /// </summary>
        /// <param name="NodePai">TreeNode principal onde será adicionado os filhos</param>
        /// <param name="lst">Lista com os itens</param>
        public void CarregaTreeViewPermissoes(TreeNode NodePai, List<MenuBase.MenuAcessos> lst)
        {
            // ItensDB is cleared only here and not in the recursive part, so it ends up holding a
            // copy of every record in the tree.
            ItensDB.Clear();
            CarregaTreeViewPermissoesRecursive(NodePai, lst);
        }
        
        /// <summary>
        /// Este metodo é recursivo para colocar cada item em seu Nó
        /// </summary>
        /// <param name="NodePai">TreeNode principal onde será adicionado os filhos</param>
        /// <param name="lst">Lista com os itens</param>
        public void CarregaTreeViewPermissoesRecursive(TreeNode NodePai, List<MenuBase.MenuAcessos> lst)
        {
            if (NodePai == null)
            {
                throw new ArgumentException("O node pai não pode ser nulo");
            }
            TreeNode trn;
            MenuBase.MenuAcessos oldMenu;
            foreach (MenuBase.MenuAcessos MI in lst)
            {
                // The copy is a separate MenuAcessos filled by FromOther, kept apart from the Tag
                // that the form edits, so that later edits can be compared against it.
                oldMenu = new MenuBase.MenuAcessos();
                trn = new TreeNode(MI.NOMEITEM);
                trn.Tag = MI;
                if (NodePai != null)
                {
                    NodePai.Nodes.Add(trn); 
                    if (IsPasta(MI.TipoItem))
                    { trn.SelectedImageIndex = trn.ImageIndex = 0; }
                    else
                    { SetImageIndex(trn); }
                    NodePai.SelectedImageIndex = NodePai.ImageIndex = 0;
                }
                oldMenu.FromOther(MI);
                ItensDB.Add(oldMenu);
                CarregaTreeViewPermissoesRecursive(trn, MI.FILHOS);
            }
        }

        /// <summary>
        /// Both Sistema and Pasta count as folders.
        /// </summary>
        private bool IsPasta(Util.Enums.TipoMenu tp)
        {
            return (tp == Util.Enums.TipoMenu.Sistema || tp == Util.Enums.TipoMenu.Pasta);
        }

        #region Botoes


        /// <summary>
        /// Moves the selected node one step up or down. The current record is flushed first, and an
        /// invalid one blocks the move. With a sibling in the direction of travel, the node either
        /// swaps with it or drops into it when the sibling is a folder and the node is not. At the
        /// edge of its level it moves into the parent's neighbouring folder, or out to the
        /// grandparent when moving up.
        /// </summary>
        private void NewMoveNode(bool Sobe)
        {
            TreeNode Selecionado = trvPermissoes.SelectedNode;
            if (Selecionado != null && Selecionado != NodeBasePermissoes && CarregaItemAtual())
            {
                bool TemIrmao = Sobe ? Selecionado.PrevNode != null : Selecionado.NextNode != null;
                TreeNode Irmao = Sobe ? Selecionado.PrevNode : Selecionado.NextNode;
                bool IrmaoEhPasta = Irmao != null && IsPasta(((MenuBase.MenuAcessos)Irmao.Tag).TipoItem);
                // Selection is cleared during the move and restored at the end, which raises
                // AfterSelect and reloads the side panel for the moved node.
                trvPermissoes.SelectedNode = null;
                int AddIndex = Sobe ? -1 : 1;
                TreeNode OldParent = Selecionado.Parent;
                if (TemIrmao)
                {
                    // The position is read before the node is detached (a detached node's Index
                    // is -1 under Mono).
                    int Posicao = Selecionado.Index;
                    Selecionado.Parent.Nodes.Remove(Selecionado);
                    if (IrmaoEhPasta && !IsPasta(((MenuBase.MenuAcessos)Selecionado.Tag).TipoItem))
                    {
                        // Moving up appends the node as the last child of the folder above; moving
                        // down inserts it as the first child of the folder below. Both parents are
                        // then renumbered by the three-argument AtualizaOrdem.
                        Irmao.Nodes.Insert(Sobe ? Irmao.Nodes.Count : 0, Selecionado);
                        AtualizaOrdem(Selecionado, OldParent, Sobe);
                    }
                    else
                    {
                        // Posicao is the slot before removal. Example: with A, B, C and B moving
                        // down, Posicao is 1; after removal the list is A, C, and inserting at 2
                        // gives A, C, B.
                        OldParent.Nodes.Insert(Posicao + AddIndex, Selecionado);
                        // Only two nodes traded places, so the two-argument overload renumbers
                        // just those two.
                        AtualizaOrdem(Selecionado, Sobe);
                    }
                }
                else
                {
                    int Index;
                    // At the edge of its level the node has no sibling to pass, so it moves across
                    // parents.
                    TreeNode NewParent = TryGetNewParent(OldParent, Sobe, out Index);
                    if (NewParent != null)
                    {
                        Selecionado.Parent.Nodes.Remove(Selecionado);
                        NewParent.Nodes.Insert(Index, Selecionado);
                        NewParent.Expand();
                        OldParent.Collapse();
                        SetImageIndex(NewParent);
                        AtualizaOrdem(Selecionado, OldParent, Sobe);
                    }
                }
                trvPermissoes.SelectedNode = Selecionado;
            }
        }

        /// <summary>
        /// A neighbour of the parent counts as a folder when its ImageIndex is 0. Moving up lands
        /// at the end of the folder above; moving down lands at the start of the folder below.
        /// Moving up with no folder above goes to the grandparent at Parent.Index, which puts the
        /// node just before its old parent; for example, grandparent children X, P become X, node,
        /// P. Moving down with no folder returns null, and nothing moves.
        /// </summary>
        private TreeNode TryGetNewParent(TreeNode Parent, bool Sobe, out int Index)
        {
            TreeNode NewParent = null;
            if (Sobe && Parent.PrevNode != null && Parent.PrevNode.ImageIndex == 0)
            {
                NewParent = Parent.PrevNode;
                Index = NewParent.Nodes.Count;
            }
            else if (!Sobe && Parent.NextNode != null && Parent.NextNode.ImageIndex == 0)
            {
                NewParent = Parent.NextNode;
                Index = 0;
            }
            else if (Sobe)
            {
                // Because Sobe is already true in this branch, this reduces to refusing to leave a
                // top-level folder for the root.
                NewParent = Parent.Parent != NodeBasePermissoes & Sobe ? Parent.Parent : null;
                Index = Parent.Index;
            }
            else
            { Index = -1; }
            return NewParent;
        }

        /// <summary>
        /// Renumbers trn and every later sibling (Ordem = Index + 1), points ID_PAI at the current
        /// parent's Id, and queues each node. A single recursive pass over OldParent's first child
        /// then renumbers the nodes left behind; an emptied parent has no FirstNode, so that pass
        /// does nothing.
        /// </summary>
        private void AtualizaOrdem(TreeNode trn, TreeNode OldParent, bool Sobe)
        {
            for (; trn != null; trn = trn.NextNode)
            {
                MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trn.Tag;
                MenuIt.Ordem = trn.Index + 1;
                // A parent not yet saved has Id 0 here; Grava later fills ID_PAI by writing the
                // parent first.
                MenuIt.ID_PAI = ((MenuBase.MenuAcessos)trn.Parent.Tag).Id;
                AddBufferGravacao(trn);
            }
            // The siblings left behind are renumbered as well.
            if (OldParent != null)
            {
                AtualizaOrdem(OldParent.FirstNode, null, Sobe);
            }
        }

        /// <summary>
        /// After a swap within one parent, the node it traded places with is the next one when
        /// moving up and the previous one when moving down. Example: B moving up from index 1 to 0
        /// gets Ordem 1, and A, now at index 1, gets Ordem 2.
        /// </summary>
        private void AtualizaOrdem(TreeNode trn, bool Sobe)
        {
            TreeNode Tn = Sobe ? trn.NextNode : trn.PrevNode;
            MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trn.Tag;
            ((MenuBase.MenuAcessos)Tn.Tag).Ordem = Tn.Index + 1;
            MenuIt.Ordem = trn.Index + 1;
            AddBufferGravacao(trn);
            AddBufferGravacao(Tn);
        }

        /// <summary>
        /// The Gravar flag on the Tag keeps a node from being queued twice, and Grava clears it
        /// after writing. The permission root is never queued.
        /// </summary>
        private void AddBufferGravacao(TreeNode trn)
        {
            MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trn.Tag;
            if (!MenuIt.Gravar && trn != NodeBasePermissoes)
            {
                ItensGravar.Add(trn);
                MenuIt.Gravar = true;
            }
        }

        /// <summary>
        /// The rights fields store 'S' for granted and 'N' for denied.
        /// </summary>
        private char BoolToChar(bool v)
        {
            return (v ? 'S' : 'N');
        }

        /// <summary>
        /// Any character other than 'S' reads as false.
        /// </summary>
        private bool CharToBool(char v)
        {
            return v == 'S'; 
        }
 
        #endregion

        #region TrvPermissoes
        /// <summary>
        /// Copies the side-panel state into the selected node's Tag and queues the node when
        /// needed. It returns false only when the record fails isValid and is not the root. That
        /// false cancels a selection change, a move, a save or a close.
        /// </summary>
        private bool CarregaItemAtual()
        {
            if (trvPermissoes.SelectedNode != null)
            {
                MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trvPermissoes.SelectedNode.Tag;
                MenuIt.INCLUIR = BoolToChar(chkIncluir.Checked);
                MenuIt.IMPRIMIR = BoolToChar(chkImprimir.Checked);
                MenuIt.TELAINICIAL = BoolToChar(chkTelaInicial.Checked);
                MenuIt.EXCLUIR = BoolToChar(chkExcluir.Checked);
                MenuIt.ALTERAR = BoolToChar(chkAlterar.Checked);
                MenuIt.IdProprietario = ldrEntidade.Codigo;
                // Ordem is refreshed from the node's current position on every flush.
                MenuIt.Ordem = trvPermissoes.SelectedNode.Index + 1;

                // The panel's controls are copied into an array first and iterated from that
                // array.
                var sp = new Control[this.flpPermissoesEspeciaisPrimeiro.Controls.Count];
                this.flpPermissoesEspeciaisPrimeiro.Controls.CopyTo(sp, 0);

                foreach (var item in sp)
                {
                    if (item is Elegant.Ui.CheckBox)
                    {
                        // Special-permission checkboxes are matched to records by their text
                        // against Chave.
                        var Chk = MenuIt.PermissoesEspeciais.FirstOrDefault(p => p.Chave == ((Elegant.Ui.CheckBox)item).Text);
                        if (Chk != null)
                        { Chk.Acessa = ((Elegant.Ui.CheckBox)item).Checked; }
                        else
                        { 
                            Chk = new MenuBase.MenuPermEspecial(){ 
                                Acessa = ((Elegant.Ui.CheckBox)item).Checked,
                                Chave = ((Elegant.Ui.CheckBox)item).Text,
                                IDMenuPermissao = MenuIt.Id
                            };
                            MenuIt.PermissoesEspeciais.Add(Chk);
                        }
                    }
                }

                bool EhValido = ControlPermissoes.isValid(MenuIt);
                MenuBase.MenuAcessos MenuOld = ItensDB.Find(p =>p.Id == MenuIt.Id);
                // A never-saved record (Id 0) is queued regardless of validity. A saved one is
                // queued only when it differs from its ItensDB copy and also passes isValid.
                if (MenuIt.Id == 0 || (!MenuIt.Equals(MenuOld) & EhValido))
                { AddBufferGravacao(trvPermissoes.SelectedNode); }
                if (!EhValido && trvPermissoes.SelectedNode != NodeBasePermissoes)
                { return false; }
            }
            return true;
        }

        /// <summary>
        /// Shows an error notification when the item carries any validation messages.
        /// </summary>
        private void SetaErros(MenuBase.MenuItem MI)
        {
            if (MI.Validacoes.Count > 0)
            {
                ctlNotf.ShowNtf(NorviTro.TipoNotificacao.Erro);
            }
        }

        #region TrvChangedEvents
        /// <summary>
        /// Fills the side panel from the selected Tag: texts, rights checkboxes, icon and special
        /// permissions. Which rights apply to a screen comes from a FuncoesTelas cached in Telas
        /// under the record's FuncaoItem; when no cache entry and no matching file exist, a default
        /// FuncoesTelas is used and nothing is cached.
        /// </summary>
        private void CarregaTela()
        {
            if (trvPermissoes.SelectedNode != null)
            {
                Carregando = true;
                MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trvPermissoes.SelectedNode.Tag;
                txtTextoMenu.Text = MenuIt.NOMEITEM;
                txtFuncaoMenu.Text = MenuIt.FuncaoItem;
                FuncoesTelas ft = new FuncoesTelas();
                // Checkboxes from the previous node are removed before the new set is built.
                this.flpPermissoesEspeciaisPrimeiro.Controls.Clear();
                this.grpSpecialPermissions.Visible = this.flpPermissoesEspeciaisPrimeiro.Visible = false;

                if (Telas.Any(p => p.Key == MenuIt.FuncaoItem))
                {
                    ft = Telas.First(p => p.Key == MenuIt.FuncaoItem).Value;
                }
                //Se não existe a tela no Dicionário cria uma nova baseado na tela.
                else if (!string.IsNullOrEmpty(MenuIt.FuncaoItem))
                {
                    Assembly Dll;
                    // FuncaoItem is used as a file search pattern in the executable's folder, and
                    // the first match is loaded.
                    DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                    FileInfo[] files = dir.GetFiles(MenuIt.FuncaoItem);
                    if (files.Length > 0)
                    {
                        Dll = System.Reflection.Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), files[0].Name));
                        // The form type looked for is "frm" plus the assembly's simple name; for
                        // example, an assembly named Abc is searched for a type named frmAbc.
                        Func<Type, bool> GetType = (p) => { return p.Name == "frm" + Dll.GetName().Name; };
                        Type classType = null;
                        try
                        {
                            if (Dll.GetTypes().Any(GetType))
                            {
                                classType = Dll.GetTypes().First(GetType);
                            }
                            // The available rights come from the type's ExtendedProperties
                            // attribute. Any exception during this lookup falls back to a default
                            // FuncoesTelas.
                            object[] attributes = classType.GetCustomAttributes(typeof(Util.Annotations.ExtendedProperties), true);
                            if (attributes.Length > 0)
                            {
                                Util.Annotations.ExtendedProperties current = (Util.Annotations.ExtendedProperties)attributes[0];
                                // The attribute's array is cloned, so the cached FuncoesTelas
                                // holds its own copy.
                                var pe = (string[])current.SpecialPermissions.Clone();
                                ft = new FuncoesTelas(current.Incluir, current.Alterar, current.Excluir, current.Imprimir, pe);
                            }
                        }
                        catch
                        {
                            ft = new FuncoesTelas();
                        }
                        // The result is cached even when the fallback was used, so each file is
                        // loaded and inspected at most once per form instance.
                        Telas.Add(
                            new KeyValuePair<string, FuncoesTelas>(MenuIt.FuncaoItem, ft)
                        );
                    }
                }

                // A half of the split collapses when both of its rights are unavailable; for
                // example, a screen without Incluir and without Alterar collapses Panel1.
                splPerm.Panel1Collapsed = !ft.Incluir && !ft.Alterar;
                splPerm.Panel2Collapsed = !ft.Imprimir && !ft.Excluir;
                chkAlterar.Visible = ft.Alterar;
                chkExcluir.Visible = ft.Excluir;
                chkIncluir.Visible = ft.Incluir;
                chkImprimir.Visible = ft.Imprimir;
                // Checked states are loaded even for hidden boxes, so CarregaItemAtual writes the
                // same values back for rights the screen does not offer.
                chkAlterar.Checked = CharToBool(MenuIt.ALTERAR);
                chkExcluir.Checked = CharToBool(MenuIt.EXCLUIR);
                chkIncluir.Checked = CharToBool(MenuIt.INCLUIR);
                chkImprimir.Checked = CharToBool(MenuIt.IMPRIMIR);
                chkTelaInicial.Checked = CharToBool(MenuIt.TELAINICIAL);
                pctBox.Image = MenuIt.Icone;

                //Adicionando checkbox
                if (ft.PermissoesEspeciais != null && ft.PermissoesEspeciais.Length > 0)
                {
                    // The group is shown only when the screen declares at least one special
                    // permission.
                    this.grpSpecialPermissions.Visible = this.flpPermissoesEspeciaisPrimeiro.Visible = true;
                    Elegant.Ui.CheckBox chk;
                    foreach (string item in ft.PermissoesEspeciais)
                    {
                        chk = new Elegant.Ui.CheckBox();
                        chk.AutoSize = true;
                        chk.Text = item;
                        // A stored special permission restores its state. A key missing from the
                        // record is added to the Tag as allowed, so new keys default to granted.
                        if (MenuIt.PermissoesEspeciais.Any(p => p.Chave == item))
                        {
                            chk.Checked = MenuIt.PermissoesEspeciais.First(p => p.Chave == item).Acessa;
                        }
                        else
                        {
                            MenuIt.PermissoesEspeciais.Add(new MenuBase.MenuPermEspecial()
                            {
                                Chave = item,
                                Acessa = true,
                                IDMenuPermissao = MenuIt.GetPK()
                            });
                            chk.Checked = true;
                        }
                        this.flpPermissoesEspeciaisPrimeiro.Controls.Add(chk);
                        // The flow break puts each checkbox on its own line.
                        this.flpPermissoesEspeciaisPrimeiro.SetFlowBreak(chk, true);
                    }
                }

                AtualizaVisible();
                Carregando = false;
            }
            // These buttons are enabled whenever any node is selected, the root included.
            this.btnRetirar.Enabled = this.btnUp.Enabled = this.btnDown.Enabled = (trvPermissoes.SelectedNode != null);
        }

        private void AtualizaVisible()
        {
            MenuBase.MenuAcessos MI;
            if (trvPermissoes.SelectedNode != null)
            { MI = (MenuBase.MenuAcessos)trvPermissoes.SelectedNode.Tag; }
            else
            { MI = new MenuBase.MenuAcessos(); }
            // IdMenuProgramas 0 marks the root's empty record or no selection, and hides
            // everything. Folders show only the picture and text; screens also show the function,
            // the rights and the start-screen box.
            pctBox.Visible = txtTextoMenu.Visible = MI.IdMenuProgramas != 0;
            txtFuncaoMenu.Visible = grpChecks.Visible = grpTelaInicial.Visible = MI.IdMenuProgramas != 0 && !IsPasta(MI.TipoItem);
        }
        #endregion

        #endregion

        #region StaticControls
        /// <summary>
        /// Closes the notification bar.
        /// </summary>
        private void ClearErros()
        {
            ctlNotf.Close();
        }
        #endregion
        #endregion

        #region Move-Adiciona-Remove Menu

        private void btnUp_Click(object sender, EventArgs e)
        {
            NewMoveNode(true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            NewMoveNode(false);
        }

        /// <summary>
        /// Flushes the outgoing node; if its record is invalid, the selection change is cancelled
        /// and the user stays on it.
        /// </summary>
        private void trvPermissoes_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!Carregando && trvPermissoes.SelectedNode != null)
            {
                e.Cancel = !CarregaItemAtual();
            }
        }

        private void trvPermissoes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CarregaTela();
        }

        /// <summary>
        /// With the root selected, every top-level node is removed. The children are copied into a
        /// list first because RetiraNode changes the root's Nodes. Each one is selected before
        /// removal because RetiraNode removes the selected node.
        /// </summary>
        private void btnRetirar_Click(object sender, EventArgs e)
        {
            if (trvPermissoes.SelectedNode != null)
            {
                TreeNode trn = trvPermissoes.SelectedNode;
                if (trn != NodeBasePermissoes)
                {
                    RetiraNode(trn);
                }
                else
                {
                    List<TreeNode> trns = new List<TreeNode>();
                    foreach (TreeNode tn in trn.Nodes)
                    {
                        trns.Add(tn);
                    }
                    foreach (TreeNode tn in trns)
                    {
                        trvPermissoes.SelectedNode = tn;
                        RetiraNode(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Pending writes for the whole subtree are dropped, and a saved record is queued for
        /// deletion; on save DeleteWChildrens takes its subtree too. Following siblings shift Ordem
        /// down by one and are queued; for example, removing B from A(1), B(2), C(3) makes C 2. The
        /// removal acts on trvPermissoes.SelectedNode, so callers must have selected trn.
        /// </summary>
        private void RetiraNode(TreeNode trn)
        {
            //Configura Novo OldParent
            TreeNode OldParent = trn.Parent;
            //Retira a Tela e seus filhos do Buffer de gravação
            RemoveGravarCFilhos(trn);
            //Retira a tela e seus filhos do banco
            if (((MenuBase.MenuAcessos)trn.Tag).Id != 0)
            {
                ItensDeletar.Add(trn);
            }
            //Ajusta a Ordem de todos os filhos do Pai
            while (trn.NextNode != null)
            {
                trn = trn.NextNode;
                ((MenuBase.MenuAcessos)trn.Tag).Ordem -= 1;
                AddBufferGravacao(trn);
            }
            //Remove do TreeView
            trvPermissoes.SelectedNode.Remove();
            // When the parent has been emptied, it becomes the selection.
            if (OldParent.Nodes.Count == 0)
            {//Seleciona e configura a imagem caso a pasta tenha sido esvaziada
                trvPermissoes.SelectedNode = OldParent;
            }
            // The parent's image is recomputed after losing a child.
            SetImageIndex(OldParent);
        }

        /// <summary>
        /// Recursively removes trn and all of its descendants from ItensGravar.
        /// </summary>
        private void RemoveGravarCFilhos(TreeNode trn)
        {
            foreach (TreeNode tn in trn.Nodes)
            {
                RemoveGravarCFilhos(tn);
                ItensGravar.Remove(tn);
            }
            ItensGravar.Remove(trn);
        }

        /// <summary>
        /// Adds the selected system-menu item with its subtree. With the menu root selected it adds
        /// each top-level item instead and lists those already present in one message.
        /// </summary>
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            if (trvMenus.SelectedNode != null)
            {
                if (trvMenus.SelectedNode != NodeBaseMenu)
                {
                    if (this.Adciona((MenuBase.MenuItem)trvMenus.SelectedNode.Tag) == null)
                    {
                        Dialogos.DialogosCl.Show("O item selecionado já se encontra na categoria.\r\nMova o item existente para outra categoria ou o remova para incluir.",
                                                "Atenção", this.BackColor, Dialogos.TpDialogo.Info, this);
                        return;
                    }
                }
                else
                {
                    string NaoAdd = string.Empty;
                    int cont = 0;
                    //Adiciona todos os itens de uma Categoria
                    foreach (TreeNode trn in trvMenus.SelectedNode.Nodes)
                    {
                        if (this.Adciona((MenuBase.MenuItem)trn.Tag) == null)
                        {
                            cont++;
                            NaoAdd += " " + ((MenuBase.MenuItem)trn.Tag).TEXTOITEM + ",";
                        }
                    }
                    if (NaoAdd != string.Empty)
                    {
                        // The trailing comma is dropped; for example, " A, B," becomes " A, B". A
                        // count above one picks the plural wording.
                        NaoAdd = NaoAdd.Remove(NaoAdd.LastIndexOf(","), 1);
                        if (cont > 1)
                        {NaoAdd = "Os itens a seguir não foram adicionados, pois o aluno já possuia essas permissões:" + NaoAdd;}
                        else
                        {NaoAdd = "O item a seguir já foi adicionado, pois o aluno já possuia essa permissão:" + NaoAdd;}
                        Dialogos.DialogosCl.Show(NaoAdd, "Atenção", this.BackColor, Dialogos.TpDialogo.Info, this);
                    }
                }
            }
        }

        /// <summary>
        /// Finds or creates the parent chain, then adds the node and its descendants. It returns
        /// null when AdicionaNode finds the item already present.
        /// </summary>
        private TreeNode Adciona(MenuBase.MenuItem MISelecionado)
        {
            TreeNode trn = AdicionaNode(MISelecionado, GetNodeParent(MISelecionado));
            if (trn != null)
            {
                AdicionaFilhos(MISelecionado, trn);
                trn.Parent.Expand();
                trn.ExpandAll();
                trvPermissoes.SelectedNode = trn;
            }

            return trn;
        }

        /// <summary>
        /// Walks up from Children to the first node whose record has ID_PAI 0, which bounds the
        /// duplicate search in AdicionaNode. An item with ID_PAI 0 is searched across the whole
        /// tree.
        /// </summary>
        private TreeNode GetParentAba(TreeNode Children, MenuBase.MenuItem It)
        {
            if (It.ID_PAI == 0) { return NodeBasePermissoes; }
            if (((MenuBase.MenuAcessos)Children.Tag).ID_PAI == 0) { return Children; }
            return GetParentAba(Children.Parent, It);
        }

        /// <summary>
        /// Recurses through FILHOS, adding each child under the node created for its parent.
        /// </summary>
        private void AdicionaFilhos(MenuBase.MenuItem MI, TreeNode Pai)
        {
            TreeNode trn;
            foreach (MenuBase.MenuItem MItm in MI.FILHOS)
            {
                trn = AdicionaNode(MItm, Pai);
                AdicionaFilhos(MItm, trn);
            }
        }

        /// <summary>
        /// Returns null for an item already in scope. Otherwise it inserts a new record at its menu
        /// position (Ordem - 1) and then resyncs Ordem to the node's actual index.
        /// </summary>
        private TreeNode AdicionaNode(MenuBase.MenuItem MiAdd, TreeNode Parent)
        {
            if (ProcuraNode(GetParentAba(Parent, MiAdd), MiAdd) != null)
            { return null; }
            MenuBase.MenuAcessos menu = CriaMenuAcessos(MiAdd);
            TreeNode trn = new TreeNode();
            trn.Text = menu.NOMEITEM;
            trn.Tag = menu;
            Parent.Nodes.Insert(menu.Ordem - 1,trn);
            ((MenuBase.MenuAcessos)trn.Tag).Ordem = trn.Index + 1;
            ((MenuBase.MenuAcessos)trn.Parent.Tag).TipoItem = GetTpMenu(trn.Parent);
            SetImageIndex(trn.Parent);
            if (IsPasta(menu.TipoItem))
            { trn.SelectedImageIndex = trn.ImageIndex = 0; }
            else
            { SetImageIndex(trn); }

            // Selecting the node raises BeforeSelect, which flushes the previously selected node.
            // CarregaTela is also called here so the panel shows the new record, and the node is
            // then queued for writing.
            trvPermissoes.SelectedNode = trn;
            CarregaTela();
            AddBufferGravacao(trn);
            return trn;
        }

        /// <summary>
        /// Returns the root for a top-level item. Otherwise it reuses a parent already in the tree,
        /// either saved or pending. When none exists, it fetches the parent item and adds it
        /// recursively, so the whole missing ancestor chain is created; for example, adding a
        /// screen whose folder is not yet granted adds the folder first.
        /// </summary>
        private TreeNode GetNodeParent(MenuBase.MenuItem it)
        {
            if (it.ID_PAI == 0)
            { return NodeBasePermissoes; }

            // A parent counts as stored only if it was loaded from the database and its node is
            // still in the tree.
            bool ExisteBanco = ItensDB.Any(p => p.IdMenuProgramas == it.ID_PAI) && this.ProcuraNode(NodeBasePermissoes, it.ID_PAI) != null;
            bool ExisteGravar = ItensGravar.Any(p => ((MenuBase.MenuAcessos)p.Tag).IdMenuProgramas == it.ID_PAI);
            if (!ExisteBanco && !ExisteGravar)
            {
                MenuBase.MenuItem mi = ItControl.GetMenuItemByID(it.ID_PAI);
                return AdicionaNode(mi, GetNodeParent(mi));
            }
            if (ExisteGravar)
            { return ItensGravar.First(p => ((MenuBase.MenuAcessos)p.Tag).IdMenuProgramas == it.ID_PAI); }
            else
            { return this.ProcuraNode(NodeBasePermissoes, it.ID_PAI); }
        }

        /// <summary>
        /// New records get every right set to 'S' and the start-screen flag set to 'N'; their Id
        /// stays unset until Grava writes them.
        /// </summary>
        private MenuBase.MenuAcessos CriaMenuAcessos(MenuBase.MenuItem MI)
        {
            MenuBase.MenuAcessos MenuNew = new MenuBase.MenuAcessos()
            {
                NOMEITEM = MI.TEXTOITEM,
                TipoItem = MI.TIPOITEM,
                Icone = MI.IMAGEMITEM,
                FuncaoItem = MI.FUNCAOITEM,
                IdProprietario = this.ldrEntidade.Codigo,
                IMPRIMIR = 'S',
                EXCLUIR = 'S',
                ALTERAR = 'S',
                INCLUIR = 'S',
                TELAINICIAL = 'N', 
                IdMenuProgramas = MI.ID_MENU_PROGRAMAS,
                Ordem = MI.ORDEMITEM
            };
            return MenuNew;
        }

        #region Auxiliares de Pesquisa
        /// <summary>
        /// Depth-first search by IdMenuProgramas, starting with pai itself; the first match wins.
        /// </summary>
        private TreeNode ProcuraNode(TreeNode pai, int IdMenuProgramas)
        {
            if (((MenuBase.MenuAcessos)pai.Tag).IdMenuProgramas == IdMenuProgramas) { return pai; }
            TreeNode TrnRetorno = null;
            foreach (TreeNode Trn in pai.Nodes)
            {
                if (((MenuBase.MenuAcessos)Trn.Tag).IdMenuProgramas == IdMenuProgramas)
                {
                    TrnRetorno = Trn;
                    break;
                }
                else
                {
                    TrnRetorno = ProcuraNode(Trn, IdMenuProgramas);
                    if (TrnRetorno != null) { break; }
                }
            }
            return TrnRetorno;
        }

        /// <summary>
        /// Screens match on FuncaoItem plus Parametro, with null taken as empty in the child loop;
        /// folders match on the menu id. So the same screen reached from two menu entries counts as
        /// a duplicate.
        /// </summary>
        private TreeNode ProcuraNode(TreeNode pai, MenuBase.MenuItem ItemProcurar)
        {
            MenuBase.MenuAcessos trn = (MenuBase.MenuAcessos)pai.Tag;
            bool IsPasta = this.IsPasta(ItemProcurar.TIPOITEM);
            if ((trn.FuncaoItem == ItemProcurar.FUNCAOITEM && trn.Parametro == ItemProcurar.PARAMETRO && !IsPasta) ||
                ((ItemProcurar.ID_MENU_PROGRAMAS == trn.IdMenuProgramas) & IsPasta))
            { return pai; }
            TreeNode TrnRetorno = null;
            foreach (TreeNode Trn in pai.Nodes)
            {
                trn = (MenuBase.MenuAcessos)Trn.Tag;
                if ((trn.FuncaoItem == ItemProcurar.FUNCAOITEM && (trn.Parametro ?? string.Empty) == (ItemProcurar.PARAMETRO ?? string.Empty) && !IsPasta) ||
                    ((ItemProcurar.ID_MENU_PROGRAMAS == trn.IdMenuProgramas) & IsPasta))
                {
                    TrnRetorno = Trn;
                    break;
                }
                else
                {
                    TrnRetorno = ProcuraNode(Trn, ItemProcurar);
                    if (TrnRetorno != null) { break; }
                }
            }
            return TrnRetorno;
        }



        #endregion
        #endregion

        #region Selection and Save Events

        private void frmPermissoesNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled whenever VerificaAlteracao returns false.
            e.Cancel = !VerificaAlteracao(true);
        }

        /// <summary>
        /// Este método verifica se houve alteração antes
        /// </summary>
        /// <param name="Fechar">Variável para aplicar a ação após salvar(Fechar ou Pesquisar)</param>
        /// <returns></returns>
        private bool VerificaAlteracao(bool Fechar)
        {
            // Flushes the current record first, and its result is returned unless there are
            // pending changes. Yes starts the asynchronous save: when closing, it returns false so
            // the form stays open until RunWorkerCompleted closes it; when switching entity, the
            // switch goes ahead while Salvando holds off the reload. No discards the changes.
            // Cancel blocks the action.
            bool Retorno = CarregaItemAtual();
            if (ItensGravar.Count > 0 || ItensDeletar.Count > 0)
            {
                DialogResult DR = Mensagens.MostrarMensagens.SalvarAlteracoes(this.BackColor, this);
                if (DR == System.Windows.Forms.DialogResult.Yes)
                {//Salvar
                    FecharAposSalvar = Fechar;
                    // The sender is a placeholder; btnSalvar_Click does not read it.
                    btnSalvar_Click(new object(), EventArgs.Empty);
                    if (Fechar) { Retorno = false; }
                }
                else if (DR == System.Windows.Forms.DialogResult.No)
                {//Ignorar
                    Retorno = true;
                }
                else if (DR == System.Windows.Forms.DialogResult.Cancel)
                {//Cancelar
                    Retorno = false;
                }
            }
            return Retorno;
        }

        /// <summary>
        /// Runs only when the current record is valid. It disables groupBox1 and shows the overlay
        /// before starting the worker.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (CarregaItemAtual())
            {
                ldgSalvar = NorviTro.Loading.ShowLoading(groupBox1, NorviTro.LoadingType.Bar);
                groupBox1.Enabled = false;
                Salvando = true;
                bgWork.RunWorkerAsync();
            }
        }

        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Salvando is raised in btnSalvar_Click and lowered in RunWorkerCompleted. While it is set,
            // ldrEntidade_ObjChanged does not reload the tree or clear the buffers that this
            // worker is still iterating.
            foreach (TreeNode trn in ItensGravar)
            {
                // Nodes are written in queue order, with Grava writing any unsaved ancestors
                // first; deletions run after all writes.
                Grava(trn);
            }
            foreach (TreeNode trn in ItensDeletar)
            {
                if (((MenuBase.MenuAcessos)trn.Tag).Id != 0)
                {
                    ControlPermissoes.DeleteWChildrens(((MenuBase.MenuAcessos)trn.Tag).IdProprietario,
                                                   ((MenuBase.MenuAcessos)trn.Tag).Id);
                }
            }
        }

        /// <summary>
        /// Grava MenuAcessos no banco de dados e retorna o ID gerado, caso OldParent pertença a banco de dados ele
        /// irá chamar tbm e atualizar.
        /// </summary>
        private int Grava(TreeNode trn)
        {
            // A non-top-level record with ID_PAI 0 takes its parent's Id, writing the parent first
            // when that Id is 0, and this climbs as far as needed. Example: a new folder F and a
            // new screen S under it are both queued; if S comes first, Grava writes F (say it gets
            // Id 10), then S with ID_PAI 10, and F's own entry is later skipped because its Gravar
            // flag is now clear.
            MenuBase.MenuAcessos MenuIt = (MenuBase.MenuAcessos)trn.Tag;
            if (MenuIt.ID_PAI == 0 && trn.Parent != NodeBasePermissoes)
            {
                MenuBase.MenuAcessos MenuParent = (MenuBase.MenuAcessos)trn.Parent.Tag;

                if (MenuParent.Id == 0)
                { MenuParent.Id = Grava(trn.Parent); }
                MenuIt.ID_PAI = MenuParent.Id;
            }
            // Only flagged records are written; the call returns the record's Id either way.
            if (MenuIt.Gravar)
            {
                MenuIt.Id = ControlPermissoes.write(MenuIt);
                MenuIt.Gravar = false;
            }
            return MenuIt.Id;
        }

        #endregion

        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the buffers are kept so the user can save again, and a pending close is
            // dropped. On success the tree is reloaded from the database, which brings new Ids and
            // fresh ItensDB copies.
            if (ldgSalvar != null) { NorviTro.Loading.HideLoading(ldgSalvar); }
            if (e.Error != null)
            {
                groupBox1.Enabled = true;
                ctlNotf.Texto = e.Error.Message;
                ctlNotf.ShowNtf(NorviTro.TipoNotificacao.Erro);
                FecharAposSalvar = false;
                Salvando = false;
                return;
            }
            ItensGravar.Clear();
            ItensDeletar.Clear();
            CarregaTreeViewPermissoes(ldrEntidade.Codigo);
            groupBox1.Enabled = true;
            ctlNotf.Texto = "Gravado com sucesso";
            ctlNotf.ShowNtf(NorviTro.TipoNotificacao.Info);
            trvPermissoes.SelectedNode = NodeBasePermissoes;
            // CarregaTela is called directly so the panel refreshes even when the root was already
            // selected.
            CarregaTela();
            //Se o formulario for fechar depois do update
            if (FecharAposSalvar) { this.Close(); FecharAposSalvar = false; }
            // Salvando is lowered last, after the reload and the optional close.
            Salvando = false;
        }



        private void trvMenus_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Adding needs both a selected menu node and a chosen entity (Codigo non-zero).
            this.btnIncluir.Enabled = this.trvMenus.SelectedNode != null & this.ldrEntidade.Codigo != 0;
        }

        private void frmPermissoesNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // btnSalvar sits inside groupBox1, which is disabled during a save, so F2 cannot
                // start a second run while one is active.
                if (btnSalvar.Enabled) { btnSalvar_Click(sender, e); }
            }
        }

        private void ldrEntidade_BeforeObjChanged(object sender, ListaPesquisas.ObjChangedEventArgs e)
        {
            // Switching entity is cancelled when the user cancels the save prompt or the current
            // record is invalid.
            e.Cancel = !VerificaAlteracao(false);
        }
    }
}
