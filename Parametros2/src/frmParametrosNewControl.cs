/*
 * Drives a parameters screen by giving each ItemParametro on the form an editor control: a Yes/No
 * or three-option radio group, a masked box, a text box or a search-backed LoaderForeignNew. Each
 * item also gets two delegates: one shows a stored string in the editor, and the other passes the
 * editor's state back through AtribuiValor. After that setup, every ItemParametro in the form's
 * control tree is gathered into one list, which validation, error reporting and saving all share.
 * The save button and F2 both clear earlier errors and check every item. If any item fails, the
 * mandatory items' key/value pairs go to the base error display; otherwise each item is stored
 * under the logged operator and a success or warning notification is shown. Radio groups are read
 * and written by child index, so the order in which radios are added decides which letter each one
 * stands for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using System.Drawing;
using Util;
using NorviTro;
using ProjectControlsCnhSystem;
using BaseForm;
using ListaPesquisas;
using BLBase;

namespace Parametros2
{
    /// <summary>
    /// Works on a frmParametros2 it is given. It hooks the form's save and close buttons and its
    /// KeyDown event, and uses LimpaErros and AtribuiErros from the VisualErrorManager base to
    /// clear and show field errors on that form.
    /// </summary>
    public class frmParametrosNewControl : VisualErrorManager
    {
        /// <summary>
        /// The screen being driven. Every editor, delegate and handler below reaches its itp*
        /// items, user ids and buttons through this field, so the constructor assigns it before
        /// doing anything else.
        /// </summary>
        frmParametros2 frm;
        /// <summary>
        /// Every ItemParametro found in the form's control tree, in traversal order. It is filled
        /// once by CarregaListaParametros and then used by isValid, CarregaAgregacao and the save
        /// loop.
        /// </summary>
        private List<ItemParametro> Parametros;
        /// <summary>
        /// Holds the key/value pairs of the mandatory items. CarregaAgregacao rebuilds it on each
        /// failed save, and it is then handed to AtribuiErros with AgrCtl.
        /// </summary>
        AgregacaoParametros Agr;
        /// <summary>
        /// Created once in the constructor and passed with Agr to AtribuiErros; nothing else here
        /// reads it.
        /// </summary>
        AgregacaoParametrosControl AgrCtl;
        /// <summary>
        /// Notification control placed on the form; the save handler shows success or warning
        /// through it.
        /// </summary>
        ctlNotificacao Notf;

        /// <summary>
        /// Depth-first walk that appends each ItemParametro it meets to Parametros. When the
        /// visited control is itself an item, the loop breaks before descending, so an item's own
        /// children are never searched and an item nested inside another item is not collected. A
        /// control with no children skips the loop and goes straight to the type check.
        /// </summary>
        private void CarregaListaParametros(Control ctl) 
        {
            foreach (Control ctl2 in ctl.Controls)
            {
                // Tests ctl, the control being visited, not ctl2. For an ItemParametro this fires
                // on its first child and stops the descent there.
                if (ctl is ItemParametro)
                    break;

                CarregaListaParametros(ctl2);
            }

            if (ctl is ItemParametro)
            {
                // Items are appended without a duplicate check, so the walk must run only once per
                // controller, as the constructor does.
                Parametros.Add((ItemParametro)ctl);
            }
        }

        /// <summary>
        /// The order of steps matters. frm must be stored before CarregaFuncoeControles reads its
        /// items and user id, and Parametros must exist before CarregaListaParametros adds to it.
        /// Agr and AgrCtl are created last; only the save handler reads them.
        /// </summary>
        public frmParametrosNewControl(frmParametros2 frm)
        {
            this.frm = frm;

            // Clears any error markers already on the form before this controller starts working
            // with it.
            LimpaErros(frm);

            // Adding the notification to frm.Controls makes it part of the form's layout and
            // lifetime.
            Notf = new ctlNotificacao();
            frm.Controls.Add(Notf);

            Parametros = new List<ItemParametro>();

            // Editors and delegates are attached before the item list is built. The list walk
            // stops at each ItemParametro, so it does not depend on what those editors contain.
            CarregaFuncoeControles();
            CarregaListaDeIcontrol(frm);

            CarregaListaParametros(frm);
            // Saving is reachable from the button and from F2 through frm_KeyDown; both paths end
            // in btnSalvar_Click.
            frm.btnSalvar.Click += btnSalvar_Click;
            frm.btnFechar.Click += btnFechar_Click;
            frm.KeyDown += frm_KeyDown;
            Agr = new AgregacaoParametros();
            AgrCtl = new AgregacaoParametrosControl();
        }

        /// <summary>
        /// Runs the save path when F2 is pressed; other keys are ignored here. The KeyEventArgs is
        /// passed on as the click handler's EventArgs, which that handler does not read.
        /// </summary>
        void frm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                btnSalvar_Click(sender, e);
            }
        }

        /// <summary>
        /// Closes the form without saving; nothing is validated or written in this handler.
        /// </summary>
        void btnFechar_Click(object sender, EventArgs e)
        {
            frm.Close();
        }

        // The base (BaseForm.VisualErrorManager) finds the screen's fields on each check, so there
        // is no list of fields to load here.
        private void CarregaListaDeIcontrol(Control frm) { }

        /// <summary>
        /// Sets up every parameter item in one pass. Each item gets ControlChild (its editor),
        /// CarregaControle (takes a stored string and shows it in the editor) and CarregaValor
        /// (receives the ItemParametro itself and passes the editor's state to AtribuiValor). The
        /// radio and loader read delegates can be shared because they work from the control passed
        /// in. Each radio item needs its own CarregaControle method, because those methods reach
        /// their group through a specific frm.itp* field.
        /// </summary>
        private void CarregaFuncoeControles()
        {
            // One lookup for the five keys whose values are type ids, used below to filter the
            // item searches; frm._id_usuario goes with the request. A key missing from the result
            // is handled at each place it is used.
            List<blCnhSystem.Parametros> lstParametros = new ParametrosControl().GetByChaves(
                new string[] {
                    "ID_TIPO_ITENS_EXAMES", 
                    "ID_TIPO_ITENS_TAXA", 
                    "ID_TIPO_ITENS_DOCUMENTOS", 
                    "ID_TP_DOC_LADV", 
                    "ID_TIPO_ITENS_AULA" 
                }, 
                frm._id_usuario);

            #region frm.itpBloquearItens
            // Yes/No pattern used by most items: a GroupBox with Sim at index 0 stored as S, and
            // Não at index 1 stored as N.
            frm.itpBloquearItens.ControlChild = GetRadioSimNao();
            frm.itpBloquearItens.CarregaControle = CarregaRadioSimNaoBloquearItens;
            frm.itpBloquearItens.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpBloquearItensGerPacote
            frm.itpBloquearItensGerPacote.ControlChild = GetRadioSimNao();
            frm.itpBloquearItensGerPacote.CarregaControle = CarregaRadioSimNaoBloquearItensPacoteGerPacote;
            frm.itpBloquearItensGerPacote.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpFiltrarInstrutor
            frm.itpFiltrarInstrutor.ControlChild = GetRadioSimNao();
            frm.itpFiltrarInstrutor.CarregaControle = CarregaRadioSimNaoFiltrarInstrutor;
            frm.itpFiltrarInstrutor.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpCapMapaAula
            // Masked-entry pattern: a CRIARMaskEdit bound to the item's Chave with mask 99.
            // CarregaControle copies the stored text in, and CarregaValor copies the edited text
            // back unchanged.
            frm.itpCapMapaAula.ControlChild = GetMaskedBoxDefault(frm.itpCapMapaAula.Chave, "99");
            // Writes through the frm field rather than a parameter, so this delegate belongs to
            // this one item only.
            frm.itpCapMapaAula.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpCapMapaAula.ControlChild).Text = p; };
            frm.itpCapMapaAula.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpCriarAulaDiaExame
            frm.itpCriarAulaDiaExame.ControlChild = GetRadioSimNao();
            frm.itpCriarAulaDiaExame.CarregaControle = CarregaRadioSimNaoAulaDiaExame;
            frm.itpCriarAulaDiaExame.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpObrigatoriedade
            frm.itpObrigatoriedade.ControlChild = GetRadioSimNao();
            frm.itpObrigatoriedade.CarregaControle = CarregaRadioSimNaoObrigatoriedade;
            frm.itpObrigatoriedade.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpItensRecibo
            frm.itpItensRecibo.ControlChild = GetRadioSimNao();
            frm.itpItensRecibo.CarregaControle = CarregaRadioSimNaoItensRecibo;
            frm.itpItensRecibo.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpPossuiIntegracao
            frm.itpPossuiIntegracao.ControlChild = GetRadioSimNao();
            frm.itpPossuiIntegracao.CarregaControle = CarregaRadioSimNaoIntegracao;
            frm.itpPossuiIntegracao.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpFeriados
            frm.itpFeriados.ControlChild = GetRadioSimNao();
            frm.itpFeriados.CarregaControle = CarregaRadioSimNaoFeriado;
            frm.itpFeriados.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpVeiculoExame
            // Three-way choice instead of Yes/No. Index 0 (Sem bloqueio) is S, index 1 (Durante o
            // dia inteiro) is D, and index 2 (Somente no período do exame) is P. It has its own
            // loader, reader and layout handler, because the shared Yes/No ones handle only two
            // radios.
            frm.itpVeiculoExame.ControlChild = GetRadioVeiculoExame("Sem bloqueio", "Durante o dia inteiro", "Somente no período do exame");
            frm.itpVeiculoExame.CarregaControle = CarregaRadioSimDiaPeriodoVeiculoExame;
            frm.itpVeiculoExame.CarregaValor = CarregaValorVeiculoExame;
            #endregion

            #region frm.itpImprimirRecibo
            frm.itpImprimirRecibo.ControlChild = GetRadioSimNao();
            frm.itpImprimirRecibo.CarregaControle = CarregaRadioSimNaoRecibo;
            frm.itpImprimirRecibo.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpTituloDataRetroativoExclusivo
            frm.itpTituloDataRetroativoExclusivo.ControlChild = GetRadioSimNao();
            frm.itpTituloDataRetroativoExclusivo.CarregaControle = CarregaRadioSimNaoTituloExclusivo;
            frm.itpTituloDataRetroativoExclusivo.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpValidaEtapaServico
            frm.itpValidaEtapaServico.ControlChild = GetRadioSimNao();
            frm.itpValidaEtapaServico.CarregaControle = CarregaRadioSimNaoValidaProcesso;
            frm.itpValidaEtapaServico.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpTempoSessaoUsuarioInativo
            // Same masked pattern with the three-character mask 999.
            frm.itpTempoSessaoUsuarioInativo.ControlChild = GetMaskedBoxDefault(frm.itpTempoSessaoUsuarioInativo.Chave, "999");
            frm.itpTempoSessaoUsuarioInativo.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoSessaoUsuarioInativo.ControlChild).Text = p; };
            frm.itpTempoSessaoUsuarioInativo.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpPorcentagemMaximaDescontoProcesso
            frm.itpPorcentagemMaximaDescontoProcesso.ControlChild = GetMaskedBoxDefault(frm.itpPorcentagemMaximaDescontoProcesso.Chave, "99");
            frm.itpPorcentagemMaximaDescontoProcesso.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpPorcentagemMaximaDescontoProcesso.ControlChild).Text = p; };
            frm.itpPorcentagemMaximaDescontoProcesso.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpCapturaBiometria
            frm.itpCapturaBiometria.ControlChild = GetRadioSimNao();
            frm.itpCapturaBiometria.CarregaControle = CarregaRadioSimNaoBiometria;
            frm.itpCapturaBiometria.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpPermiteAulasExcedentes
            frm.itpPermiteAulasExcedentes.ControlChild = GetRadioSimNao();
            frm.itpPermiteAulasExcedentes.CarregaControle = CarregaRadioSimNaoAulasExcedentes;
            frm.itpPermiteAulasExcedentes.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpPermiteAulasDomingos
            frm.itpPermiteAulasDomingos.ControlChild = GetRadioSimNao();
            frm.itpPermiteAulasDomingos.CarregaControle = CarregaRadioSimNaoAulasDomingos;
            frm.itpPermiteAulasDomingos.CarregaValor = CarregaValorSimNao;
            #endregion

            #region itpPermiteExameSemAgendamento
            frm.itpPermiteExameSemAgendamento.ControlChild = GetRadioSimNao();
            frm.itpPermiteExameSemAgendamento.CarregaControle = CarregaRadioSimNaoExameSemAgendamento;
            frm.itpPermiteExameSemAgendamento.CarregaValor = CarregaValorSimNao;
            #endregion

            #region itpPermiteExameSemTaxa
            frm.itpPermiteExameSemTaxa.ControlChild = GetRadioSimNao();
            frm.itpPermiteExameSemTaxa.CarregaControle = CarregaRadioSimNaoExameSemTaxa;
            frm.itpPermiteExameSemTaxa.CarregaValor = CarregaValorSimNao;
            #endregion

            #region itpPermiteExameSemCertificado
            frm.itpPermiteExameSemCertificado.ControlChild = GetRadioSimNao();
            frm.itpPermiteExameSemCertificado.CarregaControle = CarregaRadioSimNaoExameSemCertificado;
            frm.itpPermiteExameSemCertificado.CarregaValor = CarregaValorSimNao;
            #endregion

            #region itpPermiteExameComParcelaAberta
            frm.itpPermiteExameComParcelaAberta.ControlChild = GetRadioSimNao();
            frm.itpPermiteExameComParcelaAberta.CarregaControle = CarregaRadioSimNaoExameComParcelaAberta;
            frm.itpPermiteExameComParcelaAberta.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpGeraOSAutomatico
            frm.itpGeraOSAutomatico.ControlChild = GetRadioSimNao();
            frm.itpGeraOSAutomatico.CarregaControle = CarregaRadioSimNaoOSAutomatico;
            frm.itpGeraOSAutomatico.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpImprimeItensRecibo
            frm.itpImprimeItensRecibo.ControlChild = GetRadioSimNao();
            frm.itpImprimeItensRecibo.CarregaControle = CarregaRadioSimNaoImprimeItensRecibo;
            frm.itpImprimeItensRecibo.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpAvisaVencimentoRegistroInstrutor 
            frm.itpAvisaVencimentoRegistroInstrutor.ControlChild = GetRadioSimNao();
            frm.itpAvisaVencimentoRegistroInstrutor.CarregaControle = CarregaRadioSimNaoAvisaVencimentoRegistroInstrutor;
            frm.itpAvisaVencimentoRegistroInstrutor.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpAulaMesmoTempo
            frm.itpAulaMesmoTempo.ControlChild = GetRadioSimNao();
            frm.itpAulaMesmoTempo.CarregaControle = CarregaRadioSimNaoAulaMesmoTempo;
            frm.itpAulaMesmoTempo.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpUtilizaAulaAutomaticamente
            frm.itpUtilizaAulaAutomaticamente.ControlChild = GetRadioSimNao();
            frm.itpUtilizaAulaAutomaticamente.CarregaControle = CarregaRadioSimNaoUtilizaAulaAutomaticamente;
            frm.itpUtilizaAulaAutomaticamente.CarregaValor = CarregaValorSimNao;
            #endregion

            #region loaders
            #region frm.itpArtefatoBiometriaCliente
            // Loader pattern: ConfiguraLoader gives the item a search-backed LoaderForeignNew.
            // Passing false makes this one optional; calls that omit the flag make the loader
            // mandatory.
            ConfiguraLoader(frm.itpArtefatoBiometriaCliente, new ConfigPesqTipoDocumento(), new TiposDocumentoControl(), false);
            #endregion

            #region frm.itpTpDocBioInstr
            ConfiguraLoader(frm.itpTpDocBioInstr, new ConfigPesqTipoDocumento(), new TiposDocumentoControl(), false);
            #endregion

            #region frm.itpTpDocTempBioCli
            ConfiguraLoader(frm.itpTpDocTempBioCli, new ConfigPesqTipoDocumento(), new TiposDocumentoControl(), false);
            #endregion

            #region frm.itpTpDocTempBioInstr
            ConfiguraLoader(frm.itpTpDocTempBioInstr, new ConfigPesqTipoDocumento(), new TiposDocumentoControl(), false);
            #endregion

            #region frm.itpDocFotoCliente
            ConfiguraLoader(frm.itpDocFotoCliente, new ConfigPesqTipoDocumento(), new TiposDocumentoControl(), false);
            #endregion

            #region frm.itpCCPadraoRProc
            // Same search and controller as itpCategoriaTaxasProcesso below; both are mandatory by
            // default.
            ConfiguraLoader(frm.itpCCPadraoRProc, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqCentrosCustos(), new BlModuloFinanceiro.CentrosCustoControl());
            #endregion

            #region frm.itpCategoriaTaxasProcesso
            ConfiguraLoader(frm.itpCategoriaTaxasProcesso, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqCentrosCustos(), new BlModuloFinanceiro.CentrosCustoControl());
            #endregion

            #region frm.itpCondPagPadrao
            ConfiguraLoader(frm.itpCondPagPadrao, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqCondPag(), new BlModuloFinanceiro.CondicoesPagamentoControl(), false);
            #endregion

            #region frm.itpItemExameMedico
            // Item search filtered by the type id stored under ID_TIPO_ITENS_EXAMES. If the lookup
            // returned no such key, a new blCnhSystem.Parametros is used in its place so .Valor
            // can be read without a null reference. Whatever that default Valor is then goes to
            // Util.ParseInt.
            ConfiguraLoader(frm.itpItemExameMedico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_EXAMES") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl());
            #endregion

            #region frm.itpItemExamePratico
            ConfiguraLoader(frm.itpItemExamePratico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_EXAMES") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl());
            #endregion

            #region frm.itpItemExamePsicologico
            ConfiguraLoader(frm.itpItemExamePsicologico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_EXAMES") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl());
            #endregion

            #region frm.itpItemExameTeorico
            ConfiguraLoader(frm.itpItemExameTeorico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_EXAMES") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl());
            #endregion

            #region frm.itpTaxaExameTeorico
            // Same filtered item search, keyed on ID_TIPO_ITENS_TAXA.
            ConfiguraLoader(frm.itpTaxaExameTeorico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_TAXA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpTaxaExamePratico
            ConfiguraLoader(frm.itpTaxaExamePratico, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_TAXA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaAutomovel
            // From here through itpItemCursoLegislacao, every item search is filtered by the value
            // of ID_TIPO_ITENS_AULA.
            ConfiguraLoader(frm.itpItemAulaAutomovel, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaMoto
            ConfiguraLoader(frm.itpItemAulaMoto, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaPraticaCaminhao
            ConfiguraLoader(frm.itpItemAulaPraticaCaminhao, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaPraticaOnibus
            ConfiguraLoader(frm.itpItemAulaPraticaOnibus, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaPratica
            ConfiguraLoader(frm.itpItemAulaPratica, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemAulaTeorica
            ConfiguraLoader(frm.itpItemAulaTeorica, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemCursoLegislacao
            ConfiguraLoader(frm.itpItemCursoLegislacao, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_AULA") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpTpItemAula
            // Search over item types with no filter value.
            ConfiguraLoader(frm.itpTpItemAula, new ConfigPesqTipoItem(), new TipoItemControl());
            #endregion

            #region frm.itpFormaPagPadrao
            ConfiguraLoader(frm.itpFormaPagPadrao, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqFormasPagto(), new BlModuloFinanceiro.FormasPagamentoControl());
            #endregion

            #region frm.itpFuncaoInstrPratico
            ConfiguraLoader(frm.itpFuncaoInstrPratico, new ConfigPesqFuncoes(), new FuncoesControl());
            #endregion

            #region frm.itpFuncaoInstrTeorico
            ConfiguraLoader(frm.itpFuncaoInstrTeorico, new ConfigPesqFuncoes(), new FuncoesControl());
            #endregion

            #region frm.itpFuncaoTeoricoPratico
            ConfiguraLoader(frm.itpFuncaoTeoricoPratico, new ConfigPesqFuncoes(), new FuncoesControl());
            #endregion

            #region frm.itpItemDaLadv
            // The only loader given two filter values: the value under ID_TIPO_ITENS_DOCUMENTOS
            // and the value under ID_TP_DOC_LADV. Each is read with the same missing-key handling.
            ConfiguraLoader(frm.itpItemDaLadv, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_DOCUMENTOS") ?? new blCnhSystem.Parametros()).Valor),
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TP_DOC_LADV") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpItemPlanilhaInclusao
            ConfiguraLoader(frm.itpItemPlanilhaInclusao, new ConfigPesqItem(
                    Util.Util.ParseInt((lstParametros.FirstOrDefault(p => p.Chave == "ID_TIPO_ITENS_DOCUMENTOS") ?? new blCnhSystem.Parametros()).Valor)),
                    new ItemControl()
                    );
            #endregion

            #region frm.itpNacionalidadeBrasileira
            ConfiguraLoader(frm.itpNacionalidadeBrasileira, new ConfigPesqNacionalidade(), new NacionalidadesControl());
            #endregion

            #region frm.itpTpItemContrato
            ConfiguraLoader(frm.itpTpItemContrato, new ConfigPesqTipoItem(), new TipoItemControl(), false);
            #endregion

            #region frm.itpTpItemDocs
            ConfiguraLoader(frm.itpTpItemDocs, new ConfigPesqTipoItem(), new TipoItemControl());
            #endregion

            #region frm.itpTpItTaxas
            ConfiguraLoader(frm.itpTpItTaxas, new ConfigPesqTipoItem(), new TipoItemControl());
            #endregion

            #region frm.itpTpItExames
            ConfiguraLoader(frm.itpTpItExames, new ConfigPesqTipoItem(), new TipoItemControl());
            #endregion

            #region frm.itpTpDocDAE
            // Uses BlModuloFinanceiro.TiposDocumentoControl, whereas the biometric and photo
            // document items above use the unqualified TiposDocumentoControl.
            ConfiguraLoader(frm.itpTpDocDAE, new ConfigPesqTipoDocumento(), new BlModuloFinanceiro.TiposDocumentoControl());
            #endregion

            #region frm.itpTpDocLADV
            ConfiguraLoader(frm.itpTpDocLADV, new ConfigPesqTipoDocumento(), new BlModuloFinanceiro.TiposDocumentoControl());
            #endregion

            #region frm.itpLocBxPadraoProcesso
            ConfiguraLoader(frm.itpLocBxPadraoProcesso, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqLocaisBaixa(), new BlModuloFinanceiro.LocaisBaixaControl());
            #endregion

            #region frm.itpLocalBaixaPadraoVeiculo
            ConfiguraLoader(frm.itpLocalBaixaPadraoVeiculo, new BlModuloFinanceiro.ConfigPesqs.ConfigPesqLocaisBaixa(), new BlModuloFinanceiro.LocaisBaixaControl());
            #endregion

            #region frm.itpIPSndDetran
            // Plain-text pattern: a mandatory CRIARTextBox limited to 20 characters, with the text
            // stored as typed.
            frm.itpIPSndDetran.ControlChild = GetTextBoxDefault(frm.itpIPSndDetran.Chave, 20);
            frm.itpIPSndDetran.CarregaControle = (p) => { ((CRIARTextBox)frm.itpIPSndDetran.ControlChild).Text = p; };
            frm.itpIPSndDetran.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARTextBox)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpMaxAlExamePrat
            frm.itpMaxAlExamePrat.ControlChild = GetMaskedBoxDefault(frm.itpMaxAlExamePrat.Chave, "99");
            frm.itpMaxAlExamePrat.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpMaxAlExamePrat.ControlChild).Text = p; };
            frm.itpMaxAlExamePrat.CarregaValor = (p) => 
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpCapacidadeMaxSala
            frm.itpCapacidadeMaxSala.ControlChild = GetMaskedBoxDefault(frm.itpCapacidadeMaxSala.Chave, "99");
            frm.itpCapacidadeMaxSala.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpCapacidadeMaxSala.ControlChild).Text = p; };
            frm.itpCapacidadeMaxSala.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpMaxAlnExamTeo
            frm.itpMaxAlnExamTeo.ControlChild = GetMaskedBoxDefault(frm.itpMaxAlnExamTeo.Chave, "99");
            frm.itpMaxAlnExamTeo.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpMaxAlnExamTeo.ControlChild).Text = p; };
            frm.itpMaxAlnExamTeo.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpNumCarneValAula
            // Same text pattern, limited to 10 characters.
            frm.itpNumCarneValAula.ControlChild = GetTextBoxDefault(frm.itpNumCarneValAula.Chave, 10);
            frm.itpNumCarneValAula.CarregaControle = (p) => { ((CRIARTextBox)frm.itpNumCarneValAula.ControlChild).Text = p; };
            frm.itpNumCarneValAula.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARTextBox)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpQtdMaxAulas
            frm.itpQtdMaxAulas.ControlChild = GetMaskedBoxDefault(frm.itpQtdMaxAulas.Chave, "99");
            frm.itpQtdMaxAulas.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpQtdMaxAulas.ControlChild).Text = p; };
            frm.itpQtdMaxAulas.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoAntAbrirAula
            // The only masked field created with Obrigatorio false; the others take the default of
            // true.
            frm.itpTempoAntAbrirAula.ControlChild = GetMaskedBoxDefault(frm.itpTempoAntAbrirAula.Chave, "99", false);
            frm.itpTempoAntAbrirAula.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoAntAbrirAula.ControlChild).Text = p; };
            frm.itpTempoAntAbrirAula.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoAulaPratica
            frm.itpTempoAulaPratica.ControlChild = GetMaskedBoxDefault(frm.itpTempoAulaPratica.Chave, "999");
            frm.itpTempoAulaPratica.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoAulaPratica.ControlChild).Text = p; };
            frm.itpTempoAulaPratica.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoAulaSimulador
            frm.itpTempoAulaSimulador.ControlChild = GetMaskedBoxDefault(frm.itpTempoAulaSimulador.Chave, "999");
            frm.itpTempoAulaSimulador.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoAulaSimulador.ControlChild).Text = p; };
            frm.itpTempoAulaSimulador.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoAulaTeorica
            frm.itpTempoAulaTeorica.ControlChild = GetMaskedBoxDefault(frm.itpTempoAulaTeorica.Chave, "999");
            frm.itpTempoAulaTeorica.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoAulaTeorica.ControlChild).Text = p; };
            frm.itpTempoAulaTeorica.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoMaximoAbrirAula
            frm.itpTempoMaximoAbrirAula.ControlChild = GetMaskedBoxDefault(frm.itpTempoMaximoAbrirAula.Chave, "999");
            frm.itpTempoMaximoAbrirAula.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoMaximoAbrirAula.ControlChild).Text = p; };
            frm.itpTempoMaximoAbrirAula.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpTempoMaximoEncerramentoAulas
            frm.itpTempoMaximoEncerramentoAulas.ControlChild = GetMaskedBoxDefault(frm.itpTempoMaximoEncerramentoAulas.Chave, "999");
            frm.itpTempoMaximoEncerramentoAulas.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpTempoMaximoEncerramentoAulas.ControlChild).Text = p; };
            frm.itpTempoMaximoEncerramentoAulas.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpHorarioPrimeiraAula
            frm.itpHorarioPrimeiraAula.ControlChild = GetMaskedBoxDefault(frm.itpHorarioPrimeiraAula.Chave, "99");
            frm.itpHorarioPrimeiraAula.CarregaControle = (p) => { ((CRIARMaskEdit)frm.itpHorarioPrimeiraAula.ControlChild).Text = p; };
            frm.itpHorarioPrimeiraAula.CarregaValor = (p) =>
            {
                ((ItemParametro)p).AtribuiValor(((CRIARMaskEdit)((ItemParametro)p).ControlChild).Text);
            };
            #endregion

            #region frm.itpConcluirProcessoCertificado
            frm.itpConcluirProcessoCertificado.ControlChild = GetRadioSimNao();
            frm.itpConcluirProcessoCertificado.CarregaControle = CarregaRadioSimNaoConcluirProcCertificado;
            frm.itpConcluirProcessoCertificado.CarregaValor = CarregaValorSimNao;
            #endregion

            #region frm.itpTipoRecibo
            // Receipt type: index 0 (Normal) is N, index 1 (Papel Timbrado) is P, and index 2
            // (Impressora térmica) is T. These radios also toggle itpImprimeItensRecibo through
            // radiosTipoReciboChanged_CheckedChanged.
            frm.itpTipoRecibo.ControlChild = GetRadioTipoRecibo("Normal", "Papel Timbrado", "Impressora térmica");
            frm.itpTipoRecibo.CarregaControle = CarregaRadioTipoRecibo;
            frm.itpTipoRecibo.CarregaValor = CarregaValorTipoRecibo;
            #endregion
            #endregion
        }

        /// <summary>
        /// Gives an item a LoaderForeignNew built from the search configuration and the item's
        /// Chave. The load delegate is CarregaLoader.Carrega, bound to the given controller, the
        /// form and that same loader instance, so the loader created here is the one filled when a
        /// stored value is shown. The read delegate is CarregaValorLoading. Obrigatorio defaults to
        /// true and is passed on to the loader.
        /// </summary>
        public void ConfiguraLoader(ItemParametro Controle, ListaPesquisas.IConfiguracaoPesquisa cfgPesq, BLBase.ControlMaster Controler, bool Obrigatorio = true)
        {
            Controle.ControlChild = GetLoaderDefault(cfgPesq, Controle.Chave, Obrigatorio);
            Controle.CarregaControle = new CarregaLoader(Controler, frm, (LoaderForeignNew)Controle.ControlChild).Carrega;
            Controle.CarregaValor = CarregaValorLoading;
        }

        /// <summary>
        /// Yes/No loader for itpPossuiIntegracao. S checks Sim and N checks Não. Any other text,
        /// for example x, leaves both unchecked, and CarregaValorSimNao later reads that state as
        /// N. The comparison uses p.ToUpper(), so lowercase s and n also match, and p must not be
        /// null. The other CarregaRadioSimNao* methods follow the same rule for their own items.
        /// </summary>
        private void CarregaRadioSimNaoIntegracao(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPossuiIntegracao.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPossuiIntegracao.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoAulaDiaExame(string p)
        {
            ((RadioButton)((GroupBox)frm.itpCriarAulaDiaExame.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpCriarAulaDiaExame.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoBloquearItens(string p)
        {
            ((RadioButton)((GroupBox)frm.itpBloquearItens.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpBloquearItens.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoBloquearItensPacoteGerPacote(string p)
        {
            ((RadioButton)((GroupBox)frm.itpBloquearItensGerPacote.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpBloquearItensGerPacote.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoFiltrarInstrutor(string p)
        {
            ((RadioButton)((GroupBox)frm.itpFiltrarInstrutor.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpFiltrarInstrutor.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoObrigatoriedade(string p)
        {
            ((RadioButton)((GroupBox)frm.itpObrigatoriedade.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpObrigatoriedade.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoItensRecibo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpItensRecibo.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpItensRecibo.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoAulasExcedentes(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteAulasExcedentes.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteAulasExcedentes.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoAulasDomingos(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteAulasDomingos.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteAulasDomingos.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoExameSemAgendamento(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemAgendamento.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemAgendamento.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoExameSemTaxa(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemTaxa.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemTaxa.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoExameSemCertificado(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemCertificado.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteExameSemCertificado.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoExameComParcelaAberta(string p)
        {
            ((RadioButton)((GroupBox)frm.itpPermiteExameComParcelaAberta.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpPermiteExameComParcelaAberta.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoFeriado(string p)
        {
            ((RadioButton)((GroupBox)frm.itpFeriados.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpFeriados.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        /// <summary>
        /// Vehicle group: S, D and P check index 0, 1 and 2 respectively. Any other letter leaves
        /// all three unchecked, which CarregaValorVeiculoExame then reads as P.
        /// </summary>
        private void CarregaRadioSimDiaPeriodoVeiculoExame(string p)
        {
            ((RadioButton)((GroupBox)frm.itpVeiculoExame.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpVeiculoExame.ControlChild).Controls[1]).Checked = p.ToUpper() == "D";
            ((RadioButton)((GroupBox)frm.itpVeiculoExame.ControlChild).Controls[2]).Checked = p.ToUpper() == "P";
        }

        private void CarregaRadioSimNaoAulaMesmoTempo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpAulaMesmoTempo.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpAulaMesmoTempo.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoUtilizaAulaAutomaticamente(string p)
        {
            ((RadioButton)((GroupBox)frm.itpUtilizaAulaAutomaticamente.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpUtilizaAulaAutomaticamente.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoRecibo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpImprimirRecibo.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpImprimirRecibo.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoTituloExclusivo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpTituloDataRetroativoExclusivo.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpTituloDataRetroativoExclusivo.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoValidaProcesso(string p)
        {
            ((RadioButton)((GroupBox)frm.itpValidaEtapaServico.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpValidaEtapaServico.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoBiometria(string p)
        {
            ((RadioButton)((GroupBox)frm.itpCapturaBiometria.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpCapturaBiometria.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoConcluirProcCertificado(string p)
        {
            ((RadioButton)((GroupBox)frm.itpConcluirProcessoCertificado.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpConcluirProcessoCertificado.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        /// <summary>
        /// Receipt group: N, P and T check index 0, 1 and 2 respectively. Setting Checked raises
        /// CheckedChanged only when the value actually changes. Loading P moves the check off
        /// Normal and so enables itpImprimeItensRecibo. Loading N onto the initial state changes
        /// nothing, so that item's Enabled stays as it was.
        /// </summary>
        private void CarregaRadioTipoRecibo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpTipoRecibo.ControlChild).Controls[0]).Checked = p.ToUpper() == "N";
            ((RadioButton)((GroupBox)frm.itpTipoRecibo.ControlChild).Controls[1]).Checked = p.ToUpper() == "P";
            ((RadioButton)((GroupBox)frm.itpTipoRecibo.ControlChild).Controls[2]).Checked = p.ToUpper() == "T";
        }

        private void CarregaRadioSimNaoOSAutomatico(string p)
        {
            ((RadioButton)((GroupBox)frm.itpGeraOSAutomatico.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpGeraOSAutomatico.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoImprimeItensRecibo(string p)
        {
            ((RadioButton)((GroupBox)frm.itpImprimeItensRecibo.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpImprimeItensRecibo.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        private void CarregaRadioSimNaoAvisaVencimentoRegistroInstrutor(string p)
        {
            ((RadioButton)((GroupBox)frm.itpAvisaVencimentoRegistroInstrutor.ControlChild).Controls[0]).Checked = p.ToUpper() == "S";
            ((RadioButton)((GroupBox)frm.itpAvisaVencimentoRegistroInstrutor.ControlChild).Controls[1]).Checked = p.ToUpper() == "N";
        }

        /// <summary>
        /// Shared reader for all Yes/No items. It receives the ItemParametro and stores S when the
        /// Sim radio at index 0 is checked, and N otherwise. A group with neither radio checked is
        /// therefore saved as N.
        /// </summary>
        private void CarregaValorSimNao(Control ctl)
        {
            ItemParametro itpm = (ItemParametro)ctl;
            itpm.AtribuiValor(((RadioButton)((GroupBox)itpm.ControlChild).Controls[0]).Checked ? "S" : "N");
        }

        /// <summary>
        /// Reads the receipt group in index order: Normal gives N, Papel Timbrado gives P, and
        /// anything else, including no radio checked, gives T.
        /// </summary>
        private void CarregaValorTipoRecibo(Control ctl)
        {
            ItemParametro itpm = ((ItemParametro)ctl);
            if (((RadioButton)((GroupBox)itpm.ControlChild).Controls[0]).Checked)
                itpm.AtribuiValor("N");
            else
            {
                if (((RadioButton)((GroupBox)itpm.ControlChild).Controls[1]).Checked)
                    itpm.AtribuiValor("P");
                else
                    itpm.AtribuiValor("T");
            }
        }

        /// <summary>
        /// Same cascade for the vehicle group: index 0 gives S, index 1 gives D, otherwise P, so a
        /// group with no radio checked is saved as P.
        /// </summary>
        private void CarregaValorVeiculoExame(Control ctl)
        {
            ItemParametro itpm = ((ItemParametro)ctl);
            if (((RadioButton)((GroupBox)itpm.ControlChild).Controls[0]).Checked)
                itpm.AtribuiValor("S");
            else
            {
                if (((RadioButton)((GroupBox)itpm.ControlChild).Controls[1]).Checked)
                    itpm.AtribuiValor("D");
                else
                    itpm.AtribuiValor("P");
            }
        }

        /// <summary>
        /// Stores the loader's Codigo as text. Codigo 0 means nothing is selected and is stored as
        /// an empty string; for example, Codigo 15 is stored as 15.
        /// </summary>
        private void CarregaValorLoading(Control p)
        {
            LoaderForeignNew lfn = ((LoaderForeignNew)((ItemParametro)p).ControlChild);
            ((ItemParametro)p).AtribuiValor(lfn.Codigo == 0 ? string.Empty : lfn.Codigo.ToString());
        }

        /// <summary>
        /// Builds the two-radio Yes/No group: Sim is added first and starts checked, Não second.
        /// Those positions are what the CarregaRadioSimNao* methods and CarregaValorSimNao index. A
        /// new group is built on every call because a control can have only one parent.
        /// </summary>
        private Control GetRadioSimNao()
        {
            GroupBox grp = new GroupBox() { Visible = true, Dock = DockStyle.Fill };
            // grp_Resize positions exactly Controls[0] and Controls[1], matching the two 45-pixel
            // radios added here.
            grp.Resize += grp_Resize;
            RadioButton rdSim = new RadioButton() { Checked = true, Text = "Sim", Width = 45 };
            RadioButton rdNao = new RadioButton() { Checked = false, Text = "Não", Width = 45 };
            grp.Controls.Add(rdSim);
            grp.Controls.Add(rdNao);
            return grp;
        }

        /// <summary>
        /// Two-radio group like GetRadioSimNao, but with labels supplied by the caller and
        /// 100-pixel radios; the first radio starts checked.
        /// </summary>
        private Control GetRadio(string valor1, string valor2)
        {
            GroupBox grp = new GroupBox() { Visible = true, Dock = DockStyle.Fill };
            grp.Resize += grp_Resize;
            RadioButton rdSim = new RadioButton() { Checked = true, Text = valor1, Width = 100 };
            RadioButton rdNao = new RadioButton() { Checked = false, Text = valor2, Width = 100 };
            grp.Controls.Add(rdSim);
            grp.Controls.Add(rdNao);
            return grp;
        }

        /// <summary>
        /// Three radios with widths 90, 180 and 215 to suit the set positions in grp_Resize3. They
        /// share one GroupBox, so checking one radio clears the others.
        /// </summary>
        private Control GetRadioVeiculoExame(string valor1, string valor2, string valor3)
        {
            GroupBox grp = new GroupBox() { Visible = true, Dock = DockStyle.Fill };
            grp.Resize += grp_Resize3;
            RadioButton rdSim = new RadioButton() { Checked = true, Text = valor1, Width = 90 };
            RadioButton rdNao = new RadioButton() { Checked = false, Text = valor2, Width = 180 };
            RadioButton rdPeriodo = new RadioButton() { Checked = false, Text = valor3, Width = 215 };
            grp.Controls.Add(rdSim);
            grp.Controls.Add(rdNao);
            grp.Controls.Add(rdPeriodo);
            return grp;
        }

        /// <summary>
        /// Receipt-type group in which all three radios get radiosTipoReciboChanged_CheckedChanged.
        /// Checked = true is set in the initializer before the handler is attached, so building the
        /// group does not run the handler.
        /// </summary>
        private Control GetRadioTipoRecibo(string valor1, string valor2, string valor3)
        {
            GroupBox grp = new GroupBox() { Visible = true, Dock = DockStyle.Fill };
            grp.Resize += grp_Resize2;
            RadioButton rdSim = new RadioButton() { Checked = true, Text = valor1, Width = 100 };
            rdSim.CheckedChanged += radiosTipoReciboChanged_CheckedChanged;
            RadioButton rdNao = new RadioButton() { Checked = false, Text = valor2, Width = 100 };
            rdNao.CheckedChanged += radiosTipoReciboChanged_CheckedChanged;
            RadioButton rdPeriodo = new RadioButton() { Checked = false, Text = valor3, Width = 150 };
            rdPeriodo.CheckedChanged += radiosTipoReciboChanged_CheckedChanged;
            grp.Controls.Add(rdSim);
            grp.Controls.Add(rdNao);
            grp.Controls.Add(rdPeriodo);
            return grp;
        }

        /// <summary>
        /// Enables itpImprimeItensRecibo only while Papel Timbrado (index 1) is checked. The
        /// handler runs for both the radio losing the check and the one gaining it, and it reads
        /// the group state each time, so the outcome is the same whichever event fires last.
        /// </summary>
        private void radiosTipoReciboChanged_CheckedChanged(object sender, EventArgs e)
        {
            frm.itpImprimeItensRecibo.Enabled = ((RadioButton)((GroupBox)frm.itpTipoRecibo.ControlChild).Controls[1]).Checked;
        }

        /// <summary>
        /// Creates a loader bound to the item's key, records whether it is required, and gives it
        /// the form's user and program ids. It is anchored to stretch horizontally with its parent
        /// and made 3 pixels taller than its default height.
        /// </summary>
        private Control GetLoaderDefault(ListaPesquisas.IConfiguracaoPesquisa cfgPesq, string Property, bool Obrigatorio)
        {
            LoaderForeignNew retorno = new LoaderForeignNew()
            {
                ConfigPesquisa = cfgPesq,
                Property = Property,
                Obrigatorio = Obrigatorio
            };
            retorno.setIdUsuario(frm._id_usuario);
            retorno.setIdPrograma(frm.id_programa);

            retorno.Height += 3;
            retorno.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            return retorno;
        }

        /// <summary>
        /// Text editor bound to the key; every text field built by this method is mandatory.
        /// </summary>
        private Control GetTextBoxDefault(string Property, int MaxLength)
        {
            return new CRIARTextBox()
            {
                Visible = true,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Property = Property,
                MaxLength = MaxLength,
                Obrigatorio = true
            };
            
        }

        /// <summary>
        /// Masked editor bound to the key, using a space as its prompt character; it is mandatory
        /// unless the caller passes false.
        /// </summary>
        private Control GetMaskedBoxDefault(string Property, string Mascara, bool Obrigatorio = true)
        {
            return new CRIARMaskEdit()
            {
                Visible = true,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Property = Property,
                Mascara = Mascara,
                Obrigatorio = Obrigatorio,
                PromptChar = ' '
            };
        }

        /// <summary>
        /// Builds a panel with a 15-point Alt+ label docked on the left and, next to it, an
        /// optional one-character text box bound to Property. The text box is kept in the panel's
        /// Tag so callers can reach it without searching the panel's children.
        /// </summary>
        private Control GetComponenteAtalho(string Property)
        {
            Panel retorno = new Panel() 
            {
                Dock = DockStyle.Fill,
                Visible = true
            };

            CRIARLabel lblAlt = new CRIARLabel();
            lblAlt.Text = "Alt+";
            lblAlt.TextAlignment = ContentAlignment.MiddleCenter;
            lblAlt.Visible = true;
            lblAlt.Font = new Font(lblAlt.Font.FontFamily, 15);

            CRIARTextBox txt = new CRIARTextBox();
            txt.Visible = true;
            txt.MaxLength = 1;
            txt.Property = Property;

            retorno.Controls.Add(txt);
            retorno.Controls.Add(lblAlt);

            lblAlt.Dock = DockStyle.Left;
            txt.Obrigatorio = false;
            txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.Top = 16;
            txt.SendToBack();
            lblAlt.BringToFront();
            txt.Width = 40;
            // The text box is placed 5 pixels past the label's right edge; for example, a
            // 40-pixel-wide label puts it at Left 45.
            txt.Left = lblAlt.Width + 5;
            retorno.Tag = txt;

            return retorno; ;
        }

        /// <summary>
        /// Replaces Agr's list with one (Chave, Valor) pair per mandatory item, in Parametros
        /// order; optional items are left out. A new list is made on each call, so pairs from an
        /// earlier failed save do not pile up.
        /// </summary>
        private void CarregaAgregacao()
        {
            Agr.lstChaveValores = new List<KeyValuePair<string, string>>();
            foreach (ItemParametro itpm in Parametros.Where(p => p.Obrigatorio))
            {
                Agr.lstChaveValores.Add(new KeyValuePair<string, string>(itpm.Chave, itpm.Valor));
            }
        }

        /// <summary>
        /// Returns true only if every item passes its own isValid. It stops at the first failure,
        /// so later items are not checked on that call, and an empty Parametros counts as valid.
        /// </summary>
        private bool isValid()
        {
            foreach (ItemParametro itpm in Parametros)
            {
                if (!itpm.isValid())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Centres both radios vertically, with Sim 5 pixels from the left edge and Não 5 pixels
        /// from the right. For a group 200 wide and 40 high holding 45-wide radios 20 high, both
        /// get Top 40/2 - 20/2 = 10, and Não gets Left 200 - 45 - 5 = 150. Integer division drops
        /// any odd half. Only Controls[0] and [1] are used, so this handler suits the two-radio
        /// groups.
        /// </summary>
        private void grp_Resize(object sender, EventArgs e)
        {
            GroupBox grp = (GroupBox)sender;
            grp.Controls[0].Top = grp.Height / 2 - grp.Controls[0].Height / 2;
            grp.Controls[0].Left = 5;
            grp.Controls[1].Top = grp.Height / 2 - grp.Controls[1].Height / 2;
            grp.Controls[1].Left = grp.Width - grp.Controls[1].Width - 5;
        }

        /// <summary>
        /// Two-row layout for the receipt group. Normal sits at Left 5 and Papel Timbrado flush
        /// with the right edge, both on the row at Top 7, with Impressora térmica alone on the row
        /// at Top 27. It reads Controls[2], so the group must hold all three radios.
        /// </summary>
        private void grp_Resize2(object sender, EventArgs e)
        {
            GroupBox grp = (GroupBox)sender;
            grp.Controls[0].Top = 7;
            grp.Controls[0].Left = 5;
            grp.Controls[1].Top = 7;
            grp.Controls[1].Left = grp.Width - grp.Controls[1].Width;
            grp.Controls[2].Top = 27;
            grp.Controls[2].Left = 5;
        }

        /// <summary>
        /// Layout for the vehicle group with set positions. The second radio starts at Left 95,
        /// which is the first radio's Left 5 plus its width of 90, so the two sit side by side. The
        /// 215-wide third radio goes alone on the row at Top 27.
        /// </summary>
        private void grp_Resize3(object sender, EventArgs e)
        {
            GroupBox grp = (GroupBox)sender;
            grp.Controls[0].Top = 7;
            grp.Controls[0].Left = 5;
            grp.Controls[1].Top = 7;
            grp.Controls[1].Left = 95;
            grp.Controls[2].Top = 27;
            grp.Controls[2].Left = 5;
        }

        /// <summary>
        /// Save path shared by the button and F2. Error markers are cleared first so only this
        /// attempt's errors show. If any item is invalid, nothing is written: the mandatory items'
        /// pairs are collected, a warning is shown, and AtribuiErros receives the form, AgrCtl and
        /// Agr.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            LimpaErros(frm);

            if (!isValid())
            {
                CarregaAgregacao();
                Notf.ShowNtf(TipoNotificacao.Warning);
                AtribuiErros(frm, AgrCtl, Agr);
                return;
            }
            try
            {
                // Every item, mandatory or not, has IdOperador set to the logged operator's id
                // just before its Gravar call.
                foreach (ItemParametro itpm in Parametros)
                {
                    itpm.IdOperador = frm._id_oper_logado;
                    itpm.Gravar();
                }

                // Reached only when every item's Gravar returned without throwing.
                Notf.ShowNtf(TipoNotificacao.Sucess);
            }
            catch
            {
                // Any exception from an item's Gravar ends the loop and is not rethrown; the user
                // sees the same warning as for a validation failure. Items processed before the
                // failing one are not undone here.
                Notf.ShowNtf(TipoNotificacao.Warning);
            }
        }
    }
}
