using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NorviTro;
using Dialogos;
using MenuBase;

namespace blCnhSystem
{
    /// <summary>
    /// Puts the integration-service status, a refresh button and a restart button on the right of
    /// the shared status bar panel. Every instance shares that panel, so setup runs only once.
    /// </summary>
    public class StatusIntegracao
    {
        private Panel _pnl;
        private CRIARButton btnAtualizar;
        private CRIARButton btnReiniciar;
        private Label lblStatusIntegracao;
        private Label lblStatus;

        public StatusIntegracao()
        {
            _pnl = VariaveisSistema.PnlRightStatusBar;
            _pnl.Visible = true;

            // The panel Tag marks that the controls were already added. Without this check each
            // new instance would add a second set of buttons and labels.
            if (_pnl.Tag == null)
            {
                // Read once before the controls are built, so the label shows a status right away.
                var firstGet = AtualizaStatus();
                btnAtualizar = new CRIARButton();
                btnAtualizar.Text = "";
                btnAtualizar.Image = Properties.Resources.atualizar2;
                btnAtualizar.Size = new Size(23, 14);
                btnAtualizar.ImageAlign = ContentAlignment.MiddleCenter;

                btnAtualizar.Click += new EventHandler(btnAtualizar_Click);
                var ttAtualizar = new ToolTip();
                ttAtualizar.SetToolTip(btnAtualizar, "Atualizar status integração");

                _pnl.Controls.Add(btnAtualizar);
                // With docking on the right, each control added later lands to the left of the
                // ones before it. The order in which they are added sets the order seen on the
                // bar.
                btnAtualizar.Dock = DockStyle.Right;


                btnReiniciar = new CRIARButton();
                btnReiniciar.Text = "";
                btnReiniciar.Image = Properties.Resources.repeat;
                btnReiniciar.Size = new Size(23, 14);
                btnReiniciar.ImageAlign = ContentAlignment.MiddleCenter;

                btnReiniciar.Click += new EventHandler(btnReiniciar_Click);
                ttAtualizar.SetToolTip(btnReiniciar, "Reiniciar serviços de integração");

                _pnl.Controls.Add(btnReiniciar);
                btnReiniciar.Dock = DockStyle.Right;

                lblStatusIntegracao = new Label();
                lblStatusIntegracao.Text = firstGet ? "Ativado" : "Desativado";
                lblStatusIntegracao.ForeColor = firstGet ? Color.GreenYellow : Color.Red;
                lblStatusIntegracao.TextAlign = ContentAlignment.MiddleLeft;
                lblStatusIntegracao.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                lblStatusIntegracao.Size = new Size(75, 23);
                _pnl.Controls.Add(lblStatusIntegracao);
                lblStatusIntegracao.Dock = DockStyle.Right;
                lblStatusIntegracao.Visible = true;
                // BringToFront moves the label in the docking order, so that it sits in the right
                // place next to the buttons.
                lblStatusIntegracao.BringToFront();

                lblStatus = new Label();
                lblStatus.Text = "Status Integração: ";
                lblStatus.ForeColor = Color.White;
                lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                lblStatus.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);
                lblStatus.Size = new Size(100, 23);
                _pnl.Controls.Add(lblStatus);
                lblStatus.Dock = DockStyle.Right;
                lblStatus.Visible = true;
                lblStatus.BringToFront();

                // Restarts the services quietly at startup: messages are off, so missing files
                // only return early. The Tag is set before this call, so if the restart throws,
                // the next instance still finds the controls added and adds no second set.
                _pnl.Tag = true;
                ReiniciaServicos(null, null, false);
            }
        }

        /// <summary>
        /// Gives true only when the service's javaw process (EhServicoIntegracao) and a sndsvc
        /// process both exist. Any failure while listing processes counts as inactive.
        /// </summary>
        private bool AtualizaStatus()
        {
            try
            {
                var Ret = false;
                // Verifica se existe os serviços ativos, se não o tag ficará false
                foreach (Process p in Process.GetProcessesByName("javaw"))
                {
                    if (p.Id > 0 && EhServicoIntegracao(p))
                    {
                        // Ret is overwritten on every pass, so the last process checked decides
                        // the result. With no sndsvc process, Ret keeps its earlier value, which
                        // starts as false.
                        foreach (Process p1 in Process.GetProcessesByName("sndsvc"))
                        {
                            if (p1.Id > 0)
                                Ret = true;
                            else
                                Ret = false;
                        }
                    }
                    else
                    {
                        Ret = false;
                    }
                }

                return Ret;
            }
            catch
            {
                return false;
            }
            
        }

        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            ReiniciaServicos(sender, e, true);
        }

        /// <summary>
        /// Kills the service's javaw process (EhServicoIntegracao) and every sndsvc process and
        /// starts both services again from the first install folder that holds both files.
        /// ExibeMsgs controls whether dialogs are shown. Errors while killing or starting are
        /// passed on to the caller.
        /// </summary>
        private void ReiniciaServicos(object sender, EventArgs e, bool ExibeMsgs)
        {
            // Variáveis Mensagens
            Color corNeutra = Color.FromArgb(207, 207, 207);
            var path = "";
            // Both files must be present in the same folder. The 64-bit Program Files path is
            // tried before the localized one.
            if (System.IO.File.Exists(@"C:\Program Files (x86)\Criar\SND-CNHSYSTEM\ECRV.jar") && System.IO.File.Exists(@"C:\Program Files (x86)\Criar\SND-CNHSYSTEM\sndsvc.exe"))
            {
                path = @"C:\Program Files (x86)\Criar\SND-CNHSYSTEM\";
            }
            else if (System.IO.File.Exists(@"C:\Arquivos de programas\CRIAR\SND-CNHSYSTEM\ECRV.jar") && System.IO.File.Exists(@"C:\Arquivos de programas\CRIAR\SND-CNHSYSTEM\sndsvc.exe"))
            {
                path = @"C:\Arquivos de programas\CRIAR\SND-CNHSYSTEM\";
            }

            if (path == "")
            {
                if (ExibeMsgs)
                    DialogosCl.Show("Falha ao reiniciar!\r\nOs arquivos do serviço de integração, não foram encontrados na pasta padrão!(C:\\Program Files (x86)\\Criar\\SND-CNHSYSTEM\\)", "Atenção", corNeutra, TpDialogo.Erro);
                return;
            }

            // Termina os processos informados
            try
            {
                // Only the integration's javaw is ended; other Java programs keep running.
                foreach (Process p in Process.GetProcessesByName("javaw"))
                {
                    if (p.Id > 0 && EhServicoIntegracao(p))
                        p.Kill();
                }
                foreach (Process p in Process.GetProcessesByName("sndsvc"))
                {
                    if (p.Id > 0)
                        p.Kill();
                }
                // The jar is opened through the shell file association, so a Java runtime must be
                // registered for .jar files. The working directory is set so that each service can
                // find its files by relative path.
                System.Diagnostics.Process.Start(new ProcessStartInfo(path + "ECRV.jar") { WorkingDirectory = path });
                System.Diagnostics.Process.Start(new ProcessStartInfo(path + "sndsvc.exe") { WorkingDirectory = path });
            }
            catch (Exception)
            {
                if (ExibeMsgs)
                    DialogosCl.Show("Falha ao reiniciar!\r\nTente novamente ou reinicie os serviços manualmente!)", "Atenção", corNeutra, TpDialogo.Warning);
                throw;
            }

            if (ExibeMsgs)
                DialogosCl.Show("Serviços de integração reiniciados com sucesso!", "Atenção", corNeutra, TpDialogo.Erro);

            // Refreshes the label after the restart. At startup this runs inside the constructor,
            // after the label has been created.
            btnAtualizar_Click(sender, e);
        }

        /// <summary>
        /// True for the integration's own javaw, the one whose command line names ECRV.jar (the
        /// jar ReiniciaServicos starts): read from /proc on Linux (Mono), from WMI on Windows.
        /// </summary>
        private static bool EhServicoIntegracao(Process p)
        {
            string linha = "";
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                linha = System.IO.File.ReadAllText("/proc/" + p.Id + "/cmdline");
            else
                using (var wmi = new System.Management.ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + p.Id))
                    foreach (System.Management.ManagementObject o in wmi.Get())
                        linha = (o["CommandLine"] as string) ?? "";
            return linha.IndexOf("ECRV.jar", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            var Status = AtualizaStatus();
            lblStatusIntegracao.Text = Status ? "Ativado" : "Desativado";
            lblStatusIntegracao.ForeColor = Status ? Color.GreenYellow : Color.Red;
        }
    }
}
