/*
 * Draws one receipt onto a Graphics surface, either as a single summary block or, when item
 * printing is on, as one block per group of process item descriptions. Desenha sets the fonts and
 * a black brush and then chooses the path. Both paths carry a running bottom coordinate downward
 * through the inherited writing helpers, and each helper returns the new bottom. The optional
 * letterhead is built from the user record plus a municipality lookup, and PropAltura reports a
 * larger proportion when that letterhead is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using MenuBase;
using blCnhSystem;

namespace RelRecibo
{
    /// <summary>
    /// Estrutura para gerar recibo
    /// </summary>
    public class ItemReciboCL : ItemReciboMaster
    {
        public string NrTitulo { get; set; }

        /// <summary>
        /// When true, the summary block and each item group begin with the three letterhead lines
        /// from MontaCabecalho.
        /// </summary>
        private bool ImprimeCabecalho;

        private Usuarios usuario;

        private Recibo recibo;

        public ItemReciboCL(Usuarios usuario, Recibo recibo, DateTime _DtImpressao, int Width, Point Localizacao,
                          float FatorFonte, string NrTitulo, bool ImprimeCabecalho, bool imprimeItensRecibo, int EspacoVertAtualPixel)
            : base(_DtImpressao, Width, Localizacao, FatorFonte)
        {
            this.NrTitulo = NrTitulo;
            this.ImprimeCabecalho = ImprimeCabecalho;
            _imprimeItensRecibo = imprimeItensRecibo;
            this.recibo = recibo;
            this.usuario = usuario;
            _espacoVertAtualPixel = EspacoVertAtualPixel;
        }

        /// <summary>
        /// The first field selects the item-group path in Desenha. The second is the extra vertical
        /// gap, in pixels, added after each item group.
        /// </summary>
        bool _imprimeItensRecibo;
        int _espacoVertAtualPixel;

        public const float PropAlturaExpo = 0.75f;
        public const float PropAlturaExpoSemCabecalho = 0.5f;

        public override void Desenha(Graphics gr)
        {

            
            DefineFontes();
            using (Brush b = new SolidBrush(Color.Black))
            {
                // Starts at the receipt's top edge. Every helper call takes LastBottom and returns
                // the bottom of what it just wrote.
                float LastBottom = Localizacao.Y;

                // Ficou muito complexo quando tem que imprimir o grupo principal + itens neste caso temos que manter aqui a chamanda da impressão normal
                // caso nao existam itens para esse grupo.
                if (_imprimeItensRecibo)
                {
                    // ImprimeReciboItens returns false when there are no items to show. The plain
                    // receipt is then drawn, so the slot is never left blank.
                    if (!ImprimeReciboItens(gr, LastBottom, b))
                        ImprimeRecibo(gr, LastBottom, b);
                }
                else
                {
                    ImprimeRecibo(gr, LastBottom, b);
                }
            }
        }

        private void ImprimeRecibo(Graphics gr, float LastBottom, Brush b)
        {
            if (ImprimeCabecalho)
                LastBottom = MontaCabecalho(gr, LastBottom, b);

            // A blank bold line spaces the title from the letterhead or the top edge. Each line
            // adds Height / 70 as a gap; for example, a Height of 700 gives a gap of 10.
            LastBottom = EscreveStringEsquerda(b, FtDefaulBold, " ", LastBottom + Height / 70, gr, 1);
            LastBottom = EscreveStringEsquerda(b, FtDestaque, "Recibo", LastBottom + Height / 70, gr, 0.5f);

            LastBottom = EscreveStringEsquerda(b, FtDefault2, "Data: " + recibo.DataHoraGeracao.ToString("dd/MM/yyyy"), LastBottom + Height / 70, gr, 0.5f);
                
            LastBottom = EscreveStringEsquerda(b, FtDefault2, "Recebi a importância de : " + recibo.Valor.ToString("C2"), LastBottom + Height / 70, gr, 1.0f);

            LastBottom = EscreveStringEsquerda(b, FtDefault2, "referente a : " + recibo.Descricao, LastBottom + Height / 70, gr, 1.0f);
                
            // The payer's name is looked up through ClientesControl by IDAluno every time the
            // receipt is drawn.
            LastBottom = EscreveStringEsquerda(b, FtDefault2, "Do(a) agente " + new ClientesControl().Get(recibo.IDAluno).Nome , LastBottom + Height / 70, gr, 1.0f);
        }

        private bool ImprimeReciboItens(Graphics gr, float LastBottom, Brush b)
        {
            var itens = new List<ProcessosItens>();

            var txt = string.Empty;

            // Items load only for the "prc" origin key, looked up by IDOrigem. Any other key
            // leaves the list empty, which sends Desenha to the plain receipt.
            if (recibo.ChaveOrigem == "prc")
                itens = new ProcessosItensControl().GetProcessosItensByIdAgrupamento(recibo.IDOrigem);

            if (itens.Count == 0)
                return false;

            // Separando os itens em linhas
            var listItens = new List<string>();

            var length = 0;
            foreach (var i in itens)
            {
                // A group is closed once the running count would reach 400. The count holds the
                // length of the text accumulated so far in the current group.
                if ((length + i.OItem.Descricao.Length) >= 400)
                {
                    // Example: with 390 characters already gathered and a 15-character description
                    // next, the sum is 405, so the 390-character group is stored and the new
                    // description starts a fresh group. The ", " separator is not counted in the
                    // check, so a group can end at 401 characters.
                    listItens.Add(txt);
                    txt = string.Empty;
                    length = 0;
                }
                if (txt.Length > 0) txt += ", ";
                txt += i.OItem.Descricao;
                // The count follows the accumulated text of the current group.
                length = txt.Length;
            }
            // Stores the last, partly filled group; without this step the final descriptions would
            // never be printed.
            if (txt.Length > 0)
            {
                listItens.Add(txt);
            }

            // Imprimir os grupos
            foreach (var item in listItens)
            {
                // Each group is drawn as a complete receipt block, with the letterhead when it is
                // enabled, stacked below the previous block.
                if (ImprimeCabecalho)
                    LastBottom = MontaCabecalho(gr, LastBottom, b);

                LastBottom = EscreveStringEsquerda(b, FtDefaulBold, " ", LastBottom + Height / 70, gr, 1);
                LastBottom = EscreveStringEsquerdaMultiplasLinhas(b, FtDefaultItens, "Itens: " + item,
                                                                    LastBottom + Height / 100, gr, 1f);
                // This call's result is not kept, so the date drawn next on the right starts at
                // the same height as this description line.
                EscreveStringEsquerda(b, FtDefault2, "Recibo referente a : " + recibo.Descricao, LastBottom + Height / 100,
                                            gr, 1.0f);

                LastBottom = EscreveStringDireita(b, FtDefault2, recibo.DataHoraGeracao.ToString("dd/MM/yyyy") ?? "",
                                            LastBottom + Height / 100, gr, 0.5f);

                LastBottom = EscreveStringEsquerda(b, FtDefault2, "Recebi a importância de : " + recibo.Valor.ToString("C2"),
                                        LastBottom + Height / 100, gr, 1.0f);

                LastBottom = EscreveStringEsquerda(b, FtDefault2, "Do(a) agente " + new ClientesControl().Get(recibo.IDAluno).Nome,
                                            LastBottom + Height / 100, gr, 1.0f);
                // The configured pixel gap separates consecutive groups.
                LastBottom = EscreveStringEsquerda(b, FtDefaulBold, " ", LastBottom + (float)_espacoVertAtualPixel, gr, 1);
            }

            // Returning true tells Desenha that the items were drawn and the plain receipt must be
            // skipped.
            return true;
        }

        /// <summary>
        /// Monta cabecalho.
        /// </summary>
        private float MontaCabecalho(Graphics gr, float LastBottom, Brush b)
        {
            // TELEFONE needs at least two characters, and the first two become the area code, so
            // "1133334444" becomes "(11) 33334444". CEP needs at least eight characters, so
            // "12345678" becomes "12345-678"; a shorter value makes Substring throw.
            string telDef = "(" + usuario.TELEFONE.Substring(0, 2) + ") " + usuario.TELEFONE.Substring(2, usuario.TELEFONE.Length - 2);
            string cepDef = usuario.CEP.Substring(0, 5) + "-" + usuario.CEP.Substring(5, 3);

            // The municipality is fetched by the user's ID_MUNICIPIOS to build the city / state
            // line.
            var mun = new MunicipioControl().Get(usuario.ID_MUNICIPIOS);

            LastBottom = EscreveStringEsquerda(b, FtTopo, usuario.NOME, LastBottom + Height / 70, gr, 1);

            LastBottom = EscreveStringEsquerda(b, FtDefaul,
                                               usuario.ENDERECO + " " + usuario.NUMERO +
                                               " - " + usuario.BAIRRO + " - " +
                                               cepDef, LastBottom + Height / 70, gr, 1);
            
            LastBottom = EscreveStringEsquerda(b, FtDefaul,
                                                mun._Municipio + " - " + mun.Uf +
                                                " / " 
                                                + telDef,
                                                LastBottom + Height / 70, gr, 1);

            return LastBottom;
        }

        /// <summary>
        /// The proportion is larger when the letterhead adds its three lines above the receipt.
        /// </summary>
        public override float PropAltura 
        {
            get
            {
                if (ImprimeCabecalho)
                    return PropAlturaExpo;
                else
                    return PropAlturaExpoSemCabecalho;
            }
        }
    }
}
