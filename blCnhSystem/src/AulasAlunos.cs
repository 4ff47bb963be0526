/*
 * Records one student's attendance on a lesson, with opening and closing biometrics and
 * timestamps, serialized to bytes and exposed through the busMaster persistence contract.
 * AulasResumo is a plain summary holding a description with planned and completed hours. QtdAulas,
 * Periodo, Simulador, CategoriaVeiculo and Descricao are outside the byte layout, and only the
 * first three appear in GetValues.
 */
namespace blCnhSystem
{
    using BLBase;
    using Serializacao;
    using Serializacao.io;
    using System;
    using Util;

    public class AulasAlunos : busMaster, Serializavel
    {
        private int _CargaHoraria = 0;
        private string _Periodo = string.Empty;

        public int IDAulasAlunos { get; set; }

        public int IDAulas { get; set; }

        public int IDUsuarios { get; set; }

        public int IDClientes { get; set; }

        public char Tipo { get; set; }

        public int IDDisciplinas { get; set; }

        public int IDMaterias { get; set; }

        public int IDVeiculos { get; set; }

        public string Placa { get; set; }

        public int IDProcessos { get; set; }

        public int IDServicos { get; set; }

        public int IDMapasAlunos { get; set; }

        public System.DateTime DataHoraAbertura { get; set; }

        public string BiometriaAbertura { get; set; }

        public System.DateTime DataHoraFechamento { get; set; }

        public string BiometriaFechamento { get; set; }

        public System.DateTime DataHoraEnvio { get; set; }

        public System.DateTime DataHoraSincronizacao { get; set; }

        public int IDSalas { get; set; }

        public int IDMapasAlunosPratico { get; set; }

        public int QtdAulas { get; set; }

        public string Periodo { get; set; }

        /// <summary>
        /// "N" gives "Noturna"; every other value, including the empty default, gives "Diurna".
        /// </summary>
        public string PeriodoFormatado
        {
            get
            {
                if (this.Periodo == "N")
                {
                    return "Noturna";
                }
                else
                {
                    return "Diurna";
                }
            }
        }

        public string CategoriaVeiculo { get; set; }

        public string Simulador { get; set; }

        /// <summary>
        /// The getter copies QtdAulas into the backing field before returning it, so a set value is
        /// replaced on the next read. After CargaHoraria = 40 with QtdAulas 3, reading CargaHoraria
        /// gives 3.
        /// </summary>
        public int CargaHoraria
        {
            get {
                this._CargaHoraria = this.QtdAulas;
                return this._CargaHoraria;
            }
            set {
                this._CargaHoraria = value;
            }
        }

        public string Descricao { get; set; }

        /// <summary>
        /// Tipo and the DateTime properties are not set here, so they stay '\0' and
        /// DateTime.MinValue.
        /// </summary>
        public AulasAlunos()
        {
            this.IDAulasAlunos = 0;
            this.IDAulas = 0;
            this.IDUsuarios = 0;
            this.IDClientes = 0;
            this.IDDisciplinas = 0;
            this.IDMaterias = 0;
            this.IDVeiculos = 0;
            this.Placa = "";
            this.IDProcessos = 0;
            this.IDServicos = 0;
            this.IDMapasAlunos = 0;
            this.BiometriaAbertura = "";
            this.BiometriaFechamento = "";
            this.IDSalas = 0;
            this.IDMapasAlunosPratico = 0;
            this.QtdAulas = 0;
            this.Periodo = "";
            this.Descricao = "";
            this.CategoriaVeiculo = "";
            this.Simulador = string.Empty;
        }

        public string getNomeClasse()
        {
            return "AulasAlunos";
        }

        #region serializacao

        /// <summary>
        /// Writes twenty fields, from IDAulasAlunos through IDMapasAlunosPratico, with dates sent
        /// as text through Util.ParseDateString. deserializar reads the same sequence, so any
        /// change must be made in both.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);

            dos.writeInt(this.IDAulasAlunos);
            dos.writeInt(this.IDAulas);
            dos.writeInt(this.IDUsuarios);
            dos.writeInt(this.IDClientes);
            dos.writeChar(this.Tipo);
            dos.writeInt(this.IDDisciplinas);
            dos.writeInt(this.IDMaterias);
            dos.writeInt(this.IDVeiculos);
            dos.writeUTF(this.Placa);
            dos.writeInt(this.IDProcessos);
            dos.writeInt(this.IDServicos);
            dos.writeInt(this.IDMapasAlunos);
            dos.writeUTF(Util.ParseDateString(this.DataHoraAbertura));
            dos.writeUTF(this.BiometriaAbertura);
            dos.writeUTF(Util.ParseDateString(this.DataHoraFechamento));
            dos.writeUTF(this.BiometriaFechamento);
            dos.writeUTF(Util.ParseDateString(this.DataHoraEnvio));
            dos.writeUTF(Util.ParseDateString(this.DataHoraSincronizacao));
            dos.writeInt(this.IDSalas);
            dos.writeInt(this.IDMapasAlunosPratico);

            return baos.toByteArray();
        }

        /// <summary>
        /// Fills this instance and returns it; properties outside the layout keep whatever they
        /// held before.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            this.IDAulasAlunos = dis.readInt();
            this.IDAulas = dis.readInt();
            this.IDUsuarios = dis.readInt();
            this.IDClientes = dis.readInt();
            this.Tipo = dis.readChar();
            this.IDDisciplinas = dis.readInt();
            this.IDMaterias = dis.readInt();
            this.IDVeiculos = dis.readInt();
            this.Placa = dis.readUTF();
            this.IDProcessos = dis.readInt();
            this.IDServicos = dis.readInt();
            this.IDMapasAlunos = dis.readInt();
            this.DataHoraAbertura = Util.ParseDateTime(dis.readUTF());
            this.BiometriaAbertura = dis.readUTF();
            this.DataHoraFechamento = Util.ParseDateTime(dis.readUTF());
            this.BiometriaFechamento = dis.readUTF();
            this.DataHoraEnvio = Util.ParseDateTime(dis.readUTF());
            this.DataHoraSincronizacao = Util.ParseDateTime(dis.readUTF());
            this.IDSalas = dis.readInt();
            this.IDMapasAlunosPratico = dis.readInt();
            return this;
        }
        #endregion
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IDAulasAlunos serves as the key; SetPK writes it back.
        /// </summary>
        public override int GetPK()
        {
            return IDAulasAlunos;
        }

        public override void SetPK(int Valor)
        {
            IDAulasAlunos = Valor;
        }

        /// <summary>
        /// Lists the twenty serialized fields in layout order, then QtdAulas, Periodo and
        /// Simulador.
        /// </summary>
        public override object[] GetValues()
        {
            object[] Arr = { IDAulasAlunos,  IDAulas,  IDUsuarios,  IDClientes,  Tipo,  IDDisciplinas,  IDMaterias,
            IDVeiculos,  Placa,  IDProcessos,  IDServicos,  IDMapasAlunos,  DataHoraAbertura,  BiometriaAbertura,
            DataHoraFechamento,  BiometriaFechamento,  DataHoraEnvio,  DataHoraSincronizacao,  IDSalas,  IDMapasAlunosPratico,
            QtdAulas, Periodo,Simulador};

            return Arr;
        }
    }

    /// <summary>
    /// Plain holder for a description with planned and completed hours; the parameterless
    /// constructor leaves Descricao null and both hour counts at 0.
    /// </summary>
    public class AulasResumo
    {
        public string Descricao { get; set; }

        public int CargaHoraria { get; set; }

        public int CargaHorariaRealizada { get; set; }

        public AulasResumo() { }

        public AulasResumo(string Descricao, int CargaHoraria, int CargaHorariaRealizada)
        {
            this.Descricao = Descricao;
            this.CargaHoraria = CargaHoraria;
            this.CargaHorariaRealizada = CargaHorariaRealizada;
        }

    }
}
