/*
 * Holds one holiday record: id, municipality, kind, optional flag, description, date and state
 * code. It serializes to bytes with the Serializacao streams in a fixed field order and reads them
 * back in that same order, and it exposes its key and values to the busMaster base.
 * FeriadosControl builds these from database rows and filters them against the logged-in user's
 * municipality.
 */
using BLBase;
using dbCnhSystem;
using Serializacao;
using Serializacao.io;
using System;
using Util;

namespace blCnhSystem
{
        public class Feriados : busMaster, Serializavel
        {
            public int IDFeriados { get; set; }
            public int IDMunicipios { get; set; }

            /// <summary>
            /// E - Estadual, M - Municipal, F - Federal
            /// </summary>
            public char Tipo { get; set; }

            /// <summary>
            /// S - Sim, N - Não
            /// </summary>
            public char Facultativo { get; set; }

            public string Descricao { get; set; }

            public DateTime Data { get; set; }

            public string UF { get; set; }

            #region Construtores


            /// <summary>
            /// Tipo and Facultativo stay '\0' and Data stays DateTime.MinValue, which
            /// FeriadosControl.PopulaValidacoes reports as a missing type and an invalid date.
            /// </summary>
            public Feriados()
            {
                this.IDFeriados = 0;
                this.IDMunicipios = 0;
                this.Descricao = "";
                this.UF = string.Empty;
            }

            #endregion

            #region Serializavel Membros

            /// <summary>
            /// Retorna o nome da classe.
            /// </summary>
            public string getNomeClasse()
            {
                return "Feriados";
            }

            /// <summary>
            /// Serializa esta instância.
            /// </summary>
            /// <returns>Um byte[] contendo o objeto serializado.</returns>
            public byte[] serializar()
            {
                // Writes two ints, two chars and two UTF strings; deserializar must read them in
                // exactly this order or every later field shifts. UF is not written.
                ByteArrayOutputStream arrayBytes = new ByteArrayOutputStream();
                DataOutputStream dados = new DataOutputStream(arrayBytes);

                dados.writeInt(this.IDFeriados);
                dados.writeInt(this.IDMunicipios);
                dados.writeChar(this.Tipo);
                dados.writeChar(this.Facultativo);
                dados.writeUTF(this.Descricao);
                // The date is written as text from Util.ParseDateString and read back with
                // Util.ParseDateTime.
                dados.writeUTF(Util.Util.ParseDateString(this.Data));

                return arrayBytes.toByteArray();
            }

            public Serializavel deserializar(byte[] _dados)
            {
                DataInputStream dados = new DataInputStream(new ByteArrayInputStream(_dados));

                this.IDFeriados = dados.readInt();
                this.IDMunicipios = dados.readInt();
                this.Tipo = dados.readChar();
                this.Facultativo = dados.readChar();
                this.Descricao = dados.readUTF();
                // UF keeps whatever value it had before the call, since the byte form has no UF.
                this.Data = Util.Util.ParseDateTime(dados.readUTF());

                return this;
            }
            #endregion

            public override string GetDescription()
            {
                throw new NotImplementedException();
            }

            public override int GetPK()
            {
                // IDFeriados serves as the key for both GetPK and SetPK.
                return IDFeriados;
            }

            public override void SetPK(int Valor)
            {
                IDFeriados = Valor;
            }

            public override object[] GetValues()
            {
                // Returns the seven values in declaration order; unlike the byte form, this
                // includes UF and keeps Data as a DateTime.
                return new object[]{this.IDFeriados, 
                                    this.IDMunicipios,
                                    this.Tipo, 
                                    this.Facultativo, 
                                    this.Descricao, 
                                    this.Data,
                                    this.UF};
            }
        }
}
