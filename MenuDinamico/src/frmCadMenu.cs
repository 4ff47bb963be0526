/*
 * Edits a program's menu as a tree and writes the changes back through MenuItemControl. Each
 * TreeNode's Tag holds the live MenuItem, and CarregaItemAtual copies the fields on the right into
 * it whenever the selection leaves a node, a node is moved or added, or the user saves, undoes or
 * closes; when validation fails, changing selection, moving, adding, saving and undoing stop.
 * Changed nodes collect in ItensGravar and removed stored nodes in ItensDeletar. A
 * BackgroundWorker writes the first list, saving unsaved parents before their children, then
 * deletes the second, after which the tree is reloaded from the database. The function list comes
 * from scanning the executable's folder for DLLs with a matching form type, plus any functions
 * already referenced by stored items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MenuBase;
using Util;
using System.IO;
using System.Reflection;
using Util.Annotations;
using NorviTro;
using BLBase;
using static Util.Enums;
using Mensagens;
using MenuDinamico.Properties;
using MenuItem = MenuBase.MenuItem;

namespace MenuDinamico
{
    [ExtendedProperties("CADMEN", true, true, true, false)]
    public partial class frmCadMenu : BaseForm.frmBaseSemRibbon
    {
        /// <summary>
        /// Data access for menu items: loads the tree, validates, writes and deletes.
        /// </summary>
        private MenuItemControl MItCtl;
        /// <summary>
        /// Baseline of every item as loaded, filled by CarregaTreeView through FromOther;
        /// CarregaItemAtual compares the edited Tag with the entry of the same ID_MENU_PROGRAMAS to
        /// decide whether it must be written.
        /// </summary>
        private List<MenuItem> ItensDB;
        /// <summary>
        /// Nodes whose items must be written on save. Entries come only through AddBufferGravacao,
        /// which uses MenuItem.Gravar to keep a node from being queued twice.
        /// </summary>
        private List<TreeNode> ItensGravar;
        /// <summary>
        /// Removed nodes that already exist in the database (non-zero ID_MENU_PROGRAMAS); deleted
        /// after the writes.
        /// </summary>
        private List<TreeNode> ItensDeletar;
        /// <summary>
        /// Set while the screen or tree is filled in code, so the selection, combo and text
        /// handlers do not treat those changes as user edits.
        /// </summary>
        private bool Carregando;
        private int Ordem;
        /// <summary>
        /// Root labelled Menu with an empty MenuItem; it cannot be moved or removed, and its direct
        /// children are the top-level categories.
        /// </summary>
        private TreeNode NodeBase;
        /// <summary>
        /// Functions offered in cmbFuncao as pairs of DLL file name and display text.
        /// </summary>
        private List<KeyValuePair<string, string>> lstDLLs;
        /// <summary>
        /// Spinner shown over groupBox1 during a save and hidden when the worker completes.
        /// </summary>
        private Loading ldgSalvar;
        /// <summary>
        /// Set when the user chose to save while closing; the completion handler then closes the
        /// form.
        /// </summary>
        private bool FecharAposSalvar;
        /// <summary>
        /// Pairs of DLL file name and one allowed parameter value, read from ExtendedProperties;
        /// they feed cmbTipo for the chosen function.
        /// </summary>
        private List<KeyValuePair<string, string>> lstParametros;

        public frmCadMenu()
        {
            InitializeComponent();
            MItCtl = new MenuItemControl();
            // Image order matters: SetImageIndex uses index 0 for folder nodes and 2 for function
            // items.
            trvMenus.ImageList = new ImageList();
            trvMenus.ImageList.Images.Add(Resources.folder11);
            trvMenus.ImageList.Images.Add(Resources.openfolder);
            trvMenus.ImageList.Images.Add(Resources.form);
            // cmbFuncao binds to KeyValuePair lists, so SelectedValue is the DLL file name and the
            // shown text is the description.
            cmbFuncao.Combo.ValueMember = "Key";
            cmbFuncao.Combo.DisplayMember = "Value";
            ItensDB = new List<MenuItem>();
            ItensGravar = new List<TreeNode>();
            ItensDeletar = new List<TreeNode>();
            Carregando = false;
            Ordem = 0;
            NodeBase = new TreeNode
            {
                Text = "Menu",
                Tag = new MenuItem()
            };
            cmbFuncao.Combo.SelectedValueChanged += Combo_SelectedValueChanged;
            FecharAposSalvar = false;
            lstParametros = new List<KeyValuePair<string, string>>();
            // Until a function with parameters is chosen, cmbTipo holds only the placeholder at
            // index 0, which GetValorCombo treats as no parameter.
            cmbTipo.Combo.DataSource = new[] { "Selecione..." };
        }

        /// <summary>
        /// Rebuilds cmbTipo from the parameters declared for the chosen DLL and stores the function
        /// on the selected node. For example, a function with two declared parameters gives three
        /// entries and shows the type fields; one with none leaves only the placeholder and hides
        /// them.
        /// </summary>
        void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            var tiposDefinidos = lstParametros.Where(p => p.Key == cmbFuncao.Combo.SelectedValue.ToString()).Select(p => p.Value);
            var lstAtualizada = new List<string>();
            lstAtualizada.Add("Selecione...");
            lstAtualizada.AddRange(tiposDefinidos.ToList());
            cmbTipo.Combo.DataSource = lstAtualizada;

            lblTipo.Visible = cmbTipo.Visible = lstAtualizada.Count > 1;

            // Any function change resets the parameter to the placeholder, so CarregaTela must
            // restore PARAMETRO after setting the function.
            cmbTipo.Combo.SelectedIndex = 0;
            // Index 0 is the Selecione... entry; a real choice prefills the description with the
            // function's display text unless the screen is being loaded.
            if (!Carregando && cmbFuncao.Combo.SelectedIndex > 0)
            {
                txtDescricao.Text = ((KeyValuePair<string, string>)cmbFuncao.Combo.SelectedItem).Value;
            }
            // ReSharper disable once InvertIf
            if (trvMenus.SelectedNode != null)
            {
                ((MenuItem) trvMenus.SelectedNode.Tag).FUNCAOITEM =
                    cmbFuncao.Visible
                        ? cmbFuncao.Combo.SelectedValue != null ? cmbFuncao.Combo.SelectedValue.ToString() : string.Empty
                        : string.Empty
                    ;
                // Choosing or clearing a function can switch the node between the folder and form
                // icons.
                SetImageIndex(trvMenus.SelectedNode);
            }
        }

        private void frmCadMenuNew_Load(object sender, EventArgs e)
        {
            CarregaTelaLoad();
        }

        private void CarregaTelaLoad()
        {
            // The DLL scan must run before CarregaTreeView, which appends to lstDLLs any function
            // stored on an item but not found on disk, labelled with that item's text. The list is
            // then sorted by text and the empty-key placeholder put first, so index 0 means no
            // function.
            lstDLLs = GetFuncoesDisponiveis2();
            CarregaTreeView();
            var lst = lstDLLs.OrderBy(p => p.Value).ToList();
            lst.Insert(0, new KeyValuePair<string, string>("", "Selecione..."));
            cmbFuncao.Combo.DataSource = lst;
            cmbFuncao.Combo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds nodes depth-first from the stored items. Each node's Tag is the stored MenuItem
        /// itself and is edited in place, while a separate MenuItem filled by FromOther goes into
        /// ItensDB as the baseline. A parent that receives children gets the folder icon.
        /// </summary>
        public void CarregaTreeView(TreeNode NodePai, List<MenuItem> lst, ref List<KeyValuePair<string, string>> lstDLLs)
        {
            if (NodePai == null) throw new ArgumentException("O node pai não pode ser nulo");
            foreach (var item in lst)
            {
                var All = new MenuItem();
                var trn = new TreeNode(item.TEXTOITEM) { Tag = item };
                if (NodePai != null)
                {
                    NodePai.Nodes.Add(trn);
                    SetImageIndex(trn);
                    NodePai.SelectedImageIndex = NodePai.ImageIndex = 0;
                    Ordem++;
                }
                All.FromOther(item);
                ItensDB.Add(All);
                if (item.FUNCAOITEM != string.Empty
                    && !lstDLLs.Any(p => p.Key == item.FUNCAOITEM))
                {
                    lstDLLs.Add(new KeyValuePair<string, string>(item.FUNCAOITEM, item.TEXTOITEM));
                }
                // Child nodes are built from item.FILHOS under the node just added.
                CarregaTreeView(trn, item.FILHOS, ref lstDLLs);
            }
        }
        
        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            NewMoveNode(true);
        }

        /// <summary>
        /// Moves the selected node one step. With a sibling in that direction the two swap places;
        /// otherwise the node crosses into a neighbouring folder of its parent or, going up, out to
        /// its grandparent. Nothing happens on the root or when the current screen values fail
        /// CarregaItemAtual.
        /// </summary>
        private void NewMoveNode(bool Sobe)
        {
            var CurNode = trvMenus.SelectedNode;
            if (CurNode != null && CurNode != NodeBase && CarregaItemAtual())
            {
                var AtualizarOrdem = Sobe ? CurNode.PrevNode != null : CurNode.NextNode != null;
                // Clearing the selection makes the reassignment at the end a real change, so
                // AfterSelect reruns and sets the field visibility for the node's new position.
                trvMenus.SelectedNode = null;
                var soma = Sobe ? -1 : 1;
                var Pai = CurNode.Parent;
                if (AtualizarOrdem)
                {
                    // The position is read before the node is detached (a detached node's Index
                    // is -1 under Mono).
                    var Posicao = CurNode.Index;
                    CurNode.Parent.Nodes.Remove(CurNode);
                    // Example: moving up from index 2 reinserts at index 1, and the sibling that
                    // was at 1 ends up at 2.
                    Pai.Nodes.Insert(Posicao + soma, CurNode);
                    AtualizaOrdem(CurNode, Sobe);
                }
                else
                {
                    int Index;
                    // No sibling in that direction: TryGetNewParent decides whether and where the
                    // node leaves its parent.
                    var NewParent = TryGetNewParent(Pai, Sobe, out Index);
                    if (NewParent != null)
                    {
                        CurNode.Parent.Nodes.Remove(CurNode);
                        NewParent.Nodes.Insert(Index, CurNode);
                        NewParent.Expand();
                        var OldParent = Pai;
                        OldParent.Collapse();
                        // The old parent may now be empty, so both icons are recomputed.
                        SetImageIndex(NewParent);
                        SetImageIndex(OldParent);
                        // Renumbering starts at the moved node and continues through the following
                        // siblings in the new parent.
                        AtualizaOrdem(CurNode, OldParent, Sobe);
                    }
                }
                trvMenus.SelectedNode = CurNode;
            }
        }

        /// <summary>
        /// After a swap only the two nodes involved change place; each gets ORDEMITEM = index + 1
        /// and both are queued. Moving up, the partner is now the next node; moving down, the
        /// previous one. In the example above the moved node gets 2 and its partner 3.
        /// </summary>
        private void AtualizaOrdem(TreeNode trn, bool Sobe)
        {
            var Aux = Sobe ? trn.NextNode : trn.PrevNode;
            var mi = (MenuItem)trn.Tag;
            ((MenuItem)Aux.Tag).ORDEMITEM = Aux.Index + 1;
            mi.ORDEMITEM = trn.Index + 1;
            AddBufferGravacao(trn);
            AddBufferGravacao(Aux);
        }
        /// <summary>
        /// Gravar doubles as the queued flag: it stays true until Grava writes the item, so
        /// repeated edits of one node add it once.
        /// </summary>
        private void AddBufferGravacao(TreeNode trn)
        {
            var Item = (MenuItem) trn.Tag;
            if (!Item.Gravar)
            {
                ItensGravar.Add(trn);
                Item.Gravar = true;
            }
        }

        /// <summary>
        /// Renumbers trn and every following sibling from 1 and points their ID_PAI at the new
        /// parent's id, which is 0 while that parent is unsaved; Grava fills it at save time.
        /// Moving up, the node left the front of its old parent, so the remaining children there
        /// are renumbered from its first node, and null stops a further pass. Moving down, it was
        /// the last child, so the old siblings keep their numbers.
        /// </summary>
        private void AtualizaOrdem(TreeNode trn, TreeNode OldParent, bool Sobe)
        {
            while (trn != null)
            {
                var mi = (MenuItem) trn.Tag;
                mi.ORDEMITEM = trn.Index + 1;
                mi.ID_PAI = ((MenuItem) trn.Parent.Tag).ID_MENU_PROGRAMAS;
                AddBufferGravacao(trn);
                trn = trn.NextNode;
            }
            if (OldParent != null & Sobe)
            {
                AtualizaOrdem(OldParent.FirstNode, null, Sobe);
            }
        }

        /// <summary>
        /// Going up, the node joins the end of the parent's previous sibling if that sibling shows
        /// the folder icon; going down, it becomes the first child of the parent's next sibling
        /// under the same condition. Otherwise going up lifts it to the grandparent just before the
        /// old parent, except when the grandparent is the root or absent, where null drops the
        /// move; going down has no fallback. Index matters only when the result is not null.
        /// </summary>
        private TreeNode TryGetNewParent(TreeNode Parent, bool Sobe, out int Index)
        {
            TreeNode NewParent=null;
            if (Sobe && Parent.PrevNode != null 
                && Parent.PrevNode.ImageIndex == 0)
            {
                NewParent = Parent.PrevNode;
                Index = NewParent.Nodes.Count;
            }
            else if (!Sobe && Parent.NextNode != null 
                && Parent.NextNode.ImageIndex == 0)
            {
                NewParent = Parent.NextNode;
                Index = 0;
            } 
            else if (Sobe)
            {
                NewParent = (Parent.Parent != NodeBase && Sobe)
                ? Parent.Parent
                : null;
                Index = Parent.Index;
            }
            else
            {
                Index = -1;
            }
            return NewParent;
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            NewMoveNode(false);
        }

        /// <summary>
        /// Adds an empty child under the selected node, or a top-level category under the root,
        /// placed last with ORDEMITEM equal to the child count. The child is attached before
        /// CarregaItemAtual so the parent is validated as a node with children, giving it the tab
        /// prefix and folder type; if the parent is invalid the child is taken out again. The new
        /// item is queued later, when the user leaves it with valid data, since its id is 0.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var trn = new TreeNode { Text = string.Empty };
            var mi = new MenuItem();
            trn.Tag = mi;
            if (trvMenus.SelectedNode != null)
            {
                trvMenus.SelectedNode.ImageIndex = trvMenus.SelectedNode.SelectedImageIndex = 0;
                trvMenus.SelectedNode.Nodes.Add(trn);
                mi.ORDEMITEM = trn.Index + 1;
                mi.ID_PAI = ((MenuItem) trvMenus.SelectedNode.Tag).ID_MENU_PROGRAMAS;
                SetImageIndex(trn);
                if (CarregaItemAtual())
                {
                    trvMenus.SelectedNode.Expand();
                    // Still on the parent here: resetting the combo can raise
                    // Combo_SelectedValueChanged, which clears the parent's FUNCAOITEM when the
                    // combo is visible.
                    cmbFuncao.Combo.SelectedIndex = 0;
                    trvMenus.SelectedNode = trn;
                    txtDescricao.Focus();
                }
                else
                {
                    var Parent = trn.Parent;
                    Parent.Nodes.Remove(trn);
                    SetImageIndex(Parent);
                }
            }
        }

        /// <summary>
        /// Chooses the folder icon (0) for nodes with children or no function, and the form icon
        /// (2) for function items, except that a function item directly under the root still gets
        /// 0. Example: a childless node with FUNCAOITEM set, one level below a category, gets 2;
        /// the same node at the top level gets 0. Image and selected image are kept equal.
        /// </summary>
        private void SetImageIndex(TreeNode trn)
        {
            TreeNode
                TrnAnt = trn,
                TrnAtu = trn;
            var imgInd = trn.Nodes.Count > 0 || trn.Tag != null && ((MenuItem) trn.Tag).FUNCAOITEM == string.Empty
                ? 0
                : trn.Parent != NodeBase
                    ? 2
                    : 0;
            TrnAtu.SelectedImageIndex = imgInd;
            TrnAnt.ImageIndex = imgInd;
        }

        /// <summary>
        /// Scans the executable's folder for DLLs that load and contain a type named frm plus the
        /// assembly name, such as frmX in assembly X, passing IsChild for BaseForm.frmBase. Files
        /// that fail to load or list their types are skipped. A DLL is offered only with a
        /// non-empty AssemblyDescription, keyed by its file name; parameters from
        /// ExtendedProperties go into lstParametros under the same file name before that check.
        /// </summary>
        private List<KeyValuePair<string, string>> GetFuncoesDisponiveis2()
        {
            var files = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
            var lst = new List<KeyValuePair<string, string>>();
            foreach (var item in files.GetFiles("*.dll"))
            {
                Assembly Dll;
                try
                {
                    Dll = Assembly.LoadFrom(item.FullName);
                }
                catch
                {
                    continue;
                }
                Type tpFoundForm = null;
                Func<Type, bool> pred = p => p.Name == "frm" + Dll.GetName().Name;
                try
                {
                    if (Dll.GetTypes().Any(pred))
                    {
                        tpFoundForm = Dll.GetTypes().First(pred);
                    }
                }
                catch
                {
                    continue;
                }
                var IdName = string.Empty;
                if (tpFoundForm != null && tpFoundForm.IsChild(typeof(BaseForm.frmBase)))
                {
                    if (tpFoundForm.IsDefined(typeof(ExtendedProperties), true))
                    {
                        var attr = (ExtendedProperties)tpFoundForm.GetCustomAttributes(typeof(ExtendedProperties), true)[0];
                        IdName = attr.IdentifyingName;
                        if (attr.HasParameters)
                        {
                            foreach (var itEM in attr.lstParameters)
                            {
                                lstParametros.Add(new KeyValuePair<string, string>(item.Name, itEM));
                            }
                        }
                    }

                    if (Dll.IsDefined(typeof(AssemblyDescriptionAttribute), false))
                    {
                        var descricao = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Dll, typeof(AssemblyDescriptionAttribute), false)).Description;
                        if (descricao != string.Empty)
                        {
                            lst.Add(new KeyValuePair<string, string>(item.Name, descricao));
                        }
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Removes the selected node and its subtree from the tree and the save queue. Only a
        /// stored item is queued for deletion; descendants are not queued separately, and
        /// bgWork_DoWork passes just this item's id to DeleteWChildrens. Following siblings move up
        /// one place: removing the second of four turns ORDEMITEM 3 and 4 into 2 and 3, and those
        /// are queued.
        /// </summary>
        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (trvMenus.SelectedNode != null && trvMenus.SelectedNode != NodeBase)
            {
                var CurNode = trvMenus.SelectedNode;
                var Pai = CurNode.Parent;
                RemoveGravarCFilhos(CurNode);
                if (((MenuItem)CurNode.Tag).ID_MENU_PROGRAMAS != 0)
                {
                    ItensDeletar.Add(CurNode);
                }
                while (CurNode.NextNode != null)
                {
                    CurNode = CurNode.NextNode;
                    ((MenuItem)CurNode.Tag).ORDEMITEM -= 1;
                    AddBufferGravacao(CurNode);
                }
                trvMenus.SelectedNode.Remove();
                // An emptied parent is selected so the editor shows it; its icon is recomputed
                // either way.
                if (Pai.Nodes.Count == 0)
                {
                    trvMenus.SelectedNode = Pai;
                }
                SetImageIndex(Pai);
            }
        }

        /// <summary>
        /// Depth-first, so every descendant leaves ItensGravar, not just direct children; otherwise
        /// writes for the removed subtree would still run on save.
        /// </summary>
        private void RemoveGravarCFilhos(TreeNode trn)
        {
            foreach (TreeNode item in trn.Nodes)
            {
                RemoveGravarCFilhos(item);
                ItensGravar.Remove(item);
            }
            ItensGravar.Remove(trn);
        }

        private void trvMenus_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Function fields show only for leaves at least two levels below the root, since
            // top-level nodes are categories. Visibility must be set before CarregaTela, because
            // CarregaItemAtual later reads cmbFuncao.Visible and cmbTipo.Visible to decide what to
            // store.
            var Funcao =
            lblFunc.Visible =
                cmbFuncao.Visible =
                    trvMenus.SelectedNode.Nodes.Count == 0
                    && trvMenus.SelectedNode != NodeBase
                    && trvMenus.SelectedNode.Parent != NodeBase;
            cmbFuncao.Obrigatorio = Funcao;
            var Descricao = txtDescricao.Visible = pctIcone.Visible = trvMenus.SelectedNode != NodeBase;
            btnRemover.Enabled = 
            txtDescricao.Obrigatorio = lblDescricao.Visible = Descricao;
            // The exception button also needs VariaveisSistema.Debuging.
            btnCadExcessao.Visible = cmbFuncao.Visible && VariaveisSistema.Debuging;
            CarregaTela();
            if (trvMenus.SelectedNode == NodeBase)
            {
                Refresh();
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (CarregaItemAtual())
            {
                ldgSalvar = Loading.ShowLoading(groupBox1, LoadingType.Spinner);
                // Disabling groupBox1 also makes btnSalvar.Enabled read false, so the F2 shortcut
                // cannot start the worker again while it runs.
                groupBox1.Enabled = false;
                bgWork.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Writes one node and returns its id, saving an unsaved ancestor chain first so ID_PAI can
        /// be filled. Example: new category A with new child B, B queued first: B has ID_PAI 0 and
        /// A no id, so A is written, B gets A's new id and is written; when A's own entry comes up
        /// its Gravar is already false and it is not written again. Top-level items get no parent
        /// id here.
        /// </summary>
        private int Grava(TreeNode trn)
        {
            var MenuIt = (MenuItem)trn.Tag;
            if (MenuIt.ID_PAI == 0 && trn.Parent != NodeBase)
            {
                var MenuPaiIt = (MenuItem)trn.Parent.Tag;
                if (MenuPaiIt.ID_MENU_PROGRAMAS == 0)
                {
                    MenuPaiIt.ID_MENU_PROGRAMAS = Grava(trn.Parent);
                }
                MenuIt.ID_PAI = MenuPaiIt.ID_MENU_PROGRAMAS;
            }
            if (MenuIt.Gravar)
            {
                MenuIt.ID_MENU_PROGRAMAS = MItCtl.write(MenuIt);
                MenuIt.Gravar = false;
            }
            return MenuIt.ID_MENU_PROGRAMAS;
        }

        private void trvMenus_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Blocks leaving the current node while its screen values are invalid; skipped during
            // loads, when the node being left may no longer belong to the tree.
            if (!Carregando)
                if(trvMenus.SelectedNode != null)
                    e.Cancel = !CarregaItemAtual();
        }

        /// <summary>
        /// Marks each validation on the control whose Name equals Campo, so validation rules must
        /// name fields by control name. A duplicate is reported on the description for category
        /// types and on the function combo otherwise, matching how ProcuraNode compares.
        /// </summary>
        private void SetaErros(MenuItem MI,bool Duplicado)
        {
            txtDescricao.SetaErro(false, string.Empty);
            foreach (var item in MI.Validacoes)
            {
                if (item.Campo == txtDescricao.Name)
                {
                    txtDescricao.SetaErro(true, item.Mensagem);
                    txtDescricao.Focus();
                }
                else if (item.Campo == cmbFuncao.Name)
                {
                    cmbFuncao.SetaErro(true, item.Mensagem);
					cmbFuncao.Focus();
				}
				else if (item.Campo == cmbTipo.Name)
				{
				    cmbTipo.SetaErro(true, item.Mensagem);
				    cmbTipo.Focus();
				}
            }
            if (Duplicado)
            {
                if(IsPasta(MI.TIPOITEM))
                {
                    txtDescricao.SetaErro(true, "Não podem haver duas categorias com o mesmo nome");
                    txtDescricao.Focus();
                }
                else
                {
                    cmbFuncao.SetaErro(true, "Função existente na categoria");
                    cmbFuncao.Focus();
                }
            }
            if (MI.Validacoes.Count > 0 | Duplicado)
            {
                ctlNotf.ShowNtf(TipoNotificacao.Erro);
            }
        }

        private void ClearErros()
        {
            txtDescricao.SetaErro(false, string.Empty);
            ctlNotf.Close();
        }

        /// <summary>
        /// Copies the screen into the selected node's MenuItem, queues it when new or different
        /// from its ItensDB baseline, and reports whether it is valid; a selected node is required.
        /// FUNCAOITEM must be set before GetTpMenu, which reads it. The root returns true even when
        /// invalid. Example: description Vendas on a node with children gives NOMEITEM tabVendas;
        /// on a leaf, btnVendas.
        /// </summary>
        private bool CarregaItemAtual()
        {
            var MenuIt = (MenuItem)trvMenus.SelectedNode.Tag;
            
            MenuIt.ID_PROGRAMA = id_programa;
            MenuIt.IMAGEMITEM = pctIcone.Image;
            MenuIt.NOMEITEM = GetPrefixo() + txtDescricao.Text;
            MenuIt.TEXTOITEM = txtDescricao.Text;
            MenuIt.PARAMETRO = GetValorCombo();
            MenuIt.NecessitaParametro = cmbTipo.Visible;
            MenuIt.FUNCAOITEM = cmbFuncao.Visible
                                    ? cmbFuncao.Combo.SelectedValue != null ? cmbFuncao.Combo.SelectedValue.ToString() : string.Empty
                                    : string.Empty
                                    ;
            MenuIt.TIPOITEM = GetTpMenu();
            var EhDuplicado = trvMenus.SelectedNode != NodeBase
                && Duplicado(MenuIt, trvMenus.SelectedNode.Parent, trvMenus.SelectedNode);
            var Valido = MItCtl.isValid(MenuIt) && !EhDuplicado;
            var ItBD = ItensDB.Find(p => p.ID_MENU_PROGRAMAS == MenuIt.ID_MENU_PROGRAMAS);
            // New items have id 0 and are queued on the id test alone, whatever Find returned.
            if ((MenuIt.ID_MENU_PROGRAMAS == 0 || !MenuIt.Equals(ItBD)) && Valido)
            {
                AddBufferGravacao(trvMenus.SelectedNode);
            }
            if (!Valido && trvMenus.SelectedNode != NodeBase)
            {
                SetaErros(MenuIt, EhDuplicado);
                return false;
            }
            return true;
        }

        private bool Duplicado(MenuItem Item, TreeNode trn, TreeNode Desconsiderar)
        {
            var Achou = ProcuraNode(trn, Item, Desconsiderar);

            return Achou != null;
        }

        private bool IsPasta(TipoMenu tp)
        {
            return tp == TipoMenu.Pasta || tp == TipoMenu.ItemPasta;
        }

        /// <summary>
        /// Searches depth-first from pai, including pai itself and its whole subtree, skipping
        /// Desconsiderar. Category types clash on equal TEXTOITEM; other items clash on equal
        /// FUNCAOITEM and PARAMETRO, whatever the other node's type. Called with the node's parent,
        /// so a function item clashes with one anywhere under that parent, even in a sibling
        /// folder, and a category clashes with its own parent when the names are equal.
        /// </summary>
        private TreeNode ProcuraNode(TreeNode pai, MenuItem ItemProcurar, TreeNode Desconsiderar)
        {
            var MenuIt = (MenuItem) pai.Tag;
            var Pasta = IsPasta(ItemProcurar.TIPOITEM);
            if (  (MenuIt.FUNCAOITEM == ItemProcurar.FUNCAOITEM && MenuIt.PARAMETRO == ItemProcurar.PARAMETRO && !Pasta)
                ||((ItemProcurar.TEXTOITEM == MenuIt.TEXTOITEM) && Pasta) )
            {
                if(pai != Desconsiderar)
                {
                    return pai;
                }
            }
            TreeNode ret = null;
            foreach (TreeNode item in pai.Nodes)
            {
                MenuIt = (MenuItem)item.Tag;
                if ((MenuIt.FUNCAOITEM == ItemProcurar.FUNCAOITEM && MenuIt.PARAMETRO == ItemProcurar.PARAMETRO && !Pasta)
                     || ((ItemProcurar.TEXTOITEM == MenuIt.TEXTOITEM) && Pasta))
                {
                    if(item != Desconsiderar)
                    {
                        ret = item;
                        break;
                    }
                }
                ret = ProcuraNode(item, ItemProcurar, Desconsiderar);
                if (ret != null)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the fields from the selected node's item with Carregando set, so the combo handler
        /// does not overwrite the description and the text handler does not rename the node.
        /// </summary>
        private void CarregaTela()
        {
            if(trvMenus.SelectedNode != null)
            {
                Carregando = true;
                var MenuIt = (MenuItem)trvMenus.SelectedNode.Tag;
                txtDescricao.Text = MenuIt.TEXTOITEM;
                pctIcone.Image = MenuIt.IMAGEMITEM;
                cmbFuncao.Combo.SelectedValue = MenuIt.FUNCAOITEM;
                cmbFuncao.Combo.SelectedValue = MenuIt.FUNCAOITEM;
                // The parameter goes last because setting the function rebuilds and resets
                // cmbTipo.
                SetaValorCombo(MenuIt.PARAMETRO);
                Carregando = false;
            }
        }

        private string GetValorCombo()
        {
            // Placeholder or hidden combo means no parameter, stored as an empty string.
            if (cmbTipo.Combo.SelectedIndex == 0 || !cmbTipo.Combo.Visible) return string.Empty;
            return cmbTipo.Combo.SelectedItem.ToString();
        }

        private void SetaValorCombo(string val)
        {
            if (val == string.Empty)
            {
                cmbTipo.Combo.SelectedIndex = 0;
            }
            else
            {
                cmbTipo.Combo.SelectedItem = val;
            }
        }

        private string GetPrefixo()
        {
            // Name prefix: tab for nodes with children, btn otherwise.
            if(trvMenus.SelectedNode.Nodes.Count > 0)
            {
                return "tab";
            }
            return "btn";
        }

        private TipoMenu GetTpMenu()
        {
            // Only ItemPasta or Item is returned: ItemPasta when the node has children, sits
            // directly under the root or has no function. The result picks the duplicate rule in
            // ProcuraNode and SetaErros.
            bool isItem = (trvMenus.SelectedNode.Nodes.Count > 0
                           || trvMenus.SelectedNode.Parent == NodeBase
                           || ((MenuItem) trvMenus.SelectedNode.Tag).FUNCAOITEM == string.Empty);
            return isItem ? TipoMenu.ItemPasta : TipoMenu.Item;
        }

        private void txtDescricao_TextChanged(object sender, EventArgs e)
        {
            // Mirrors typing into the node label; skipped while loading and for the root, whose
            // label stays Menu.
            if(trvMenus.SelectedNode != null)
                if (!Carregando && trvMenus.SelectedNode != NodeBase)
                {
                    trvMenus.SelectedNode.Text = txtDescricao.Text;
                }
        }

        private void frmCadMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift shortcuts mirror the side buttons. 107 and 109 are the Windows
            // virtual-key codes for numpad add and subtract and 189 the main-keyboard minus, so
            // both plus keys add and both minus keys remove.
            if (e.Control && e.Shift)
            {
                var Evento = false;
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        {
                            btnUp_Click(sender, e);
                            Evento = true;
                            break;
                        }
                    case Keys.Down:
                        {
                            btnDown_Click(sender, e);
                            Evento = true;
                            break;
                        }
                    case Keys.Oemplus:
                        {
                            btnAdd_Click(sender, e);
                            Evento = true;
                            break;
                        }
                    default:
                        {
                            if (e.KeyValue == 107)//numpad+
                            {
                                btnAdd_Click(sender, e);
                                Evento = true;
                            }
                            else if (e.KeyValue == 189 || e.KeyValue == 109)
                            {
                                btnRemover_Click(sender, e);
                                Evento = true;
                            }
                            break;
                        }
                }
                // Handled and SuppressKeyPress are set only when a shortcut ran, so other keys
                // still reach the tree.
                e.Handled = e.SuppressKeyPress = Evento;
            }
            // F2 saves whatever modifiers are held.
            if (e.KeyCode == Keys.F2 && btnSalvar.Enabled)
            {
                btnSalvar_Click(new object(), EventArgs.Empty);
            }
        }

        private void frmCadMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current screen is stored first, which may queue it. With pending changes the
            // user is asked: Yes starts the save and cancels this close, and the completion
            // handler closes again afterwards; No closes without saving; any other answer cancels
            // only when it is Cancel.
            var cancel = !CarregaItemAtual();
            if (ItensGravar.Count > 0 || ItensDeletar.Count > 0)
            {
                var dr = MostrarMensagens.SalvarAlteracoes(BackColor,this);
                if (dr == DialogResult.Yes)
                {
                    FecharAposSalvar = true;
                    btnSalvar_Click(sender, e);
                    cancel = true;
                }
                else if (dr == DialogResult.No)
                {
                    cancel = false;
                }
                else
                {
                    cancel = dr == DialogResult.Cancel;
                }
                e.Cancel = cancel;
            }
        }

        private void bgWork_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread: writes queued nodes in queue order, then deletes removed
            // items by id through DeleteWChildrens. An exception ends the run and reaches
            // RunWorkerCompleted as e.Error with both queues still filled.
            foreach (var item in ItensGravar)
            {
                Grava(item);
            }
            foreach (var item in ItensDeletar)
            {
                if (((MenuItem)item.Tag).ID_MENU_PROGRAMAS != 0)
                {
                    MItCtl.DeleteWChildrens(((MenuItem)item.Tag).ID_MENU_PROGRAMAS, id_programa);
                }
            }
        }
        private void CarregaTreeView()
        {
            // Rebuilds the tree for id_programa and resets the ItensDB baseline; ItensGravar and
            // ItensDeletar are left as they are.
            ItensDB.Clear();
            trvMenus.Nodes.Clear();
            NodeBase.Nodes.Clear();
            trvMenus.Nodes.Add(NodeBase);


            CarregaTreeView(NodeBase, MItCtl.GetAllItemsMenu(id_programa), ref lstDLLs);
            // Mono keeps a node below the first level selected through Nodes.Clear(); the removed
            // node's item must not be read back into the save queue on leaving it.
            Carregando = true;
            trvMenus.SelectedNode = NodeBase;
            Carregando = false;
            NodeBase.Expand();
        }

        private void bgWork_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Skipped if the form was disposed during the save. On error the queues are kept so
            // the save can be retried, and any pending close is abandoned.
            if (!Disposing && !IsDisposed)
            {
                if (ldgSalvar != null)
                    Loading.HideLoading(ldgSalvar);
                if (e.Error != null)
                {
                    groupBox1.Enabled = true;
                    FecharAposSalvar = false;
                    ctlNotf.Texto = e.Error.Message;
                    ctlNotf.ShowNtf(TipoNotificacao.Erro);
                    return;
                }
                // The queues are cleared before reloading so the rebuilt tree, with the new ids,
                // starts with nothing pending.
                ItensGravar.Clear();
                ItensDeletar.Clear();
                CarregaTreeView();
                groupBox1.Enabled = true;
                ctlNotf.Texto = "Itens gravados com sucesso";
                ctlNotf.ShowNtf(TipoNotificacao.Sucesso);
                if (FecharAposSalvar)
                {
                    Close();
                    FecharAposSalvar = false;
                }
            }
        }

        private void pctIcone_ImageChanged(object sender, EventArgs e)
        {
            if (trvMenus.SelectedNode != null)
            {
                ((MenuItem)trvMenus.SelectedNode.Tag).AlterouImagem = true;
            }
        }

		private void btnDesfazer_Click(object sender, EventArgs e)
		{
            // Discards pending changes after confirmation by rescanning the DLLs and reloading the
            // tree. The current screen is validated first, and nothing happens when no change is
            // queued.
            if (CarregaItemAtual())
            {
                if (ItensGravar.Count > 0 || ItensDeletar.Count > 0)
                {
                    if(MostrarMensagens.DesfazerModif(BackColor,this) == DialogResult.Yes)
                    {
                        ItensGravar.Clear();
                        ItensDeletar.Clear();
                        CarregaTelaLoad();
                    }
                }
            }    
		}

        private void btnCadExcessao_Click(object sender, EventArgs e)
        {
            var mi = ((MenuItem) trvMenus.SelectedNode.Tag);
            // Only stored items (non-zero id) open the exception dialog, shown modally, centred on
            // this form and in its colour.
            if (mi.ID_MENU_PROGRAMAS != 0)
            {
                var frm = new dlgCadExcessao(mi.ID_MENU_PROGRAMAS);
                frm.BackColor = BackColor;
                frm.StartPosition = FormStartPosition.Manual;
                LayoutHelper.CentralizeOnControl(this, frm);
                frm.ShowDialog();
            }
        }
    }
}
