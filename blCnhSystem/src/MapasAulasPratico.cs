using System;
using System.Collections.Generic;
using BLBase;

namespace blCnhSystem
{
    /// <summary>
    /// Nome da tabela: mapas_aulas_pratico
    /// Campo Chave: id_mapas_aulas_pratico
    /// Campo AutoIncremento: S
    /// Tipo: Classe de Negócio
    /// </summary>
    public class MapasAulasPratico : busMaster, Serializacao.Serializavel, MapaAulaDataMaster<MapasAlunosPratico>
    {

        /// <summary>
        /// Campo para retorno do Instrutor de Direção (Veiculo)
        /// </summary>
        private int _IdVeiculos;

        /*Atributos*/

        /// <summary>
        /// Campo: id_mapas_aulas_pratico
        /// Tipo: INT
        /// Descrição: id_mapas_aulas_pratico
        /// </summary> 
        public int IDMapasAulasPratico { get; set; }

        /// <summary>
        /// Campo: id_usuarios
        /// Tipo: INT
        /// Descrição: id_usuarios
        /// </summary> 
        public int IDUsuarios { get; set; }

        /// <summary>
        /// Campo: id_mapas_pratico
        /// Tipo: INT
        /// Descrição: id_mapas_pratico
        /// </summary> 
        public int IDMapasPratico { get; set; }

        /// <summary>
        /// Campo: id_veiculos
        /// Tipo: INT
        /// Descrição: id_veiculos
        /// </summary> 
        public int IDVeiculos
        {
            #region [ Get ]
            get
            {
                // Lazily fills the vehicle from the parent timetable the first time it is read
                // while still 0; a timetable id of 0 skips the lookup and 0 is returned.
                if (_IdVeiculos == 0 && IDMapasPratico != 0)
                {
                    MapasPraticoControl cont = new MapasPraticoControl();
                    // This runs a database lookup inside a getter, so reading IDVeiculos can hit
                    // the database, including during serialization and GetValues.
                    MapasPratico _mapasPratico = (MapasPratico)cont.getById(IDMapasPratico);
                    _IdVeiculos = _mapasPratico.IDVeiculos;
                }

                return _IdVeiculos;
            }
            #endregion

            #region [ Set ]
            set
            {
                _IdVeiculos = value;
            }
            #endregion
        }

        /// <summary>
        /// Campo: Veiculo
        /// Descrição: Veiculo
        /// </summary> 
        public Veiculos Veiculo { get; set; }

        /// <summary>
        /// Campo: placa
        /// Tipo: VARCHAR
        /// Descrição: placa
        /// </summary> 
        public string Placa { get; set; }

        /// <summary>
        /// Campo: data
        /// Tipo: DATETIME
        /// Descrição: data
        /// </summary> 
        public DateTime Data { get; set; }

        /// <summary>
        /// Campo: descricao
        /// Tipo: VARCHAR
        /// Descrição: descricao
        /// </summary> 
        public string Descricao { get; set; }

        /// <summary>
        /// Campo: hora_inicio
        /// Tipo: CHAR
        /// Descrição: hora_inicio
        /// </summary> 
        public string HoraInicio { get; set; }

        /// <summary>
        /// Campo: hora_fim
        /// Tipo: CHAR
        /// Descrição: hora_fim
        /// </summary> 
        public string HoraFim { get; set; }

        /// <summary>
        /// Campo: periodo
        /// Tipo: CHAR
        /// Descrição: periodo
        /// </summary> 
        public List<string> Periodo
        {
            #region [ Get ]
            // Always returns two letters, one for the start hour and one for the end hour: before
            // 12 is M, 12 to 17 is T, 18 or later is N. For example 11:00 to 13:00 gives M, T.
            get
            {
                /*usar M T N para retorno*/

                List<string> _retorno = new List<string>();

                // Only the first two characters are read as the hour, so times must be zero
                // padded, e.g. "08:30". An empty or shorter string throws here.
                int horaInicio = int.Parse(HoraInicio.Substring(0, 2));

                if (horaInicio < 12) { _retorno.Add("M"); }
                else if (horaInicio < 18) { _retorno.Add("T"); }
                else { _retorno.Add("N"); }

                int horaFim = int.Parse(HoraFim.Substring(0, 2));

                if (horaFim < 12) { _retorno.Add("M"); }
                else if (horaFim < 18) { _retorno.Add("T"); }
                else { _retorno.Add("N"); }

                return _retorno;
            }
            #endregion          
        }

        /// <summary>
        /// Campo: indice
        /// Tipo: INT
        /// Descrição: indice
        /// </summary> 
        public int Indice { get; set; }

        /// <summary>
        /// Campo: qtd_aulas
        /// Tipo: INT
        /// Descrição: qtd_aulas
        /// </summary> 
        public int QtdAulas { get; set; }

        /// <summary>
        /// Indica que é para salvar o mapa sem validações e tempo de inativação e carregamento dos objetos (para melhor performance)
        /// </summary>
        [Util.Annotations.IsComparable (false)]
        public bool SalvarPerfomance { get; set; }

        /// <summary>
        /// Indica que é para executar o parte 2 do controlSalvar (sem nenhuma validação, usado na personalização)
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public bool ExecutarSalvar { get; set; }

        /// <summary>
        /// Campo: mpAlunos
        /// Tipo: LISTA
        /// Descrição: mpAlunos
        /// </summary> 
        public List<MapasAlunosPratico> mpAlunos { get; set; }

        [Util.Annotations.IsComparable(false)]
        public TimeSpan HoraInicioTs { get { return blTratamentos.HoraToTimeSpan(HoraInicio); } }
        [Util.Annotations.IsComparable(false)]
        public TimeSpan HoraFimTs { get { return blTratamentos.HoraToTimeSpan(HoraFim); } }

        /// <summary>
        /// Instrutor 
        /// </summary>
        public Colaboradores Instrutor { get; set; }

        /// <summary>
        /// ID do Instrutor 
        /// </summary>
        public int IdColaboradores { get { return Instrutor.GetPK(); } }

        public MapasAulasPratico()
        {
            /*ATRIBUTOS*/
            IDMapasAulasPratico = 0;
            // Setting IDVeiculos to 0 means the vehicle will be looked up from the timetable when
            // first read.
            IDUsuarios = 0;
            IDMapasPratico = 0;
            IDVeiculos = 0;
            Veiculo = new Veiculos();
            Placa = "";
            HoraFim = string.Empty;
            HoraInicio = string.Empty;
            Descricao = "";
            Indice = 0;
            QtdAulas = 0;
            // Instrutor starts as an empty object because IdColaboradores calls GetPK on it and
            // would throw on null.
            Instrutor = new Colaboradores();
            /*ESPECIAIS*/
            mpAlunos = new List<MapasAlunosPratico>();
            this.SalvarPerfomance = false;
            this.ExecutarSalvar = false;
        }

        public string getNomeClasse()
        {
            return "MapasAulasPratico";
        }

        /// <summary>
        /// Field order here must match deserializar exactly; the instructor, vehicle object, child
        /// bookings and save flags are not written.
        /// </summary>
        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream _byteArray = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream _stream = new Serializacao.io.DataOutputStream(_byteArray);
            byte[] _inBytes = new byte[0];
            /*SERIALIZACAO*/


            _stream.writeInt(this.IDMapasAulasPratico);
            _stream.writeInt(this.IDUsuarios);
            _stream.writeInt(this.IDMapasPratico);
            // Reading IDVeiculos here may trigger the lazy timetable lookup.
            _stream.writeInt(this.IDVeiculos);
            _stream.writeUTF(this.Placa);
            // The date travels as text and is read back with ParseDateTime.
            _stream.writeUTF(Util.Util.ParseDateString(this.Data));
            _stream.writeUTF(this.Descricao);
            _stream.writeUTF(this.HoraInicio);
            _stream.writeUTF(this.HoraFim);
            _stream.writeInt(this.Indice);
            _stream.writeInt(this.QtdAulas);


            return _byteArray.toByteArray();
        }

        /// <summary>
        /// Reads the fields in the same order serializar wrote them and returns this same instance.
        /// </summary>
        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream _stream = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));
            byte[] _inBytes = new byte[0];
            /*DESERIALIZACAO*/

            this.IDMapasAulasPratico = _stream.readInt();
            this.IDUsuarios = _stream.readInt();
            this.IDMapasPratico = _stream.readInt();
            this.IDVeiculos = _stream.readInt();
            this.Placa = _stream.readUTF();
            this.Data = Util.Util.ParseDateTime(_stream.readUTF());
            this.Descricao = _stream.readUTF();
            this.HoraInicio = _stream.readUTF();
            this.HoraFim = _stream.readUTF();
            this.Indice = _stream.readInt();
            this.QtdAulas = _stream.readInt();


            return this;
        }

        #region [ Métodos Abstratos ]

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.IDMapasAulasPratico;
        }

        public override void SetPK(int Valor)
        {
            this.IDMapasAulasPratico = Valor;
        }

        /// <summary>
        /// Position matters: the data layer reads these values by index. Null instructor or vehicle
        /// are sent as 0.
        /// </summary>
        public override object[] GetValues()
        {
            // Ao editar sempre inserir os valores na ordem do construtor do dbMapasAulasPratico
            object[] valores = { this.IDMapasAulasPratico, this.IDUsuarios, this.IDMapasPratico, this.Instrutor == null ? 0 : this.Instrutor.IDColaboradores, this.IDVeiculos, this.Placa, this.Data, this.Descricao, this.HoraInicio, this.HoraFim, this.Indice, this.QtdAulas, this.Instrutor, this.SalvarPerfomance, this.ExecutarSalvar, this.Veiculo == null ? 0 : this.Veiculo.IDVeiculos };
            return valores;
        }

        #endregion

        #region MapaAulaDataMaster<MapasAlunosPratico> Members

        /// <summary>
        /// Exposes the slot's booking list as the child list; setting it replaces mpAlunos.
        /// </summary>
        public List<MapasAlunosPratico> lstChild
        {
            get
            {
                return mpAlunos;
            }
            set
            {
                mpAlunos = value;
            }
        }

        #endregion
    }
}
