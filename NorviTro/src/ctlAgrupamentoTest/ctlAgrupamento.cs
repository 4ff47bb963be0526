using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using NorviTro;
using Rectangle = System.Drawing.Rectangle;

namespace ctlAgrupamentoTest
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class ctlAgrupamento : UserControl
    {
        // Variaveis
        private bool _Expandido;
        /// <summary>
        /// Used both to draw and to measure the header, so the header height depends on it.
        /// </summary>
        private Font Ft;
        /// <summary>
        /// The height restored by Expand; it is updated only by resizes made while expanded.
        /// </summary>
        private int TamanhoOriginal;
        private Color CorSeta;

        // Eventos
        public event EventHandler Collapsed;        
        public event EventHandler Expanded;



        #region

        #region Contrutor

        // Construtor da Classe
        public ctlAgrupamento()
        {           
            // Define a area util do controle
            Rectangle r = new Rectangle(0, 0, Width, Height);            
            // The region is rebuilt on every resize to keep the 8 px rounded outline.
            GraphicsPath gp = Helper.GetRoundRectPath(r, 8F);
            this.Region = new Region(gp);

            // Define a fonte para o tituto do agrupamento
            Ft = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Define _Expandido como verdadeiro
            _Expandido = true;

            // Define o tamanho original do controle
            TamanhoOriginal = this.Height;

            // Define a cor da seta
            CorSeta = Color.Black;

            // Define a identação 
            this.Padding = new Padding(0, GetTopHeight(), 0, 0);
        }

        #endregion

        #region Propriedades

        // Gerencia a visualização total do controle
        public bool Expandido
        {
            set
            {
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
            get
            {
                return _Expandido;
            }
        }

        private string _Texto;
        // Texto que aparece no painel de agrupamento
        public string Texto
        {
            get 
            { 
                return _Texto;
            }
            set
            {
                _Texto = value;
                this.Padding = new Padding(0, GetTopHeight(), 0, 0);
                // While collapsed, the height is recomputed from the new text.
                if (!_Expandido)
                {
                    this.Height = GetTopHeight();
                }
            }
        }

        #endregion
               
        #endregion

        #region Pinta e Redimenciona OK

        // OnPaint OK
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Guarda o grafico para pintar
            Graphics g = e.Graphics;
            // Defini as configurações do suavisor de imagem
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Same height as GetTopHeight, which the click and hover tests also use.
            g.FillRectangle(new SolidBrush( Color.DarkGray), 
                new Rectangle(0,0,Width, GetTopHeight()));

            g.DrawString(
                Texto ,
                Ft ,
                new SolidBrush(Color.Black),
                new PointF(20, 2));

            Point[] Pontos;
            if (_Expandido)
            {
                // The arrow points down when expanded and right when collapsed; the text starts at
                // x=20, clear of the arrow's 7..15 span.
                Pontos = new Point[3] 
                { 
                    new Point (11,13) ,
                    new Point (7,5) ,
                    new Point (15 ,5)
                };
            }
            else
            {
                Pontos =  new Point[3] 
                { 
                    new Point (15,9) ,
                    new Point (7,5) ,
                    new Point (7 ,13)
                };
            }
            g.FillPolygon (new SolidBrush(CorSeta),Pontos);

        }

        // OnResize ok
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            Rectangle r = new Rectangle(0, 0, Width, Height);
            GraphicsPath gp = Helper.GetRoundRectPath(r, 8F);
            this.Region = new Region(gp);

            // Caso seja redimensionado e esteja recolhido (Não mudando a visualização atual); Atualiza o tamanho
            if (_Expandido)
            {
                // While collapsed, any resize snaps back to the header height, so only expanded
                // sizes are remembered.
                TamanhoOriginal = this.Height;
            }
            else
            {
                this.Height = GetTopHeight();
            }
        }
        #endregion

        #region Eventos do Mouse

        // OnMouseClick ok
        protected override void OnMouseClick(MouseEventArgs e)
        {
            this.Focus();
            // Caso a posição do mouse seja menor ou igual ao tamanho do topo do controle;
            // Modifica a modo de visualização.
            if (e.Y <= GetTopHeight())
            {
                AlteraExibicao();
            }
            
        }

        // OnMouseMove ok
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Caso a posição do mouse seja menor ou igual ao tamanho do topo do controle;
            // Modifica a cor da seta para branco caso a cor seja diferente de branco.
            if (e.Y <= GetTopHeight())
            {
                // Repaints only when the colour actually changes, not on every mouse move.
                if (CorSeta != Color.White)
                {
                    CorSeta = Color.White;
                    AtualizaTopComponente();
                }
            }
            // ... caso o contrario, deixa a cor preta caso a mesma seja diferente de preta.
            else if (CorSeta != Color.Black)
            {
                CorSeta = Color.Black;
                AtualizaTopComponente();
            }
        }

        // OnMouseLeave ok
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (CorSeta != Color.Black)
            {
                CorSeta = Color.Black;
                AtualizaTopComponente();
            }

        }

        #endregion
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            int Top = this.GetTopHeight();
            // The newly added control is last in the collection; with a 16 px header it is moved
            // down to Top 17.
            Control ctl = this.Controls[this.Controls.Count-1];
            if (ctl.Top <= Top)
            {
                ctl.Top = Top + 1;
            }
        }
        #region Métodos Privados

        // Metodo que dependendo de como é exibido o componente;
        // Retorna a altura do mesmo.
        private int GetTopHeight()
        {
            Graphics g = this.CreateGraphics();
            SizeF sizeF = g.MeasureString(Texto, Ft);
            g.Dispose();
            // Header height is the measured text height plus 3: 13.8 rounds to 14, giving 17.
            return Int32.Parse(Math.Round(sizeF.Height, 0).ToString()) + 3;
        }

        // Metodo para atualizar o topo do controle
        private void AtualizaTopComponente()
        {
            this.Invalidate(new Rectangle(0, 0, Width, GetTopHeight()));
            // Repaints the header at once instead of waiting for the next paint message.
            this.Update();
        }

        // Modifica a exibição do controle
        private void AlteraExibicao()
        {
            if (_Expandido)
            {
                Collapse();
            }
            else
            {
                Expand();
            }
        }

        #endregion

        #region Métodos Publicos

        // Método que expande o componente
        public void Expand()
        {
            if (!_Expandido)
            {

                // Raised before the state changes, so handlers still see Expandido false and the
                // collapsed height.
                if (Expanded != null)
                {
                    Expanded(this, System.EventArgs.Empty);
                }

                _Expandido = true;
                this.Height = TamanhoOriginal;
                AtualizaTopComponente();
            }
        }
        // Método que recolhe o componente
        public void Collapse()
        {
            if (_Expandido)
            {
                _Expandido = false;

                // Raised after Expandido is false but before the height shrinks.
                if (Collapsed != null)
                {
                    Collapsed(this ,System.EventArgs.Empty);
                }


                Graphics g = this.CreateGraphics();
                SizeF sizeF = g.MeasureString(Texto, Ft);
                g.Dispose();
                this.Height = Int32.Parse(Math.Round(sizeF.Height, 0).ToString()) + 3;
                AtualizaTopComponente();
            }

        }

        #endregion


    }
}
