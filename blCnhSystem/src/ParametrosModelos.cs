/*
 * Holds a parameter name linked to a model id, keyed by its own int id. It turns itself into a
 * byte array and back by writing and reading its three fields in one fixed order. Its key and
 * field values are exposed to the base class through overrides.
 */
using Serializacao;
using BLBase;
using Serializacao.io;
using dbCnhSystem;
using Util;
using MenuBase;

namespace blCnhSystem
{
    public class ParametrosModelos : busMaster, Serializavel
    {


        #region Atributos

        public int IDParametrosModelos { get; set; }
        public string NomeParametro { get; set; }
        public int IDModelos { get; set; }

        #endregion

        #region Construtores

        public ParametrosModelos()
        {

            IDParametrosModelos = 0;
            NomeParametro = "";
            IDModelos = 0;


        }
        #endregion

        #region Métodos

        public string getNomeClasse()
        {

            return "ParametrosModelos";

        }

        /// <summary>
        /// Fields are written as int, string, int in this order; deserializar must read them in the
        /// same order, or every field after a change is misread.
        /// </summary>
        public byte[] serializar()
        {
            DataOutputStream dos;
            ByteArrayOutputStream bos;

            bos = new ByteArrayOutputStream();
            dos = new DataOutputStream(bos);

            dos.writeInt(IDParametrosModelos);
            dos.writeUTF(NomeParametro);
            dos.writeInt(IDModelos);



            return bos.toByteArray();
        }

        /// <summary>
        /// Overwrites this instance's fields from the bytes and returns the same object, not a new
        /// copy.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));

            IDParametrosModelos = dis.readInt();
            NomeParametro = dis.readUTF();
            IDModelos = dis.readInt();

            return this;
        }

        #endregion

        #region Overridees

        /// <summary>
        /// The primary key is IDParametrosModelos; SetPK writes the same property.
        /// </summary>
        public override int GetPK()
        {
            return IDParametrosModelos;
        }

        public override void SetPK(int Valor)
        {
            this.IDParametrosModelos = Valor;
        }

        /// <summary>
        /// The values are returned in the same order as the serialized fields: id, name, model id.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { 
                this.IDParametrosModelos, 
                this.NomeParametro,
                this.IDModelos
            };
        }

        #endregion

    }
}
