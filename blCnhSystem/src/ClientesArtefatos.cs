/*
 * A file stored for a client. It holds the raw bytes in Conteudo, a file extension, the user who
 * added it, timestamps for when it was added and removed, and a document type. The document type
 * can be set either as an object through TipoDocumento or as a plain id, and only the object
 * setter keeps the two in step. Unlike BaseCep and Categorias, it has no byte serialization.
 */
using System;
using BLBase;
using CsLibImag;
using Serializacao.io;
using Serializacao;
using Util;
namespace blCnhSystem {
    public class ClientesArtefatos : busMaster {
   
        public int IDClientesArtefatos { get; set; }        
        public int IDClientes { get; set; }        
        public int IDUsuarios { get; set; }        
        public byte[] Conteudo { get; set; }        
        public string Extensao { get; set; }        
        public DateTime DataHoraInclusao { get; set; }        
        public DateTime DataHoraExclusao { get; set; }

        public int IDTiposDocumentos { get; set; }

        private TiposDocumento _TipoDocumento;
        [Util.Annotations.IsComparable(false)]
        public TiposDocumento TipoDocumento { 
            get {
                return _TipoDocumento;
            } 
            // Setting the object also sets IDTiposDocumentos from its primary key, or to 0 when
            // the value is null. Setting IDTiposDocumentos directly does not change the object, so
            // the two can differ.
            set {
                _TipoDocumento = value;
                IDTiposDocumentos = _TipoDocumento != null ?_TipoDocumento.GetPK():0;
            }
        }
        
        /// <summary>
        /// The two timestamps are not set here, so they keep the DateTime default, and
        /// TipoDocumento starts as null.
        /// </summary>
        public ClientesArtefatos() {
            this.IDClientesArtefatos = 0;
            this.IDClientes = 0;
            this.IDUsuarios = 0;
            this.Conteudo = new byte[0];
            this.Extensao = "";
            this.IDTiposDocumentos = 0;
        }

        public String getNomeClasse() {
            return "ClientesArtefatos";
        }     
        //BLBase
        public override string GetDescription() {
            // Any call throws NotImplementedException, so code that needs a description must not
            // use this type.
            throw new NotImplementedException();
        }
        public override int GetPK() {
            return this.IDClientesArtefatos;
        }
        public override void SetPK(int Valor) {
            this.IDClientesArtefatos = Valor;
        }
        /// <summary>
        /// The document type appears only as its id. The TipoDocumento object itself is not
        /// included in the values.
        /// </summary>
        public override object[] GetValues() {
            return new object[] {
                this.IDClientesArtefatos,
                this.IDClientes,
                this.IDUsuarios,
                this.Conteudo,
                this.Extensao,
                this.DataHoraInclusao,
                this.DataHoraExclusao,
                this.IDTiposDocumentos
            };
        }
    }
}
