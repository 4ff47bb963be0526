/*
 * Holds one file attached to a title: its bytes, extension, timestamps and document type, with
 * IDTitulos linking it to the title and IDTitulosArtefatos as the key used by GetPK and SetPK. The
 * TipoDocumento object and IDTiposDocumentos are kept in step only through the property setter,
 * and GetValues lists the ID but not the object.
 */
using System;
using BLBase;
using Serializacao.io;
using Serializacao;
using Util.Annotations;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// A file attached to a title, with its content bytes, extension and document type.
    /// </summary>
    public class TitulosArtefatos : busMaster
    {
        public int IDTitulosArtefatos { get; set; }
        public int IDTitulos { get; set; }
        public int IDUsuarios { get; set; }
        public byte[] Conteudo { get; set; }
        public string Extensao { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public DateTime DataHoraExclusao { get; set; }
        public int IDTiposDocumentos { get; set; }

        /// <summary>
        /// Starts null, so TipoDocumento reads null until assigned, even when IDTiposDocumentos is
        /// set directly.
        /// </summary>
        TiposDocumento _TipoDocumento;

        [IsComparable(false)]
        public TiposDocumento TipoDocumento {

            get
            {
                return _TipoDocumento;
            }

            // The setter also syncs IDTiposDocumentos. Assigning null throws
            // NullReferenceException.
            set
            {
                _TipoDocumento = value;
                // The int copies the key at assignment time; a later SetPK call on that document
                // object is not reflected here.
                IDTiposDocumentos = _TipoDocumento.GetPK();
            }
        }

        public TitulosArtefatos()
        {
            IDTitulosArtefatos = 0;
            IDTitulos = 0;
            IDUsuarios = 0;
            // Content starts as an empty array, never null.
            Conteudo = new byte[0];
            Extensao = "";
            IDTiposDocumentos = 0;
        }

        public string getNomeClasse()
        {
            return "TitulosArtefatos";
        }

        /// <summary>
        /// Always empty, unlike Titulos, which returns its Numero.
        /// </summary>
        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return IDTitulosArtefatos;
        }

        public override void SetPK(int Valor)
        {
            IDTitulosArtefatos = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]
                   {
                       IDTitulosArtefatos,
                       IDTitulos,
                       IDUsuarios,
                       Conteudo,
                       Extensao,
                       DataHoraInclusao,
                       DataHoraExclusao,
                       IDTiposDocumentos
                   };
        }
    }
}
