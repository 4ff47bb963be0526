/*
 * Holds one item of a LivroAta, linked through IDLivrosAta, with its certificate number and type,
 * and hands its key and column values to the busMaster base.
 */
using System;

namespace blCnhSystem
{
    public class LivroAtaItem : BLBase.busMaster
    {
        public int IDLivrosAtaItens { get; set; }
        public int IDLivrosAta { get; set; }
        public int IDUsuarios { get; set; }
        public int IDProcessos { get; set; }
        public string NumeroCertificado { get; set; }
        public string TipoCertificado { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public int IDOperadoresInclusao { get; set; }

        /// <summary>
        /// DataHoraInclusao is not set here and stays at DateTime.MinValue.
        /// </summary>
        public LivroAtaItem()
        {
            this.IDLivrosAtaItens = 0;
            this.IDLivrosAta = 0;
            this.IDUsuarios = 0;
            this.IDProcessos = 0;
            this.NumeroCertificado = "";
            this.TipoCertificado = "";
            this.IDOperadoresInclusao = 0;

        }
        /// <summary>
        /// The description is just the primary key as text.
        /// </summary>
        public override string GetDescription()
        {
            return this.IDLivrosAtaItens.ToString();
        }
     
        public override int GetPK()
        {
            return this.IDLivrosAtaItens;
        }

        public override void SetPK(int Valor)
        {
            this.IDLivrosAtaItens = Valor;
        }

        /// <summary>
        /// Positional array, key first. In LivroAtaControl.write the same kind of array goes
        /// straight to dbWrite, so reordering these entries shifts columns.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{this.IDLivrosAtaItens, 
 								this.IDLivrosAta, 
 								this.IDUsuarios, 
 								this.IDProcessos, 
 								this.NumeroCertificado, 
 								this.TipoCertificado, 
 								this.DataHoraInclusao, 
 								this.IDOperadoresInclusao           
}; ;
        }

    }
}
