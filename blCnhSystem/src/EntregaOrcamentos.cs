/*
 * Records one delivery of a budget, keyed by IDEntregaOrcamentos and linked to a budget through
 * IDOrcamentos. It converts to and from bytes with a fixed positional layout: two ints, the date
 * as text, then one char. GetValues returns the same four values in that order.
 */
using System;
using Serializacao;
using BLBase;
using Util.Annotations;
using Serializacao.io;
using Util;

namespace blCnhSystem {
    public class EntregaOrcamentos : busMaster, Serializavel { 

        public int IDEntregaOrcamentos { get; set; }

        public int IDOrcamentos { get; set; }

        public DateTime DataHoraEntrega { get; set; }

        public char Tipo { get; set; }

        #region Construtores
        /// <summary>
        /// Tipo is not set here, so it stays '\0', and DataHoraEntrega stays DateTime.MinValue
        /// until assigned.
        /// </summary>
        public EntregaOrcamentos() {
            IDEntregaOrcamentos = 0;
		    IDOrcamentos = 0;
	
        }
        #endregion
        #region Nome da Classe
        public string getNomeClasse() {
            return "EntregaOrcamentos";
        }
        #endregion

        #region Serializacao

        /// <summary>
        /// Layout: writeInt id, writeInt budget id, writeUTF date string, writeChar Tipo.
        /// deserializar must read in exactly this sequence.
        /// </summary>
        public byte[] serializar() {
            ByteArrayOutputStream bArray = new ByteArrayOutputStream();
            DataOutputStream dados = new DataOutputStream(bArray);
            byte[] array = new byte[0];
            dados.writeInt(this.IDEntregaOrcamentos);
            dados.writeInt(this.IDOrcamentos);
            dados.writeUTF(this.DataHoraEntrega.ParseDateString());
            dados.writeChar(this.Tipo);
            return bArray.toByteArray();
        }

        /// <summary>
        /// Overwrites this instance and returns it. Reading the char before the date string would
        /// misread every later field.
        /// </summary>
        public Serializavel deserializar(byte[] _dados) {
            DataInputStream dados = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] array = new byte[0];
            this.IDEntregaOrcamentos = dados.readInt();
            this.IDOrcamentos = dados.readInt();
            this.DataHoraEntrega = dados.readUTF().ParseDateTime();
            this.Tipo = dados.readChar();
            return this;
        }

        #endregion

        #region Implementacoes obrigatorias
        public override string GetDescription() {
            throw new NotImplementedException();
        }


        public override int GetPK() {
            return IDEntregaOrcamentos;
        }

        public override void SetPK(int Valor) {
            this.IDEntregaOrcamentos = Valor;
        }


        public override object[] GetValues() {
            return new object[] { IDEntregaOrcamentos, 
							IDOrcamentos, 
							DataHoraEntrega, 
							Tipo};
        }
        #endregion
    }
}
