using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BaseForm
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The program is Brazilian: dates and numbers as dd/MM/yyyy and 1.234,56.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            // Both calls must come before the first window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // frmCadastroBase needs a screen built on it (its controller and fields): the one to run
            // is named "Namespace.Tela, Assembly" (from a DLL beside the exe).
            Application.Run(args.Length > 0 ? AbreTela(args[0]) : new frmCadastroBase());
        }

        /// <summary>
        /// The registration screen, with every right (as the menu gives an administrator).
        /// </summary>
        private static frmBase AbreTela(string tipo)
        {
            frmBase frm = (frmBase)Activator.CreateInstance(Type.GetType(tipo, true));
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            return frm;
        }
    }
}
