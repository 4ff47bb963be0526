/*
 * Holds a stored model record: a numeric key, a path, a type, a Padrao value kept as an int, raw
 * byte content and a parameter list. GetValues hands the first five of these to the data layer in
 * a fixed order. parametros is not part of that array, and the constructor leaves it and Conteudo
 * null.
 */
using System.Collections.Generic;
using BLBase;

namespace blCnhSystem
{
    public class Modelos : busMaster
    {
        #region campos que preciso para funcionar
        public int IDModelo { get; set; }

        public string CaminhoModelo { get; set; }

        public string Tipo { get; set; }

        public int Padrao { get; set; }

        [Util.Annotations.IsComparable(false)]
        public byte[] Conteudo { get; set; }

        [Util.Annotations.IsComparable(false)]
        public List<ParametrosModelos> parametros { get; set; }

        public Modelos()
        {
            /*ATRIBUTOS*/
            IDModelo = 0; 
            CaminhoModelo = "";
            Tipo = "";
            Padrao = 0;
            Conteudo = null;
        }

        public string getNomeClasse()
        {
            return "Modelos";
        }

        #endregion campos que preciso para funcionar

        #region [ Métodos Abstratos ]

        public override string GetDescription()
        {
            return this.CaminhoModelo;
        }

        public override int GetPK()
        {
            return this.IDModelo;
        }

        public override void SetPK(int Valor)
        {
            this.IDModelo = Valor;
        }

        /// <summary>
        /// Conteudo goes into the array as is, so an object built with the default constructor
        /// passes null for it.
        /// </summary>
        public override object[] GetValues()
        {
            // Ao editar sempre inserir os valores na ordem do construtor do dbModelos
            object[] valores = { this.IDModelo, this.CaminhoModelo, this.Tipo, this.Padrao, this.Conteudo };
            return valores;
        }


        #endregion
    }
}
