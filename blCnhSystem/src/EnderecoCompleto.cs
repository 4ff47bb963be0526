/*
 * Plain address holder used as a busMaster, with every text field starting empty and IDMunicipios
 * at 0; its key and value overrides are not usable on it.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class EnderecoCompleto : busMaster
    {
        #region Construtor
        public EnderecoCompleto()
        {
            Cep = String.Empty;
            IDMunicipios = 0;
            // The chained assignment sets Logradouro, Numero, Complemento, Bairro and Uf to
            // String.Empty in one statement.
            Logradouro = Numero = Complemento = Bairro = Uf = String.Empty;
        }
        #endregion
        #region Atributos
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Uf { get; set; }
        public int IDMunicipios { get; set; }
        #endregion
        #region Implementações obrigatórias
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            throw new NotImplementedException();
        }

        public override object[] GetValues()
        {
            throw new NotImplementedException();
        }

        public override void SetPK(int Valor)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
