/*
 * Holds one send of a MalaDireta: recipient id and type, status, email, mobile number and send
 * time. The link through IDMalaDireta is set by MalaDiretaControl.GravaItens before each write.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class MalaDiretaEnvios : busMaster
    {
        public int IDMalaDiretaEnvios { get; set; }
        public int IDMalaDireta { get; set; }
        public DateTime DataHoraEnvio { get; set; }
        public int IDDestinatario { get; set; }
        public int DestinatarioTipo { get; set; }
        public int Situacao { get; set; }
        public string EmailDestinatario { get; set; }
        public string Celular { get; set; }

        /// <summary>
        /// DataHoraEnvio is not set here and stays at DateTime.MinValue.
        /// </summary>
        public MalaDiretaEnvios()
        {
            this.IDMalaDiretaEnvios = 0;
            this.IDMalaDireta = 0;
            this.IDDestinatario = 0;
            this.DestinatarioTipo = 0;
            this.Situacao = 0;
            this.EmailDestinatario = "";
            this.Celular = "";
        }

        public override int GetPK()
        {
            return this.IDMalaDiretaEnvios;
        }

        public override void SetPK(int Valor)
        {
            this.IDMalaDiretaEnvios = Valor;
        }

        /// <summary>
        /// Positional array, key first, then the parent id. Celular is last, and the control reads
        /// it back from the "telefone" column.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{this.IDMalaDiretaEnvios, 
 								this.IDMalaDireta, 
 								this.DataHoraEnvio, 
 								this.IDDestinatario, 
 								this.DestinatarioTipo, 
 								this.Situacao,
 								this.EmailDestinatario, 
 								this.Celular
};
        }

    }
}
