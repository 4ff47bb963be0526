/*
 * Builds the process-editing screen controller and fills contract and distrato documents for a
 * process. Inicializacao has to run once frmP is set. It gives each grid an empty typed list,
 * prepares the background worker and loading spinner, gathers the step items and tab pages, and
 * attaches every UI event handler. The other methods are those handlers, or helpers they call.
 * PreencheWord picks a Word template and its placeholder list for the current process, computes
 * one value for each placeholder, and passes both arrays, with the item and fee tables, to
 * WordManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using blCnhSystem;
using BaseForm;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using UtilCNHSystem;
using ListaPesquisas;
using ProjectControlsCnhSystem;
using Util;
using Dialogos;

using BLBase;
using MenuBase;
using Util.Criptografia;

using Mensagens;

using System.Runtime.InteropServices;
using RelRecibo;
using PrintCnhSystem;
using System.IO;
using Certificados;
using NorviTro;

using Integracao;

namespace Processos
{
    public partial class frmProcessosControl : BaseForm.CadControlMaster
    {
        /// <summary>
        /// Current process record. Inicializacao replaces it, and PreencheWord, the certificate
        /// button and the contract placeholders all read it.
        /// </summary>
        private Processo processoAtual = new Processo();
        private frmProcessos frmP;
        private Usuarios usuario;
        private dlgEntregaDocumentosControl dlgAnxDocControl;
        private BackgroundWorker bgWorkDetran;
        private Loading ldgDetran;

        /// <summary>
        /// Every subscription below uses +=, so calling this a second time attaches each handler
        /// again and adds the step items to etapas again.
        /// </summary>
        private void Inicializacao()
        {
            // With AutoGenerateColumns off, each grid shows only its designer columns and does not
            // add one column per public property of the bound type. This must be set before the
            // DataSource assignments that follow.
            frmP.dgvAulasPraticasE.AutoGenerateColumns = frmP.dgvAulasPraticasD.AutoGenerateColumns = frmP.dgvAulasPraticasC.AutoGenerateColumns = frmP.dgvAulasPraticasB.AutoGenerateColumns = frmP.dgvAulasPraticasA.AutoGenerateColumns = frmP.dgvSimulador.AutoGenerateColumns = frmP.dgvDados.AutoGenerateColumns = frmP.dgvAulasTeoricas.AutoGenerateColumns = frmP.dgvTaxas.AutoGenerateColumns = frmP.dgvContratos.AutoGenerateColumns = frmP.dgvDistrato.AutoGenerateColumns = frmP.dgvDocumentos.AutoGenerateColumns = frmP.dtgDocumentosRes.AutoGenerateColumns = frmP.dtgExamesRes.AutoGenerateColumns = frmP.dtgItAgrRes.AutoGenerateColumns = frmP.dtgTaxaRes.AutoGenerateColumns = frmP.dgvExames.AutoGenerateColumns = frmP.dgvAulasPorModulo.AutoGenerateColumns = false;

            // Each grid starts with an empty typed BindingList. The DataSourceChanged handlers are
            // attached further down, so these first assignments do not trigger them.
            frmP.dgvTaxas.DataSource = new BindingList<ProcessosTaxas>();

            frmP.dgvExames.DataSource = new BindingList<ProcessosExames>();

            frmP.dgvDocumentos.DataSource = new BindingList<ProcessosDocumentos>();

            frmP.dgvContratos.DataSource = new BindingList<ProcessosArtefatos>();

            frmP.dgvDistrato.DataSource = new BindingList<ProcessosArtefatos>();

            // The practical-lesson, simulator and theoretical-lesson grids each get their own
            // empty list of the same type, so they never share rows.
            frmP.dgvAulasPraticasA.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasB.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasC.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasD.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasE.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvSimulador.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasTeoricas.DataSource = new BindingList<AulasAlunos>();

            // Discards the instance created by the field initializer, so every initialization
            // starts from a blank process.
            processoAtual = new Processo();

            /*configuração backgroudn worker*/
            bgWorkDetran = new BackgroundWorker();
            // Spinner paired with bgWorkDetran. The handlers attached next decide when it is shown
            // and hidden.
            ldgDetran = new Loading(LoadingType.Doughnut);

            // DoWork runs on a thread-pool thread. RunWorkerCompleted is raised back on the
            // starting thread when that thread has a UI synchronization context.
            bgWorkDetran.DoWork += new DoWorkEventHandler(bgWorkDetran_DoWork);

            bgWorkDetran.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkDetran_RunWorkerCompleted);

            // x carregar lsitViews dos itens das etapas do processo
            foreach (Control controles in frmP.pnlEtapas.Controls)
            {
                // Only ItemEtapa children of pnlEtapas get the click handler and join etapas, in
                // the panel's control order. Any other child control is skipped.
                if (controles is ItemEtapa)
                {
                    controles.Click += new EventHandler(item_Click);
                    etapas.Add((ItemEtapa)controles); //add List<Itemtapas> etapas
                }
            }

            // x carregar listTabs dos TABS de processos das etapas
            foreach (Control tabs in frmP.tabEtapas.Controls)
            {
                // Tab pages are stored under their Name, so other code can look up a step's tab by
                // name.
                if (tabs is TabPage)
                {
                    TabPage tab = (TabPage)tabs;
                    this.tabs.Add(tab.Name, tab); //add Dictionay<string, TabPage>
                }
            }

            //eventos CRIAR Custom Controls
            frmP.ldrNome.ConfigPesquisa = new ConfigPesqCliente();
            // Reacts when a different customer is selected in the name lookup.
            frmP.ldrNome.ObjChanged += new EventHandler(ldrNome_ObjChanged);
            frmP.ldrCFC.ConfigPesquisa = new ConfigPesqAgentes('Q', false);
            frmP.ldrVendedor.ConfigPesquisa = new ConfigPesqLogin();
            frmP.cmbCategoria.Combo.SelectedIndexChanged += new EventHandler(ComboCategoria_SelectedIndexChanged);
            // The service combo is filled before its SelectedIndexChanged handler is attached, so
            // this first binding does not run ComboServico_SelectedIndexChanged.
            CarregaServico();
            // When the combo asks for a refresh, the service list is queried again through
            // CarregaServico.
            frmP.cmbServico.AtualizaDataSource += new EventHandler(AtualizaDataSourceServico);
            frmP.cmbServico.Combo.SelectedIndexChanged += new EventHandler(ComboServico_SelectedIndexChanged);

            //eventos relatórios
            frmP.btnGerarContrato.Click += new EventHandler(btnGerarContrato_Click);
            frmP.btnImprimirContrato.Click += new EventHandler(btnImprimirContrato_Click);
            frmP.btnImprimirDistrato.Click += new EventHandler(btnImprimirDistrato_Click);

            //eventos tab aulas
            frmP.rdbPratico.CheckedChanged += new EventHandler(tp_CheckedChanged);
            // All three lesson-type radio buttons share tp_CheckedChanged. Switching between them
            // raises it twice, once for the button being unchecked and once for the one being
            // checked.
            frmP.rdbPraticoTeorico.CheckedChanged += new EventHandler(tp_CheckedChanged);
            frmP.rdbTeorico.CheckedChanged += new EventHandler(tp_CheckedChanged);

            //eventos tab documentos
            frmP.btnAnexarDocumentos.Click += new EventHandler(btnAnexarDocumentos_Click);
            frmP.dgvDocumentos.SelectionChanged += new EventHandler(dgvDocumentos_SelectionChanged);

            //marcar como entregue
            frmP.btnMarcarComoEntregue.Click += new EventHandler(btnMarcarComoEntregue_Click);
            frmP.dgvDocumentos.MouseClick += new MouseEventHandler(dgvDocumentos_MouseClick);
            // The context-menu items are looked up by key. If either name is missing from
            // cmnDocumentos, the indexer yields null and this subscription throws.
            frmP.cmnDocumentos.Items["tlsSalvDoc"].Click += new EventHandler(tlsSalvDoc_Click);
            frmP.cmnDocumentos.Items["tlsDesmarcarEntrega"].Click += new EventHandler(tlsDesmarcarEntrega_Click);

            //Entregar Taxa
            frmP.btnEntregarTaxa.Click += new EventHandler(btnEntregarTaxa_Click);
            frmP.dgvTaxas.SelectionChanged += new EventHandler(dgvTaxas_SelectionChanged);

            //eventos tab exames
            frmP.btnIncluirExame.Click += new EventHandler(btnIncluirExame_Click);
            frmP.btnEditarExame.Click += new EventHandler(btnEditarExame_Click);
            frmP.btnExcluirExame.Click += new EventHandler(btnExcluirExame_Click);

            // Grid double-clicks are sent to the same handlers as the matching buttons (see
            // dgvDados_CellDoubleClick and the handlers below it).
            frmP.dgvDados.DataSourceChanged += new EventHandler(dgvDados_DataSourceChanged);
            frmP.dgvDados.CellDoubleClick += new DataGridViewCellEventHandler(dgvDados_CellDoubleClick);

            frmP.dgvDocumentos.DataSourceChanged += new EventHandler(dgvDocumentos_DataSourceChanged);
            frmP.dgvExames.DataSourceChanged += new EventHandler(dgvExames_DataSourceChanged);
            frmP.dgvTaxas.DataSourceChanged += new EventHandler(dgvTaxas_DataSourceChanged);


            frmP.dgvTaxas.CellDoubleClick += new DataGridViewCellEventHandler(dgvTaxas_CellDoubleClick);

            //tab Contratos
            frmP.dgvContratos.SelectionChanged += new EventHandler(dgvContratos_SelectionChanged);
            frmP.btnExcluirContrato.Click += new EventHandler(btnExcluirContrato_Click);

            //tab Agendamento Aulas
            frmP.btnUtilizarAula.Click += new EventHandler(btnUtilizarAula_Click);
            // The lessons tab reloads through tabAulas_Enter each time it gains focus.
            frmP.tabAulas.Enter += new EventHandler(tabAulas_Enter);

            //tab Certificados
            frmP.btnEmitirCertificado.Click += new EventHandler(btnEmitirCertificado_Click);

            frmP.dgvDocumentos.CellDoubleClick += new DataGridViewCellEventHandler(dgvDocumentos_CellDoubleClick);
            frmP.dgvExames.CellDoubleClick += new DataGridViewCellEventHandler(dgvExames_CellDoubleClick);
        }

        /// <summary>
        /// Binds the service combo to services ordered by how often processes use them. The combo
        /// sees the new list each time this runs.
        /// </summary>
        private void CarregaServico()
        {
            frmP.cmbServico.Combo.DataSource = serControl.GetServicosOrderByProcessosMaisUtilizados();
        }

        private void AtualizaDataSourceServico(object sender, EventArgs e)
        {
            CarregaServico();
        }

        /// <summary>
        /// Prints the selected distrato. The stored bytes go to a temporary file next to the
        /// executable, Word prints that file, and the file is deleted. Nothing happens when no row
        /// is selected.
        /// </summary>
        private void btnImprimirDistrato_Click(object sender, EventArgs e)
        {
            FileStream fs = null;
            string strPath = string.Empty;
            if (frmP.dgvDistrato.SelectedRows.Count == 0)
                return;

            try
            {
                ProcessosArtefatos artefato = (ProcessosArtefatos)frmP.dgvDistrato.SelectedRows[0].DataBoundItem;
                // The row's bound object is reloaded by id, so Conteudo and Extensao come from the
                // stored record.
                artefato = (ProcessosArtefatos)new ProcessosArtefatosControl().getById(artefato.IDProcessosArtefatos);

                // The name is always "temp." plus the artifact's extension, for example temp.docx
                // for Extensao "docx". Any earlier copy is deleted first.
                strPath = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "temp." + artefato.Extensao);
                if (File.Exists(strPath))
                    File.Delete(strPath);

                fs = new FileStream(strPath, FileMode.Create, FileAccess.Write);
                // Clears only the ReadOnly flag and keeps the file's other attributes.
                File.SetAttributes(strPath, RemoveAttribute(File.GetAttributes(strPath), FileAttributes.ReadOnly));
                fs.Write(artefato.Conteudo, 0, artefato.Conteudo.Length);
                fs.Close();

                WordManager.Imprimir(strPath);
            }
            catch (COMException)
            {
                // Word automation failures arrive as COMException and are shown to the user as a
                // missing printer. Exceptions of any other type reach the caller after the finally
                // block.
                DialogosCl.Show("Impossível imprimir, verifique se existe uma impressora instalada.", "Atenção", frm.BackColor, TpDialogo.Informacao, this.frm);
            }
            catch (UnauthorizedAccessException)
            {
                DialogosCl.Show("Acesso ao arquivo temporário negado.", "Atenção", frm.BackColor, TpDialogo.Informacao, this.frm);
            }
            finally
            {
                if (fs != null) fs.Close();
                // The temporary file is deleted whether or not printing succeeded. strPath is
                // non-empty only once the path has been built.
                if (strPath != string.Empty) File.Delete(strPath);
            }
        }


        private void dgvExames_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click. Only data rows open the editor.
            if (e.RowIndex > -1)
                this.btnEditarExame_Click(sender, e);
        }

        private void dgvTaxas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                this.btnEntregarTaxa_Click(sender, e);
        }

        private void dgvDados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                this.btnEditaItem_Click(sender, e);
        }

        /// <summary>
        /// Opens the certificate form as a modal dialog. It passes the user, operator and program
        /// ids of the host form and the current record's key, and reloads the certificates tab once
        /// the dialog closes.
        /// </summary>
        private void btnEmitirCertificado_Click(object sender, EventArgs e)
        {
            frmCertificados i = new frmCertificados();
            i.EnableLdrCpf = false;
            i.AtribuiRelControl();
            i.BackColor = frm.BackColor;
            i._id_usuario = base.frm._id_usuario;
            i._id_oper_logado = base.frm._id_oper_logado;
            i.id_programa = base.frm.id_programa;
            LayoutHelper.CentralizeOnControl(frm, i);
            i.CertControl.SetaProcesso(obj.GetPK());

            // Sete o tipo do processo, a fim de que consiga filtrar os artefatos corretamente de acordo com o tipo do certificado (CESDC-PL-20-0172)
            // Caso seja diferente de Práitca ou Teórica, vai filtrar por "P, T".
            // O processo de práitca + teória, vai entrar nestas condições sempre que não tiver concluído os dois tipos, assim ele vai poder emitir o certificado do tipo concluído. (CESDC-PL-20-0177)
            if (processoAtual.TpProc == TipoProcesso.T)
            {
                // Example for a combined process: if the practical load is done and the
                // theoretical is not, the form is limited to "P". If both are done, or neither is,
                // setTpProcesso is not called.
                if (!CargaPraticaConcluida() || !CargaTeoricaConcluida())
                {
                    if (CargaPraticaConcluida())
                        i.CertControl.setTpProcesso("P");
                    else if (CargaTeoricaConcluida())
                        i.CertControl.setTpProcesso("T");
                }
            }

            // ShowDialog blocks until the form closes, so tabCertificado_Enter sees any
            // certificates it issued.
            i.ShowDialog();
            tabCertificado_Enter(sender, e);
        }

        /// <summary>
        /// Shows the document delivery dialog for one document. A new dlgEntregaDocumentosControl
        /// is built on every call. The dialog gets a new ProcessosDocumentos filled from ObjSend by
        /// FromOther, not ObjSend itself.
        /// </summary>
        private DialogResult MostraDlgAnexarDocumento(string Acao, ProcessosDocumentos ObjSend, out ProcessosDocumentos ObjReturn)
        {
            this.dlgAnxDocControl = new dlgEntregaDocumentosControl("Documentos", new ProcessosDocumentos(), new ProcessosDocumentosControl(), "Editando", this.frm.BackColor, new dlgEntregaDocumentos(), 0, this.frm._id_usuario, 0);
            ProcessosDocumentos obj = new ProcessosDocumentos();
            obj.FromOther(ObjSend);
            this.dlgAnxDocControl.Obj = obj;
            // The customer id comes from the name lookup, so a customer must be selected before
            // the dialog opens.
            this.dlgAnxDocControl.IdClientes = frmP.ldrNome.Codigo;
            this.dlgAnxDocControl.IdUsuario = base.frm._id_usuario;
            this.dlgAnxDocControl.IdTipoDocumento = ObjSend.IdTipoDocumento;
            this.dlgAnxDocControl.Acao = Acao;
            DialogResult dr = this.dlgAnxDocControl.ShowDlg(this.frm);
            // ObjReturn is set from the dialog's object whatever the result. Callers should check
            // the returned DialogResult before using it.
            ObjReturn = (ProcessosDocumentos)this.dlgAnxDocControl.Obj;
            return dr;
        }

        /// <summary>
        /// Fills a Word template for the current process and writes it to filename. tipo 1 means a
        /// service contract and any other value means a distrato.
        /// </summary>
        private void PreencheWord(string filename, int tipo)
        {


            //recuperar contrato de acordo com o serviço
            Modelos mod = null;
            ServicosControl servControl = new ServicosControl();
            Servicos ser = (Servicos)servControl.getById(processoAtual.IdServico);
            ModelosControl modControl = new ModelosControl();

            string strFileName = "";
            // Verifica se é Contrato de Serviço
            if (tipo == 1)
            {
                // For a contract, the service's own model is tried first. An empty CaminhoModelo,
                // or no model, falls back to the default contract model.
                mod = (Modelos)modControl.getById(ser.IDModelo);
                if (mod != null && mod.IDModelo != 0)
                {
                    strFileName = mod.CaminhoModelo;
                }

                if (strFileName.Length <= 0)
                {
                    strFileName = modControl.ModeloContratoPadrao();
                    mod = modControl.GetModeloContratoPadrao();
                }
            }
            // Caso não for, seta as variáveis como se fosse de distrato.
            else
            {
                strFileName = modControl.ModeloDistratoPadrao();
                mod = modControl.GetModeloDistratoPadrao();
            }

            string file = "";
            string[] parametros = null;
            string absoluteFileName = "contrato_padrao.dot";
            object[] valores = null;

            // Placeholder list precedence for a contract: the service's own parameters, then the
            // default contract parameters. A distrato uses only the default distrato parameters.
            // If all of these are null, the user is told and nothing is generated.
            if (strFileName != "")
            {
                if (tipo == 1)
                    parametros = modControl.GetParametrosModeloContratoByServico(processoAtual.IdServico);
                else
                    parametros = null;

                if (parametros == null)
                {
                    if (tipo == 1)
                    {
                        parametros = modControl.GetParametrosModeloContratoPadrao();
                    }
                    else
                    {
                        parametros = modControl.GetParametrosModeloDistratoPadrao();
                    }
                }

                if (parametros == null)
                {
                    DialogosCl.Show("Variáveis ou modelo padrão não encontrados. Verifique o cadastro de modelo.", "Atenção", this.frm.BackColor, TpDialogo.Informacao, this.frm);
                    return;
                }
            }
            else
            {
                // When no template path was found, the fallback is Modelos\contrato_padrao.dot
                // under the executable's folder, with the default placeholder list.
                file = Path.GetDirectoryName(Application.ExecutablePath) + "\\Modelos\\" + absoluteFileName;
                parametros = CarregaVariaveisPadrao();
            }

            // valores is parallel to parametros: valores[i] holds the value for placeholder
            // parametros[i].
            valores = new object[parametros.Count()];

            decimal valor = 0, preco_total = 0, valor_desconto = 0;
            List<string> condicoes = new List<string>();
            List<string> itens = null;
            List<string> taxas = null;
            // Town of the logged-in user's school, used by @_cfc_cidade. It is looked up once,
            // before the placeholder loop.
            Municipios municipio = (Municipios)new MunicipiosControl().getById(usuario.ID_MUNICIPIOS);

            //formatador de datas por extenso
            CultureInfo culture = new CultureInfo("pt-BR");
            // The pt-BR culture is used only for month names in the date placeholders. The "c"
            // currency formats below use the thread's current culture.
            DateTimeFormatInfo formatInfo = culture.DateTimeFormat;

            //obter Itens para Contrato--------------------------

            CarregaObjeto();

            // CarregaObjeto runs just before this, so the item groups read below reflect the
            // screen. itens is an empty list, not null, when no group has items.
            itens = new List<string>();

            foreach (ProcessosItensAgrupamento ag in processoAtual.ItensAgrupamentos)
            {
                foreach (ProcessosItens i in ag.Itens)
                {
                    // The header row is added only before the first item across all groups, so the
                    // table has a single header.
                    if (itens.Count == 0)
                        itens.Add("Item;Qtd;Vlr Unitário;Vlr Total");

                    // Cells are separated by ';' and the amounts use two decimals with a literal
                    // "R$" prefix. A unit value of 12.5 becomes "R$12.50".
                    itens.Add(string.Format("{0};{1};R${2};R${3}", i.OItem.GetDescription(), i.Quantidade.ToString(), string.Format("{0:0.00}", i.ValorUnitario, 2), string.Format("{0:0.00}", string.Format("{0:0.00}", i.ValorTotal, 2))));

                    //cálculos
                    preco_total = preco_total + decimal.Parse(i.ValorTotal.ToString());
                    valor = valor + decimal.Parse(i.ValorTotal.ToString());
                }

                /*Calcular Descontos*/
                if (ag.TipoDesconto.Equals("R"))
                    valor_desconto = valor_desconto + decimal.Parse(ag.Desconto.ToString());
                else if (ag.TipoDesconto.Equals("P"))
                    valor_desconto = valor_desconto + (valor * (decimal.Parse(ag.Desconto.ToString()) / 100));

                valor = 0;
                CondicoesPagamento condicao = (CondicoesPagamento)new CondicoesPagamentoControl().getById(ag.IDCondicaoPagamento);

                // Groups after the first are separated by a blank line, written as two carriage
                // returns.
                if (condicoes.Count() > 0)
                    condicoes.Add("\r\r");

                condicoes.Add(string.Format("Condição: {0}\r", condicao.Descricao));

                // A first installment due in 0 days plus a positive Entrada is listed as a down
                // payment using ag.Entrada. The remaining titles are numbered from 1, so three
                // titles give Entrada, Parcela 1 and Parcela 2. lstParcelas must have at least one
                // element.
                if (condicao.lstParcelas[0].QuantidadeDias == 0 && ag.Entrada > 0)
                {
                    condicoes.Add(string.Format("Entrada: {0};\r", string.Format("{0:c}", ag.Entrada)));

                    for (int i = 1; i < ag.titAgr.Count(); i++)
                    {
                        condicoes.Add(string.Format("Parcela {0}; Valor: {1}; Vencimento: {2}; \r", i.ToString(), string.Format("{0:c}", ag.titAgr[i].ValorDocumento), ag.titAgr[i].DataVencimento.ToShortDateString()));
                    }

                }
                else
                {
                    // With no down payment, every title is numbered from 1 in titAgr order.
                    for (int i = 0; i < ag.titAgr.Count(); i++)
                    {
                        condicoes.Add(string.Format("Parcela {0}; Valor: {1}; Vencimento: {2}; \r", (i + 1).ToString(), string.Format("{0:c}", ag.titAgr[i].ValorDocumento), ag.titAgr[i].DataVencimento.ToShortDateString()));
                    }
                }
            }
            //---------------------------------------------

            for (int i = 0; i < parametros.Count(); i++)
            {
                string s = parametros[i].ToString();
                // Each placeholder name is matched exactly. Names not listed here get an empty
                // string.
                switch (s)
                {

                    case "@_nome":
                        valores[i] = processoAtual.Cliente.Nome;
                        break;

                    case "@_profissao":
                        valores[i] = "";
                        break;

                    case "@_estado_civil":

                        // Single-letter marital-status codes map to Portuguese words. Any other
                        // code becomes "Não informado".
                        switch (processoAtual.Cliente.EstadoCivil)
                        {

                            case 'S':
                                valores[i] = "Solteiro";
                                break;

                            case 'C':
                                valores[i] = "Casado";
                                break;

                            case 'E':
                                valores[i] = "Separado";
                                break;

                            case 'D':
                                valores[i] = "Divorciado";
                                break;

                            case 'V':
                                valores[i] = "Viúvo";
                                break;

                            default:
                                valores[i] = "Não informado";
                                break;
                        }

                        break;

                    case "@_cpf":
                        valores[i] = Formatacoes.FormataCpf(processoAtual.Cliente.Inscricao);
                        break;

                    case "@_identidade":
                        valores[i] = processoAtual.Cliente.Registro;
                        break;

                    case "@_endereco":
                        valores[i] = (processoAtual.Cliente.EndCompleto.Logradouro + " " + processoAtual.Cliente.EndCompleto.Numero + " " + processoAtual.Cliente.EndCompleto.Complemento).ToString().Trim();
                        break;

                    case "@_bairro":
                        valores[i] = processoAtual.Cliente.EndCompleto.Bairro;
                        break;

                    case "@_cep":
                        valores[i] = processoAtual.Cliente.EndCompleto.Cep;
                        break;

                    case "@_cidade":
                        // The city name comes from the customer's address municipality id. The
                        // @_cfc_cidade placeholder instead uses the user's municipality loaded
                        // above.
                        valores[i] = new MunicipioControl().Get(processoAtual.Cliente.EndCompleto.IDMunicipios)._Municipio;
                        break;

                    case "@_categoria":
                        valores[i] = processoAtual.CategoriaPretendida;
                        break;

                    case "@_cfc":
                        valores[i] = "";
                        break;

                    case "@_nacionalidade":
                        valores[i] = new NacionalidadesControl().Get(processoAtual.Cliente.IDNacionalidade).Descricao;
                        break;

                    case "@_valor":
                        valores[i] = string.Format("{0:c}", preco_total);
                        break;

                    case "@_vlr_desconto":
                        valores[i] = string.Format("{0:c}", valor_desconto);
                        break;

                    case "@_vlr_extenso":
                        // The spelled-out amount is produced from the currency-formatted net
                        // value, preco_total minus valor_desconto.
                        valores[i] = Formatacoes.FormataValorPorExtenso(string.Format("{0:C}", (preco_total - valor_desconto)));
                        break;

                    case "@_vlr_total_desconto":
                        valores[i] = string.Format("{0:c}", (preco_total - valor_desconto));
                        break;

                    case "@_condicao_detalhada":
                        // This placeholder gets the list of condition lines itself rather than a
                        // string. The lines are the ones built in the group loop.
                        valores[i] = condicoes;
                        break;

                    case "@_cfc_nome":
                        valores[i] = usuario.NOME;
                        break;

                    case "@_cfc_cnpj":
                        valores[i] = MascaraCnpjCpf(usuario.INSCRICAO);
                        break;

                    case "@_cfc_rua":
                        valores[i] = usuario.ENDERECO + " " + usuario.NUMERO;
                        break;

                    case "@_cfc_bairro":
                        valores[i] = usuario.BAIRRO;
                        break;

                    case "@_cfc_cidade":
                        valores[i] = municipio.Municipio;
                        break;

                    case "@_codigo_contrato":
                        valores[i] = codigo_artefato;
                        break;

                    case "@_data_atual":
                        // Date in long form: day, "de", month name in title case, "de", year.
                        valores[i] = System.DateTime.Today.Day + " de " + culture.TextInfo.ToTitleCase(formatInfo.GetMonthName(System.DateTime.Now.Month)) + " de " + System.DateTime.Today.Year;
                        break;

                    case "@_data_processo":
                        valores[i] = processoAtual.DataProcesso.Day + " de " + culture.TextInfo.ToTitleCase(formatInfo.GetMonthName(processoAtual.DataProcesso.Month)) + " de " + processoAtual.DataProcesso.Year;
                        break;

                    case "@_termo":
                        // valores[i] is not assigned here and stays null. The fee table reaches
                        // WordManager through taxas, which is otherwise null.
                        taxas = new List<string>();

                        // The header is added whenever the process has fees, even if none of them
                        // is paid by the customer.
                        if (processoAtual.TaxasProcessos.Count > 0)
                            taxas.Add("Item;Valor");

                        foreach (ProcessosTaxas item in processoAtual.TaxasProcessos)
                        {
                            if (item.PagoPeloCliente)
                                taxas.Add(item.Descricao + ";" + string.Format("{0:0.00}", item.ValorOriginal));
                        }

                        break;

                    case "@_condicao_pagamento":

                        ProcessosItensAgrupamento agrupamento = null;
                        // Uses the most recently included item group. With no groups, both parts
                        // are empty and the value becomes " - ".
                        if (processoAtual.ItensAgrupamentos.Count > 0)
                            agrupamento = (from t in processoAtual.ItensAgrupamentos
                                           orderby t.DataHoraInclusao descending
                                           select t).First();

                        string strCondicao = (agrupamento != null ? ((CondicoesPagamento)new CondicoesPagamentoControl().getById(agrupamento.IDCondicaoPagamento)).Descricao : string.Empty);
                        string strFormaPgto = (agrupamento != null ? ((FormasPagamento)new FormasPagamentoControl().getById(agrupamento.IDFormaPagamento)).Descricao : string.Empty);

                        valores[i] = string.Format("{0} - {1}", strCondicao, strFormaPgto);
                        break;

                    case "@_servico":
                        valores[i] = processoAtual.Servico.Descricao;
                        break;

                    case "@_responsavel_nome":
                        valores[i] = processoAtual.Cliente.NomeResponsavel;
                        break;

                    case "@_responsavel_data_nascimento":
                        // A missing birth date, whether null or DateTime.MinValue, prints as blank
                        // date underscores.
                        valores[i] = ((processoAtual.Cliente.DataNascimentoResponsavel != DateTime.MinValue &&
                                        processoAtual.Cliente.DataNascimentoResponsavel != null) ?
                                        processoAtual.Cliente.DataNascimentoResponsavel.Value.ToString("dd/MM/yyyy") : "__/__/____");
                        break;

                    case "@_responsavel_rg":
                        valores[i] = processoAtual.Cliente.RegistroResponsavel;
                        break;

                    case "@_responsavel_cpf":
                        valores[i] = Util.Formatacoes.FormataCpf(processoAtual.Cliente.CPFResponsavel);
                        break;

                    case "@_responsavel_endereco":
                        valores[i] = (processoAtual.Cliente.EnderecoResponsavel.Logradouro + " " + processoAtual.Cliente.EnderecoResponsavel.Numero + " " + processoAtual.Cliente.EnderecoResponsavel.Complemento).ToString().Trim();
                        break;

                    case "@_responsavel_bairro":
                        valores[i] = processoAtual.Cliente.EnderecoResponsavel.Bairro;
                        break;

                    case "@_responsavel_cep":
                        valores[i] = Formatacoes.FormataCep(processoAtual.Cliente.EnderecoResponsavel.Cep);
                        break;

                    case "@_responsavel_cidade":
                        valores[i] = new MunicipioControl().Get(processoAtual.Cliente.EnderecoResponsavel.IDMunicipios)._Municipio;
                        break;

                    default:
                        valores[i] = "";
                        break;
                }
            }

            WordManager wManager = new WordManager();
            // Whenever a model record was found, the model overload is used, even if the built-in
            // file path was also computed. Otherwise the file path is used.
            if (mod != null)
            {
                wManager.PreencheWord(parametros, valores, mod, filename, itens, taxas);
            }
            else
            {
                wManager.PreencheWord(parametros, valores, file, filename, itens, taxas);
            }
        }
    }
}
