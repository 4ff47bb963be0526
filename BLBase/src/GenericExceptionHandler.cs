/*
 * Turns unhandled exceptions, from the app domain or from Windows Forms threads, into one error
 * dialog showing the message and stack trace. Both handlers funnel into TrataException. If the
 * dialog is closed with anything other than OK, the application exits.
 */
using System;
using Dialogos;
using System.Windows.Forms;
using System.Threading;


namespace BLBase
{
    public class GenericExceptionHandler
    {

        public void DomainHandler(object sender, UnhandledExceptionEventArgs e)
        {
            TrataException((Exception)e.ExceptionObject);
        }

        public void ThreadHandler(object sender, ThreadExceptionEventArgs e)
        {
            TrataException(e.Exception);
        }

        public void TrataException(Exception ex)
        {
            try
            {
                var frmCol = Application.OpenForms;
                Boolean IsOpen = false;
                // Only one error dialog is shown at a time: if a dlgErroGenerico is already open,
                // a further exception is dropped without showing anything.
                foreach (Form item in frmCol)
                {
                    if (item is dlgErroGenerico)
                    {
                        IsOpen = true;
                        break;
                    }
                }
                if (!IsOpen)
                {
                    var frm = new dlgErroGenerico("Mensagem:\r\n" + ex.Message + "\r\n StackTrace:\r\n" + ex.StackTrace);
                    var bla = frm.ShowDialog();
                    if (bla != DialogResult.OK)
                    {
                        Application.Exit();
                    }
                }

            }
            catch
            {
                // If showing the dialog itself throws, a fixed message box is tried, and the
                // finally block exits the application even if that box fails too.
                try
                {
                    MessageBox.Show("Ocorreu um erro fatal, a aplicação será encerrada.", "Erro fatal", MessageBoxButtons.OK);
                }
                finally
                {
                    Application.Exit();                    
                }
            }
        }
    }
}
