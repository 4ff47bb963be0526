using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CsLibImag;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The image editing panel (LibImageForms, exe LibImageForms): from its start, an image made
    /// here is opened, turned with dlgGirar and saved; then the rules its tools rest on (undo, cut,
    /// the pen's detail view, the angle's limits, the camera as source, a file that cannot be read).
    /// </summary>
    public class PainelImagemTests
    {
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public PainelImagemTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        private static T Campo<T>(object o, string nome)
        {
            return (T)o.GetType().GetField(nome, Privado).GetValue(o);
        }

        private static void Clica(object o, string handler)
        {
            o.GetType().GetMethod(handler, Privado).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>A white image with a red left half and a blue right half, saved as PNG.</summary>
        private static string CriaImagem(int largura, int altura)
        {
            string arq = Path.Combine(Path.GetTempPath(), "painel_" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(largura, altura))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 0, 0, largura / 2, altura);
                g.FillRectangle(Brushes.Blue, largura / 2, 0, largura - largura / 2, altura);
                bmp.Save(arq, ImageFormat.Png);
            }
            return arq;
        }

        private static Bitmap Le(string arq)
        {
            using (Bitmap b = new Bitmap(arq))
                return new Bitmap(b);
        }

        /// <summary>
        /// Answers the message boxes with OK and keeps "caption: text" of each (Mono's message box
        /// paints its text itself, so it is read from the box's msgbox_text field).
        /// </summary>
        private sealed class Avisos : IDisposable
        {
            public readonly List<string> Textos = new List<string>();
            public Action<List<Form>> Passo;
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Avisos()
            {
                timer.Tick += delegate
                {
                    List<Form> abertas = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    foreach (Form f in abertas.Where(f => f.GetType().Name == "MessageBoxForm"))
                    {
                        Textos.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", Privado).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                    if (Passo != null)
                        Passo(abertas);
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Runs the panel's Main with args; every 50 ms passo acts on the open windows. Returns the
        /// message boxes shown. The panel is cancelled if it is still open after 20 s.
        /// </summary>
        private static List<string> Executa(string[] args, Action<List<Form>> passo)
        {
            int ticks = 0;
            using (Avisos avisos = new Avisos())
            {
                avisos.Passo = abertas =>
                {
                    if (++ticks > 400)
                        foreach (frmPainelEdicao p in abertas.OfType<frmPainelEdicao>())
                            Clica(p, "btnCancelar_Click");
                    passo(abertas);
                };
                typeof(frmPainelEdicao).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                return avisos.Textos;
            }
        }

        /// <summary>Answers dlgGirar with 90° and the Girar button.</summary>
        private static bool Gira90(List<Form> abertas)
        {
            dlgGirar dlg = abertas.OfType<dlgGirar>().FirstOrDefault();
            if (dlg == null)
                return false;
            Campo<RadioButton>(dlg, "rdb90").Checked = true;
            Clica(dlg, "btnGirar_Click");
            return true;
        }

        [Fact]
        public void AbreGiraESalvaAImagem()
        {
            string origem = CriaImagem(40, 20), destino = Path.ChangeExtension(origem, ".saida.png");
            int etapa = 0;
            List<string> msgs = Executa(new[] { origem, destino }, abertas =>
            {
                if (Gira90(abertas))
                    return;
                frmPainelEdicao p = abertas.OfType<frmPainelEdicao>().FirstOrDefault();
                if (p == null || etapa == 1)
                    return;
                if (etapa == 0)
                {
                    // Posted, so the modal dlgGirar runs outside this tick and later ticks answer it.
                    etapa = 1;
                    p.BeginInvoke((Action)delegate
                    {
                        Clica(p, "btnGirar_Click");
                        etapa = 2;
                    });
                }
                else
                    Clica(p, "btnOk_Click");
            });

            Assert.Empty(msgs);
            using (Bitmap r = Le(destino))
            {
                // Turned 90° counter-clockwise: the right (blue) half is now on top.
                Assert.Equal(new Size(20, 40), r.Size);
                Assert.Equal(Color.Blue.ToArgb(), r.GetPixel(10, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), r.GetPixel(10, 34).ToArgb());
            }
        }

        [Fact]
        public void DesfazerRecarregaOUltimoInstantaneoEDepoisOAnterior()
        {
            string origem = CriaImagem(40, 20), destino = Path.ChangeExtension(origem, ".saida.png");
            int etapa = 0;
            Size girada = Size.Empty;
            bool desfazerAtivo = true;
            Executa(new[] { origem, destino }, abertas =>
            {
                if (Gira90(abertas))
                    return;
                frmPainelEdicao p = abertas.OfType<frmPainelEdicao>().FirstOrDefault();
                if (p == null || etapa == 1)
                    return;
                if (etapa == 0)
                {
                    etapa = 1;
                    p.BeginInvoke((Action)delegate
                    {
                        Clica(p, "btnGirar_Click");
                        // The first undo reloads the newest snapshot (the turned image), the second
                        // the one before it, the first snapshot, which is never removed.
                        Clica(p, "button3_Click");  // Desfazer
                        girada = Campo<ImageDoc>(p, "imgDoc1").Image.Size;
                        Clica(p, "button3_Click");
                        desfazerAtivo = Campo<NorviTro.CRIARButton>(p, "btnDesfazer").Enabled;
                        etapa = 2;
                    });
                }
                else
                    Clica(p, "btnOk_Click");
            });

            Assert.Equal(new Size(20, 40), girada);
            Assert.False(desfazerAtivo);
            using (Bitmap r = Le(destino))
            {
                Assert.Equal(new Size(40, 20), r.Size);
                Assert.Equal(Color.Red.ToArgb(), r.GetPixel(5, 10).ToArgb());
            }
        }

        /// <summary>Opens the panel on an image made here, shown, without going through Main.</summary>
        private static frmPainelEdicao AbrePainel(string arq)
        {
            frmPainelEdicao p = new frmPainelEdicao();
            p.ImgEnvio = Le(arq);
            p.Show();
            Application.DoEvents();
            return p;
        }

        /// <summary>The point of the document's view over the middle of an image pixel.</summary>
        private static Point NaTela(ImageDoc doc, int x, int y)
        {
            Point pt = doc.GetScreenPointByImagePoint(new Point(x, y));
            int meio = (int)(doc.Zoom / 2);
            return new Point(pt.X + meio, pt.Y + meio);
        }

        private static void Arrasta(EngineMaster engine, ImageDoc doc, Point de, Point ate)
        {
            Point a = NaTela(doc, de.X, de.Y), b = NaTela(doc, ate.X, ate.Y);
            engine.MouseDown(doc, new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
            engine.MouseMove(doc, new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
            engine.MouseUp(doc, new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
        }

        [Fact]
        public void CortarTrocaAImagemPelaAreaArrastada()
        {
            frmPainelEdicao p = AbrePainel(CriaImagem(60, 40));
            try
            {
                Campo<RadioButton>(p, "tbtCortar").Checked = true;
                ImageDoc doc = Campo<ImageDoc>(p, "imgDoc1");
                // Both end pixels count: from (25, 5) to (34, 14) is 10 x 10, across the two halves.
                Arrasta(doc.Engine, doc, new Point(25, 5), new Point(34, 14));

                Assert.False(Campo<RadioButton>(p, "tbtCortar").Checked);
                Clica(p, "btnOk_Click");
                Assert.Equal(new Size(10, 10), p.ImgProcessada.Size);
                Assert.Equal(Color.Red.ToArgb(), p.ImgProcessada.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), p.ImgProcessada.GetPixel(9, 9).ToArgb());
            }
            finally
            {
                p.Dispose();
            }
        }

        [Fact]
        public void TracoNaVistaDeDetalheCaiNaImagemNaAreaEscolhida()
        {
            frmPainelEdicao p = AbrePainel(CriaImagem(60, 40));
            try
            {
                Campo<RadioButton>(p, "tglDesenhar").Checked = true;
                ImageDoc doc = Campo<ImageDoc>(p, "imgDoc1");
                Arrasta(doc.Engine, doc, new Point(5, 10), new Point(24, 29));
                Application.DoEvents();

                // The detail view holds the 20 x 20 area; the pen (black, the first grey) draws
                // there from the third point of a drag on.
                ImageDoc detalhe = Campo<ImageDoc>(p, "imgDoc2");
                Assert.Equal(new Size(20, 20), detalhe.Image.Size);
                foreach (int x in new[] { 2, 9, 16 })
                {
                    Point pt = NaTela(detalhe, x, 5);
                    detalhe.Engine.MouseMove(detalhe, new MouseEventArgs(MouseButtons.Left, 0, pt.X, pt.Y, 0));
                }

                Clica(p, "btnOk_Click");
                // The stroke (9..16, 5) of the detail lands on the image shifted by the area's corner (5, 10).
                Assert.Equal(Color.Black.ToArgb(), p.ImgProcessada.GetPixel(17, 15).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), p.ImgProcessada.GetPixel(17, 25).ToArgb());
            }
            finally
            {
                p.Dispose();
            }
        }

        [Fact]
        public void GirarAceitaSoAngulosEntreMenos360E360()
        {
            using (dlgGirar dlg = new dlgGirar())
            {
                dlg.Show();
                Campo<RadioButton>(dlg, "rdbOutro").Checked = true;
                NorviTro.CRIARTextBox txt = Campo<NorviTro.CRIARTextBox>(dlg, "txtCustomGrau");

                txt.Text = "400";
                using (Avisos w = new Avisos())
                {
                    Clica(dlg, "btnGirar_Click");
                    Assert.Contains(w.Textos, t => t.Contains("O angulo deve estar entre -360º e 360º"));
                }
                Assert.Equal(DialogResult.None, dlg.DialogResult);

                txt.Text = "-12,5";
                Clica(dlg, "btnGirar_Click");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(-12.5, dlg.Angulo);
            }
        }

        [Fact]
        public void ImagemDaCameraEAbertaNoPainel()
        {
            string destino = Path.Combine(Path.GetTempPath(), "painel_" + Guid.NewGuid().ToString("N") + ".png");
            Executa(new[] { "camera", destino }, abertas =>
            {
                dlgCapturaCamera cam = abertas.OfType<dlgCapturaCamera>().FirstOrDefault();
                if (cam != null)
                {
                    if (Campo<NorviTro.CRIARButton>(cam, "btnCaptureImg").Enabled)
                    {
                        Clica(cam, "btnCaptureImg_Click");
                        Clica(cam, "btnOK_Click");
                    }
                    return;
                }
                frmPainelEdicao p = abertas.OfType<frmPainelEdicao>().FirstOrDefault();
                if (p != null)
                    Clica(p, "btnOk_Click");
            });

            // The camera stand-in delivers blank (white) 320 x 240 frames.
            using (Bitmap r = Le(destino))
            {
                Assert.Equal(new Size(320, 240), r.Size);
                Assert.Equal(Color.White.ToArgb(), r.GetPixel(160, 120).ToArgb());
            }
        }

        [Fact]
        public void ArquivoQueNaoAbreAvisaENaoAbreOPainel()
        {
            string destino = Path.Combine(Path.GetTempPath(), "painel_" + Guid.NewGuid().ToString("N") + ".png");
            bool abriuPainel = false;
            List<string> msgs = Executa(new[] { "/nao/existe.png", destino }, abertas =>
            {
                abriuPainel |= abertas.OfType<frmPainelEdicao>().Any();
            });

            Assert.Contains(msgs, m => m.Contains("Não foi possível abrir a imagem /nao/existe.png"));
            Assert.False(abriuPainel);
            Assert.False(File.Exists(destino));
        }
    }
}
