/*
 * Holds one refuelling record for a vehicle: odometer reading, fuel, litres, price per litre,
 * total and agent. serializar and deserializar move eight of its fields through a byte stream in a
 * fixed order, while GetValues also includes Data as its last element.
 */
using System;
using BLBase;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;

namespace blCnhSystem
{
    public class VeiculosAbastecimentos : busMaster, Serializavel
    {
		public int IDVeiculosAbastecimentos { get; set; }
		public int KmAbastecimento { get; set; }
		public int IDVeiculosCombustiveis { get; set; }
		public double QuantidadeLitros { get; set; }
		public double ValorLitro { get; set; }
		public double Valor { get; set; }
		public int IDVeiculos { get; set; }
		public int IDAgentes { get; set; }
		public DateTime Data { get; set; }

		/// <summary>
		/// Data and the three doubles are not set here, so they start at DateTime.MinValue and 0.
		/// </summary>
		public VeiculosAbastecimentos()
		{
			IDVeiculosAbastecimentos = 0;
			KmAbastecimento = 0;
			IDVeiculosCombustiveis = 0;
			IDVeiculos = 0;
			IDAgentes = 0;
		}
	
		public string getNomeClasse()
		{
			return "VeiculosAbastecimentos";
		}

        #region Serializavel Implementos
        /// <summary>
        /// The order is three ints, three doubles, then two ints. Unlike Veiculos, no
        /// length-prefixed byte block is written.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream B = new ByteArrayOutputStream();
            DataOutputStream D = new DataOutputStream(B);

            Byte[] imagem = new Byte[0];

            D.writeInt(IDVeiculosAbastecimentos);
            D.writeInt(KmAbastecimento);
            D.writeInt(IDVeiculosCombustiveis);
            D.writeDouble(QuantidadeLitros);
            D.writeDouble(ValorLitro);
            D.writeDouble(Valor);
            D.writeInt(IDVeiculos);
            D.writeInt(IDAgentes);
            return B.toByteArray();
        }

        /// <summary>
        /// Must read in the same order serializar writes. Data is not in the stream and keeps
        /// whatever value this instance already had.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream D = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] imagem = new Byte[0];

            IDVeiculosAbastecimentos = D.readInt();
            KmAbastecimento = D.readInt();
            IDVeiculosCombustiveis = D.readInt();
            QuantidadeLitros = D.readDouble();
            ValorLitro = D.readDouble();
            Valor = D.readDouble();
            IDVeiculos = D.readInt();
            IDAgentes = D.readInt();

            return this;
        }

        #endregion

        public override int GetPK()
        {
            return IDVeiculosAbastecimentos;
        }

        public override void SetPK(int Valor)
        {
   			IDVeiculosAbastecimentos = Valor;
    	}

		/// <summary>
		/// Nine values, with the key first and Data last.
		/// </summary>
		public override object[] GetValues ()
		{
   			return new object[]{IDVeiculosAbastecimentos,
									KmAbastecimento,
									IDVeiculosCombustiveis,
									QuantidadeLitros,
									ValorLitro,
									Valor,
									IDVeiculos,
									IDAgentes,
                                    Data
								};
		}
	}
}
