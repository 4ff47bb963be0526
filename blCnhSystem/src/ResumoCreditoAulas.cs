/*
 * Summarises lesson credits for one process category: how many lessons were bought, how many were
 * booked and the balance between them. FromDataRow fills it from a query row. When simulador is
 * "S", it appends " ( Simulador ) " to the category label.
 */
using System.Data;
using Util;

namespace blCnhSystem {
    public class ResumoCreditoAulas
    {
        public string Categoria { get; set; }
        public int QtdComprada { get; set; }
        public int QtdMarcada { get; set; }
        public int IdProcesso { get; set; }
        /// <summary>
        /// The balance is computed on every read. For example, 20 bought and 12 booked gives 8. It
        /// goes negative when more are booked than bought.
        /// </summary>
        public int Saldo { get { return QtdComprada - QtdMarcada; } }
        public string Simulador { get; set; }
        public ResumoCreditoAulas(string Categoria, int QtdComprada, int QtdMarcada, int IdProcesso,string simulador)
        {
            this.Categoria = Categoria;
            this.QtdComprada = QtdComprada;
            this.QtdMarcada = QtdMarcada;
            this.IdProcesso = IdProcesso;
            Simulador = simulador;
        }

        public ResumoCreditoAulas()
        {
        }

        public void FromDataRow(DataRow dr)
        {
            this.Categoria = Util.Util.ParseString(dr["cnh_categoria"]);
            this.QtdMarcada = Util.Util.ParseInt(dr["QtdMarcada"]);
            this.QtdComprada = Util.Util.ParseInt(dr["QtdComprada"]);
            this.IdProcesso = Util.Util.ParseInt(dr["id_processos"]);
            this.Simulador = Util.Util.ParseString(dr["simulador"]);
            // This must run after Simulador is read. A row with category "B" and simulador "S"
            // ends up with the label "B ( Simulador ) ".
            this.Categoria = Simulador == "S" ? Categoria + " ( Simulador ) " : Categoria;
            
        }
    }
}
