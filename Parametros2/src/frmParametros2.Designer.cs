namespace Parametros2
{
    partial class frmParametros2
    {
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        internal NorviTro.CRIARButton btnSalvar;
        internal NorviTro.CRIARButton btnFechar;
        internal System.Windows.Forms.TabControl tbParametros;
        internal System.Windows.Forms.TabPage tbpAulas;
        internal System.Windows.Forms.TabPage tpgAdministrativos;
        internal System.Windows.Forms.TabPage tpgFinanceiros;
        internal System.Windows.Forms.TabPage tpgProcessos;
        internal ProjectControlsCnhSystem.ItemParametro itpPossuiIntegracao;
        internal ProjectControlsCnhSystem.ItemParametro itpArtefatoBiometriaCliente;
        internal ProjectControlsCnhSystem.ItemParametro itpTpDocBioInstr;
        internal ProjectControlsCnhSystem.ItemParametro itpTpDocTempBioInstr;
        internal ProjectControlsCnhSystem.ItemParametro itpTpDocTempBioCli;
        internal ProjectControlsCnhSystem.ItemParametro itpDocFotoCliente;
        internal ProjectControlsCnhSystem.ItemParametro itpCCPadraoRProc;
        internal ProjectControlsCnhSystem.ItemParametro itpCategoriaTaxasProcesso;
        internal ProjectControlsCnhSystem.ItemParametro itpCondPagPadrao;

        internal ProjectControlsCnhSystem.ItemParametro itpItemExameMedico;
        internal ProjectControlsCnhSystem.ItemParametro itpItemExamePratico;
        internal ProjectControlsCnhSystem.ItemParametro itpItemExamePsicologico;
        internal ProjectControlsCnhSystem.ItemParametro itpItemExameTeorico;

        internal ProjectControlsCnhSystem.ItemParametro itpFormaPagPadrao;
        internal ProjectControlsCnhSystem.ItemParametro itpFuncaoInstrPratico;
        internal ProjectControlsCnhSystem.ItemParametro itpFuncaoInstrTeorico;

        internal ProjectControlsCnhSystem.ItemParametro itpItemDaLadv;
        internal ProjectControlsCnhSystem.ItemParametro itpItemPlanilhaInclusao;
        internal ProjectControlsCnhSystem.ItemParametro itpNacionalidadeBrasileira;
        internal ProjectControlsCnhSystem.ItemParametro itpTpItemContrato;
        internal ProjectControlsCnhSystem.ItemParametro itpTpItemDocs;
        internal ProjectControlsCnhSystem.ItemParametro itpTpItExames;
        internal ProjectControlsCnhSystem.ItemParametro itpTpItTaxas;
        internal ProjectControlsCnhSystem.ItemParametro itpTpDocDAE;
        internal ProjectControlsCnhSystem.ItemParametro itpTpDocLADV;

        private System.Windows.Forms.Panel pnlBOt;

        internal ProjectControlsCnhSystem.ItemParametro itpIPSndDetran;
        internal ProjectControlsCnhSystem.ItemParametro itpNumCarneValAula;
        internal ProjectControlsCnhSystem.ItemParametro itpQtdMaxAulas;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoAntAbrirAula;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoAulaPratica;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoAulaTeorica;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoMaximoAbrirAula;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoMaximoEncerramentoAulas;
        internal ProjectControlsCnhSystem.ItemParametro itpValidaEtapaServico;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoSessaoUsuarioInativo;
        internal ProjectControlsCnhSystem.ItemParametro itpImprimirRecibo;
        internal ProjectControlsCnhSystem.ItemParametro itpLocBxPadraoProcesso;
        internal ProjectControlsCnhSystem.ItemParametro itpLocalBaixaPadraoVeiculo;

        internal ProjectControlsCnhSystem.ItemParametro itpCapturaBiometria;

        internal ProjectControlsCnhSystem.ItemParametro itpFuncaoTeoricoPratico;
        
        internal ProjectControlsCnhSystem.ItemParametro itpPermiteAulasExcedentes;

        internal ProjectControlsCnhSystem.ItemParametro itpTituloDataRetroativoExclusivo;

        internal ProjectControlsCnhSystem.ItemParametro itpGeraOSAutomatico;

        internal ProjectControlsCnhSystem.ItemParametro itpConcluirProcessoCertificado;
        internal System.Windows.Forms.TabPage tpgProcessos2;
        internal ProjectControlsCnhSystem.ItemParametro itpPermiteExameSemAgendamento;
        internal ProjectControlsCnhSystem.ItemParametro itpMaxAlnExamTeo;
        internal ProjectControlsCnhSystem.ItemParametro itpMaxAlExamePrat;
        internal ProjectControlsCnhSystem.ItemParametro itpPermiteExameSemCertificado;
        internal ProjectControlsCnhSystem.ItemParametro itpTaxaExameTeorico;
        internal ProjectControlsCnhSystem.ItemParametro itpPermiteExameSemTaxa;
        internal ProjectControlsCnhSystem.ItemParametro itpTaxaExamePratico;

        internal ProjectControlsCnhSystem.ItemParametro itpPermiteExameComParcelaAberta;
        internal ProjectControlsCnhSystem.ItemParametro itpAvisaVencimentoRegistroInstrutor;
        internal ProjectControlsCnhSystem.ItemParametro itpAulaMesmoTempo;
        internal ProjectControlsCnhSystem.ItemParametro itpTipoRecibo;
        internal ProjectControlsCnhSystem.ItemParametro itpUtilizaAulaAutomaticamente;
        internal ProjectControlsCnhSystem.ItemParametro itpImprimeItensRecibo;
        private System.Windows.Forms.TabPage tbpAulasItems;
        internal ProjectControlsCnhSystem.ItemParametro itpItemCursoLegislacao;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaTeorica;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaPraticaOnibus;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaPraticaCaminhao;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaMoto;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaAutomovel;
        internal ProjectControlsCnhSystem.ItemParametro itpItemAulaPratica;
        internal ProjectControlsCnhSystem.ItemParametro itpTpItemAula;
        private System.Windows.Forms.TabPage tbpConfigMapas;
        internal ProjectControlsCnhSystem.ItemParametro itpHorarioPrimeiraAula;
        internal ProjectControlsCnhSystem.ItemParametro itpPermiteAulasDomingos;
        internal ProjectControlsCnhSystem.ItemParametro itpFeriados;
        internal ProjectControlsCnhSystem.ItemParametro itpCapacidadeMaxSala;
        internal ProjectControlsCnhSystem.ItemParametro itpCapMapaAula;
        internal ProjectControlsCnhSystem.ItemParametro itpVeiculoExame;
        internal ProjectControlsCnhSystem.ItemParametro itpPorcentagemMaximaDescontoProcesso;
        internal ProjectControlsCnhSystem.ItemParametro itpObrigatoriedade;
        internal ProjectControlsCnhSystem.ItemParametro itpCriarAulaDiaExame;
        internal ProjectControlsCnhSystem.ItemParametro itpTempoAulaSimulador;
        internal ProjectControlsCnhSystem.ItemParametro itpItensRecibo;
        internal ProjectControlsCnhSystem.ItemParametro itpBloquearItens;
        internal ProjectControlsCnhSystem.ItemParametro itpBloquearItensGerPacote;
        internal ProjectControlsCnhSystem.ItemParametro itpFiltrarInstrutor;

        void InitializeComponent()
        {
            this.btnSalvar = new NorviTro.CRIARButton();
            this.btnFechar = new NorviTro.CRIARButton();
            this.tbParametros = new System.Windows.Forms.TabControl();
            this.tbpAulas = new System.Windows.Forms.TabPage();
            this.itpUtilizaAulaAutomaticamente = new ProjectControlsCnhSystem.ItemParametro();
            this.itpAulaMesmoTempo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoMaximoEncerramentoAulas = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoMaximoAbrirAula = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoAulaTeorica = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoAulaSimulador = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoAulaPratica = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPermiteAulasExcedentes = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoAntAbrirAula = new ProjectControlsCnhSystem.ItemParametro();
            this.itpQtdMaxAulas = new ProjectControlsCnhSystem.ItemParametro();
            this.itpNumCarneValAula = new ProjectControlsCnhSystem.ItemParametro();
            this.tbpConfigMapas = new System.Windows.Forms.TabPage();
            this.itpCriarAulaDiaExame = new ProjectControlsCnhSystem.ItemParametro();
            this.itpHorarioPrimeiraAula = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPermiteAulasDomingos = new ProjectControlsCnhSystem.ItemParametro();
            this.itpVeiculoExame = new ProjectControlsCnhSystem.ItemParametro();
            this.itpFeriados = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCapacidadeMaxSala = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCapMapaAula = new ProjectControlsCnhSystem.ItemParametro();
            this.tbpAulasItems = new System.Windows.Forms.TabPage();
            this.itpTpItemAula = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemCursoLegislacao = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaTeorica = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaPraticaOnibus = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaPraticaCaminhao = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaMoto = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaAutomovel = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemAulaPratica = new ProjectControlsCnhSystem.ItemParametro();

            this.tpgAdministrativos = new System.Windows.Forms.TabPage();
            this.itpObrigatoriedade = new ProjectControlsCnhSystem.ItemParametro();
            this.itpAvisaVencimentoRegistroInstrutor = new ProjectControlsCnhSystem.ItemParametro();
            this.itpGeraOSAutomatico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpFuncaoTeoricoPratico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCapturaBiometria = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTempoSessaoUsuarioInativo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpIPSndDetran = new ProjectControlsCnhSystem.ItemParametro();
            this.itpNacionalidadeBrasileira = new ProjectControlsCnhSystem.ItemParametro();
            this.itpFuncaoInstrTeorico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpFuncaoInstrPratico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpDocTempBioInstr = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpDocTempBioCli = new ProjectControlsCnhSystem.ItemParametro();
            this.itpDocFotoCliente = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpDocBioInstr = new ProjectControlsCnhSystem.ItemParametro();
            this.itpArtefatoBiometriaCliente = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPossuiIntegracao = new ProjectControlsCnhSystem.ItemParametro();
            this.tpgFinanceiros = new System.Windows.Forms.TabPage();
            this.itpItensRecibo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpImprimeItensRecibo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTipoRecibo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTituloDataRetroativoExclusivo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpLocalBaixaPadraoVeiculo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpLocBxPadraoProcesso = new ProjectControlsCnhSystem.ItemParametro();
            this.itpImprimirRecibo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpFormaPagPadrao = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCondPagPadrao = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCategoriaTaxasProcesso = new ProjectControlsCnhSystem.ItemParametro();
            this.itpCCPadraoRProc = new ProjectControlsCnhSystem.ItemParametro();
            this.tpgProcessos = new System.Windows.Forms.TabPage();
            this.itpBloquearItensGerPacote = new ProjectControlsCnhSystem.ItemParametro();
            this.itpBloquearItens = new ProjectControlsCnhSystem.ItemParametro();
            this.itpConcluirProcessoCertificado = new ProjectControlsCnhSystem.ItemParametro();
            this.itpValidaEtapaServico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpDocLADV = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpDocDAE = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpItTaxas = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpItExames = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpItemDocs = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPorcentagemMaximaDescontoProcesso = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTpItemContrato = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemPlanilhaInclusao = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemDaLadv = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemExameTeorico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemExamePsicologico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemExamePratico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpItemExameMedico = new ProjectControlsCnhSystem.ItemParametro();
            this.tpgProcessos2 = new System.Windows.Forms.TabPage();
            this.itpPermiteExameComParcelaAberta = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTaxaExamePratico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpTaxaExameTeorico = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPermiteExameSemTaxa = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPermiteExameSemCertificado = new ProjectControlsCnhSystem.ItemParametro();
            this.itpMaxAlnExamTeo = new ProjectControlsCnhSystem.ItemParametro();
            this.itpMaxAlExamePrat = new ProjectControlsCnhSystem.ItemParametro();
            this.itpPermiteExameSemAgendamento = new ProjectControlsCnhSystem.ItemParametro();
            this.pnlBOt = new System.Windows.Forms.Panel();
            this.itpFiltrarInstrutor = new ProjectControlsCnhSystem.ItemParametro();
            this.groupBox1.SuspendLayout();
            this.tbParametros.SuspendLayout();
            this.tbpAulas.SuspendLayout();
            this.tbpConfigMapas.SuspendLayout();
            this.tbpAulasItems.SuspendLayout();
            this.tpgAdministrativos.SuspendLayout();
            this.tpgFinanceiros.SuspendLayout();
            this.tpgProcessos.SuspendLayout();
            this.tpgProcessos2.SuspendLayout();
            this.pnlBOt.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbParametros);
            this.groupBox1.Controls.Add(this.pnlBOt);
            this.groupBox1.Size = new System.Drawing.Size(1067, 500);
            this.groupBox1.TabIndex = 0;
            //
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(957, 1);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvar.BackColor = System.Drawing.Color.Transparent;
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSalvar.Id = "93df1d59-8a57-4e51-afce-d878446482fc";
            this.btnSalvar.Image = global::Parametros2.Properties.Resources.save2;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(8, 9);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.OPEN = false;
            this.btnSalvar.ScreenTipCaption = "<F2>";
            this.btnSalvar.ScreenTipText = "Salvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.TextBtn = "Salvar";
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = "26f55e9a-c2ab-42a1-ab63-3f67c58891cc";
            this.btnFechar.Image = global::Parametros2.Properties.Resources.delete2;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(987, 9);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "<Esc>";
            this.btnFechar.ScreenTipText = "Fechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 1;
            this.btnFechar.TextBtn = "Fechar";
            // 
            // tbParametros
            // 
            this.tbParametros.Controls.Add(this.tbpAulas);
            this.tbParametros.Controls.Add(this.tbpConfigMapas);
            this.tbParametros.Controls.Add(this.tbpAulasItems);
            this.tbParametros.Controls.Add(this.tpgAdministrativos);
            this.tbParametros.Controls.Add(this.tpgFinanceiros);
            this.tbParametros.Controls.Add(this.tpgProcessos);
            this.tbParametros.Controls.Add(this.tpgProcessos2);
            this.tbParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbParametros.Location = new System.Drawing.Point(2, 15);
            this.tbParametros.Name = "tbParametros";
            this.tbParametros.SelectedIndex = 0;
            this.tbParametros.Size = new System.Drawing.Size(1063, 443);
            this.tbParametros.TabIndex = 0;
            this.tbParametros.Text = "Aulas";
            //
            // tbpAulas
            //
            this.tbpAulas.Controls.Add(this.itpUtilizaAulaAutomaticamente);
            this.tbpAulas.Controls.Add(this.itpAulaMesmoTempo);
            this.tbpAulas.Controls.Add(this.itpTempoMaximoEncerramentoAulas);
            this.tbpAulas.Controls.Add(this.itpTempoMaximoAbrirAula);
            this.tbpAulas.Controls.Add(this.itpTempoAulaTeorica);
            this.tbpAulas.Controls.Add(this.itpTempoAulaSimulador);
            this.tbpAulas.Controls.Add(this.itpTempoAulaPratica);
            this.tbpAulas.Controls.Add(this.itpPermiteAulasExcedentes);
            this.tbpAulas.Controls.Add(this.itpTempoAntAbrirAula);
            this.tbpAulas.Controls.Add(this.itpQtdMaxAulas);
            this.tbpAulas.Controls.Add(this.itpNumCarneValAula);
            this.tbpAulas.Location = new System.Drawing.Point(4, 22);
            this.tbpAulas.Name = "tbpAulas";
            this.tbpAulas.Size = new System.Drawing.Size(1055, 417);
            this.tbpAulas.TabIndex = 0;
            this.tbpAulas.Text = "Aulas";
            // 
            // itpUtilizaAulaAutomaticamente
            // 
            this.itpUtilizaAulaAutomaticamente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpUtilizaAulaAutomaticamente.CarregaControle = null;
            this.itpUtilizaAulaAutomaticamente.CarregaValor = null;
            this.itpUtilizaAulaAutomaticamente.Chave = "UTILIZA_AULA_AUTOMATICAMENTE";
            this.itpUtilizaAulaAutomaticamente.ControlChild = null;
            this.itpUtilizaAulaAutomaticamente.IdOperador = 0;
            this.itpUtilizaAulaAutomaticamente.Location = new System.Drawing.Point(3, 255);
            this.itpUtilizaAulaAutomaticamente.Name = "itpUtilizaAulaAutomaticamente";
            this.itpUtilizaAulaAutomaticamente.Obrigatorio = true;
            this.itpUtilizaAulaAutomaticamente.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpUtilizaAulaAutomaticamente.Rotulo = "Aulas são utilizadas automaticamente no processo";
            this.itpUtilizaAulaAutomaticamente.Size = new System.Drawing.Size(282, 73);
            this.itpUtilizaAulaAutomaticamente.TabIndex = 14;
            // 
            // itpAulaMesmoTempo
            // 
            this.itpAulaMesmoTempo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpAulaMesmoTempo.CarregaControle = null;
            this.itpAulaMesmoTempo.CarregaValor = null;
            this.itpAulaMesmoTempo.Chave = "INSTRUTOR_AULA_MESMO_TEMPO";
            this.itpAulaMesmoTempo.ControlChild = null;
            this.itpAulaMesmoTempo.IdOperador = 0;
            this.itpAulaMesmoTempo.Location = new System.Drawing.Point(3, 334);
            this.itpAulaMesmoTempo.Name = "itpAulaMesmoTempo";
            this.itpAulaMesmoTempo.Obrigatorio = true;
            this.itpAulaMesmoTempo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpAulaMesmoTempo.Rotulo = "Instrutor dará mais de uma aula prática ao mesmo tempo";
            this.itpAulaMesmoTempo.Size = new System.Drawing.Size(282, 73);
            this.itpAulaMesmoTempo.TabIndex = 13;
            // 
            // itpTempoMaximoEncerramentoAulas
            // 
            this.itpTempoMaximoEncerramentoAulas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoMaximoEncerramentoAulas.CarregaControle = null;
            this.itpTempoMaximoEncerramentoAulas.CarregaValor = null;
            this.itpTempoMaximoEncerramentoAulas.Chave = "TEMPO_MAXIMO_ENCERRAR_AULA";
            this.itpTempoMaximoEncerramentoAulas.ControlChild = null;
            this.itpTempoMaximoEncerramentoAulas.IdOperador = 0;
            this.itpTempoMaximoEncerramentoAulas.Location = new System.Drawing.Point(3, 97);
            this.itpTempoMaximoEncerramentoAulas.Name = "itpTempoMaximoEncerramentoAulas";
            this.itpTempoMaximoEncerramentoAulas.Obrigatorio = true;
            this.itpTempoMaximoEncerramentoAulas.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoMaximoEncerramentoAulas.Rotulo = "Tempo máximo para encerramento de aulas (Minutos)";
            this.itpTempoMaximoEncerramentoAulas.Size = new System.Drawing.Size(282, 73);
            this.itpTempoMaximoEncerramentoAulas.TabIndex = 3;
            // 
            // itpTempoMaximoAbrirAula
            // 
            this.itpTempoMaximoAbrirAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoMaximoAbrirAula.CarregaControle = null;
            this.itpTempoMaximoAbrirAula.CarregaValor = null;
            this.itpTempoMaximoAbrirAula.Chave = "TEMPO_MAXIMO_ABRIR_AULA";
            this.itpTempoMaximoAbrirAula.ControlChild = null;
            this.itpTempoMaximoAbrirAula.IdOperador = 0;
            this.itpTempoMaximoAbrirAula.Location = new System.Drawing.Point(3, 16);
            this.itpTempoMaximoAbrirAula.Name = "itpTempoMaximoAbrirAula";
            this.itpTempoMaximoAbrirAula.Obrigatorio = true;
            this.itpTempoMaximoAbrirAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoMaximoAbrirAula.Rotulo = "Tempo máximo para abertura de aulas (Minutos)";
            this.itpTempoMaximoAbrirAula.Size = new System.Drawing.Size(282, 73);
            this.itpTempoMaximoAbrirAula.TabIndex = 2;
            // 
            // itpTempoAulaTeorica
            // 
            this.itpTempoAulaTeorica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoAulaTeorica.CarregaControle = null;
            this.itpTempoAulaTeorica.CarregaValor = null;
            this.itpTempoAulaTeorica.Chave = "TEMPO_AULA_TEORICA";
            this.itpTempoAulaTeorica.ControlChild = null;
            this.itpTempoAulaTeorica.IdOperador = 0;
            this.itpTempoAulaTeorica.Location = new System.Drawing.Point(291, 16);
            this.itpTempoAulaTeorica.Name = "itpTempoAulaTeorica";
            this.itpTempoAulaTeorica.Obrigatorio = true;
            this.itpTempoAulaTeorica.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoAulaTeorica.Rotulo = "Duração de uma aula teórica(Minutos)";
            this.itpTempoAulaTeorica.Size = new System.Drawing.Size(282, 73);
            this.itpTempoAulaTeorica.TabIndex = 10;
            // 
            // itpTempoAulaSimulador
            // 
            this.itpTempoAulaSimulador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoAulaSimulador.CarregaControle = null;
            this.itpTempoAulaSimulador.CarregaValor = null;
            this.itpTempoAulaSimulador.Chave = "TEMPO_AULA_SIMULADOR";
            this.itpTempoAulaSimulador.ControlChild = null;
            this.itpTempoAulaSimulador.IdOperador = 0;
            this.itpTempoAulaSimulador.Location = new System.Drawing.Point(291, 95);
            this.itpTempoAulaSimulador.Name = "itpTempoAulaSimulador";
            this.itpTempoAulaSimulador.Obrigatorio = true;
            this.itpTempoAulaSimulador.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoAulaSimulador.Rotulo = "Duração de uma aula no simulador(Minutos)";
            this.itpTempoAulaSimulador.Size = new System.Drawing.Size(282, 73);
            this.itpTempoAulaSimulador.TabIndex = 11;
            // 
            // itpTempoAulaPratica
            // 
            this.itpTempoAulaPratica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoAulaPratica.CarregaControle = null;
            this.itpTempoAulaPratica.CarregaValor = null;
            this.itpTempoAulaPratica.Chave = "TEMPO_AULA_PRATICA";
            this.itpTempoAulaPratica.ControlChild = null;
            this.itpTempoAulaPratica.IdOperador = 0;
            this.itpTempoAulaPratica.Location = new System.Drawing.Point(291, 174);
            this.itpTempoAulaPratica.Name = "itpTempoAulaPratica";
            this.itpTempoAulaPratica.Obrigatorio = true;
            this.itpTempoAulaPratica.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoAulaPratica.Rotulo = "Duração de uma aula prática(Minutos)";
            this.itpTempoAulaPratica.Size = new System.Drawing.Size(282, 73);
            this.itpTempoAulaPratica.TabIndex = 11;
            // 
            // itpPermiteAulasExcedentes
            // 
            this.itpPermiteAulasExcedentes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteAulasExcedentes.CarregaControle = null;
            this.itpPermiteAulasExcedentes.CarregaValor = null;
            this.itpPermiteAulasExcedentes.Chave = "BLOQUEAR_AULAS_EXCEDENTES";
            this.itpPermiteAulasExcedentes.ControlChild = null;
            this.itpPermiteAulasExcedentes.IdOperador = 0;
            this.itpPermiteAulasExcedentes.Location = new System.Drawing.Point(579, 16);
            this.itpPermiteAulasExcedentes.Name = "itpPermiteAulasExcedentes";
            this.itpPermiteAulasExcedentes.Obrigatorio = true;
            this.itpPermiteAulasExcedentes.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteAulasExcedentes.Rotulo = "Permite cadastrar aulas mesmo sem crédito de aula";
            this.itpPermiteAulasExcedentes.Size = new System.Drawing.Size(282, 73);
            this.itpPermiteAulasExcedentes.TabIndex = 8;
            this.itpPermiteAulasExcedentes.Visible = false;
            // 
            // itpTempoAntAbrirAula
            // 
            this.itpTempoAntAbrirAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoAntAbrirAula.CarregaControle = null;
            this.itpTempoAntAbrirAula.CarregaValor = null;
            this.itpTempoAntAbrirAula.Chave = "TEMPO_ANTECIPADO_ABRIR_AULA";
            this.itpTempoAntAbrirAula.ControlChild = null;
            this.itpTempoAntAbrirAula.IdOperador = 0;
            this.itpTempoAntAbrirAula.Location = new System.Drawing.Point(291, 253);
            this.itpTempoAntAbrirAula.Name = "itpTempoAntAbrirAula";
            this.itpTempoAntAbrirAula.Obrigatorio = true;
            this.itpTempoAntAbrirAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoAntAbrirAula.Rotulo = "Tempo de antecipação para abertura de aulas";
            this.itpTempoAntAbrirAula.Size = new System.Drawing.Size(282, 73);
            this.itpTempoAntAbrirAula.TabIndex = 12;
            // 
            // itpQtdMaxAulas
            // 
            this.itpQtdMaxAulas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpQtdMaxAulas.CarregaControle = null;
            this.itpQtdMaxAulas.CarregaValor = null;
            this.itpQtdMaxAulas.Chave = "QUANTIDADE_MAXIMA_DE_AULAS";
            this.itpQtdMaxAulas.ControlChild = null;
            this.itpQtdMaxAulas.IdOperador = 0;
            this.itpQtdMaxAulas.Location = new System.Drawing.Point(579, 95);
            this.itpQtdMaxAulas.Name = "itpQtdMaxAulas";
            this.itpQtdMaxAulas.Obrigatorio = true;
            this.itpQtdMaxAulas.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpQtdMaxAulas.Rotulo = "Quantidade máxima de aulas consecutivas";
            this.itpQtdMaxAulas.Size = new System.Drawing.Size(282, 73);
            this.itpQtdMaxAulas.TabIndex = 5;
            this.itpQtdMaxAulas.Visible = false;
            // 
            // itpNumCarneValAula
            // 
            this.itpNumCarneValAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpNumCarneValAula.CarregaControle = null;
            this.itpNumCarneValAula.CarregaValor = null;
            this.itpNumCarneValAula.Chave = "NUMERO_CARNE_VALE_AULA";
            this.itpNumCarneValAula.ControlChild = null;
            this.itpNumCarneValAula.IdOperador = 0;
            this.itpNumCarneValAula.Location = new System.Drawing.Point(3, 176);
            this.itpNumCarneValAula.Name = "itpNumCarneValAula";
            this.itpNumCarneValAula.Obrigatorio = true;
            this.itpNumCarneValAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpNumCarneValAula.Rotulo = "Número do carnê de vale aula";
            this.itpNumCarneValAula.Size = new System.Drawing.Size(282, 73);
            this.itpNumCarneValAula.TabIndex = 4;
            // 
            // tbpConfigMapas
            //
            this.tbpConfigMapas.Controls.Add(this.itpCriarAulaDiaExame);
            this.tbpConfigMapas.Controls.Add(this.itpHorarioPrimeiraAula);
            this.tbpConfigMapas.Controls.Add(this.itpPermiteAulasDomingos);
            this.tbpConfigMapas.Controls.Add(this.itpVeiculoExame);
            this.tbpConfigMapas.Controls.Add(this.itpFeriados);
            this.tbpConfigMapas.Controls.Add(this.itpCapacidadeMaxSala);
            this.tbpConfigMapas.Controls.Add(this.itpCapMapaAula);
            this.tbpConfigMapas.Location = new System.Drawing.Point(4, 22);
            this.tbpConfigMapas.Name = "tbpConfigMapas";
            this.tbpConfigMapas.Padding = new System.Windows.Forms.Padding(3);
            this.tbpConfigMapas.Size = new System.Drawing.Size(1055, 417);
            this.tbpConfigMapas.TabIndex = 2;
            this.tbpConfigMapas.Text = "Configurações mapas";
            this.tbpConfigMapas.UseVisualStyleBackColor = true;
            // 
            // itpCriarAulaDiaExame
            // 
            this.itpCriarAulaDiaExame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCriarAulaDiaExame.CarregaControle = null;
            this.itpCriarAulaDiaExame.CarregaValor = null;
            this.itpCriarAulaDiaExame.Chave = "PERMITIR_AULAS_DIA_EXAME";
            this.itpCriarAulaDiaExame.ControlChild = null;
            this.itpCriarAulaDiaExame.IdOperador = 0;
            this.itpCriarAulaDiaExame.Location = new System.Drawing.Point(291, 95);
            this.itpCriarAulaDiaExame.Name = "itpCriarAulaDiaExame";
            this.itpCriarAulaDiaExame.Obrigatorio = true;
            this.itpCriarAulaDiaExame.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCriarAulaDiaExame.Rotulo = "Permite cadastrar aulas em dia de exames";
            this.itpCriarAulaDiaExame.Size = new System.Drawing.Size(282, 73);
            this.itpCriarAulaDiaExame.TabIndex = 17;
            // 
            // itpHorarioPrimeiraAula
            // 
            this.itpHorarioPrimeiraAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpHorarioPrimeiraAula.CarregaControle = null;
            this.itpHorarioPrimeiraAula.CarregaValor = null;
            this.itpHorarioPrimeiraAula.Chave = "HORARIO_PRIMEIRA_AULA_MAPAS";
            this.itpHorarioPrimeiraAula.ControlChild = null;
            this.itpHorarioPrimeiraAula.IdOperador = 0;
            this.itpHorarioPrimeiraAula.Location = new System.Drawing.Point(3, 16);
            this.itpHorarioPrimeiraAula.Name = "itpHorarioPrimeiraAula";
            this.itpHorarioPrimeiraAula.Obrigatorio = true;
            this.itpHorarioPrimeiraAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpHorarioPrimeiraAula.Rotulo = "Horário primeira aula mapa( horas )";
            this.itpHorarioPrimeiraAula.Size = new System.Drawing.Size(282, 73);
            this.itpHorarioPrimeiraAula.TabIndex = 16;
            // 
            // itpPermiteAulasDomingos
            // 
            this.itpPermiteAulasDomingos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteAulasDomingos.CarregaControle = null;
            this.itpPermiteAulasDomingos.CarregaValor = null;
            this.itpPermiteAulasDomingos.Chave = "PERMITIR_AULAS_DOMINGOS";
            this.itpPermiteAulasDomingos.ControlChild = null;
            this.itpPermiteAulasDomingos.IdOperador = 0;
            this.itpPermiteAulasDomingos.Location = new System.Drawing.Point(3, 332);
            this.itpPermiteAulasDomingos.Name = "itpPermiteAulasDomingos";
            this.itpPermiteAulasDomingos.Obrigatorio = true;
            this.itpPermiteAulasDomingos.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteAulasDomingos.Rotulo = "Permite cadastrar aulas aos domingos";
            this.itpPermiteAulasDomingos.Size = new System.Drawing.Size(282, 73);
            this.itpPermiteAulasDomingos.TabIndex = 13;
            // 
            // itpVeiculoExame
            // 
            this.itpVeiculoExame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpVeiculoExame.CarregaControle = null;
            this.itpVeiculoExame.CarregaValor = null;
            this.itpVeiculoExame.Chave = "PERMITIR_AULAS_VEICULO_EXAME";
            this.itpVeiculoExame.ControlChild = null;
            this.itpVeiculoExame.IdOperador = 0;
            this.itpVeiculoExame.Location = new System.Drawing.Point(291, 16);
            this.itpVeiculoExame.Name = "itpVeiculoExame";
            this.itpVeiculoExame.Obrigatorio = true;
            this.itpVeiculoExame.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpVeiculoExame.Rotulo = "Bloqueio de aulas com o veículo em dia de exame";
            this.itpVeiculoExame.Size = new System.Drawing.Size(282, 73);
            this.itpVeiculoExame.TabIndex = 12;
            // 
            // itpFeriados
            // 
            this.itpFeriados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFeriados.CarregaControle = null;
            this.itpFeriados.CarregaValor = null;
            this.itpFeriados.Chave = "PERMITIR_AULAS_FERIADOS";
            this.itpFeriados.ControlChild = null;
            this.itpFeriados.IdOperador = 0;
            this.itpFeriados.Location = new System.Drawing.Point(3, 253);
            this.itpFeriados.Name = "itpFeriados";
            this.itpFeriados.Obrigatorio = true;
            this.itpFeriados.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFeriados.Rotulo = "Permite cadastrar aulas/exames em feriados";
            this.itpFeriados.Size = new System.Drawing.Size(282, 73);
            this.itpFeriados.TabIndex = 12;
            // 
            // itpCapacidadeMaxSala
            // 
            this.itpCapacidadeMaxSala.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCapacidadeMaxSala.CarregaControle = null;
            this.itpCapacidadeMaxSala.CarregaValor = null;
            this.itpCapacidadeMaxSala.Chave = "CAPACIDADE_MAXIMA_SALA";
            this.itpCapacidadeMaxSala.ControlChild = null;
            this.itpCapacidadeMaxSala.IdOperador = 0;
            this.itpCapacidadeMaxSala.Location = new System.Drawing.Point(3, 174);
            this.itpCapacidadeMaxSala.Name = "itpCapacidadeMaxSala";
            this.itpCapacidadeMaxSala.Obrigatorio = true;
            this.itpCapacidadeMaxSala.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCapacidadeMaxSala.Rotulo = "Capacidade máxima de uma sala";
            this.itpCapacidadeMaxSala.Size = new System.Drawing.Size(282, 73);
            this.itpCapacidadeMaxSala.TabIndex = 11;
            // 
            // itpCapMapaAula
            // 
            this.itpCapMapaAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCapMapaAula.CarregaControle = null;
            this.itpCapMapaAula.CarregaValor = null;
            this.itpCapMapaAula.Chave = "CAPACIDADE_MAPA_AULA_PRATICA";
            this.itpCapMapaAula.ControlChild = null;
            this.itpCapMapaAula.IdOperador = 0;
            this.itpCapMapaAula.Location = new System.Drawing.Point(3, 95);
            this.itpCapMapaAula.Name = "itpCapMapaAula";
            this.itpCapMapaAula.Obrigatorio = true;
            this.itpCapMapaAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCapMapaAula.Rotulo = "Capacidade máxima de um veículo";
            this.itpCapMapaAula.Size = new System.Drawing.Size(282, 73);
            this.itpCapMapaAula.TabIndex = 10;
            //
            // tbpAulasItems
            // 
            this.tbpAulasItems.Controls.Add(this.itpFiltrarInstrutor);
            this.tbpAulasItems.Controls.Add(this.itpTpItemAula);
            this.tbpAulasItems.Controls.Add(this.itpItemCursoLegislacao);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaTeorica);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaPraticaOnibus);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaPraticaCaminhao);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaMoto);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaAutomovel);
            this.tbpAulasItems.Controls.Add(this.itpItemAulaPratica);
            this.tbpAulasItems.Location = new System.Drawing.Point(4, 22);
            this.tbpAulasItems.Name = "tbpAulasItems";
            this.tbpAulasItems.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAulasItems.Size = new System.Drawing.Size(1055, 417);
            this.tbpAulasItems.TabIndex = 1;
            this.tbpAulasItems.Text = "Itens de aulas";
            this.tbpAulasItems.UseVisualStyleBackColor = true;
            // 
            // itpTpItemAula
            // 
            this.itpTpItemAula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpItemAula.CarregaControle = null;
            this.itpTpItemAula.CarregaValor = null;
            this.itpTpItemAula.Chave = "ID_TIPO_ITENS_AULA";
            this.itpTpItemAula.ControlChild = null;
            this.itpTpItemAula.IdOperador = 0;
            this.itpTpItemAula.Location = new System.Drawing.Point(3, 16);
            this.itpTpItemAula.Name = "itpTpItemAula";
            this.itpTpItemAula.Obrigatorio = true;
            this.itpTpItemAula.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpItemAula.Rotulo = "Tipo de item para aulas";
            this.itpTpItemAula.Size = new System.Drawing.Size(290, 73);
            this.itpTpItemAula.TabIndex = 23;
            // 
            // itpItemCursoLegislacao
            // 
            this.itpItemCursoLegislacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemCursoLegislacao.CarregaControle = null;
            this.itpItemCursoLegislacao.CarregaValor = null;
            this.itpItemCursoLegislacao.Chave = "ID_ITENS_CURSO_LEGISLACAO";
            this.itpItemCursoLegislacao.ControlChild = null;
            this.itpItemCursoLegislacao.IdOperador = 0;
            this.itpItemCursoLegislacao.Location = new System.Drawing.Point(299, 174);
            this.itpItemCursoLegislacao.Name = "itpItemCursoLegislacao";
            this.itpItemCursoLegislacao.Obrigatorio = true;
            this.itpItemCursoLegislacao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemCursoLegislacao.Rotulo = "Item curso legislação";
            this.itpItemCursoLegislacao.Size = new System.Drawing.Size(287, 73);
            this.itpItemCursoLegislacao.TabIndex = 22;
            // 
            // itpItemAulaTeorica
            // 
            this.itpItemAulaTeorica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaTeorica.CarregaControle = null;
            this.itpItemAulaTeorica.CarregaValor = null;
            this.itpItemAulaTeorica.Chave = "ID_ITENS_AULA_TEORICA";
            this.itpItemAulaTeorica.ControlChild = null;
            this.itpItemAulaTeorica.IdOperador = 0;
            this.itpItemAulaTeorica.Location = new System.Drawing.Point(299, 95);
            this.itpItemAulaTeorica.Name = "itpItemAulaTeorica";
            this.itpItemAulaTeorica.Obrigatorio = true;
            this.itpItemAulaTeorica.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaTeorica.Rotulo = "Item aula teórica";
            this.itpItemAulaTeorica.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaTeorica.TabIndex = 21;
            // 
            // itpItemAulaPraticaOnibus
            // 
            this.itpItemAulaPraticaOnibus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaPraticaOnibus.CarregaControle = null;
            this.itpItemAulaPraticaOnibus.CarregaValor = null;
            this.itpItemAulaPraticaOnibus.Chave = "ID_ITENS_AULA_PRATICA_ONIBUS";
            this.itpItemAulaPraticaOnibus.ControlChild = null;
            this.itpItemAulaPraticaOnibus.IdOperador = 0;
            this.itpItemAulaPraticaOnibus.Location = new System.Drawing.Point(299, 16);
            this.itpItemAulaPraticaOnibus.Name = "itpItemAulaPraticaOnibus";
            this.itpItemAulaPraticaOnibus.Obrigatorio = true;
            this.itpItemAulaPraticaOnibus.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaPraticaOnibus.Rotulo = "Item aula prática ônibus";
            this.itpItemAulaPraticaOnibus.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaPraticaOnibus.TabIndex = 20;
            // 
            // itpItemAulaPraticaCaminhao
            // 
            this.itpItemAulaPraticaCaminhao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaPraticaCaminhao.CarregaControle = null;
            this.itpItemAulaPraticaCaminhao.CarregaValor = null;
            this.itpItemAulaPraticaCaminhao.Chave = "ID_ITENS_AULA_PRATICA_CAMINHAO";
            this.itpItemAulaPraticaCaminhao.ControlChild = null;
            this.itpItemAulaPraticaCaminhao.IdOperador = 0;
            this.itpItemAulaPraticaCaminhao.Location = new System.Drawing.Point(6, 332);
            this.itpItemAulaPraticaCaminhao.Name = "itpItemAulaPraticaCaminhao";
            this.itpItemAulaPraticaCaminhao.Obrigatorio = true;
            this.itpItemAulaPraticaCaminhao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaPraticaCaminhao.Rotulo = "Item aula prática caminhão";
            this.itpItemAulaPraticaCaminhao.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaPraticaCaminhao.TabIndex = 19;
            // 
            // itpItemAulaMoto
            // 
            this.itpItemAulaMoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaMoto.CarregaControle = null;
            this.itpItemAulaMoto.CarregaValor = null;
            this.itpItemAulaMoto.Chave = "ID_ITENS_AULA_PRATICA_MOTO";
            this.itpItemAulaMoto.ControlChild = null;
            this.itpItemAulaMoto.IdOperador = 0;
            this.itpItemAulaMoto.Location = new System.Drawing.Point(6, 253);
            this.itpItemAulaMoto.Name = "itpItemAulaMoto";
            this.itpItemAulaMoto.Obrigatorio = true;
            this.itpItemAulaMoto.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaMoto.Rotulo = "Item aula prática moto";
            this.itpItemAulaMoto.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaMoto.TabIndex = 18;
            // 
            // itpItemAulaAutomovel
            // 
            this.itpItemAulaAutomovel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaAutomovel.CarregaControle = null;
            this.itpItemAulaAutomovel.CarregaValor = null;
            this.itpItemAulaAutomovel.Chave = "ID_ITENS_AULA_PRATICA_AUTOMOVEL";
            this.itpItemAulaAutomovel.ControlChild = null;
            this.itpItemAulaAutomovel.IdOperador = 0;
            this.itpItemAulaAutomovel.Location = new System.Drawing.Point(6, 174);
            this.itpItemAulaAutomovel.Name = "itpItemAulaAutomovel";
            this.itpItemAulaAutomovel.Obrigatorio = true;
            this.itpItemAulaAutomovel.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaAutomovel.Rotulo = "Item aula prática carro";
            this.itpItemAulaAutomovel.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaAutomovel.TabIndex = 17;
            // 
            // itpItemAulaPratica
            // 
            this.itpItemAulaPratica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemAulaPratica.CarregaControle = null;
            this.itpItemAulaPratica.CarregaValor = null;
            this.itpItemAulaPratica.Chave = "ID_ITENS_AULA_PRATICA";
            this.itpItemAulaPratica.ControlChild = null;
            this.itpItemAulaPratica.IdOperador = 0;
            this.itpItemAulaPratica.Location = new System.Drawing.Point(6, 95);
            this.itpItemAulaPratica.Name = "itpItemAulaPratica";
            this.itpItemAulaPratica.Obrigatorio = true;
            this.itpItemAulaPratica.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemAulaPratica.Rotulo = "Item aula prática genérica";
            this.itpItemAulaPratica.Size = new System.Drawing.Size(287, 73);
            this.itpItemAulaPratica.TabIndex = 16;
            // 
            // tpgAdministrativos
            // 
            this.tpgAdministrativos.Controls.Add(this.itpObrigatoriedade);
            this.tpgAdministrativos.Controls.Add(this.itpAvisaVencimentoRegistroInstrutor);
            this.tpgAdministrativos.Controls.Add(this.itpGeraOSAutomatico);
            this.tpgAdministrativos.Controls.Add(this.itpFuncaoTeoricoPratico);
            this.tpgAdministrativos.Controls.Add(this.itpCapturaBiometria);
            this.tpgAdministrativos.Controls.Add(this.itpTempoSessaoUsuarioInativo);
            this.tpgAdministrativos.Controls.Add(this.itpIPSndDetran);
            this.tpgAdministrativos.Controls.Add(this.itpNacionalidadeBrasileira);
            this.tpgAdministrativos.Controls.Add(this.itpFuncaoInstrTeorico);
            this.tpgAdministrativos.Controls.Add(this.itpFuncaoInstrPratico);
            this.tpgAdministrativos.Controls.Add(this.itpTpDocTempBioInstr);
            this.tpgAdministrativos.Controls.Add(this.itpTpDocTempBioCli);
            this.tpgAdministrativos.Controls.Add(this.itpDocFotoCliente);
            this.tpgAdministrativos.Controls.Add(this.itpTpDocBioInstr);
            this.tpgAdministrativos.Controls.Add(this.itpArtefatoBiometriaCliente);
            this.tpgAdministrativos.Controls.Add(this.itpPossuiIntegracao);
            this.tpgAdministrativos.Location = new System.Drawing.Point(4, 22);
            this.tpgAdministrativos.Name = "tpgAdministrativos";
            this.tpgAdministrativos.Size = new System.Drawing.Size(1055, 417);
            this.tpgAdministrativos.TabIndex = 0;
            this.tpgAdministrativos.Text = "Administrativos";
            //
            // itpObrigatoriedade
            // 
            this.itpObrigatoriedade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpObrigatoriedade.CarregaControle = null;
            this.itpObrigatoriedade.CarregaValor = null;
            this.itpObrigatoriedade.Chave = "CAMPOS_OBRIGATORIOS_PROCESSO";
            this.itpObrigatoriedade.ControlChild = null;
            this.itpObrigatoriedade.IdOperador = 0;
            this.itpObrigatoriedade.Location = new System.Drawing.Point(781, 16);
            this.itpObrigatoriedade.Name = "itpObrigatoriedade";
            this.itpObrigatoriedade.Obrigatorio = true;
            this.itpObrigatoriedade.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpObrigatoriedade.Rotulo = "Obrigatórios apenas para conclusão do processo";
            this.itpObrigatoriedade.Size = new System.Drawing.Size(264, 73);
            this.itpObrigatoriedade.TabIndex = 13;
            // 
            // itpAvisaVencimentoRegistroInstrutor
            // 
            this.itpAvisaVencimentoRegistroInstrutor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpAvisaVencimentoRegistroInstrutor.CarregaControle = null;
            this.itpAvisaVencimentoRegistroInstrutor.CarregaValor = null;
            this.itpAvisaVencimentoRegistroInstrutor.Chave = "AVISA_VENCIMENTO_REGISTRO_INSTRUTOR";
            this.itpAvisaVencimentoRegistroInstrutor.ControlChild = null;
            this.itpAvisaVencimentoRegistroInstrutor.IdOperador = 0;
            this.itpAvisaVencimentoRegistroInstrutor.Location = new System.Drawing.Point(277, 334);
            this.itpAvisaVencimentoRegistroInstrutor.Name = "itpAvisaVencimentoRegistroInstrutor";
            this.itpAvisaVencimentoRegistroInstrutor.Obrigatorio = true;
            this.itpAvisaVencimentoRegistroInstrutor.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpAvisaVencimentoRegistroInstrutor.Rotulo = "Avisa o vencimento do registro do instrutor";
            this.itpAvisaVencimentoRegistroInstrutor.Size = new System.Drawing.Size(240, 73);
            this.itpAvisaVencimentoRegistroInstrutor.TabIndex = 8;
            //
            // itpGeraOSAutomatico
            // 
            this.itpGeraOSAutomatico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpGeraOSAutomatico.CarregaControle = null;
            this.itpGeraOSAutomatico.CarregaValor = null;
            this.itpGeraOSAutomatico.Chave = "GERA_ORDEM_SERVICO_AUTOMATICO";
            this.itpGeraOSAutomatico.ControlChild = null;
            this.itpGeraOSAutomatico.IdOperador = 0;
            this.itpGeraOSAutomatico.Location = new System.Drawing.Point(277, 255);
            this.itpGeraOSAutomatico.Name = "itpGeraOSAutomatico";
            this.itpGeraOSAutomatico.Obrigatorio = true;
            this.itpGeraOSAutomatico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpGeraOSAutomatico.Rotulo = "Gera ordem de serviço automática";
            this.itpGeraOSAutomatico.Size = new System.Drawing.Size(240, 73);
            this.itpGeraOSAutomatico.TabIndex = 8;
            //
            // itpFuncaoTeoricoPratico
            // 
            this.itpFuncaoTeoricoPratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFuncaoTeoricoPratico.CarregaControle = null;
            this.itpFuncaoTeoricoPratico.CarregaValor = null;
            this.itpFuncaoTeoricoPratico.Chave = "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO";
            this.itpFuncaoTeoricoPratico.ControlChild = null;
            this.itpFuncaoTeoricoPratico.IdOperador = 0;
            this.itpFuncaoTeoricoPratico.Location = new System.Drawing.Point(7, 255);
            this.itpFuncaoTeoricoPratico.Name = "itpFuncaoTeoricoPratico";
            this.itpFuncaoTeoricoPratico.Obrigatorio = true;
            this.itpFuncaoTeoricoPratico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFuncaoTeoricoPratico.Rotulo = "Função do instrutor Teórico/Prático";
            this.itpFuncaoTeoricoPratico.Size = new System.Drawing.Size(264, 73);
            this.itpFuncaoTeoricoPratico.TabIndex = 3;
            // 
            // itpCapturaBiometria
            // 
            this.itpCapturaBiometria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCapturaBiometria.CarregaControle = null;
            this.itpCapturaBiometria.CarregaValor = null;
            this.itpCapturaBiometria.Chave = "CAPTURA_BIOMETRIA";
            this.itpCapturaBiometria.ControlChild = null;
            this.itpCapturaBiometria.IdOperador = 0;
            this.itpCapturaBiometria.Location = new System.Drawing.Point(277, 176);
            this.itpCapturaBiometria.Name = "itpCapturaBiometria";
            this.itpCapturaBiometria.Obrigatorio = true;
            this.itpCapturaBiometria.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCapturaBiometria.Rotulo = "Captura biometria";
            this.itpCapturaBiometria.Size = new System.Drawing.Size(240, 73);
            this.itpCapturaBiometria.TabIndex = 7;
            // 
            // itpTempoSessaoUsuarioInativo
            // 
            this.itpTempoSessaoUsuarioInativo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTempoSessaoUsuarioInativo.CarregaControle = null;
            this.itpTempoSessaoUsuarioInativo.CarregaValor = null;
            this.itpTempoSessaoUsuarioInativo.Chave = "TEMPO_ENC_USR_INAT";
            this.itpTempoSessaoUsuarioInativo.ControlChild = null;
            this.itpTempoSessaoUsuarioInativo.IdOperador = 0;
            this.itpTempoSessaoUsuarioInativo.Location = new System.Drawing.Point(277, 97);
            this.itpTempoSessaoUsuarioInativo.Name = "itpTempoSessaoUsuarioInativo";
            this.itpTempoSessaoUsuarioInativo.Obrigatorio = true;
            this.itpTempoSessaoUsuarioInativo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTempoSessaoUsuarioInativo.Rotulo = "Encerrar sessão após quantos minutos inativo";
            this.itpTempoSessaoUsuarioInativo.Size = new System.Drawing.Size(240, 73);
            this.itpTempoSessaoUsuarioInativo.TabIndex = 6;
            // 
            // itpIPSndDetran
            // 
            this.itpIPSndDetran.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpIPSndDetran.CarregaControle = null;
            this.itpIPSndDetran.CarregaValor = null;
            this.itpIPSndDetran.Chave = "IP_SND_DETRAN";
            this.itpIPSndDetran.ControlChild = null;
            this.itpIPSndDetran.IdOperador = 0;
            this.itpIPSndDetran.Location = new System.Drawing.Point(277, 16);
            this.itpIPSndDetran.Name = "itpIPSndDetran";
            this.itpIPSndDetran.Obrigatorio = true;
            this.itpIPSndDetran.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpIPSndDetran.Rotulo = "IP do servidor de integração com DETRAN";
            this.itpIPSndDetran.Size = new System.Drawing.Size(240, 73);
            this.itpIPSndDetran.TabIndex = 5;
            // 
            // itpNacionalidadeBrasileira
            // 
            this.itpNacionalidadeBrasileira.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpNacionalidadeBrasileira.CarregaControle = null;
            this.itpNacionalidadeBrasileira.CarregaValor = null;
            this.itpNacionalidadeBrasileira.Chave = "ID_NACIONALIDADE_BRASILEIRA";
            this.itpNacionalidadeBrasileira.ControlChild = null;
            this.itpNacionalidadeBrasileira.IdOperador = 0;
            this.itpNacionalidadeBrasileira.Location = new System.Drawing.Point(7, 16);
            this.itpNacionalidadeBrasileira.Name = "itpNacionalidadeBrasileira";
            this.itpNacionalidadeBrasileira.Obrigatorio = true;
            this.itpNacionalidadeBrasileira.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpNacionalidadeBrasileira.Rotulo = "Nacionalidade padrão";
            this.itpNacionalidadeBrasileira.Size = new System.Drawing.Size(264, 73);
            this.itpNacionalidadeBrasileira.TabIndex = 0;
            // 
            // itpFuncaoInstrTeorico
            // 
            this.itpFuncaoInstrTeorico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFuncaoInstrTeorico.CarregaControle = null;
            this.itpFuncaoInstrTeorico.CarregaValor = null;
            this.itpFuncaoInstrTeorico.Chave = "ID_FUNCAO_INSTRUTOR_TEORICO";
            this.itpFuncaoInstrTeorico.ControlChild = null;
            this.itpFuncaoInstrTeorico.IdOperador = 0;
            this.itpFuncaoInstrTeorico.Location = new System.Drawing.Point(7, 176);
            this.itpFuncaoInstrTeorico.Name = "itpFuncaoInstrTeorico";
            this.itpFuncaoInstrTeorico.Obrigatorio = true;
            this.itpFuncaoInstrTeorico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFuncaoInstrTeorico.Rotulo = "Função do instrutor teórico";
            this.itpFuncaoInstrTeorico.Size = new System.Drawing.Size(264, 73);
            this.itpFuncaoInstrTeorico.TabIndex = 2;
            // 
            // itpFuncaoInstrPratico
            // 
            this.itpFuncaoInstrPratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFuncaoInstrPratico.CarregaControle = null;
            this.itpFuncaoInstrPratico.CarregaValor = null;
            this.itpFuncaoInstrPratico.Chave = "ID_FUNCAO_INSTRUTOR_PRATICO";
            this.itpFuncaoInstrPratico.ControlChild = null;
            this.itpFuncaoInstrPratico.IdOperador = 0;
            this.itpFuncaoInstrPratico.Location = new System.Drawing.Point(7, 97);
            this.itpFuncaoInstrPratico.Name = "itpFuncaoInstrPratico";
            this.itpFuncaoInstrPratico.Obrigatorio = true;
            this.itpFuncaoInstrPratico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFuncaoInstrPratico.Rotulo = "Função do instrutor prático";
            this.itpFuncaoInstrPratico.Size = new System.Drawing.Size(264, 73);
            this.itpFuncaoInstrPratico.TabIndex = 1;
            // 
            // itpTpDocTempBioInstr
            // 
            this.itpTpDocTempBioInstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpDocTempBioInstr.CarregaControle = null;
            this.itpTpDocTempBioInstr.CarregaValor = null;
            this.itpTpDocTempBioInstr.Chave = "ID_ARTEFATO_TEMPLATE_BIOMETRIA_INSTRUTOR";
            this.itpTpDocTempBioInstr.ControlChild = null;
            this.itpTpDocTempBioInstr.IdOperador = 0;
            this.itpTpDocTempBioInstr.Location = new System.Drawing.Point(527, 97);
            this.itpTpDocTempBioInstr.Name = "itpTpDocTempBioInstr";
            this.itpTpDocTempBioInstr.Obrigatorio = true;
            this.itpTpDocTempBioInstr.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpDocTempBioInstr.Rotulo = "Tipo de documento template do instrutor";
            this.itpTpDocTempBioInstr.Size = new System.Drawing.Size(248, 73);
            this.itpTpDocTempBioInstr.TabIndex = 10;
            // 
            // itpTpDocTempBioCli
            // 
            this.itpTpDocTempBioCli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpDocTempBioCli.CarregaControle = null;
            this.itpTpDocTempBioCli.CarregaValor = null;
            this.itpTpDocTempBioCli.Chave = "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE";
            this.itpTpDocTempBioCli.ControlChild = null;
            this.itpTpDocTempBioCli.IdOperador = 0;
            this.itpTpDocTempBioCli.Location = new System.Drawing.Point(527, 16);
            this.itpTpDocTempBioCli.Name = "itpTpDocTempBioCli";
            this.itpTpDocTempBioCli.Obrigatorio = true;
            this.itpTpDocTempBioCli.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpDocTempBioCli.Rotulo = "Tipo de documento template do cliente";
            this.itpTpDocTempBioCli.Size = new System.Drawing.Size(248, 73);
            this.itpTpDocTempBioCli.TabIndex = 9;
            // 
            // itpDocFotoCliente
            // 
            this.itpDocFotoCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpDocFotoCliente.CarregaControle = null;
            this.itpDocFotoCliente.CarregaValor = null;
            this.itpDocFotoCliente.Chave = "ID_ARTEFATO_FOTO_CLIENTE";
            this.itpDocFotoCliente.ControlChild = null;
            this.itpDocFotoCliente.IdOperador = 0;
            this.itpDocFotoCliente.Location = new System.Drawing.Point(527, 255);
            this.itpDocFotoCliente.Name = "itpDocFotoCliente";
            this.itpDocFotoCliente.Obrigatorio = true;
            this.itpDocFotoCliente.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpDocFotoCliente.Rotulo = "Tipo de documento da foto do cliente";
            this.itpDocFotoCliente.Size = new System.Drawing.Size(248, 73);
            this.itpDocFotoCliente.TabIndex = 2;
            // 
            // itpTpDocBioInstr
            // 
            this.itpTpDocBioInstr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpDocBioInstr.CarregaControle = null;
            this.itpTpDocBioInstr.CarregaValor = null;
            this.itpTpDocBioInstr.Chave = "ID_ARTEFATO_BIOMETRIA_INSTRUTOR";
            this.itpTpDocBioInstr.ControlChild = null;
            this.itpTpDocBioInstr.IdOperador = 0;
            this.itpTpDocBioInstr.Location = new System.Drawing.Point(527, 334);
            this.itpTpDocBioInstr.Name = "itpTpDocBioInstr";
            this.itpTpDocBioInstr.Obrigatorio = true;
            this.itpTpDocBioInstr.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpDocBioInstr.Rotulo = "Tipo de documento biometria do instrutor";
            this.itpTpDocBioInstr.Size = new System.Drawing.Size(248, 73);
            this.itpTpDocBioInstr.TabIndex = 0;
            // 
            // itpArtefatoBiometriaCliente
            // 
            this.itpArtefatoBiometriaCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpArtefatoBiometriaCliente.CarregaControle = null;
            this.itpArtefatoBiometriaCliente.CarregaValor = null;
            this.itpArtefatoBiometriaCliente.Chave = "ID_ARTEFATO_BIOMETRIA_CLIENTE";
            this.itpArtefatoBiometriaCliente.ControlChild = null;
            this.itpArtefatoBiometriaCliente.IdOperador = 0;
            this.itpArtefatoBiometriaCliente.Location = new System.Drawing.Point(527, 176);
            this.itpArtefatoBiometriaCliente.Name = "itpArtefatoBiometriaCliente";
            this.itpArtefatoBiometriaCliente.Obrigatorio = true;
            this.itpArtefatoBiometriaCliente.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpArtefatoBiometriaCliente.Rotulo = "Tipo de documento biometria do cliente";
            this.itpArtefatoBiometriaCliente.Size = new System.Drawing.Size(248, 73);
            this.itpArtefatoBiometriaCliente.TabIndex = 12;
            // 
            // itpPossuiIntegracao
            // 
            this.itpPossuiIntegracao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPossuiIntegracao.CarregaControle = null;
            this.itpPossuiIntegracao.CarregaValor = null;
            this.itpPossuiIntegracao.Chave = "POSSUI_INTEGRACAO";
            this.itpPossuiIntegracao.ControlChild = null;
            this.itpPossuiIntegracao.IdOperador = 0;
            this.itpPossuiIntegracao.Location = new System.Drawing.Point(7, 334);
            this.itpPossuiIntegracao.Name = "itpPossuiIntegracao";
            this.itpPossuiIntegracao.Obrigatorio = true;
            this.itpPossuiIntegracao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPossuiIntegracao.Rotulo = "Possui integração com DETRAN";
            this.itpPossuiIntegracao.Size = new System.Drawing.Size(264, 73);
            this.itpPossuiIntegracao.TabIndex = 4;
            // 
            // tpgFinanceiros
            //
            this.tpgFinanceiros.Controls.Add(this.itpItensRecibo);
            this.tpgFinanceiros.Controls.Add(this.itpImprimeItensRecibo);
            this.tpgFinanceiros.Controls.Add(this.itpTipoRecibo);
            this.tpgFinanceiros.Controls.Add(this.itpTituloDataRetroativoExclusivo);
            this.tpgFinanceiros.Controls.Add(this.itpLocalBaixaPadraoVeiculo);
            this.tpgFinanceiros.Controls.Add(this.itpLocBxPadraoProcesso);
            this.tpgFinanceiros.Controls.Add(this.itpImprimirRecibo);
            this.tpgFinanceiros.Controls.Add(this.itpFormaPagPadrao);
            this.tpgFinanceiros.Controls.Add(this.itpCondPagPadrao);
            this.tpgFinanceiros.Controls.Add(this.itpCategoriaTaxasProcesso);
            this.tpgFinanceiros.Controls.Add(this.itpCCPadraoRProc);
            this.tpgFinanceiros.Location = new System.Drawing.Point(4, 22);
            this.tpgFinanceiros.Name = "tpgFinanceiros";
            this.tpgFinanceiros.Size = new System.Drawing.Size(1055, 417);
            this.tpgFinanceiros.TabIndex = 0;
            this.tpgFinanceiros.Text = "Financeiro";
            // 
            // itpItensRecibo
            // 
            this.itpItensRecibo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItensRecibo.CarregaControle = null;
            this.itpItensRecibo.CarregaValor = null;
            this.itpItensRecibo.Chave = "APARECER_ITENS_RECIBO";
            this.itpItensRecibo.ControlChild = null;
            this.itpItensRecibo.IdOperador = 0;
            this.itpItensRecibo.Location = new System.Drawing.Point(627, 16);
            this.itpItensRecibo.Name = "itpItensRecibo";
            this.itpItensRecibo.Obrigatorio = true;
            this.itpItensRecibo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItensRecibo.Rotulo = "Aparecer itens no recibo";
            this.itpItensRecibo.Size = new System.Drawing.Size(316, 73);
            this.itpItensRecibo.TabIndex = 9;
            // 
            // itpImprimeItensRecibo
            // 
            this.itpImprimeItensRecibo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpImprimeItensRecibo.CarregaControle = null;
            this.itpImprimeItensRecibo.CarregaValor = null;
            this.itpImprimeItensRecibo.Chave = "IMPRIME_ITENS_RECIBO";
            this.itpImprimeItensRecibo.ControlChild = null;
            this.itpImprimeItensRecibo.Enabled = false;
            this.itpImprimeItensRecibo.IdOperador = 0;
            this.itpImprimeItensRecibo.Location = new System.Drawing.Point(305, 255);
            this.itpImprimeItensRecibo.Name = "itpImprimeItensRecibo";
            this.itpImprimeItensRecibo.Obrigatorio = true;
            this.itpImprimeItensRecibo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpImprimeItensRecibo.Rotulo = "Imprime itens no recibo";
            this.itpImprimeItensRecibo.Size = new System.Drawing.Size(316, 73);
            this.itpImprimeItensRecibo.TabIndex = 8;
            // 
            // itpTipoRecibo
            // 
            this.itpTipoRecibo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTipoRecibo.CarregaControle = null;
            this.itpTipoRecibo.CarregaValor = null;
            this.itpTipoRecibo.Chave = "TIPO_IMPRESSAO_RECIBO";
            this.itpTipoRecibo.ControlChild = null;
            this.itpTipoRecibo.IdOperador = 0;
            this.itpTipoRecibo.Location = new System.Drawing.Point(305, 174);
            this.itpTipoRecibo.Name = "itpTipoRecibo";
            this.itpTipoRecibo.Obrigatorio = true;
            this.itpTipoRecibo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTipoRecibo.Rotulo = "Tipo de impressão de recibo";
            this.itpTipoRecibo.Size = new System.Drawing.Size(316, 73);
            this.itpTipoRecibo.TabIndex = 7;
            // 
            // itpTituloDataRetroativoExclusivo
            // 
            this.itpTituloDataRetroativoExclusivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTituloDataRetroativoExclusivo.CarregaControle = null;
            this.itpTituloDataRetroativoExclusivo.CarregaValor = null;
            this.itpTituloDataRetroativoExclusivo.Chave = "TITULO_RETROATIVO_EXCLUSIVO";
            this.itpTituloDataRetroativoExclusivo.ControlChild = null;
            this.itpTituloDataRetroativoExclusivo.IdOperador = 0;
            this.itpTituloDataRetroativoExclusivo.Location = new System.Drawing.Point(305, 16);
            this.itpTituloDataRetroativoExclusivo.Name = "itpTituloDataRetroativoExclusivo";
            this.itpTituloDataRetroativoExclusivo.Obrigatorio = true;
            this.itpTituloDataRetroativoExclusivo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTituloDataRetroativoExclusivo.Rotulo = "Proibir operadores de criar e baixar títulos com datas retroativas";
            this.itpTituloDataRetroativoExclusivo.Size = new System.Drawing.Size(316, 73);
            this.itpTituloDataRetroativoExclusivo.TabIndex = 6;
            // 
            // itpLocalBaixaPadraoVeiculo
            // 
            this.itpLocalBaixaPadraoVeiculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpLocalBaixaPadraoVeiculo.CarregaControle = null;
            this.itpLocalBaixaPadraoVeiculo.CarregaValor = null;
            this.itpLocalBaixaPadraoVeiculo.Chave = "LOCAL_BAIXA_PADRAO_VEI";
            this.itpLocalBaixaPadraoVeiculo.ControlChild = null;
            this.itpLocalBaixaPadraoVeiculo.IdOperador = 0;
            this.itpLocalBaixaPadraoVeiculo.Location = new System.Drawing.Point(3, 255);
            this.itpLocalBaixaPadraoVeiculo.Name = "itpLocalBaixaPadraoVeiculo";
            this.itpLocalBaixaPadraoVeiculo.Obrigatorio = true;
            this.itpLocalBaixaPadraoVeiculo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpLocalBaixaPadraoVeiculo.Rotulo = "Local de baixa padrão veículos";
            this.itpLocalBaixaPadraoVeiculo.Size = new System.Drawing.Size(287, 73);
            this.itpLocalBaixaPadraoVeiculo.TabIndex = 3;
            // 
            // itpLocBxPadraoProcesso
            // 
            this.itpLocBxPadraoProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpLocBxPadraoProcesso.CarregaControle = null;
            this.itpLocBxPadraoProcesso.CarregaValor = null;
            this.itpLocBxPadraoProcesso.Chave = "LOCAL_BAIXA_PADRAO_PROC";
            this.itpLocBxPadraoProcesso.ControlChild = null;
            this.itpLocBxPadraoProcesso.IdOperador = 0;
            this.itpLocBxPadraoProcesso.Location = new System.Drawing.Point(3, 174);
            this.itpLocBxPadraoProcesso.Name = "itpLocBxPadraoProcesso";
            this.itpLocBxPadraoProcesso.Obrigatorio = true;
            this.itpLocBxPadraoProcesso.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpLocBxPadraoProcesso.Rotulo = "Local de baixa padrão processo";
            this.itpLocBxPadraoProcesso.Size = new System.Drawing.Size(287, 73);
            this.itpLocBxPadraoProcesso.TabIndex = 2;
            // 
            // itpImprimirRecibo
            // 
            this.itpImprimirRecibo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpImprimirRecibo.CarregaControle = null;
            this.itpImprimirRecibo.CarregaValor = null;
            this.itpImprimirRecibo.Chave = "IMPRIMIR_RECIBO_AUTOMATICO";
            this.itpImprimirRecibo.ControlChild = null;
            this.itpImprimirRecibo.IdOperador = 0;
            this.itpImprimirRecibo.Location = new System.Drawing.Point(305, 95);
            this.itpImprimirRecibo.Name = "itpImprimirRecibo";
            this.itpImprimirRecibo.Obrigatorio = true;
            this.itpImprimirRecibo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpImprimirRecibo.Rotulo = "Imprimir recibo automaticamente na baixa do título";
            this.itpImprimirRecibo.Size = new System.Drawing.Size(316, 73);
            this.itpImprimirRecibo.TabIndex = 5;
            // 
            // itpFormaPagPadrao
            // 
            this.itpFormaPagPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFormaPagPadrao.CarregaControle = null;
            this.itpFormaPagPadrao.CarregaValor = null;
            this.itpFormaPagPadrao.Chave = "ID_FORMA_PAGAMENTO_PADRAO";
            this.itpFormaPagPadrao.ControlChild = null;
            this.itpFormaPagPadrao.IdOperador = 0;
            this.itpFormaPagPadrao.Location = new System.Drawing.Point(3, 334);
            this.itpFormaPagPadrao.Name = "itpFormaPagPadrao";
            this.itpFormaPagPadrao.Obrigatorio = true;
            this.itpFormaPagPadrao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFormaPagPadrao.Rotulo = "Forma de pagamento padrão para taxas do processo";
            this.itpFormaPagPadrao.Size = new System.Drawing.Size(287, 73);
            this.itpFormaPagPadrao.TabIndex = 4;
            // 
            // itpCondPagPadrao
            // 
            this.itpCondPagPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCondPagPadrao.CarregaControle = null;
            this.itpCondPagPadrao.CarregaValor = null;
            this.itpCondPagPadrao.Chave = "ID_CONDICAO_PAGAMENTO_PADRAO";
            this.itpCondPagPadrao.ControlChild = null;
            this.itpCondPagPadrao.IdOperador = 0;
            this.itpCondPagPadrao.Location = new System.Drawing.Point(305, 334);
            this.itpCondPagPadrao.Name = "itpCondPagPadrao";
            this.itpCondPagPadrao.Obrigatorio = true;
            this.itpCondPagPadrao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCondPagPadrao.Rotulo = "Condição de pagamento padrão";
            this.itpCondPagPadrao.Size = new System.Drawing.Size(316, 73);
            this.itpCondPagPadrao.TabIndex = 1;
            // 
            // itpCategoriaTaxasProcesso
            // 
            this.itpCategoriaTaxasProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCategoriaTaxasProcesso.CarregaControle = null;
            this.itpCategoriaTaxasProcesso.CarregaValor = null;
            this.itpCategoriaTaxasProcesso.Chave = "ID_CATEGORIA_TAXAS";
            this.itpCategoriaTaxasProcesso.ControlChild = null;
            this.itpCategoriaTaxasProcesso.IdOperador = 0;
            this.itpCategoriaTaxasProcesso.Location = new System.Drawing.Point(3, 95);
            this.itpCategoriaTaxasProcesso.Name = "itpCategoriaTaxasProcesso";
            this.itpCategoriaTaxasProcesso.Obrigatorio = true;
            this.itpCategoriaTaxasProcesso.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCategoriaTaxasProcesso.Rotulo = "Categoria de pagamento de taxas no processo";
            this.itpCategoriaTaxasProcesso.Size = new System.Drawing.Size(287, 73);
            this.itpCategoriaTaxasProcesso.TabIndex = 1;
            // 
            // itpCCPadraoRProc
            // 
            this.itpCCPadraoRProc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpCCPadraoRProc.CarregaControle = null;
            this.itpCCPadraoRProc.CarregaValor = null;
            this.itpCCPadraoRProc.Chave = "CENTRO_CUSTO_PADRAO_R_PROCESSO";
            this.itpCCPadraoRProc.ControlChild = null;
            this.itpCCPadraoRProc.IdOperador = 0;
            this.itpCCPadraoRProc.Location = new System.Drawing.Point(3, 16);
            this.itpCCPadraoRProc.Name = "itpCCPadraoRProc";
            this.itpCCPadraoRProc.Obrigatorio = true;
            this.itpCCPadraoRProc.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpCCPadraoRProc.Rotulo = "Categoria de recebimento padrão no processo";
            this.itpCCPadraoRProc.Size = new System.Drawing.Size(287, 73);
            this.itpCCPadraoRProc.TabIndex = 0;
            // 
            // tpgProcessos
            // 
            this.tpgProcessos.Controls.Add(this.itpBloquearItensGerPacote);
            this.tpgProcessos.Controls.Add(this.itpBloquearItens);
            this.tpgProcessos.Controls.Add(this.itpConcluirProcessoCertificado);
            this.tpgProcessos.Controls.Add(this.itpValidaEtapaServico);
            this.tpgProcessos.Controls.Add(this.itpTpDocLADV);
            this.tpgProcessos.Controls.Add(this.itpTpDocDAE);
            this.tpgProcessos.Controls.Add(this.itpTpItTaxas);
            this.tpgProcessos.Controls.Add(this.itpTpItExames);
            this.tpgProcessos.Controls.Add(this.itpTpItemDocs);
            this.tpgProcessos.Controls.Add(this.itpPorcentagemMaximaDescontoProcesso);
            this.tpgProcessos.Controls.Add(this.itpTpItemContrato);
            this.tpgProcessos.Controls.Add(this.itpItemPlanilhaInclusao);
            this.tpgProcessos.Controls.Add(this.itpItemDaLadv);
            this.tpgProcessos.Controls.Add(this.itpItemExameTeorico);
            this.tpgProcessos.Controls.Add(this.itpItemExamePsicologico);
            this.tpgProcessos.Controls.Add(this.itpItemExamePratico);
            this.tpgProcessos.Controls.Add(this.itpItemExameMedico);
            this.tpgProcessos.Location = new System.Drawing.Point(4, 22);
            this.tpgProcessos.Name = "tpgProcessos";
            this.tpgProcessos.Size = new System.Drawing.Size(1055, 417);
            this.tpgProcessos.TabIndex = 0;
            this.tpgProcessos.Text = "Processos";
            // 
            // itpBloquearItensGerPacote
            // 
            this.itpBloquearItensGerPacote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpBloquearItensGerPacote.CarregaControle = null;
            this.itpBloquearItensGerPacote.CarregaValor = null;
            this.itpBloquearItensGerPacote.Chave = "BLOQUEAR_ITENS_PROCESSO_GERADO_PACOTE";
            this.itpBloquearItensGerPacote.ControlChild = null;
            this.itpBloquearItensGerPacote.IdOperador = 0;
            this.itpBloquearItensGerPacote.Location = new System.Drawing.Point(802, 95);
            this.itpBloquearItensGerPacote.Name = "itpBloquearItensGerPacote";
            this.itpBloquearItensGerPacote.Obrigatorio = true;
            this.itpBloquearItensGerPacote.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpBloquearItensGerPacote.Rotulo = "Bloquear itens que foi gerado por pacote";
            this.itpBloquearItensGerPacote.Size = new System.Drawing.Size(241, 73);
            this.itpBloquearItensGerPacote.TabIndex = 14;
            // 
            // itpBloquearItens
            // 
            this.itpBloquearItens.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpBloquearItens.CarregaControle = null;
            this.itpBloquearItens.CarregaValor = null;
            this.itpBloquearItens.Chave = "BLOQUEAR_ITENS_PROCESSO_GERADO";
            this.itpBloquearItens.ControlChild = null;
            this.itpBloquearItens.IdOperador = 0;
            this.itpBloquearItens.Location = new System.Drawing.Point(802, 16);
            this.itpBloquearItens.Name = "itpBloquearItens";
            this.itpBloquearItens.Obrigatorio = true;
            this.itpBloquearItens.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpBloquearItens.Rotulo = "Bloquear itens se já foi gerado o contrato";
            this.itpBloquearItens.Size = new System.Drawing.Size(241, 73);
            this.itpBloquearItens.TabIndex = 13;
            // 
            // itpConcluirProcessoCertificado
            // 
            this.itpConcluirProcessoCertificado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpConcluirProcessoCertificado.CarregaControle = null;
            this.itpConcluirProcessoCertificado.CarregaValor = null;
            this.itpConcluirProcessoCertificado.Chave = "CONCLUIR_COM_CERTIFICADO";
            this.itpConcluirProcessoCertificado.ControlChild = null;
            this.itpConcluirProcessoCertificado.IdOperador = 0;
            this.itpConcluirProcessoCertificado.Location = new System.Drawing.Point(534, 174);
            this.itpConcluirProcessoCertificado.Name = "itpConcluirProcessoCertificado";
            this.itpConcluirProcessoCertificado.Obrigatorio = true;
            this.itpConcluirProcessoCertificado.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpConcluirProcessoCertificado.Rotulo = "Concluir processo somente com certificado";
            this.itpConcluirProcessoCertificado.Size = new System.Drawing.Size(258, 73);
            this.itpConcluirProcessoCertificado.TabIndex = 12;
            // 
            // itpValidaEtapaServico
            // 
            this.itpValidaEtapaServico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpValidaEtapaServico.CarregaControle = null;
            this.itpValidaEtapaServico.CarregaValor = null;
            this.itpValidaEtapaServico.Chave = "VALIDA_SERVICO_CONTRATO_PROCESSO";
            this.itpValidaEtapaServico.ControlChild = null;
            this.itpValidaEtapaServico.IdOperador = 0;
            this.itpValidaEtapaServico.Location = new System.Drawing.Point(534, 95);
            this.itpValidaEtapaServico.Name = "itpValidaEtapaServico";
            this.itpValidaEtapaServico.Obrigatorio = true;
            this.itpValidaEtapaServico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpValidaEtapaServico.Rotulo = "Valida etapa de serviço para contrato";
            this.itpValidaEtapaServico.Size = new System.Drawing.Size(257, 73);
            this.itpValidaEtapaServico.TabIndex = 11;
            // 
            // itpTpDocLADV
            // 
            this.itpTpDocLADV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpDocLADV.CarregaControle = null;
            this.itpTpDocLADV.CarregaValor = null;
            this.itpTpDocLADV.Chave = "ID_TP_DOC_LADV";
            this.itpTpDocLADV.ControlChild = null;
            this.itpTpDocLADV.IdOperador = 0;
            this.itpTpDocLADV.Location = new System.Drawing.Point(534, 16);
            this.itpTpDocLADV.Name = "itpTpDocLADV";
            this.itpTpDocLADV.Obrigatorio = true;
            this.itpTpDocLADV.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpDocLADV.Rotulo = "Tipo de documento LADV";
            this.itpTpDocLADV.Size = new System.Drawing.Size(257, 73);
            this.itpTpDocLADV.TabIndex = 10;
            // 
            // itpTpDocDAE
            // 
            this.itpTpDocDAE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpDocDAE.CarregaControle = null;
            this.itpTpDocDAE.CarregaValor = null;
            this.itpTpDocDAE.Chave = "ID_TP_DOC_DAE";
            this.itpTpDocDAE.ControlChild = null;
            this.itpTpDocDAE.IdOperador = 0;
            this.itpTpDocDAE.Location = new System.Drawing.Point(259, 332);
            this.itpTpDocDAE.Name = "itpTpDocDAE";
            this.itpTpDocDAE.Obrigatorio = true;
            this.itpTpDocDAE.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpDocDAE.Rotulo = "Tipo de documentos DAE";
            this.itpTpDocDAE.Size = new System.Drawing.Size(266, 73);
            this.itpTpDocDAE.TabIndex = 9;
            // 
            // itpTpItTaxas
            // 
            this.itpTpItTaxas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpItTaxas.CarregaControle = null;
            this.itpTpItTaxas.CarregaValor = null;
            this.itpTpItTaxas.Chave = "ID_TIPO_ITENS_TAXA";
            this.itpTpItTaxas.ControlChild = null;
            this.itpTpItTaxas.IdOperador = 0;
            this.itpTpItTaxas.Location = new System.Drawing.Point(258, 174);
            this.itpTpItTaxas.Name = "itpTpItTaxas";
            this.itpTpItTaxas.Obrigatorio = true;
            this.itpTpItTaxas.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpItTaxas.Rotulo = "Tipo de item taxas";
            this.itpTpItTaxas.Size = new System.Drawing.Size(267, 73);
            this.itpTpItTaxas.TabIndex = 7;
            // 
            // itpTpItExames
            // 
            this.itpTpItExames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpItExames.CarregaControle = null;
            this.itpTpItExames.CarregaValor = null;
            this.itpTpItExames.Chave = "ID_TIPO_ITENS_EXAMES";
            this.itpTpItExames.ControlChild = null;
            this.itpTpItExames.IdOperador = 0;
            this.itpTpItExames.Location = new System.Drawing.Point(258, 253);
            this.itpTpItExames.Name = "itpTpItExames";
            this.itpTpItExames.Obrigatorio = true;
            this.itpTpItExames.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpItExames.Rotulo = "Tipo de itens exames";
            this.itpTpItExames.Size = new System.Drawing.Size(267, 73);
            this.itpTpItExames.TabIndex = 8;
            // 
            // itpTpItemDocs
            // 
            this.itpTpItemDocs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpItemDocs.CarregaControle = null;
            this.itpTpItemDocs.CarregaValor = null;
            this.itpTpItemDocs.Chave = "ID_TIPO_ITENS_DOCUMENTOS";
            this.itpTpItemDocs.ControlChild = null;
            this.itpTpItemDocs.IdOperador = 0;
            this.itpTpItemDocs.Location = new System.Drawing.Point(258, 95);
            this.itpTpItemDocs.Name = "itpTpItemDocs";
            this.itpTpItemDocs.Obrigatorio = true;
            this.itpTpItemDocs.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpItemDocs.Rotulo = "Tipo de itens documentos";
            this.itpTpItemDocs.Size = new System.Drawing.Size(267, 73);
            this.itpTpItemDocs.TabIndex = 6;
            // 
            // itpPorcentagemMaximaDescontoProcesso
            // 
            this.itpPorcentagemMaximaDescontoProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPorcentagemMaximaDescontoProcesso.CarregaControle = null;
            this.itpPorcentagemMaximaDescontoProcesso.CarregaValor = null;
            this.itpPorcentagemMaximaDescontoProcesso.Chave = "PORCENTAGEM_MAXIMA_DESCONTO_PROCESSO";
            this.itpPorcentagemMaximaDescontoProcesso.ControlChild = null;
            this.itpPorcentagemMaximaDescontoProcesso.IdOperador = 0;
            this.itpPorcentagemMaximaDescontoProcesso.Location = new System.Drawing.Point(534, 332);
            this.itpPorcentagemMaximaDescontoProcesso.Name = "itpPorcentagemMaximaDescontoProcesso";
            this.itpPorcentagemMaximaDescontoProcesso.Obrigatorio = false;
            this.itpPorcentagemMaximaDescontoProcesso.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPorcentagemMaximaDescontoProcesso.Rotulo = "Porcentagem máxima de desconto no processo";
            this.itpPorcentagemMaximaDescontoProcesso.Size = new System.Drawing.Size(258, 73);
            this.itpPorcentagemMaximaDescontoProcesso.TabIndex = 8;
            // 
            // itpTpItemContrato
            // 
            this.itpTpItemContrato.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTpItemContrato.CarregaControle = null;
            this.itpTpItemContrato.CarregaValor = null;
            this.itpTpItemContrato.Chave = "ID_TIPO_ITENS_CONTRATO";
            this.itpTpItemContrato.ControlChild = null;
            this.itpTpItemContrato.IdOperador = 0;
            this.itpTpItemContrato.Location = new System.Drawing.Point(534, 253);
            this.itpTpItemContrato.Name = "itpTpItemContrato";
            this.itpTpItemContrato.Obrigatorio = true;
            this.itpTpItemContrato.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTpItemContrato.Rotulo = "Tipo de item do contrato";
            this.itpTpItemContrato.Size = new System.Drawing.Size(258, 73);
            this.itpTpItemContrato.TabIndex = 8;
            // 
            // itpItemPlanilhaInclusao
            // 
            this.itpItemPlanilhaInclusao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemPlanilhaInclusao.CarregaControle = null;
            this.itpItemPlanilhaInclusao.CarregaValor = null;
            this.itpItemPlanilhaInclusao.Chave = "ID_ITEM_PLANILHA_INCLUSAO";
            this.itpItemPlanilhaInclusao.ControlChild = null;
            this.itpItemPlanilhaInclusao.IdOperador = 0;
            this.itpItemPlanilhaInclusao.Location = new System.Drawing.Point(258, 16);
            this.itpItemPlanilhaInclusao.Name = "itpItemPlanilhaInclusao";
            this.itpItemPlanilhaInclusao.Obrigatorio = true;
            this.itpItemPlanilhaInclusao.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemPlanilhaInclusao.Rotulo = "Item da planilha de inclusão";
            this.itpItemPlanilhaInclusao.Size = new System.Drawing.Size(267, 73);
            this.itpItemPlanilhaInclusao.TabIndex = 5;
            this.itpItemPlanilhaInclusao.Load += new System.EventHandler(this.itpItemPlanilhaInclusao_Load);
            // 
            // itpItemDaLadv
            // 
            this.itpItemDaLadv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemDaLadv.CarregaControle = null;
            this.itpItemDaLadv.CarregaValor = null;
            this.itpItemDaLadv.Chave = "ID_ITEM_LADV";
            this.itpItemDaLadv.ControlChild = null;
            this.itpItemDaLadv.IdOperador = 0;
            this.itpItemDaLadv.Location = new System.Drawing.Point(4, 174);
            this.itpItemDaLadv.Name = "itpItemDaLadv";
            this.itpItemDaLadv.Obrigatorio = true;
            this.itpItemDaLadv.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemDaLadv.Rotulo = "Item da LADV";
            this.itpItemDaLadv.Size = new System.Drawing.Size(247, 73);
            this.itpItemDaLadv.TabIndex = 2;
            // 
            // itpItemExameTeorico
            // 
            this.itpItemExameTeorico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemExameTeorico.CarregaControle = null;
            this.itpItemExameTeorico.CarregaValor = null;
            this.itpItemExameTeorico.Chave = "ID_EXAME_TEORICO";
            this.itpItemExameTeorico.ControlChild = null;
            this.itpItemExameTeorico.IdOperador = 0;
            this.itpItemExameTeorico.Location = new System.Drawing.Point(4, 332);
            this.itpItemExameTeorico.Name = "itpItemExameTeorico";
            this.itpItemExameTeorico.Obrigatorio = true;
            this.itpItemExameTeorico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemExameTeorico.Rotulo = "Item do exame teórico";
            this.itpItemExameTeorico.Size = new System.Drawing.Size(247, 73);
            this.itpItemExameTeorico.TabIndex = 4;
            // 
            // itpItemExamePsicologico
            // 
            this.itpItemExamePsicologico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemExamePsicologico.CarregaControle = null;
            this.itpItemExamePsicologico.CarregaValor = null;
            this.itpItemExamePsicologico.Chave = "ID_EXAME_PSICOLOGICO";
            this.itpItemExamePsicologico.ControlChild = null;
            this.itpItemExamePsicologico.IdOperador = 0;
            this.itpItemExamePsicologico.Location = new System.Drawing.Point(4, 253);
            this.itpItemExamePsicologico.Name = "itpItemExamePsicologico";
            this.itpItemExamePsicologico.Obrigatorio = true;
            this.itpItemExamePsicologico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemExamePsicologico.Rotulo = "Item do exame psicológico";
            this.itpItemExamePsicologico.Size = new System.Drawing.Size(247, 73);
            this.itpItemExamePsicologico.TabIndex = 3;
            // 
            // itpItemExamePratico
            // 
            this.itpItemExamePratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemExamePratico.CarregaControle = null;
            this.itpItemExamePratico.CarregaValor = null;
            this.itpItemExamePratico.Chave = "ID_EXAME_PRATICO";
            this.itpItemExamePratico.ControlChild = null;
            this.itpItemExamePratico.IdOperador = 0;
            this.itpItemExamePratico.Location = new System.Drawing.Point(4, 95);
            this.itpItemExamePratico.Name = "itpItemExamePratico";
            this.itpItemExamePratico.Obrigatorio = true;
            this.itpItemExamePratico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemExamePratico.Rotulo = "Item do exame prático";
            this.itpItemExamePratico.Size = new System.Drawing.Size(247, 73);
            this.itpItemExamePratico.TabIndex = 1;
            // 
            // itpItemExameMedico
            // 
            this.itpItemExameMedico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpItemExameMedico.CarregaControle = null;
            this.itpItemExameMedico.CarregaValor = null;
            this.itpItemExameMedico.Chave = "ID_EXAME_MEDICO";
            this.itpItemExameMedico.ControlChild = null;
            this.itpItemExameMedico.IdOperador = 0;
            this.itpItemExameMedico.Location = new System.Drawing.Point(4, 16);
            this.itpItemExameMedico.Name = "itpItemExameMedico";
            this.itpItemExameMedico.Obrigatorio = true;
            this.itpItemExameMedico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpItemExameMedico.Rotulo = "Item do exame médico";
            this.itpItemExameMedico.Size = new System.Drawing.Size(247, 73);
            this.itpItemExameMedico.TabIndex = 0;
            // 
            // tpgProcessos2
            // 
            this.tpgProcessos2.Controls.Add(this.itpPermiteExameComParcelaAberta);
            this.tpgProcessos2.Controls.Add(this.itpTaxaExamePratico);
            this.tpgProcessos2.Controls.Add(this.itpTaxaExameTeorico);
            this.tpgProcessos2.Controls.Add(this.itpPermiteExameSemTaxa);
            this.tpgProcessos2.Controls.Add(this.itpPermiteExameSemCertificado);
            this.tpgProcessos2.Controls.Add(this.itpMaxAlnExamTeo);
            this.tpgProcessos2.Controls.Add(this.itpMaxAlExamePrat);
            this.tpgProcessos2.Controls.Add(this.itpPermiteExameSemAgendamento);
            this.tpgProcessos2.Location = new System.Drawing.Point(4, 22);
            this.tpgProcessos2.Name = "tpgProcessos2";
            this.tpgProcessos2.Size = new System.Drawing.Size(1055, 417);
            this.tpgProcessos2.TabIndex = 0;
            this.tpgProcessos2.Text = "Exames";
            // 
            // itpPermiteExameComParcelaAberta
            // 
            this.itpPermiteExameComParcelaAberta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteExameComParcelaAberta.CarregaControle = null;
            this.itpPermiteExameComParcelaAberta.CarregaValor = null;
            this.itpPermiteExameComParcelaAberta.Chave = "PERMITIR_EXAME_COM_PARCELA_ABERTA";
            this.itpPermiteExameComParcelaAberta.ControlChild = null;
            this.itpPermiteExameComParcelaAberta.IdOperador = 0;
            this.itpPermiteExameComParcelaAberta.Location = new System.Drawing.Point(276, 174);
            this.itpPermiteExameComParcelaAberta.Name = "itpPermiteExameComParcelaAberta";
            this.itpPermiteExameComParcelaAberta.Obrigatorio = true;
            this.itpPermiteExameComParcelaAberta.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteExameComParcelaAberta.Rotulo = "Permite agendar exames com parcelas abertas";
            this.itpPermiteExameComParcelaAberta.Size = new System.Drawing.Size(267, 73);
            this.itpPermiteExameComParcelaAberta.TabIndex = 7;
            // 
            // itpTaxaExamePratico
            // 
            this.itpTaxaExamePratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTaxaExamePratico.CarregaControle = null;
            this.itpTaxaExamePratico.CarregaValor = null;
            this.itpTaxaExamePratico.Chave = "ID_TAXA_PRATICO";
            this.itpTaxaExamePratico.ControlChild = null;
            this.itpTaxaExamePratico.IdOperador = 0;
            this.itpTaxaExamePratico.Location = new System.Drawing.Point(276, 95);
            this.itpTaxaExamePratico.Name = "itpTaxaExamePratico";
            this.itpTaxaExamePratico.Obrigatorio = true;
            this.itpTaxaExamePratico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTaxaExamePratico.Rotulo = "Taxa do exame prático";
            this.itpTaxaExamePratico.Size = new System.Drawing.Size(267, 73);
            this.itpTaxaExamePratico.TabIndex = 6;
            // 
            // itpTaxaExameTeorico
            // 
            this.itpTaxaExameTeorico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpTaxaExameTeorico.CarregaControle = null;
            this.itpTaxaExameTeorico.CarregaValor = null;
            this.itpTaxaExameTeorico.Chave = "ID_TAXA_TEORICO";
            this.itpTaxaExameTeorico.ControlChild = null;
            this.itpTaxaExameTeorico.IdOperador = 0;
            this.itpTaxaExameTeorico.Location = new System.Drawing.Point(276, 16);
            this.itpTaxaExameTeorico.Name = "itpTaxaExameTeorico";
            this.itpTaxaExameTeorico.Obrigatorio = true;
            this.itpTaxaExameTeorico.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpTaxaExameTeorico.Rotulo = "Taxa do exame teórico";
            this.itpTaxaExameTeorico.Size = new System.Drawing.Size(267, 73);
            this.itpTaxaExameTeorico.TabIndex = 5;
            // 
            // itpPermiteExameSemTaxa
            // 
            this.itpPermiteExameSemTaxa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteExameSemTaxa.CarregaControle = null;
            this.itpPermiteExameSemTaxa.CarregaValor = null;
            this.itpPermiteExameSemTaxa.Chave = "PERMITIR_EXAME_SEM_TAXA";
            this.itpPermiteExameSemTaxa.ControlChild = null;
            this.itpPermiteExameSemTaxa.IdOperador = 0;
            this.itpPermiteExameSemTaxa.Location = new System.Drawing.Point(3, 332);
            this.itpPermiteExameSemTaxa.Name = "itpPermiteExameSemTaxa";
            this.itpPermiteExameSemTaxa.Obrigatorio = true;
            this.itpPermiteExameSemTaxa.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteExameSemTaxa.Rotulo = "Permite agendar exames sem taxa paga";
            this.itpPermiteExameSemTaxa.Size = new System.Drawing.Size(267, 73);
            this.itpPermiteExameSemTaxa.TabIndex = 4;
            // 
            // itpPermiteExameSemCertificado
            // 
            this.itpPermiteExameSemCertificado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteExameSemCertificado.CarregaControle = null;
            this.itpPermiteExameSemCertificado.CarregaValor = null;
            this.itpPermiteExameSemCertificado.Chave = "PERMITIR_EXAME_SEM_CERTIFICADO";
            this.itpPermiteExameSemCertificado.ControlChild = null;
            this.itpPermiteExameSemCertificado.IdOperador = 0;
            this.itpPermiteExameSemCertificado.Location = new System.Drawing.Point(3, 253);
            this.itpPermiteExameSemCertificado.Name = "itpPermiteExameSemCertificado";
            this.itpPermiteExameSemCertificado.Obrigatorio = true;
            this.itpPermiteExameSemCertificado.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteExameSemCertificado.Rotulo = "Permite agendar exames sem certificado emitido";
            this.itpPermiteExameSemCertificado.Size = new System.Drawing.Size(267, 73);
            this.itpPermiteExameSemCertificado.TabIndex = 3;
            // 
            // itpMaxAlnExamTeo
            // 
            this.itpMaxAlnExamTeo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpMaxAlnExamTeo.CarregaControle = null;
            this.itpMaxAlnExamTeo.CarregaValor = null;
            this.itpMaxAlnExamTeo.Chave = "MAX_ALUNO_EXAME_TEORICO";
            this.itpMaxAlnExamTeo.ControlChild = null;
            this.itpMaxAlnExamTeo.IdOperador = 0;
            this.itpMaxAlnExamTeo.Location = new System.Drawing.Point(3, 95);
            this.itpMaxAlnExamTeo.Name = "itpMaxAlnExamTeo";
            this.itpMaxAlnExamTeo.Obrigatorio = true;
            this.itpMaxAlnExamTeo.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpMaxAlnExamTeo.Rotulo = "Máximo de aluno por exame teórico";
            this.itpMaxAlnExamTeo.Size = new System.Drawing.Size(267, 73);
            this.itpMaxAlnExamTeo.TabIndex = 1;
            // 
            // itpMaxAlExamePrat
            // 
            this.itpMaxAlExamePrat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpMaxAlExamePrat.CarregaControle = null;
            this.itpMaxAlExamePrat.CarregaValor = null;
            this.itpMaxAlExamePrat.Chave = "MAX_ALUNO_EXAME_PRATICO";
            this.itpMaxAlExamePrat.ControlChild = null;
            this.itpMaxAlExamePrat.IdOperador = 0;
            this.itpMaxAlExamePrat.Location = new System.Drawing.Point(3, 174);
            this.itpMaxAlExamePrat.Name = "itpMaxAlExamePrat";
            this.itpMaxAlExamePrat.Obrigatorio = true;
            this.itpMaxAlExamePrat.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpMaxAlExamePrat.Rotulo = "Máximo de aluno por exame prático";
            this.itpMaxAlExamePrat.Size = new System.Drawing.Size(267, 73);
            this.itpMaxAlExamePrat.TabIndex = 2;
            // 
            // itpPermiteExameSemAgendamento
            // 
            this.itpPermiteExameSemAgendamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpPermiteExameSemAgendamento.CarregaControle = null;
            this.itpPermiteExameSemAgendamento.CarregaValor = null;
            this.itpPermiteExameSemAgendamento.Chave = "PERMITIR_EXAME_SEM_AGENDAMENTO";
            this.itpPermiteExameSemAgendamento.ControlChild = null;
            this.itpPermiteExameSemAgendamento.IdOperador = 0;
            this.itpPermiteExameSemAgendamento.Location = new System.Drawing.Point(3, 16);
            this.itpPermiteExameSemAgendamento.Name = "itpPermiteExameSemAgendamento";
            this.itpPermiteExameSemAgendamento.Obrigatorio = true;
            this.itpPermiteExameSemAgendamento.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpPermiteExameSemAgendamento.Rotulo = "Permite cadastrar exame sem agendamento";
            this.itpPermiteExameSemAgendamento.Size = new System.Drawing.Size(267, 73);
            this.itpPermiteExameSemAgendamento.TabIndex = 0;

            // 
            // pnlBOt
            // 
            this.pnlBOt.Controls.Add(this.btnSalvar);
            this.pnlBOt.Controls.Add(this.btnFechar);
            this.pnlBOt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBOt.Location = new System.Drawing.Point(2, 458);
            this.pnlBOt.Name = "pnlBOt";
            this.pnlBOt.Size = new System.Drawing.Size(1063, 40);
            this.pnlBOt.TabIndex = 1;
            // 
            // itpFiltrarInstrutor
            // 
            this.itpFiltrarInstrutor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itpFiltrarInstrutor.CarregaControle = null;
            this.itpFiltrarInstrutor.CarregaValor = null;
            this.itpFiltrarInstrutor.Chave = "FILTRARINSTRUTOR";
            this.itpFiltrarInstrutor.ControlChild = null;
            this.itpFiltrarInstrutor.IdOperador = 0;
            this.itpFiltrarInstrutor.Location = new System.Drawing.Point(299, 253);
            this.itpFiltrarInstrutor.Name = "itpFiltrarInstrutor";
            this.itpFiltrarInstrutor.Obrigatorio = true;
            this.itpFiltrarInstrutor.Padding = new System.Windows.Forms.Padding(6, 2, 2, 2);
            this.itpFiltrarInstrutor.Rotulo = "Filtrar Instrutor Logado";
            this.itpFiltrarInstrutor.Size = new System.Drawing.Size(287, 73);
            this.itpFiltrarInstrutor.TabIndex = 24;
            //
            // frmParametros2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(1086, 521);
            this.Name = "frmParametros2";
            this.Text = "Parâmetros do sistema";
            this.Load += new System.EventHandler(this.frmParametrosNew_Load);
            this.groupBox1.ResumeLayout(false);
            this.tbParametros.ResumeLayout(false);
            this.tbpAulas.ResumeLayout(false);
            this.tbpConfigMapas.ResumeLayout(false);
            this.tbpAulasItems.ResumeLayout(false);
            this.tpgAdministrativos.ResumeLayout(false);
            this.tpgFinanceiros.ResumeLayout(false);
            this.tpgProcessos.ResumeLayout(false);
            this.tpgProcessos2.ResumeLayout(false);
            this.pnlBOt.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
