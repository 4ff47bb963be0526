/*
 * Holds one document attached to a collaborator record: its raw bytes, file extension, document
 * type, user id and inclusion and exclusion timestamps. It fits the busMaster base by exposing
 * IDColaboradoresArtefatos as the key through GetPK and SetPK and by flattening its fields with
 * GetValues. ColaboradoresArtefatosControl fills instances from database rows.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;

    public class ColaboradoresArtefatos : busMaster
    {
        public ColaboradoresArtefatos()
        {
            this.IDColaboradoresArtefatos = 0;
            this.IDColaboradores = 0;
            this.IDUsuarios = 0;
            // Starts as an empty array rather than null, so a new instance has zero-length
            // content.
            this.Conteudo = new byte[] { };
            this.Extensao = "";
            this.IDTiposDocumentos = 0;
        }

        #region Propriedades

        public int IDColaboradoresArtefatos { get; set; }
        public int IDColaboradores { get; set; }
        public int IDUsuarios { get; set; }
        public byte[] Conteudo { get; set; }
        public String Extensao { get; set; }
        /// <summary>
        /// The constructor sets neither timestamp, so both stay at DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DateTime DataHoraInclusao { get; set; }
        public DateTime DataHoraExclusao { get; set; }
        public int IDTiposDocumentos { get; set; }

        #endregion

        #region Métodos
        public String getNomeClasse() { return "ColaboradoresArtefatos"; }

        public override int GetPK()
        {
            return this.IDColaboradoresArtefatos;
        }

        public override void SetPK(int Valor)
        {
            this.IDColaboradoresArtefatos = Valor;
        }

        /// <summary>
        /// Returns eight values in property declaration order, key first; reordering this array
        /// moves each value to a different index.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
            {
                this.IDColaboradoresArtefatos, 
                this.IDColaboradores,
                this.IDUsuarios,
                this.Conteudo,
                this.Extensao,
                this.DataHoraInclusao,
                this.DataHoraExclusao,
                this.IDTiposDocumentos
            };
        }


        #endregion

    }
}
