/*
 * Holds one row of a certificate lookup for a process: the client, the value read from the cpf
 * column, the process type and status texts, the service and the certificate number.
 * PesqCerticadoControl fills it from a query result. Its key is IdProcessos, and GetDescription
 * returns the client name.
 */
using BLBase;
using dbCnhSystem;
using Util;
namespace blCnhSystem {
    public class PesqCerticado : busMaster {
        public int IdClientes {
            get;
            set;
        }
        public string Nome {
            get;
            set;
        }
        public string Inscricao {
            get;
            set;
        }
        public string TpProcesso {
            get;
            set;
        }
        public string SituacaoProcessoFormatada {
            get;
            set;
        }
        public string CategoriaPretendida {
            get;
            set;
        }
        public int IdServicos {
            get;
            set;
        }
        public string DescricaoServ {
            get;
            set;
        }
        public string TpProcFormatado {
            get;
            set;
        }
        public int IdProcessos {
            get;
            set;
        }
        public string Numero {
            get;
            set;
        }
        public override string GetDescription() {
            return Nome;
        }
        public override int GetPK() {
            return IdProcessos;
        }
        /// <summary>
        /// Returns an array of length one whose only element is null, not the property values.
        /// </summary>
        public override object[] GetValues() {
            return new object[1];
        }
        public override void SetPK(int Valor) {
            IdProcessos = Valor;
        }
    }
}
