/*
 * Runs a student attendance lookup against an external service and shows the lessons it returns.
 * Choosing a student in ldrAluno enables the Detran menu. Its "Consultar Frequência" item locks
 * the group box, shows a spinner and starts bgWork with the logged operator id and the student
 * code. The worker sends an XML request over a socket and parses the reply. On success it saves a
 * ControleFrequencia record for this machine's IP and returns the lesson list. The completion
 * handler binds that list to the grid, shows any message and unlocks the form. The report later
 * receives the same IP as a parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using PrintCnhSystem;
using System.Data.SqlClient;
using MenuBase;
using blCnhSystem;
using BLBase;
using NorviTro;
using Util;
using UtilCNHSystem;
using ListaPesquisas;
using Dialogos;
using System.Collections.Generic;
using blCnhSystem.OperacoesXML;
using Util.Annotations;

namespace RelControleFrequencia
{
    [ExtendedProperties("RLCFRE", false, false, false, true)]
    public partial class frmRelControleFrequencia : frmRelatorioBase
    {
        #region frmBase

        public frmRelControleFrequencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pairs the form with its controller and a new relFrequencia report document.
        /// </summary>
        public override void AtribuiRelControl()
        {
            this.RelControl = new frmRelControleFrequenciaControl(this, "Relatório de consulta de frequência", new relFrequencia(), "");
        }

        #endregion frmBase
    }

    public class frmRelControleFrequenciaControl : RelatorioControlMaster
    {
        #region Variáveis globais

        /// <summary>
        /// Typed view of the base frm, needed to reach the controls this form adds.
        /// </summary>
        frmRelControleFrequencia frmEsp;
        /// <summary>
        /// Created in the click handler and hidden in the completion handler, so a run must start
        /// with a click.
        /// </summary>
        Loading ldgDetran;

        #endregion Variáveis globais

        #region frmBase

        public frmRelControleFrequenciaControl(frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc, string NomeEntidade = "")
            : base(frm, TextoTela, rptDoc, NomeEntidade)
        {
            this.frmEsp = (frmRelControleFrequencia)this.frm;
            frmEsp.ldrAluno.ConfigPesquisa = new ConfigPesqCliente();

            frmEsp.btnConsultaFrequencia.Click += new System.EventHandler(this.btnConsultaFrequencia_Click);
            frmEsp.ldrAluno.ObjChanged += new System.EventHandler(ldrAluno_ObjChanged);
            frmEsp.dgvConsultas.DataSourceChanged += new System.EventHandler(dgvConsultas_DataSourceChanged);
            frmEsp.bgWork.DoWork += new DoWorkEventHandler(bgWork_DoWork);
            frmEsp.bgWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork_RunWorkerCompleted);

            // With column generation off, only the designer columns appear; each is bound by its
            // DataPropertyName.
            frmEsp.dgvConsultas.AutoGenerateColumns = false;
        }

        void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker's result is always {lesson list or null, message}. If the worker threw an
            // exception, a generic failure message takes the place of its result.
            object[] param = e.Error == null ? (object[])e.Result : new object[] { null, "Não foi possível consultar a frequência do aluno." };
            List<ControleFrequenciaAulas> lstAulas = null;
            if (param[0] != null)
                lstAulas = (List<ControleFrequenciaAulas>)param[0];
            string msg = (string)param[1];
            // An empty message means success, so no dialog is shown.
            if (msg != String.Empty)
                DialogosCl.Show(msg, "Atenção", frm.BackColor, TpDialogo.Alerta, frm);

            // The grid is set to null first, so it rebinds even when a list is assigned again.
            frmEsp.dgvConsultas.DataSource = null;
            frmEsp.dgvConsultas.DataSource = lstAulas;

            ldgDetran.Hide();
            frm.groupBox1.Enabled = true;
            AtualizaEnable();
        }

        void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // The order must match the array built in btnConsultaFrequencia_Click: the operator id
            // comes first, then the student code.
            object[] param = (object[])e.Argument;
            int IdOper = (int)param[0],
                idCliente = (int)param[1];
            Clientes cliente = (Clientes)new ClientesControl().getById(idCliente);

            #region Integração com Detran

            bool bErro = false;
            string erroMessage = string.Empty, str = string.Empty;
            List<Operacao1400> lstOperacao1400 = new List<Operacao1400>();
            XmlControl xmlC = new XmlControl();
            Operadores oper = (Operadores)new OperadoresControl().getById(IdOper);
            // The operator's linked user supplies the second part of the login. For example,
            // operator "op" and user "usr" give "op@usr".
            Usuarios usu = (Usuarios)new UsuariosControl().getById(oper.ID_USUARIOS);

            lstOperacao1400.Add(new Operacao1400()
            {
                Usuario = oper.USUARIO + "@" + usu.USUARIO,
                Senha = oper.SENHA,
                Cpf = cliente.Inscricao
            });

            str = xmlC.Write<Operacao1400>(lstOperacao1400, "usuario@exemplo", "<CHAVE_INTEGRACAO>");
            
            // The request goes out as UTF-8 bytes to the address held in the IP_SND_DETRAN
            // parameter. A null reply is treated as invalid data.
            byte[] Resposta = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(str), out bErro, out erroMessage, new ParametrosControl().GetByChave("IP_SND_DETRAN", VariaveisSistema.IdUsuarios).Valor, "3334");
            // The status starts as NAOACHOU, so a null reply or an unparsed one fails the success
            // test below.
            Retorno ret = Retorno.NAOACHOU;
            Retorno1400 retorno;

            if (Resposta != null)
            {
                str = Encoding.UTF8.GetString(Resposta);
                // NUL characters are removed so the text passed to the XML reader holds only
                // characters.
                str = str.Replace("\0", "");
                try
                {
                    retorno = xmlC.Read<Retorno1400>(str, out ret, out erroMessage, false);
                }
                catch 
                {
                    retorno = new Retorno1400();
                    retorno.Mensagem = "Não foi possível consultar a frequência do aluno.";
                }
            }
            else
            {
                retorno = new Retorno1400();
                retorno.Mensagem = "Dado inválidos";
            }

            if (ret == Retorno.SUCESSO)
            {
                ControleFrequenciaControl ctrCtrlFreq = new ControleFrequenciaControl();
                // The record is looked up by this machine's IP and then overwritten. That IP is
                // the same value CarregaParametros passes to the report as "ip".
                ControleFrequencia ctrlFreq = ctrCtrlFreq.GetByIP(UtilCNHSystem.FuncoesDeRede.GetIP());
                ctrlFreq.CargaHoraria = Util.Util.ParseInt(retorno.CargaHoraria);
                ctrlFreq.CodigoCfc = retorno.CodigoCFC;
                // Only the first character is kept, for example "B" becomes 'B'. An empty code is
                // stored as '\0'.
                ctrlFreq.CodigoCurso = retorno.CodigoCurso == string.Empty ? '\0' : retorno.CodigoCurso[0];
                // Punctuation is stripped from the CPF: "123.456.789-00" becomes "12345678900".
                ctrlFreq.Cpf = retorno.CPF.Replace(".", "").Replace("-", "");
                ctrlFreq.Curso = retorno.Curso;
                ctrlFreq.Ip = UtilCNHSystem.FuncoesDeRede.GetIP();
                ctrlFreq.Nome = retorno.Nome;
                ctrlFreq.Mensagem = retorno.Mensagem;
                ctrlFreq.IdUsuario = frm._id_usuario;
                ctrlFreq.PercentualCargaHoraria = Util.Util.ParseInt(retorno.PercentualCargaHoraria);
                ctrlFreq.TotalCargaHoraria = Util.Util.ParseInt(retorno.TotalCargaHoraria);

                ctrlFreq.lstAulas = new List<ControleFrequenciaAulas>();
                foreach (Aula1400 Aula in retorno.Aulas)
                {
                    ctrlFreq.lstAulas.Add(new ControleFrequenciaAulas()
                    {
                        CargaHoraria = Aula.CargaHoraria,
                        Data = Aula.DataAula,
                        DataSaida = Util.Util.ParseDateTime(Aula.DataSaida),
                        HoraChegada = Aula.HoraChegada,
                        HoraInicio = Aula.HoraInicio,
                        HoraSaida = Aula.HoraSaida,
                        Situacao = Aula.Situacao,
                        Tema = Aula.Tema
                    });
                }

                ctrlFreq.lstLegendas = new List<ControleFrequenciaLegendas>();
                foreach (ControleFrequenciaLegendas Legenda in retorno.Legendas)
                {
                    ctrlFreq.lstLegendas.Add(new ControleFrequenciaLegendas()
                    {
                        Descricao = Legenda.Descricao,
                        CodigoTema = Legenda.CodigoTema,
                        CargaHorariaExigida = Legenda.CargaHorariaExigida
                    });
                }

                // The record is saved before the result is returned, so the report can read the
                // fresh data.
                ctrCtrlFreq.write(ctrlFreq);

                e.Result = new object[] { ctrlFreq.lstAulas, string.Empty };
                return;
            }

            // If the service gave no message, the status description is used so the user still
            // sees why the lookup failed.
            if (string.IsNullOrEmpty(retorno.Mensagem))
                retorno.Mensagem = ret.GetDescription();
            e.Result =  new object[] { null, retorno.Mensagem };

            #endregion Integração com Detran
        }

        void dgvConsultas_DataSourceChanged(object sender, EventArgs e)
        {
            // A null data source counts as empty. Visualizar is enabled only when at least one
            // lesson is listed.
            frmEsp.btnVisualizar.Enabled = ((List<ControleFrequenciaAulas>)frmEsp.dgvConsultas.DataSource ?? new List<ControleFrequenciaAulas>()).Count > 0;
        }

        void ldrAluno_ObjChanged(object sender, EventArgs e)
        {
            // A code of 0 means no student is selected. Both buttons follow that check together,
            // and the grid is cleared so results for the previous student do not stay on screen.
            frmEsp.btnDetran.Enabled = frmEsp.btnConsultaFrequencia.Enabled = frmEsp.ldrAluno.Codigo != 0;
            frmEsp.dgvConsultas.DataSource = null;
        }

        void btnConsultaFrequencia_Click(object sender, EventArgs e)
        {
            // Disabling the group box stops a second click while bgWork is running, which
            // BackgroundWorker would refuse.
            frm.groupBox1.Enabled = false;
            ldgDetran = Loading.ShowLoading(frm.groupBox1, LoadingType.Rotation);
            frmEsp.bgWork.RunWorkerAsync(new object[] { frmEsp._id_oper_logado, frmEsp.ldrAluno.Codigo });
        }

        protected override void CarregaParametros()
        {
            this.AtribuiParametro("RPT", "RelConsultaFrequencia");
            this.AtribuiParametro("CabecalhoRelatorio", "Consulta de frequência");
            // This matches the IP under which bgWork_DoWork saved the attendance record.
            this.AtribuiParametro("ip", UtilCNHSystem.FuncoesDeRede.GetIP());
        }

        protected override void CarregaOrdenacoes()
        {
        }

        protected override int GetQtdPreview()
        {
            // The preview count equals the number of lessons shown in the grid.
            return frmEsp.dgvConsultas.Rows.Count;
        }

        #endregion frmBase
    }

    
}
