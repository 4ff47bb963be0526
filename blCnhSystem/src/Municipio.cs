/*
 * Holds a Municipio record (id, name in _Municipio, Uf and two timestamps) and exposes it through
 * busMaster's key, description and positional value members.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class Municipio : busMaster
    {
        public int IDMunicipios { get; set; }
        public string _Municipio { get; set; }
        public string Uf { get; set; }
        /// <summary>
        /// Neither date is set in the constructor, so both start at DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DateTime DataUltimaAlteracao { get; set; }
        public DateTime DataSincronizacao { get; set; }

        public Municipio()
        {
            IDMunicipios = 0;
            _Municipio = "";
            Uf = "";
        }
        public override string GetDescription()
        {
            return this._Municipio;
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
            // Positional order: id, name, Uf, last-change date, sync date.
            return new object[] { this.IDMunicipios, this._Municipio, this.Uf,this.DataUltimaAlteracao,this.DataSincronizacao };
        }
    }
}
