using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace RelValeAula
{
    /// <summary>
    /// One lesson voucher drawn on the page of frmGeraValeAula: a framed block of centred lines,
    /// with the school's heading (name, address, municipality of the row) when ImprimeCabecalho.
    /// Fonts, centred lines and height come from the receipt block (ItemReciboMaster).
    /// </summary>
    public abstract class ItemValeAulaMaster : RelRecibo.ItemReciboMaster
    {
        protected bool ImprimeCabecalho;

        public DataRow DR { get; set; }
        /// <summary>Number of the lesson's voucher (nominal vouchers).</summary>
        public int NumValeAula { get; set; }
        /// <summary>Running number of the voucher in the print run.</summary>
        public int NumeroRegistro { get; set; }

        protected ItemValeAulaMaster(DataRow DR, DateTime DtImpressao, int Width, Point Localizacao, float FatorFonte, bool ImprimeCabecalho)
            : base(DtImpressao, Width, Localizacao, FatorFonte)
        {
            this.DR = DR;
            this.ImprimeCabecalho = ImprimeCabecalho;
        }

        /// <summary>The voucher's own lines, below the heading.</summary>
        protected abstract IEnumerable<KeyValuePair<Font, string>> Linhas();

        public override void Desenha(Graphics gr)
        {
            DefineFontes();
            List<KeyValuePair<Font, string>> linhas = new List<KeyValuePair<Font, string>>();
            if (ImprimeCabecalho && DR != null)
                foreach (string campo in new[] { "nome", "end_completo", "municipio" })
                    if (DR.Table.Columns.Contains(campo))
                        linhas.Add(new KeyValuePair<Font, string>(campo == "nome" ? FtTopo : FtDefaul, Convert.ToString(DR[campo])));
            linhas.AddRange(Linhas());

            gr.DrawRectangle(Pens.Black, Localizacao.X, Localizacao.Y, Width, Height);
            float top = Localizacao.Y + 2f;
            foreach (KeyValuePair<Font, string> l in linhas)
                top = EscreveStringCentralizada(Brushes.Black, l.Key, l.Value, top, gr) + 2f;
        }
    }

    /// <summary>Loose voucher (avulso): the name given on the screen, if any, and the print date.</summary>
    public class ItemValeAulaCl : ItemValeAulaMaster
    {
        public string Nome { get; set; }

        public ItemValeAulaCl(string Nome, DataRow DR, DateTime DtImpressao, int Width, Point Localizacao, float FatorFonte, bool ImprimeCabecalho)
            : base(DR, DtImpressao, Width, Localizacao, FatorFonte, ImprimeCabecalho)
        {
            this.Nome = Nome;
        }

        public static float GetPropAltura(bool ImprimeCabecalho)
        {
            return ImprimeCabecalho ? 0.5f : 0.3f;
        }

        public override float PropAltura { get { return GetPropAltura(ImprimeCabecalho); } }

        protected override IEnumerable<KeyValuePair<Font, string>> Linhas()
        {
            if (!string.IsNullOrEmpty(Nome))
                yield return new KeyValuePair<Font, string>(FtTopo, Nome);
            yield return new KeyValuePair<Font, string>(FtDestaque, "VALE UMA AULA PRÁTICA");
            yield return new KeyValuePair<Font, string>(FtDefaul, "Data da emissão " + DtImpressao.ToString("dd/MM/yyyy HH:mm"));
        }
    }

    /// <summary>
    /// Nominal voucher of one of the student's lessons: the booklet number, its position among
    /// the student's lessons, the voucher number, the lesson (date, time, category) and the
    /// learner's permit (LADV) date.
    /// </summary>
    public class ItemValeAulaNominalCL : ItemValeAulaMaster
    {
        private readonly string NumeroCarne, DtLadv;
        private readonly int TotalAulas;

        public ItemValeAulaNominalCL(DataRow DR, DateTime DtImpressao, int Width, Point Localizacao, float FatorFonte, string NumeroCarne,
                                     int NumeroRegistro, int TotalAulas, string DtLadv, bool ImprimeCabecalho, int NumValeAula)
            : base(DR, DtImpressao, Width, Localizacao, FatorFonte, ImprimeCabecalho)
        {
            this.NumeroCarne = NumeroCarne;
            this.NumeroRegistro = NumeroRegistro;
            this.TotalAulas = TotalAulas;
            this.DtLadv = DtLadv;
            this.NumValeAula = NumValeAula;
        }

        public static float GetPropAltura(bool ImprimeCabecalho)
        {
            return ImprimeCabecalho ? 0.62f : 0.42f;
        }

        public override float PropAltura { get { return GetPropAltura(ImprimeCabecalho); } }

        protected override IEnumerable<KeyValuePair<Font, string>> Linhas()
        {
            yield return new KeyValuePair<Font, string>(FtDestaque, "VALE AULA PRÁTICA Nº " + NumValeAula);
            yield return new KeyValuePair<Font, string>(FtDefaul, string.Format("Carnê {0} - aula {1} de {2}", NumeroCarne, NumeroRegistro, TotalAulas));
            if (DR != null)
                yield return new KeyValuePair<Font, string>(FtDefaul, string.Format("{0:dd/MM/yyyy} {1} - {2}  Categoria {3}", DR["data"], DR["hora_inicio"], DR["hora_fim"], DR["categoria"]));
            if (!string.IsNullOrEmpty(DtLadv))
                yield return new KeyValuePair<Font, string>(FtDefaul, "LADV: " + DtLadv);
        }
    }
}
