/*
 * Defines a ControleFrequencia record and two child types linked to it through
 * IDControleFrequencia: ControleFrequenciaAulas and ControleFrequenciaLegendas, held in lstAulas
 * and lstLegendas. Each type exposes its key through GetPK and SetPK, and its stored fields
 * through GetValues in a fixed positional order. ControleFrequenciaLegendas can also be written to
 * and read back from a byte array, field by field, in one fixed order.
 */
using System;
using System.Collections.Generic;
using Serializacao;

namespace blCnhSystem
{
    public class ControleFrequencia : BLBase.busMaster
    {
        /// <summary>
        /// The child lists are left out of GetValues; ControleFrequenciaControl loads and saves
        /// them separately. The constructor starts both as empty lists.
        /// </summary>
        public List<ControleFrequenciaAulas> lstAulas;
        public List<ControleFrequenciaLegendas> lstLegendas;

        public int IDControleFrequencia { get; set; }
        public string CodigoCfc { get; set; }
        public string Nome { get; set; }
        public string Cpf { get; set; }
        /// <summary>
        /// Not set in the constructor, so a new object holds the char default '\0'.
        /// </summary>
        public char CodigoCurso { get; set; }
        public string Curso { get; set; }
        public int CargaHoraria { get; set; }
        public int TotalCargaHoraria { get; set; }
        public int PercentualCargaHoraria { get; set; }
        public string Mensagem { get; set; }
        public string Ip { get; set; }
        public int IdUsuario { get; set; }

        public ControleFrequencia()
            : base()
        {
            this.IDControleFrequencia = 0;
            this.CodigoCfc = "";
            this.Nome = "";
            this.Cpf = "";
            this.Curso = "";
            this.CargaHoraria = 0;
            this.TotalCargaHoraria = 0;
            this.PercentualCargaHoraria = 0;
            this.IdUsuario = 0;
            this.Mensagem = "";
            this.Ip = "";
            lstAulas = new List<ControleFrequenciaAulas>();
            lstLegendas = new List<ControleFrequenciaLegendas>();
        }

        public override int GetPK()
        {
            return this.IDControleFrequencia;
        }
        public override void SetPK(int Valor)
        {
            this.IDControleFrequencia = Valor;
        }
        public override object[] GetValues()
        {
            // Positional array with the key first; keep its order in step with any code that reads
            // it by index.
            return new object[]{
			this.IDControleFrequencia, 
			this.CodigoCfc, 
			this.Nome, 
			this.Cpf, 
			this.CodigoCurso, 
			this.Curso, 
			this.CargaHoraria, 
			this.TotalCargaHoraria, 
			this.PercentualCargaHoraria, 
			this.Mensagem, 
			this.Ip, 
			this.IdUsuario};
        }
    }

    /// <summary>
    /// Each lesson row points to its parent through IDControleFrequencia, which
    /// ControleFrequenciaControl.write overwrites on every save.
    /// </summary>
    public class ControleFrequenciaAulas : BLBase.busMaster
    {
        public int IDControleFrequenciaAulas { get; set; }
        public int IDControleFrequencia { get; set; }
        public DateTime Data { get; set; }
        public int Tema { get; set; }
        public string HoraChegada { get; set; }
        public string HoraInicio { get; set; }
        public DateTime DataSaida { get; set; }
        public string HoraSaida { get; set; }
        public int CargaHoraria { get; set; }
        public string Situacao { get; set; }

        public ControleFrequenciaAulas()
            : base()
        {
            // HoraChegada is not set here and stays null until assigned, unlike HoraInicio and
            // HoraSaida, which start empty. Data and DataSaida keep DateTime's default value.
            this.IDControleFrequenciaAulas = 0;
            this.IDControleFrequencia = 0;
            this.Tema = 0;
            this.HoraInicio = "";
            this.HoraSaida = "";
            this.CargaHoraria = 0;
            this.Situacao = "";
        }

        public override int GetPK()
        {
            return this.IDControleFrequenciaAulas;
        }
        public override void SetPK(int Valor)
        {
            this.IDControleFrequenciaAulas = Valor;
        }
        public override object[] GetValues()
        {
            return new object[]{
			this.IDControleFrequenciaAulas, 
			this.IDControleFrequencia, 
			this.Data, 
			this.Tema, 
            this.HoraChegada,
			this.HoraInicio, 
			this.DataSaida, 
			this.HoraSaida, 
			this.CargaHoraria, 
			this.Situacao};
        }

    }

    public class ControleFrequenciaLegendas : BLBase.busMaster, Serializavel
    {
        public int IDControleFrequenciaLegendas { get; set; }
        public int IDControleFrequencia { get; set; }
        public int CodigoTema { get; set; }
        public string Descricao { get; set; }
        public int CargaHorariaExigida { get; set; }

        public ControleFrequenciaLegendas()
            : base()
        {
            this.IDControleFrequenciaLegendas = 0;
            this.IDControleFrequencia = 0;
            this.CodigoTema = 0;
            this.Descricao = "";
            this.CargaHorariaExigida = 0;
        }

        /// <summary>
        /// Returns a fixed literal rather than the runtime type name, so a subclass would still
        /// report this name.
        /// </summary>
        public string getNomeClasse()
		{
            return "ControleFrequenciaLegendas";
		}

		/// <summary>
		/// Writes the five fields as int, int, int, UTF string, int. deserializar reads them in
		/// exactly this order, so adding or reordering a field must change both methods together.
		/// </summary>
		public byte[] serializar()
		{
            Serializacao.io.ByteArrayOutputStream baos = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream data_out = new Serializacao.io.DataOutputStream(baos);

            // escreve o campo IDControleFrequenciaLegendas do tipo int
            data_out.writeInt(IDControleFrequenciaLegendas);
            // escreve o campo IDControleFrequencia do tipo int
            data_out.writeInt(IDControleFrequencia);
            // escreve o campo CodigoTema do tipo int
            data_out.writeInt(CodigoTema);
            // escreve o campo Descricao do tipo String
            data_out.writeUTF(Descricao);
            // escreve o campo CargaHorariaExigida do tipo int
            data_out.writeInt(CargaHorariaExigida);
            return baos.toByteArray();
		}

		/// Método para a desserialização do objeto de negócio
		public Serializavel deserializar(byte[] _dados)
		{
			// Overwrites the fields of this instance from the bytes and returns the same object
			// rather than a new one.
			Serializacao.io.DataInputStream data_in = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            // le o campo IDControleFrequenciaLegendas do tipo int
            IDControleFrequenciaLegendas = data_in.readInt();
            // le o campo IDControleFrequencia do tipo int
            IDControleFrequencia = data_in.readInt();
            // le o campo CodigoTema do tipo int
            CodigoTema = data_in.readInt();
            // le o campo Descricao do tipo String
            Descricao = data_in.readUTF();
            // le o campo CargaHorariaExigida do tipo int
            CargaHorariaExigida = data_in.readInt();
			return this ;
		}

        public override int GetPK()
        {
            return this.IDControleFrequenciaLegendas;
        }
        public override void SetPK(int Valor)
        {
            this.IDControleFrequenciaLegendas = Valor;
        }
        public override object[] GetValues()
        {
            // Descricao sits between CodigoTema and CargaHorariaExigida here, the same position it
            // has in the serialized form.
            return new object[]{
			this.IDControleFrequenciaLegendas, 
			this.IDControleFrequencia, 
			this.CodigoTema, 
			this.Descricao, 
			this.CargaHorariaExigida};
        }
    }

}
