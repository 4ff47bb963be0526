using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BLBase;
using MenuBase;

namespace MenuDinamico
{
    public static class Program
    {
        /// <summary>
        /// The program's start: the connection of the settings (frmConfiguracoes when it fails),
        /// the first-run wizard while the system has no user, profile or operator, then the main
        /// window, which asks for the sign-in.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Brazilian program: dates, numbers and money are parsed and shown in pt-BR.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture =
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            GenericExceptionHandler trataErro = new GenericExceptionHandler();
            Application.ThreadException += trataErro.ThreadHandler;
            AppDomain.CurrentDomain.UnhandledException += trataErro.DomainHandler;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!ConexaoValida())
                return;
            // The financial module reads the system's parameters through this delegate, and keeps
            // a payment method or condition that processes or quotes still use from being deleted.
            BlModuloFinanceiro.VariaveisFinanceiro.GetValorParametro = new blCnhSystem.ParametrosControl().GetValorByChave;
            blCnhSystem.ProcessosItensAgrupamentoControl agrupamentos = new blCnhSystem.ProcessosItensAgrupamentoControl();
            blCnhSystem.OrcamentosControl orcamentos = new blCnhSystem.OrcamentosControl();
            BlModuloFinanceiro.VariaveisFinanceiro.lstFuncoesisValidDelFormasPag.AddRange(new BlModuloFinanceiro.delIsValidFunction[] { agrupamentos.FormPagLivre, orcamentos.FormPagLivre });
            BlModuloFinanceiro.VariaveisFinanceiro.lstFuncoesisValidDelCondicoesPag.AddRange(new BlModuloFinanceiro.delIsValidFunction[] { agrupamentos.CondPagLivre, orcamentos.CondPagLivre });
            // The program's own system (criar_db holds the systems of several programs).
            int IdSistemas = new ConfiguracoesSisControl().Get().IdSistemas;
            if (PrimeiroUso(IdSistemas) && new frmWizard { id_programa = IdSistemas }.ShowDialog() != DialogResult.OK)
                return;
            Application.Run(new frmPrincipal(IdSistemas));
        }

        /// <summary>
        /// Tests the saved connection; when it fails, frmConfiguracoes lets the user correct and
        /// save it, and the saved one is tested again.
        /// </summary>
        public static bool ConexaoValida()
        {
            BancoDeDados bd = new BancoDeDados();
            bd.get();
            if (bd.ConexaoValida())
                return true;
            new frmConfiguracoes(null).ShowDialog();
            bd.get();
            return bd.ConexaoValida();
        }

        /// <summary>
        /// The wizard's own steps: a system, a user, a profile and an operator of the system.
        /// </summary>
        public static bool PrimeiroUso(int IdSistemas)
        {
            return new SistemasControl().GetSistemas().Count == 0
                || new UsuariosControl().GetUsuarios(IdSistemas).Count == 0
                || new PerfisOperadoresControl().GetGruposOperadores(IdSistemas).Count == 0
                || new OperadoresControl().GetLogins(IdSistemas).Count == 0;
        }
    }
}
