/*
 * Represents a municipality with an id, a name and a state code, usable both as a busMaster record
 * and as a binary-serializable object. serializar writes the id, then the name, then the state;
 * deserializar reads them back in the same order into this instance, so the two methods must
 * change together.
 */
using Serializacao.io;
using Serializacao;
using BLBase;

namespace MenuBase
{
    #region Classe Municipios
    public class Municipios : busMaster, Serializavel
    {
        #region AutoProperties

        public int IDMunicipios { get; set; }
        public string Municipio { get; set; }
        public string Uf { get; set; }

        #endregion

        #region Métodos Serializavel Members

        public string getNomeClasse()
        {
            return "Municipios";
        }

        public byte[] serializar()
        {
            ByteArrayOutputStream _bos = new ByteArrayOutputStream();
            DataOutputStream _dataOutput = new DataOutputStream(_bos);

            _dataOutput.writeInt(IDMunicipios);
            _dataOutput.writeUTF(Municipio);
            _dataOutput.writeUTF(Uf);
            // The byte layout is one int followed by two UTF strings.
            return _bos.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream _bis = new ByteArrayInputStream(_dados);
            DataInputStream _dataInput = new DataInputStream(_bis);

            IDMunicipios = _dataInput.readInt();
            Municipio = _dataInput.readUTF();
            Uf = _dataInput.readUTF();
            // Returns this same object with its fields filled, not a new instance.
            return this;
        }
        #endregion

        public override string GetDescription()
        {
            return this.Municipio;
        }

        public override int GetPK()
        {
            return this.IDMunicipios;
        }

        public override void SetPK(int Valor)
        {
            this.IDMunicipios = Valor;
        }

        public override object[] GetValues()
        {
            // Values are returned in the order id, name, state.
            return new object[] { this.IDMunicipios, this.Municipio, this.Uf };
        }
    }
    #endregion
}
