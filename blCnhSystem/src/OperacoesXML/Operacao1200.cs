/*
 * Collects a candidate's registration data for operation 1200, checks it in isValid and serializes
 * it in write as flat elements. Municipality ids assigned to IdNaturalidade and IDMunicipio are
 * turned into municipality codes at once through a BaseCepControl and cached in private fields,
 * which write and isValid read later. Sex is stored as its code string, while nationality and
 * payment type are mapped to codes only when written. isValid has to run before write, because
 * write dereferences Orgao and Documento, which only validation checks.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;
using MenuBase;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1200 : Xmlzavel
    {
        public Enums.Sexo Sexo
        {
            get
            {
                // Only "1" reads back as Masculino; any other stored value, including the unset
                // null, reads as Feminino.
                return (_sexo == "1") ? Enums.Sexo.Masculino : Enums.Sexo.Feminino;
            }
            set
            {
                // Masculino stores "1" and every other value stores "3".
                _sexo = (value == Enums.Sexo.Masculino) ? "1" : "3";
            }
        }
        private string _sexo;
        
        public string CategoriaPretendida
        {
            get
            {
                return _categoria;
            }
            set
            {
                // A value longer than one character is rejected immediately. An empty string
                // passes here, but isValid later requires exactly one character.
                if (value.Length > 1)
                    throw new System.ArgumentException("A categoria deve ter apenas 1 posição");

                _categoria = value;
            }
        }
        private string _categoria;
        public string Nome { get; set; }
        public string CpfCandidato { get; set; }
        public string Identidade { get; set; }
        public string Documento { get; set; }
        public Nullable<OrgaoExpedidor> Orgao { get; set; }
        public string UfIdentidade { get; set; }
        public string NomePai { get; set; }
        public string NomeMae { get; set; }
        public Nacionalidade Nacionalidade { get; set; }
        public string UF { get; set; }
        public int IdNaturalidade
        {
            get { return _IdNaturalidade; }
            set 
            { 
                _IdNaturalidade = value;
                // The municipality code is looked up through cepCtl whenever the id is set, so
                // _naturalidade always matches the last id assigned.
                _naturalidade= cepCtl.GetCodMunicipio(value);
            }

        }
        private string _naturalidade;
        private int _IdNaturalidade;
        public DateTime DataNascimento { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int IDMunicipio
        {
            get { return _IdMunicipio; }
            set 
            { 
                _IdMunicipio = value;
                // This works like IdNaturalidade: the code written as municipio is fetched when
                // the id is set, not when write runs.
                _Munic = cepCtl.GetCodMunicipio(value);
                
            }
        }
        private string _Munic;
        private int _IdMunicipio;
        public string CEP { get { return _CEP; } set { _CEP = value; } }
        private string _CEP;
        public string DDD { get; set; }
        public string Telefone { get; set; }
        public TipoPagamento TipoPagamento { get; set; }
        public string DAE { get; set; }

        /// <summary>
        /// Field initializers run before any property setter, so this controller already exists
        /// when IdNaturalidade or IDMunicipio is assigned.
        /// </summary>
        BaseCepControl cepCtl = new BaseCepControl();
        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1200"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("nome", blTratamentos.RemoveAccents(this.Nome));
            XTW.WriteElementString("cpf_candidato", blTratamentos.RemoveAccents(this.CpfCandidato));
            // Dots and hyphens are stripped first, so "12.345.678-9" is sent as "123456789". A
            // null Documento throws here, which is why isValid rejects null or empty first.
            XTW.WriteElementString("documento", blTratamentos.RemoveAccents(this.Documento.Replace(".", "").Replace("-", "")));
            // Orgao.Value throws InvalidOperationException when Orgao has no value. The "g" format
            // writes the enum member's name, not its number.
            XTW.WriteElementString("orgao", blTratamentos.RemoveAccents(this.Orgao.Value.ToString("g")));
            XTW.WriteElementString("uf_identidade", blTratamentos.RemoveAccents(this.UfIdentidade));
            XTW.WriteElementString("nome_pai", blTratamentos.RemoveAccents(this.NomePai));
            XTW.WriteElementString("nome_mae", blTratamentos.RemoveAccents(this.NomeMae));
            // Only Brasileira maps to "2"; any other nationality is written as "4".
            XTW.WriteElementString("nacionalidade", blTratamentos.RemoveAccents(this.Nacionalidade == Nacionalidade.Brasileira ? "2" : "4"));
            XTW.WriteElementString("uf", blTratamentos.RemoveAccents(this.UF));
            XTW.WriteElementString("naturalidade", blTratamentos.RemoveAccents(this._naturalidade));
            // In a custom format, "/" stands for the current culture's date separator, so the
            // written separator follows that culture.
            XTW.WriteElementString("data_nascimento", DataNascimento.ToString("dd/MM/yyyy"));
            XTW.WriteElementString("sexo", SexoToString(this.Sexo));
            XTW.WriteElementString("categoria_pretendida", this.CategoriaPretendida);
            // The element name itself contains a cedilla and is written exactly as is.
            XTW.WriteElementString("endereço", blTratamentos.RemoveAccents(this.Endereco));
            XTW.WriteElementString("numero", blTratamentos.RemoveAccents(this.Numero));
            XTW.WriteElementString("complemento", blTratamentos.RemoveAccents(this.Complemento));
            XTW.WriteElementString("bairro", blTratamentos.RemoveAccents(this.Bairro));
            XTW.WriteElementString("municipio", blTratamentos.RemoveAccents(this._Munic));
            XTW.WriteElementString("cep", blTratamentos.RemoveAccents(this.CEP));
            XTW.WriteElementString("ddd", blTratamentos.RemoveAccents(this.DDD));
            XTW.WriteElementString("telefone", blTratamentos.RemoveAccents(this.Telefone).Replace(" ", ""));
            XTW.WriteElementString("tipo_pagamento", TpPagToString(TipoPagamento));
            XTW.WriteElementString("dae", blTratamentos.RemoveAccents(this.DAE));

        }

        /// <summary>
        /// Uses the same codes as the Sexo setter. Any enum value other than the two listed gives
        /// an empty string.
        /// </summary>
        private string SexoToString(Util.Enums.Sexo sexo)
        {
            switch (sexo)
            {
                case Util.Enums.Sexo.Masculino:
                    return "1";
                case Util.Enums.Sexo.Feminino:
                    return "3";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only Um and Dois yield a code; S and any unlisted value produce an empty element.
        /// </summary>
        private string TpPagToString(TipoPagamento TpPag)
        {
            switch(TpPag)
            {
                case TipoPagamento.S:
                    return string.Empty;
                case TipoPagamento.Um:
                    return "1";
                case TipoPagamento.Dois:
                    return "2";
                default:
                    return string.Empty;
            }
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Collects every problem into Mensagem, one line each ending in \r\n, instead of stopping
        /// at the first. It returns true only when nothing was added.
        /// </summary>
        public bool isValid( out String Mensagem)
        {
            Mensagem = string.Empty;
            DateTime Epoch =DateTime.MinValue;
            DateTime click =BLBase.Functions.GetDataHoraAtual();

            // Adding the time since birth to DateTime.MinValue, which is year 1, makes Year - 1
            // the whole years elapsed. For example, a candidate aged 17 years and 300 days lands
            // in year 18, and 18 - 1 = 17 < 18 adds the error. A birth date after the current time
            // makes the span negative, and the addition then throws ArgumentOutOfRangeException.
            Epoch = Epoch + click.Subtract(this.DataNascimento);
            if (Epoch.Year - 1 < 18)
            {
                Mensagem += "O candidato deve ser maior de 18 anos.\r\n";
            }

            // This checks the stored code rather than the Sexo property, so a sex that was never
            // assigned is reported even though Sexo would read as Feminino.
            if ((this._sexo != "1") && (this._sexo != "3"))
                Mensagem += "É necessário informar o sexo\r\n";
            // Catches both a null category and the empty one that the setter lets through.
            if (this.CategoriaPretendida == null || this.CategoriaPretendida.Length != 1)
                Mensagem += "A categoria só pode ter 1 posição\r\n";
            if (string.IsNullOrEmpty(this.Identidade))
                Mensagem += "É necessário informar o RG do candidato\r\n";
            if (Nome == string.Empty)
                Mensagem += "Nome vazio\r\n";
            if (this.CpfCandidato == string.Empty || !Util.Util.ValidaCPF(this.CpfCandidato))
                Mensagem += "CPF informado é inválido.\r\n";
            if (string.IsNullOrEmpty(this.Documento))
                Mensagem += "Documento inválido.\r\n";
            if (!this.Orgao.HasValue)
                Mensagem += "Orgão expedidor inválido.\r\n";
            if (this.UfIdentidade == string.Empty)
                Mensagem += "Uf identidade inválida.\r\n";
            if (this.NomePai == string.Empty)
                Mensagem += "Nome do pai é inválido.\r\n";
            if (this.NomeMae == string.Empty)
                Mensagem += "Nome da mãe é inválido.\r\n";
            if (this.UF == string.Empty)
                Mensagem += "UF inválida.\r\n";
            if (this.Endereco == string.Empty)
                Mensagem += "Endereco inválido.\r\n";
            if (this.Numero == string.Empty)
                Mensagem += "Número inválido.\r\n";
            if (this.Bairro == string.Empty)
                Mensagem += "Bairro inválido.\r\n";
            if (string.IsNullOrEmpty(this.CEP))
                Mensagem += "CEP inválido\r\n";
            // Only a DDD of exactly "0" is rejected here.
            if (this.DDD == "0")
                Mensagem += "DDD inválido\r\n";
            if (string.IsNullOrEmpty(this.Telefone))
                Mensagem += "Telefone inválido\r\n";
            // A DAE is required only when the payment type is Um.
            if ((this.TipoPagamento == TipoPagamento.Um) && (this.DAE == string.Empty))
                Mensagem += "DAE inválida\r\n";
            if (_naturalidade == string.Empty)
                Mensagem += "Não foi possível encontrar o código do munícipio de nascimento\r\n";
            if (_Munic == string.Empty)
                Mensagem += "Não foi possível encontrar o código do munícipio atual.\r\n";
            // The closing sentence is added only after at least one error, so valid data still
            // ends with an empty message and true.
            if (Mensagem != string.Empty)
                Mensagem += "Existem informações incorretas, corrija para enviar o arquivo.";
            return Mensagem == string.Empty;
        }

        #endregion
    }
}
