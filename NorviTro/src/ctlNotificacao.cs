/*
 * Shows a notification bar, three quarters of its parent's width, that slides down from above the
 * parent's top edge and slides back up after seven seconds or when its X label is clicked. A
 * WinForms timer moves the bar one pixel per tick in the direction held by Ordem. For each
 * showing, a background thread waits and then marshals a hide request onto the UI thread, where
 * the IxClique counter discards requests from outdated showings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NorviTro.Properties;

namespace NorviTro
{
    public partial class ctlNotificacao : UserControl
    {
        #region THREAD
        private delegate void del_h(int clique);
        /// <summary>
        /// Used with Invoke so HideStatusTrdPrinc runs on the UI thread that owns the control.
        /// </summary>
        del_h m_hide_status;
       
        /// <summary>
        /// Ticks every 30 ms on the UI thread, so tm_Tick can move the control directly.
        /// </summary>
        System.Windows.Forms.Timer tm;
        /// <summary>
        /// 1 slides the bar down into view; 0 slides it up out of view.
        /// </summary>
        int Ordem = 1;
        #endregion

        public string Texto { get; set; }

        public Image Image { get; set; }

        public ctlNotificacao()
        {
            InitializeComponent();

            tm = new System.Windows.Forms.Timer();
            tm.Tick += new EventHandler(tm_Tick);
            tm.Interval = 30;

            m_hide_status = new del_h(HideStatusTrdPrinc);
            Ordem = 1;
        }

        private void tm_Tick(object sender, EventArgs e)
        {
            if (Ordem == 1)
            {
                this.Visible = true;
                // With Height 24, sliding from -24 to 0 takes 24 ticks, about 0.7 s.
                if (this.Top < 0)
                    this.Top += 1;
                else
                    tm.Enabled = false;
            }
            else
            {
                // Stops once the bar sits fully above the parent, at Top = -Height.
                if (this.Top > this.Height * -1)
                    this.Top -= 1;
                else
                {
                    this.Visible = true;
                    tm.Enabled = false;
                }
            }
        }

        public void ShowNtf(NorviTro.TipoNotificacao tp)
        {
            // Centres the bar: with a parent width of 800, Width is 600 and Left is 400 - 300 =
            // 100.
            this.Left = this.Parent.Width / 2 - (this.Parent.Width - (this.Parent.Width / 4))/2;

            this.Width = this.Parent.Width - (this.Parent.Width / 4);
            this.BringToFront();

            this.lblStatus.Text = GetTexto(tp);
            this.pictureBox1.Image = GetImage(tp);
           
            Ordem = 1;

            this.Top = this.Height * -1;
            tm.Enabled = true;

            // Each showing schedules its own delayed hide.
            HideStatus();
        }

        private string GetTexto(NorviTro.TipoNotificacao tp)
        {
            // Custom types take their text from Texto, which must be set before ShowNtf.
            if (tp == NorviTro.TipoNotificacao.CamposErro)
                return "Os campos destacados em vermelho possuem erros ou são obrigatórios";
            else if (tp == NorviTro.TipoNotificacao.Sucesso)
                return "Gravado com Sucesso";
            else
                return this.Texto;
        }

        private Image GetImage(NorviTro.TipoNotificacao tp)
        {
            if (tp == NorviTro.TipoNotificacao.CamposErro || tp == NorviTro.TipoNotificacao.CustomErro)
                return Resources.img_error;
            else if (tp == NorviTro.TipoNotificacao.Sucesso || tp == NorviTro.TipoNotificacao.CustomSucesso)
                return Resources.img_success;
            else
                return this.Image;
        }

        private void lblFechaMen_Click(object sender, EventArgs e)
        {
            HideStatusTrdPrinc(-1);
        }

        private void ctlNotificacao_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            this.Top = this.Height * -1;
        }

        public void Close()
        {
            Ordem = 0;
            // Bumping the index makes any pending hide thread's index stale.
            IxClique++;
            tm.Enabled = false;
            // Hides instantly, without the slide animation.
            this.Top = this.Height * -1;
        }

        #region HIDE
        /// <summary>
        /// -2 means no showing yet; the first showing makes it 0.
        /// </summary>
        int IxClique = -2;
        private void HideStatus()
        {
            Thread m_th = new Thread(new ParameterizedThreadStart(this.HideStatusDoWork));

            // Two quick showings get indexes 0 and 1; when the first thread wakes with 0, it no
            // longer matches and is ignored.
            if (IxClique == -2)
                IxClique = 0;
            else
                IxClique++;

            m_th.Start(IxClique);
        }

        private void HideStatusDoWork(Object Clique)
        {
            try
            {
                Thread.Sleep(7000);

                // Invoke blocks until the UI thread has run the hide; any exception from it is
                // swallowed, so the thread ends quietly.
                this.Invoke(this.m_hide_status, new object[] { (int)Clique });
            }
            catch
            {
            }
        }

        private void HideStatusTrdPrinc(int Clique)
        {
            // -1 from the X label always hides; a timed request hides only if no newer showing or
            // hide came after it.
            if (Clique == -1 || Clique == IxClique)
            {
                Ordem = 0;
                IxClique++;
                tm.Enabled = true;
            }
        }
        #endregion
    }
}
