/*
 * Payment-condition entity with a description, an instalment count, a default flag Padrao ("N"
 * unless set) and a list of ParcelaCondicoesPagamento entries marked IsComparable(false).
 */
using System;
using System.Collections.Generic;
using Serializacao;
using BLBase;
using Serializacao.io;
using Util;
using Util.Annotations;

namespace BlModuloFinanceiro
{
    public class CondicoesPagamento : busMaster, Serializavel
    {
        public int IDCondicoesPagamento { get; set; }
        public string Descricao { get; set; }
        public int Parcelas { get; set; }
        public String Padrao { get; set; }
        [IsComparable(false)]
        public List<ParcelaCondicoesPagamento> lstParcelas { get; set; }

        public CondicoesPagamento()
        {
            IDCondicoesPagamento = 0;
            Descricao = "";
            Parcelas = 0;
            Padrao = "N";
            lstParcelas = new List<ParcelaCondicoesPagamento>();
        }

        #region Serializavel Members
        public string getNomeClasse()
        { return "CondicoesPagamento"; }

        /// <summary>
        /// Only the id, Descricao and Parcelas go into the byte form, in that order. Padrao and
        /// lstParcelas are not written, so deserializar leaves them as they already were on the
        /// receiving instance.
        /// </summary>
        public byte[] serializar()
        {
            var l = new ByteArrayOutputStream();
            var dos = new DataOutputStream(l);
            var dt = new byte[] { };

            dos.writeInt(this.IDCondicoesPagamento);
            dos.writeUTF(this.Descricao);
            dos.writeInt(this.Parcelas);

            return l.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            var dis = new DataInputStream(new ByteArrayInputStream(_dados));
            var dt = new byte[] { };

            this.IDCondicoesPagamento = dis.readInt();
            this.Descricao = dis.readUTF();
            this.Parcelas = dis.readInt();

            return this;
        }
        #endregion

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return IDCondicoesPagamento;
        }

        public override void SetPK(int Valor)
        {
            this.IDCondicoesPagamento = Valor;
        }

        /// <summary>
        /// Padrao is included here although it is not part of the serialized bytes; lstParcelas
        /// appears in neither.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.IDCondicoesPagamento,
                this.Descricao,
                this.Parcelas,
                this.Padrao,
            };
        }

        /// <summary>
        /// Returns Descricao, the same text as GetDescription, so a CondicoesPagamento shown
        /// through ToString displays its description.
        /// </summary>
        public override string ToString()
        {
            return this.Descricao;
        }
    }
}
