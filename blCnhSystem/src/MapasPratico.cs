/*
 * Carries one practical map: its id, a user id, the vehicle it belongs to, a start and end date
 * and audit timestamps. It serializes a subset of these fields to a byte stream in a fixed order
 * that deserializar reads back the same way, and it hands GetValues to the data layer. It meets
 * the ICapaMapa contract by exposing IDMapasPratico as PK and the vehicle as EntidadeCapa. The
 * vehicle id is not stored separately; it is read from Veiculo.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    /// <summary>
    /// Nome da tabela: mapas_pratico
    /// Campo Chave: id_mapas_pratico
    /// Campo AutoIncremento: S
    /// Tipo: Classe de Negócio
    /// </summary>
    public class MapasPratico : busMaster, Serializacao.Serializavel, blCnhSystem.ICapaMapa<MapasPratico>
    {

        /*Atributos*/

        /// <summary>
        /// Campo: id_mapas_pratico
        /// Tipo: INT
        /// Descrição: id_mapas_pratico
        /// </summary> 
        public int IDMapasPratico { get; set; }

        /// <summary>
        /// Campo: id_usuarios
        /// Tipo: INT
        /// Descrição: id_usuarios
        /// </summary> 
        public int IDUsuarios { get; set; }

        /// <summary>
        /// Campo: Veiculo
        /// </summary> 
        [Util.Annotations.IsComparable (false)]
        public Veiculos Veiculo { get; set; }

        /// <summary>
        /// Campo: id_veiculos
        /// Tipo: INT
        /// Descrição: id_veiculos
        /// </summary> 
        public int IDVeiculos { get { return this.Veiculo.IDVeiculos; } }

        /// <summary>
        /// Campo: data_inicio
        /// Tipo: DATETIME
        /// Descrição: data_inicio
        /// </summary> 
        public DateTime DataInicio { get; set; }

        /// <summary>
        /// Campo: data_fim
        /// Tipo: DATETIME
        /// Descrição: data_fim
        /// </summary> 
        public DateTime DataFim { get; set; }

        /// <summary>
        /// Campo: id_operadores_cadastro
        /// Tipo: INT
        /// Descrição: id_operadores_cadastro
        /// </summary> 
        public int IDOperadoresCadastro { get; set; }

        /// <summary>
        /// Campo: data_hora_inclusao
        /// Tipo: DATETIME
        /// Descrição: data_hora_inclusao
        /// </summary> 
        public DateTime DataHoraInclusao { get; set; }

        /// <summary>
        /// Campo: DataUltimaAtualizacao
        /// Tipo: DATETIME
        /// Descrição: data_hora_ultima_alteracao
        /// </summary> 
        [Util.Annotations.IsComparable (false)]
        public DateTime DataUltimaAtualizacao { get; set; }

        /// <summary>
        /// Starts Veiculo as an empty Veiculos, so IDVeiculos, GetValues and ToString, which all
        /// read through it, work on a fresh object.
        /// </summary>
        public MapasPratico()
        {
            /*ATRIBUTOS*/
            IDMapasPratico = 0;
            IDUsuarios = 0;
            this.IDOperadoresCadastro = 0;
            this.Veiculo = new Veiculos();
            // All four dates start at DateTime.MinValue, which
            // MapasPraticoControl.PopulaValidacoes treats as not filled in.
            this.DataFim = this.DataInicio = this.DataHoraInclusao = this.DataUltimaAtualizacao = DateTime.MinValue;
        }

        public string getNomeClasse()
        {
            return "MapasPratico";
        }

        /// <summary>
        /// Writes two ints, two date strings, an int and a date string. Veiculo and
        /// DataUltimaAtualizacao are left out, so they do not survive a round trip.
        /// </summary>
        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream _byteArray = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream _stream = new Serializacao.io.DataOutputStream(_byteArray);
            byte[] _inBytes = new byte[0];
            /*Serializacao*/

            _stream.writeInt(this.IDMapasPratico);
            _stream.writeInt(this.IDUsuarios);
            _stream.writeUTF(Util.Util.ParseDateString(this.DataInicio));
            _stream.writeUTF(Util.Util.ParseDateString(this.DataFim));
            _stream.writeInt(this.IDOperadoresCadastro);
            _stream.writeUTF(Util.Util.ParseDateString(this.DataHoraInclusao));

            return _byteArray.toByteArray();
        }

        /// <summary>
        /// Reads the fields back in exactly the order serializar writes them; changing one side
        /// without the other shifts every later value. The current instance is filled and returned,
        /// and its Veiculo is left untouched.
        /// </summary>
        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream _stream = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));
            byte[] _inBytes = new byte[0];
            /*DESerializacao*/


            this.IDMapasPratico = _stream.readInt();
            this.IDUsuarios = _stream.readInt();
            this.DataInicio = Util.Util.ParseDateTime(_stream.readUTF());
            this.DataFim = Util.Util.ParseDateTime(_stream.readUTF());
            this.IDOperadoresCadastro = _stream.readInt();
            this.DataHoraInclusao = Util.Util.ParseDateTime(_stream.readUTF());

            return this;
        }

        #region [ Métodos Abstratos ]

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDMapasPratico;
        }

        public override void SetPK(int Valor)
        {
            this.IDMapasPratico = Valor;
        }
        /// <summary>
        /// The vehicle id comes last and is read from Veiculo, so Veiculo must not be null when
        /// this runs.
        /// </summary>
        public override object[] GetValues()
        {
            // Ao editar sempre inserir os valores na ordem do construtor do dbMapasPratico
            object[] valores = { this.IDMapasPratico, this.IDUsuarios, this.DataInicio, this.DataFim, this.IDOperadoresCadastro, this.DataHoraInclusao, this.Veiculo.IDVeiculos };
            return valores;
        }

        /// <summary>
        /// Shows the plate, then the start and end dates formatted day/month/year.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1} à {2}", Veiculo.Placa, DataInicio.ToString("dd/MM/yyyy"), DataFim.ToString("dd/MM/yyyy"));
        }
        #endregion

        #region ICapaMapa Members

        /// <summary>
        /// Holds the same key as GetPK and SetPK under the interface's name, reading and writing
        /// IDMapasPratico directly.
        /// </summary>
        public int PK
        {
            get
            {
                return this.IDMapasPratico;
            }
            set
            {
                this.IDMapasPratico = value;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public busMaster EntidadeCapa
        {
            get
            {
                return this.Veiculo;
            }
            // The setter casts to Veiculos, so any other busMaster subtype throws
            // InvalidCastException. Null passes the cast, but later reads of IDVeiculos would then
            // fail.
            set
            {
                this.Veiculo = (Veiculos)value;
            }
        }


        #endregion

        #region ICapa<MapasPratico> Members

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public MapasPratico GetInstance()
        {
            return this;
        }

        #endregion
    }
}
