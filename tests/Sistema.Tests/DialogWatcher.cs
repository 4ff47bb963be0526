using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Sistema.Tests.ContextoDeTela]

namespace Sistema.Tests
{
    /// <summary>
    /// Each test runs with the UI thread's synchronization context, as the program's screens do under
    /// Application.Run: their BackgroundWorkers then report back on this thread (while the test lets
    /// it draw) instead of on a pool thread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ContextoDeTelaAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo metodo)
        {
            if (!(System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }
    }

    /// <summary>
    /// Answers the modal dialogs that the code under test opens: each one's texts are recorded and
    /// it is closed with the given answer, so a test can read what the program told the user.
    /// </summary>
    public sealed class DialogWatcher : IDisposable
    {
        public readonly List<string> Textos = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public DialogWatcher(DialogResult resposta = DialogResult.OK)
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Textos.Add(f.Text + ": " + string.Join(" ", Todos(f).Select(c => c.Text)));
                    f.DialogResult = resposta;
                    f.Close();
                }
            };
            timer.Start();
        }

        internal static IEnumerable<Control> Todos(Control c)
        {
            foreach (Control filho in c.Controls)
            {
                yield return filho;
                foreach (Control neto in Todos(filho)) yield return neto;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
