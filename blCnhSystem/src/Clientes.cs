/*
 * Models one student as a business object: personal and licence data, a home address, guardian
 * data with its own address, and a photo. GetPK and SetPK use IDClientes as the key, and GetValues
 * flattens the persisted fields into one positional array. Contatos and ResponsavelContatos load
 * their lists from ClientesContatosControl and ResponsavelContatosControl on first read and keep
 * them cached, reloading only when IDClientes no longer matches the key they were loaded for. The
 * constructor gives strings empty values and both addresses new EnderecoCompleto objects, which
 * GetValues relies on.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Drawing;
using CsLibImag;
using Serializacao.io;
using Serializacao;
using Util;
namespace blCnhSystem {
    /// <summary>
    /// Student record, including guardian data and lazily loaded contacts.
    /// </summary>
    public class Clientes: busMaster {
        
        /// <summary>
        /// IdCliContatos and IdRespContatos record which key the cached lists were loaded for.
        /// </summary>
        private int IdCliContatos = 0;
        /// <summary>
        /// Cached student contacts; null until Contatos is first read or assigned.
        /// </summary>
        private List<ClientesContatos> _contatos;
    
        private int IdRespContatos = 0;
        /// <summary>
        /// Cached guardian contacts, kept under the same rule with IdRespContatos as their key.
        /// </summary>
        private List<ResponsavelContatos> _responsavel_contatos;

        public int IDClientes { get; set; }       
        public int IDUsuarios { get; set; }        
        public string Nome { get; set; }        
        public string Apelido { get; set; }        
        public string Inscricao { get; set; }        
        public string Registro { get; set; }        
        public string RegistroOrgao { get; set; }        
        public string RegistroUf { get; set; }
        public DateTime? RegistroData { get; set; }        
        public string Cnh { get; set; }        
        public string CnhCategoria { get; set; }        
        public DateTime? CnhVencimento { get; set; }

        /// <summary>
        /// Properties marked IsComparable(false) are left out of change comparison.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public EnderecoCompleto EndCompleto { get; set; }
        /// <summary>
        /// The constructor does not set Nascimento, so a new record holds default(DateTime), the
        /// same value as DateTime.MinValue.
        /// </summary>
        public DateTime Nascimento { get; set; }        
        public int IDNacionalidade { get; set; }        
        public string Escolaridade { get; set; }        
        /// <summary>
        /// The constructor leaves EstadoCivil and Sexo at the char default '\0' until they are
        /// assigned.
        /// </summary>
        public char EstadoCivil { get; set; }        
        public int IDMunicipiosNaturalidade { get; set; }        
        public char Sexo { get; set; }        
        public string NomeMae { get; set; }        
        public string NomePai { get; set; }        
        /// <summary>
        /// DataHoraInclusao is not set by the constructor either and starts at default(DateTime).
        /// </summary>
        public DateTime DataHoraInclusao { get; set; }        
        public int IDOperadoresInclusao { get; set; }

        [Util.Annotations.IsComparable(false)]
        public int IDOperadoresExclusao { get; set; }        
        public string UfNaturalidade { get; set; }        
        public int IDformasDivulgacao { get; set; }
        [Util.Annotations.IsComparable(false)]
        public Image Foto { get; set; }
        [Util.Annotations.IsComparable(false)]
        public char Biometria { get; set; }
        [Util.Annotations.IsComparable(false)]
        public string Observacoes { get; set; }
        [Util.Annotations.IsComparable(false)]
        public string TemplateBiometria { get; set; }      
        [Util.Annotations.IsComparable(false)]
        public List<ClientesContatos> Contatos {
            get {
                // Reloads the list when it has not been loaded yet or when the key has changed
                // since loading, so the contacts shown always belong to the current IDClientes.
                if (_contatos == null || IdCliContatos != GetPK()) {
                    IdCliContatos = GetPK();
                    // The query uses IDClientes, the same value GetPK returns, so the stored key
                    // and the loaded list always match. For example, a list loaded for key 0 on a
                    // new record is reloaded after SetPK(15), because 0 != 15 on the next read.
                    _contatos = (new ClientesContatosControl()).GetByIdCliente(this.IDClientes);
                }
                return _contatos;
            }
            set {
                // Binds the assigned list to the current key, so the next get does not reload it.
                IdCliContatos = GetPK();
                _contatos = value;
            }
        }
        [Util.Annotations.IsComparable(false)]
        public List<ResponsavelContatos> ResponsavelContatos {
            get {
                // Follows the same cache rule as Contatos, keyed to the current IDClientes.
                if (_responsavel_contatos == null || IdRespContatos != GetPK()) {
                    IdRespContatos = GetPK();
                    // Guardian contacts are looked up by the student's IDClientes, not by a
                    // separate guardian key.
                    _responsavel_contatos = (new ResponsavelContatosControl()).GetByIdCliente(this.IDClientes);
                }
                return _responsavel_contatos;
            }
            set {
                // Ties an assigned list to the current key, so a later key change discards it on
                // the next read.
                IdRespContatos = GetPK();
                _responsavel_contatos = value;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public int IdProcesso { get; set; }
        public string Profissao { get; set; }
        public DateTime? DataPrimeiraHabilitacao { get; set; }
        public string NomeResponsavel { get; set; }
        public string CPFResponsavel { get; set; }
   
        [Util.Annotations.IsComparable(false)]
        public EnderecoCompleto EnderecoResponsavel { get; set; }
        public string EmailResponsavel { get; set; }
        public string ProfissaoResponsavel { get; set; }
        public string RegistroResponsavel { get; set; }
        public DateTime? DataNascimentoResponsavel { get; set; }

        /// <summary>
        /// Written as the last GetValues entry; the constructor sets it to true.
        /// </summary>
        public bool ResponsavelJuridico { get; set; }
        
        public Clientes() {
            this.IdCliContatos = 0;
            // This is a chained assignment: IDClientes is set to the result of the next
            // assignment, which is 0.
            this.IDClientes = 
            this.IDUsuarios = 0;
            this.Nome = "";
            this.Apelido = ""; 
            this.Inscricao = "";      
            this.Registro = "";       
            this.RegistroOrgao = "";        
            this.RegistroUf = "";             
            this.Cnh = "";        
            this.CnhCategoria = "";        
            this.EndCompleto = new EnderecoCompleto();        
            this.IDNacionalidade = 0;        
            this.Escolaridade = "";        
            this.UfNaturalidade = "";       
            this.IDMunicipiosNaturalidade = 0;       
            this.NomeMae = "";        
            this.NomePai = "";      
            this.IDOperadoresInclusao = 0;        
            this.IDOperadoresExclusao = 0;

            // Nullable dates start as MinValue rather than null, so code that reads them must
            // treat MinValue as "not set".
            this.CnhVencimento = DateTime.MinValue;
            this.RegistroData = DateTime.MinValue;

            this.IDformasDivulgacao = 0;
            this.TemplateBiometria = "";
            this.Foto = null;
            this.Biometria = '0';
            this.Observacoes = "";

            this.RegistroData = DateTime.MinValue;
            this.CnhVencimento = DateTime.MinValue;

            // The first-licence date and, below, the guardian birth date also start at MinValue
            // rather than null.
            this.DataPrimeiraHabilitacao = DateTime.MinValue;
            this.NomeResponsavel = "";
            this.CPFResponsavel = "";
            this.EnderecoResponsavel = new EnderecoCompleto();
            this.EmailResponsavel = "";
            this.ProfissaoResponsavel = "";
            this.RegistroResponsavel = "";
            this.DataNascimentoResponsavel = DateTime.MinValue;
            this.Profissao = "";

            // The guardian defaults to legal guardian.
            this.ResponsavelJuridico = true;
        }

        public String getNomeClasse() {
            return "Clientes";
        }     
        //BLBase
        public override string GetDescription() {
           return this.Nome;
        }
        public override int GetPK() {
            return this.IDClientes;
        }
        public override void SetPK(int Valor) {
            this.IDClientes = Valor;
        }
        /// <summary>
        /// Positional values for persistence. The two addresses are flattened field by field, and
        /// Foto is encoded as JPEG at quality 75, so the order must match the data layer.
        /// </summary>
        public override object[] GetValues() {
            // The array holds 52 entries; the contact lists and IdProcesso are not part of it.
            // Both addresses are dereferenced here, so assigning null to EndCompleto or
            // EnderecoResponsavel makes this method throw a NullReferenceException.
            return new object[] {
                this.IDClientes,
                this.IDUsuarios,
                this.Nome,
                this.Apelido,
                this.Inscricao,
                this.Registro,
                this.RegistroOrgao,
                this.RegistroUf,
                this.RegistroData,
                this.Cnh,
                this.CnhCategoria,
                this.CnhVencimento,
                this.EndCompleto.Logradouro,
                this.EndCompleto.Numero,
                this.EndCompleto.Bairro,
                this.EndCompleto.Complemento,
                this.EndCompleto.Cep,
                this.EndCompleto.IDMunicipios,
                this.EndCompleto.Uf,
                this.Nascimento,
                this.IDNacionalidade,
                this.Escolaridade,
                this.EstadoCivil,
                this.IDMunicipiosNaturalidade,
                this.Sexo,
                this.NomeMae,
                this.NomePai,
                this.DataHoraInclusao,
                this.IDOperadoresInclusao,
                this.IDOperadoresExclusao,
                this.UfNaturalidade,
                ImgMngr.ParseByteArrayJpg(this.Foto, 75L),
                this.IDformasDivulgacao,
                this.Biometria,
                this.Observacoes,
                this.TemplateBiometria,
                this.Profissao,
                this.DataPrimeiraHabilitacao,
                this.NomeResponsavel,
                this.CPFResponsavel,
                this.EnderecoResponsavel.Logradouro,
                this.EnderecoResponsavel.Numero,
                this.EnderecoResponsavel.Bairro,
                this.EnderecoResponsavel.Complemento,
                this.EnderecoResponsavel.Cep,
                this.EnderecoResponsavel.IDMunicipios,
                this.EnderecoResponsavel.Uf,
                this.EmailResponsavel,
                this.ProfissaoResponsavel,
                this.RegistroResponsavel,
                this.DataNascimentoResponsavel,
                this.ResponsavelJuridico
            };
        }

        /// <summary>
        /// Anything that formats a Clientes through ToString shows the student's name.
        /// </summary>
        public override string ToString() {
            return this.Nome;
        }
    }
}
