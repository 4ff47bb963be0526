/*
 * Funcoes is a Regulamentavel record holding an id, a user id, a description and a regulated
 * description, and it also implements Serializavel. Its byte form carries only IDFuncoes,
 * IDUsuarios and Descricao, written and read in that order, while GetValues also includes
 * DescricaoRegulamentada. The Regulamentavel members supply a field name and a Regulamentado flag
 * to that base class.
 */
using BLBase;
using Serializacao;
using Serializacao.io;

namespace blCnhSystem
{
        public partial class Funcoes : Regulamentavel, Serializavel
        {
            public int IDFuncoes { get; set; }
            public int IDUsuarios { get; set; }
            public string Descricao { get; set; }
            public string DescricaoRegulamentada { get; set; }

            #region Construtores


            /// <summary>
            /// DescricaoRegulamentada starts empty, and Regulamentado keeps its default of false.
            /// </summary>
            public Funcoes()
            {
                this.IDFuncoes = 0;
                this.IDUsuarios = 0;
                this.Descricao = "";
                this.DescricaoRegulamentada = string.Empty;
            }
            #endregion

            #region Serializavel Membros
            /// <summary>
            /// Retorna o nome da classe.
            /// </summary>
            public string getNomeClasse()
            {
                return "Funcoes";
            }

            /// <summary>
            /// Serializa esta instância.
            /// </summary>
            /// <returns>Um byte[] contendo o objeto serializado.</returns>
            public byte[] serializar()
            {
                ByteArrayOutputStream arrayBytes = new ByteArrayOutputStream();
                DataOutputStream dados = new DataOutputStream(arrayBytes);

                // Only three fields go into the bytes; deserializar reads them back in the same
                // order and leaves DescricaoRegulamentada and Regulamentado as they were.
                dados.writeInt(this.IDFuncoes);
                dados.writeInt(this.IDUsuarios);
                dados.writeUTF(this.Descricao);

                return arrayBytes.toByteArray();
            }

            public Serializavel deserializar(byte[] _dados)
            {
                DataInputStream dados = new DataInputStream(new ByteArrayInputStream(_dados));

                this.IDFuncoes = dados.readInt();
                this.IDUsuarios = dados.readInt();
                this.Descricao = dados.readUTF();

                return this;
            }
            #endregion



            public override string GetDescription()
            {
                // Descricao doubles as the display text returned to busMaster.
                return this.Descricao;
            }

            public override int GetPK()
            {
                return this.IDFuncoes;
            }

            public override void SetPK(int Valor)
            {
                this.IDFuncoes = Valor;
            }

            public override object[] GetValues()
            {
                // Returns four values, the three serialized fields plus DescricaoRegulamentada;
                // Regulamentado is not included.
                return new object[]{this.IDFuncoes, 
                                    this.IDUsuarios, 
                                    this.Descricao, this.DescricaoRegulamentada
                                    };
            }

            #region Regulamentavel Members

            public override string FieldRegName
            {
                // Constant field name supplied to the Regulamentavel base.
                get { return "regulamentado"; }
            }

            public override bool Regulamentado { get; set; }

            #endregion
        }
}
