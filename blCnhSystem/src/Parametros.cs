/*
 * Holds a keyed parameter value, Chave and Valor, with a regulation flag and a lazily loaded
 * history of ParametrosValores. The history getter queries ParametrosValoresControl only when no
 * list is cached or the cached list belongs to a different IDParametros, so changing the key makes
 * the next read reload. serializar carries only IDParametros, IDUsuarios, Chave, Valor and
 * DataBase. IDOperador, Regulamentado and the history are not written, and deserializar leaves
 * them as they were.
 */
using BLBase;
using Serializacao;
using Serializacao.io;
using System;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class Parametros : Regulamentavel, Serializavel
    {
        #region Atributos
        public int IDParametros { get; set; }
        public int IDUsuarios { get; set; }
        public string Chave { get; set; }
        private string _Valor;
        [Util.Annotations.IsComparable(false)]
        public string Valor 
        { 
            get 
            {
                return _Valor;
            } 
            set 
            {
                _Valor = value;
            } 
        }

        [Util.Annotations.IsComparable(false)]
        public DateTime DataBase { get; set; }
        public int IDOperador { get; set; }
        private List<ParametrosValores> _ParametrosValoresHist;
        /// <summary>
        /// Key the cached history was loaded or assigned for; compared with GetPK on every read.
        /// </summary>
        private int _IdParamValores;
        [Util.Annotations.IsComparable(false)]
        public List<ParametrosValores> ParametrosValoresHist
        {
            get 
            {
                // Example: after construction the empty list is tagged with key 0, so reads return
                // it without a query. After SetPK(7) the tag no longer matches, and the next read
                // loads the history for 7 and tags it 7.
                if (this._ParametrosValoresHist == null || this._IdParamValores != this.GetPK())
                {
                    this._ParametrosValoresHist = new ParametrosValoresControl().GetParametrosValoresByIdParametro(this.GetPK());
                    this._IdParamValores = this.GetPK();
                }
                return this._ParametrosValoresHist;
            }
            set 
            {
                // A list assigned here is tagged with the current IDParametros, so it is served
                // until the key changes.
                _ParametrosValoresHist = value;
                _IdParamValores = this.IDParametros;
            }
        }
        #endregion

        #region Construtores
        public Parametros()
        {
            this.IDParametros = 0;
            this.IDUsuarios = 0;
            // Chave and Valor start as empty strings, not null.
            this.Chave = "";
            this.Valor = "";
            this.IDOperador = 0;
            this.Regulamentado = false;
            this.ParametrosValoresHist = new List<ParametrosValores>();
            
        }
        #endregion

        #region Métodos - Serializar
        public string getNomeClasse()
        {
            return "Parametro2";
        }
        public byte[] serializar()
        {
            ByteArrayOutputStream saida = new ByteArrayOutputStream();
            DataOutputStream dataOutput = new DataOutputStream(saida);

            byte[] ret = { };
            dataOutput.writeInt(IDParametros);
            dataOutput.writeInt(IDUsuarios);
            dataOutput.writeUTF(Chave);
            dataOutput.writeUTF(Valor);
            dataOutput.writeUTF(Util.Util.ParseDateString(DataBase));
            return saida.toByteArray();
        }
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream saida = new ByteArrayInputStream(_dados);
            DataInputStream dataInput = new DataInputStream(saida);

            byte[] ret = { };
            IDParametros = dataInput.readInt();
            IDUsuarios = dataInput.readInt();
            Chave = dataInput.readUTF();
            Valor = dataInput.readUTF();            
            DataBase = Util.Util.ParseDateTime(dataInput.readUTF());

            return this;

        }
        #endregion

        #region Métodos Virtuais
        public override int GetPK()
        {
            return IDParametros;
        }
        public override void SetPK(int Valor)
        {
            IDParametros = Valor;
        }
        /// <summary>
        /// The order differs from serializar: IDOperador is included and sits before DataBase.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] {this.IDParametros, this.IDUsuarios, this.Chave, this.Valor, this.IDOperador, this.DataBase};
        }
        public override string FieldRegName
        {
            get { return "regulamentado_formatado"; }
        }
        /// <summary>
        /// Plain auto-property; the constructor sets it to false.
        /// </summary>
        public override bool Regulamentado { get; set; }
        #endregion
    }
}
