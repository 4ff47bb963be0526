/*
 * Holds one vehicle record and converts it to and from a byte stream through Serializacao's
 * DataOutputStream and DataInputStream. serializar writes the scalar fields in a fixed order, with
 * a length-prefixed byte block between Observacoes and Procedencia. deserializar must read them
 * back in exactly that order, because the stream carries no field names. The model, options and
 * maintenance members are kept out of both the stream and GetValues, and GetDescription and
 * ToString depend on Modelos being loaded.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using Util.Annotations;


namespace blCnhSystem
{
    public class Veiculos : busMaster, Serializavel
    {
        public int IDVeiculos { get; set; }
        /// <summary>
        /// Marked not comparable, yet still written to the stream and listed in GetValues.
        /// </summary>
        [IsComparable(false)]
        public int IDUsuarios
        {
            get;
            set;
        }
        public string Placa { get; set; }
        public int IDVeiculosModelos { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public string Categoria { get; set; }
        public int IDVeiculosCores { get; set; }
        public int NumPortas { get; set; }
        public int IDVeiculosCombustiveis { get; set; }
        public int IDVeiculosCambios { get; set; }
        public string Chassi { get; set; }
        public string Renavam { get; set; }
        public string NumeroMotor { get; set; }
        public double Cilindrada { get; set; }
        public int NumeroCilindros { get; set; }
        public double Potencia { get; set; }
        public string Observacoes { get; set; }
        public int Procedencia { get; set; }
        [IsComparable(false)]
        public VeiculosModelos Modelos { get; set; }
        [IsComparable(false)]
        public List<VeiculosOpcCad> Opcionais { get; set; }
        [IsComparable(false)]
        public List<VeiculosManutCad> Manutencao { get; set; }
        public string Inativo { get; set; }
        public string Simulador { get; set; }
        [IsComparable(false)]
        public List<VeiculosManutencoes> ManutencaoTernaria { get; set; }

        /// <summary>
        /// Strings start as empty text, so every writeUTF call in serializar has a value to write;
        /// the model and list properties stay null.
        /// </summary>
        public Veiculos()
        {
            IDVeiculos = 0;
            IDUsuarios = 0;
            Placa = "";
            IDVeiculosModelos = 0;
            AnoFabricacao = 0;
            AnoModelo = 0;
            Categoria = "";
            IDVeiculosCores = 0;
            NumPortas = 0;
            IDVeiculosCombustiveis = 0;
            IDVeiculosCambios = 0;
            Chassi = "";
            Renavam = "";
            NumeroMotor = "";
            NumeroCilindros = 0;
            Procedencia = 0;
            Cilindrada = 0;
            Potencia = 0;
            Observacoes = "";
            Inativo = "";
            Simulador = "";
        }

        public string getNomeClasse()
        {
            return "Veiculos";
        }

        #region Serializavel Implementos
        /// <summary>
        /// Writes, in order: two ints, Placa, three ints, Categoria, four ints, three strings, a
        /// double, an int, a double, Observacoes, the byte block, Procedencia, Inativo and
        /// Simulador. A new field has to go into deserializar at the same position.
        /// </summary>
        public Byte[] serializar()
        {
            ByteArrayOutputStream B = new ByteArrayOutputStream();
            DataOutputStream D = new DataOutputStream(B);

            // The block written here always has length 0, so at that point the stream holds a zero
            // int followed by no bytes.
            Byte[] imagem = new Byte[0];


            D.writeInt(IDVeiculos);
            D.writeInt(IDUsuarios);

            D.writeUTF(Placa);
            D.writeInt(IDVeiculosModelos);
            D.writeInt(AnoFabricacao);
            D.writeInt(AnoModelo);
            D.writeUTF(Categoria);
            D.writeInt(IDVeiculosCores);
            D.writeInt(NumPortas);
            D.writeInt(IDVeiculosCombustiveis);
            D.writeInt(IDVeiculosCambios);
            D.writeUTF(Chassi);
            D.writeUTF(Renavam);
            D.writeUTF(NumeroMotor);
            D.writeDouble(Cilindrada);
            D.writeInt(NumeroCilindros);
            D.writeDouble(Potencia);
            D.writeUTF(Observacoes);

            if (imagem == null)//se a imagem for vazia, nula
            {
                imagem = new Byte[0];//cria como vazio
            }
            D.writeInt(imagem.Length);//grava o tamanho da imagem
            D.write(imagem, 0, imagem.Length);//grava a imagem no array de bytes
            D.writeInt(Procedencia);
            D.writeUTF(Inativo);
            D.writeUTF(Simulador);
            return B.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            // Reads the fields back into this instance and returns it, so the caller gets the same
            // object, not a new one.
            DataInputStream D = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] imagem = new Byte[0];

            IDVeiculos = D.readInt();
            IDUsuarios = D.readInt();
            Placa = D.readUTF();
            IDVeiculosModelos = D.readInt();
            AnoFabricacao = D.readInt();
            AnoModelo = D.readInt();
            Categoria = D.readUTF();
            IDVeiculosCores = D.readInt();
            NumPortas = D.readInt();
            IDVeiculosCombustiveis = D.readInt();
            IDVeiculosCambios = D.readInt();
            Chassi = D.readUTF();
            Renavam = D.readUTF();
            NumeroMotor = D.readUTF();
            Cilindrada = D.readDouble();
            NumeroCilindros = D.readInt();
            Potencia = D.readDouble();
            Observacoes = D.readUTF();

            // The block's length is read first and then that many bytes, which leaves the stream
            // positioned at Procedencia; the bytes themselves are not kept on the vehicle.
            imagem = new byte[D.readInt()];
            D.read(imagem, 0, imagem.Length);
            Procedencia = D.readInt();
            Inativo = D.readUTF();
            Simulador = D.readUTF();

            return this;
        }

        #endregion

        /// <summary>
        /// Looks up the manufacturer through Modelos on every call, so Modelos must be loaded. The
        /// result is the plate, then the manufacturer and model descriptions.
        /// </summary>
        public override string GetDescription()
        {
            VeiculosFabricantes fab = (VeiculosFabricantes)new VeiculosFabricantesControl().getById(this.Modelos.IDVeiculosFabricantes);
            return Placa + " - " + fab.Descricao + " " + this.Modelos.Descricao;
        }

        public override int GetPK()
        {
            return IDVeiculos;
        }

        public override void SetPK(int Valor)
        {
            this.IDVeiculos = Valor;
        }

        /// <summary>
        /// Holds the same scalar fields as the stream, in the same order, without the byte block
        /// and without the model, options and maintenance members.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{IDVeiculos,
                                    IDUsuarios,
                                    Placa,
                                    IDVeiculosModelos,
                                    AnoFabricacao,
                                    AnoModelo,
                                    Categoria,
                                    IDVeiculosCores,
                                    NumPortas,
                                    IDVeiculosCombustiveis,
                                    IDVeiculosCambios,
                                    Chassi,
                                    Renavam,
                                    NumeroMotor,
                                    Cilindrada,
                                    NumeroCilindros,
                                    Potencia,
                                    Observacoes,
                                    Procedencia,
                                    Inativo,
                                    Simulador
                                };
        }

        /// <summary>
        /// With Modelos loaded, gives the plate, model description and model year. Without it, only
        /// a placeholder whose Placa is "Selecione..." shows text; any other vehicle shows an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            if (this.Modelos != null)
                return "Placa: "+Placa + "  " + this.Modelos.Descricao + " " + this.AnoModelo;
            else if (Placa == "Selecione...")
                return Placa;
            else return "";
        }
    }
}
