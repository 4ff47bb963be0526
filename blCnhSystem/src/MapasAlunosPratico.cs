/*
 * Holds one MapasAlunosPratico entry, linking user, MapasPratico, IDMapasAulasPratico, vehicle,
 * operator, client and process. The vehicle id is taken from the parent MapasPratico and the
 * client object is fetched through ClientesControl, both only when read. It writes a fixed subset
 * of fields to a binary stream and reads them back in the same order. IdMapaPai exposes
 * IDMapasAulasPratico under the MapaAulaDataChildMaster name.
 */
using System;
using Serializacao.io;
using Serializacao;
using Util;
using Util.Annotations;
using BLBase;
using blCnhSystem;

namespace blCnhSystem
{
    public class MapasAlunosPratico : busMaster, Serializavel,MapaAulaDataChildMaster
    {
        public int IDMapasAlunosPratico { get; set; }
        public int IDUsuarios { get; set; }
        public int IDMapasPratico { get; set; }
        public int IDMapasAulasPratico { get; set; }

        /// <summary>
        /// When the stored id is 0 and IDMapasPratico is set, reading loads the MapasPratico and
        /// caches its IDVeiculos. A genuine 0 result repeats the query on every read, and
        /// serializar and GetValues both read this property.
        /// </summary>
        int _IdVeiculos; public int IDVeiculos
        {
            get
            {
                if (_IdVeiculos == 0 && this.IDMapasPratico != 0)
                {
                    this._IdVeiculos = ((MapasPratico)new MapasPraticoControl().getById(this.IDMapasPratico)).IDVeiculos;
                }
                return _IdVeiculos;
            }
            set { _IdVeiculos = value; }
        }

        public int IDOperadores { get; set; }
        public int IDClientes { get; set; }
        public int IDProcessos { get; set; }
        public int IDProcessosMatriculas { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public int IDOperadoresInclusao { get; set; }
        Clientes _Cli;
        [IsComparable(false)]
        public Clientes Cliente
        {
            get
            {
                // Refetches whenever IDClientes is 0, nothing is cached, or the cached client's id
                // no longer matches. With IDClientes 0, getById(0) is called on every read.
                if (this.IDClientes == 0 || this._Cli == null || this._Cli.IDClientes != this.IDClientes)
                {
                    this._Cli = (Clientes)new ClientesControl().getById(this.IDClientes);
                }
                return this._Cli;
            }
            set
            {
                this._Cli = value;
                // The setter copies the key from the assigned client. Assigning null throws
                // NullReferenceException at GetPK.
                this.IDClientes = this._Cli.GetPK();
            }

        }
        public bool Faltou { get; set; }
        public int NumValeAula { get; set; }

        public MapasAlunosPratico()
        {
            this.IDMapasAlunosPratico = 0;
            this.IDUsuarios = 0;
            this.IDMapasPratico = 0;
            this.IDMapasAulasPratico = 0;
            // This goes through the setter, which only stores the value and runs no query.
            this.IDVeiculos = 0;
            this.IDOperadores = 0;
            this.IDClientes = 0;
            this.IDProcessos = 0;
            this.IDProcessosMatriculas = 0;
            this.IDOperadoresInclusao = 0;
            this.Faltou = false;
            this.NumValeAula = 0;
        }

        public string getNomeClasse()
        {
            return "MapasAlunosPratico";
        }

        /// <summary>
        /// Writes nine ints, the inclusion date as a UTF string, then IDOperadoresInclusao. Faltou
        /// and NumValeAula are not written, so they do not survive the round trip. deserializar
        /// must read in exactly this order.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);

            byte[] obj1ByteArray = new byte[0];


            dos.writeInt(IDMapasAlunosPratico);
            dos.writeInt(IDUsuarios);
            dos.writeInt(IDMapasPratico);
            dos.writeInt(IDMapasAulasPratico);
            // Reading this property may query MapasPratico if no vehicle id is set yet.
            dos.writeInt(IDVeiculos);
            dos.writeInt(IDOperadores);
            dos.writeInt(IDClientes);
            dos.writeInt(IDProcessos);
            dos.writeInt(IDProcessosMatriculas);
            // The date goes out as text through ParseDateString and comes back through
            // ParseDateTime in deserializar.
            dos.writeUTF(Util.Util.ParseDateString(DataHoraInclusao));
            dos.writeInt(IDOperadoresInclusao);

            return baos.toByteArray();
        }

        /// <summary>
        /// Fills this same instance and returns it instead of creating a new object. Faltou and
        /// NumValeAula keep their current values.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] obj1ByteArray = new byte[0];

            IDMapasAlunosPratico = dis.readInt();
            IDUsuarios = dis.readInt();
            IDMapasPratico = dis.readInt();
            IDMapasAulasPratico = dis.readInt();
            IDVeiculos = dis.readInt();
            IDOperadores = dis.readInt();
            IDClientes = dis.readInt();
            IDProcessos = dis.readInt();
            IDProcessosMatriculas = dis.readInt();
            DataHoraInclusao = Util.Util.ParseDateTime(dis.readUTF());
            IDOperadoresInclusao = dis.readInt();

            return this;
        }

        public override int GetPK()
        {
            return this.IDMapasAlunosPratico;
        }

        public override void SetPK(int Valor)
        {
            this.IDMapasAlunosPratico = Valor;
        }

        /// <summary>
        /// Positional array. Faltou is stored as the char 'S' or 'N', and NumValeAula comes last.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{this.IDMapasAlunosPratico, 
 								this.IDUsuarios, 
 								this.IDMapasPratico, 
 								this.IDMapasAulasPratico, 
 								this.IDVeiculos, 
 								this.IDOperadores, 
 								this.IDClientes, 
 								this.IDProcessos, 
 								this.IDProcessosMatriculas, 
 								this.DataHoraInclusao, 
 								this.IDOperadoresInclusao,
                                this.Faltou?'S':'N',
                                this.NumValeAula
};
        }

        /// <summary>
        /// Reads and writes IDMapasAulasPratico directly, so both names always hold the same value.
        /// </summary>
        public int IdMapaPai
        {
            get
            {
                return IDMapasAulasPratico;
            }
            set
            {
                IDMapasAulasPratico = value;
            }
        }
    }
}
