/*
 * Holds one MalaDireta: title, content as raw bytes and as UTF-8 text, status, type, sender email,
 * and its list of MalaDiretaEnvios. Several members carry IsComparable(false).
 */
using System;
using System.Collections.Generic;
using Util.Annotations;

namespace blCnhSystem
{
    public class MalaDireta : BLBase.busMaster
    {
        public int IDMalaDireta { get; set; }
        public string Titulo { get; set; }
        [IsComparable(false)]
        public byte[] Conteudo { get; set; }
        [IsComparable(false)]
        public string ConteudoString { get; set; }
        public int Situacao { get; set; }
        [IsComparable(false)]
        public int Tipo { get; set; }
        [IsComparable(false)]
        public DateTime DataHoraInclusao { get; set; }
        [IsComparable(false)]
        public int IDUsuariosInclusao { get; set; }
        [IsComparable(false)]
        public DateTime DataHoraCancelamento { get; set; }
        [IsComparable(false)]
        public int IDUsuariosCancelamento { get; set; }
        [IsComparable(false)]
        public List<MalaDiretaEnvios> MalaDiretaEnvios{ get; set; }
        public string EmailRemetente { get; set; }

        /// <summary>
        /// The date fields stay at DateTime.MinValue. Conteudo and MalaDiretaEnvios stay null until
        /// they are loaded or assigned.
        /// </summary>
        public MalaDireta()
        {
            this.IDMalaDireta = 0;
            this.Titulo = "";
            this.Conteudo = null;
            this.ConteudoString = "";
            this.Situacao = 0;
            this.Tipo = 0;
            this.IDUsuariosInclusao = 0;
            this.IDUsuariosCancelamento = 0;
            this.MalaDiretaEnvios = null;
            this.EmailRemetente = "";
        }

        /// <summary>
        /// Returns a fixed string, not one taken from the runtime type.
        /// </summary>
        public string getNomeClasse()
        {
            return "MalaDireta";
        }
     
        public override int GetPK()
        {
            return this.IDMalaDireta;
        }

        public override void SetPK(int Valor)
        {
            this.IDMalaDireta = Valor;
        }

        /// <summary>
        /// Positional array. It carries both forms of the content, and the MalaDiretaEnvios list is
        /// an element in its own right rather than being expanded.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{this.IDMalaDireta, 
 								this.Titulo, 
 								this.Conteudo, 
 								this.ConteudoString, 
 								this.Situacao, 
 								this.Tipo,
 								this.DataHoraInclusao,
 								this.IDUsuariosInclusao,
 								this.DataHoraCancelamento, 
 								this.IDUsuariosCancelamento, 
 								this.MalaDiretaEnvios, 
 								this.EmailRemetente           
};
        }

    }
}
