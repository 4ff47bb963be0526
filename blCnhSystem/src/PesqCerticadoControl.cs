/*
 * Loads PesqCerticado records through the dbPesqCertificado data layer. GetByIdTp asks that layer
 * for the rows matching a process id and a type string, and maps only the first row through
 * ParseSingleRowDataTable. With no rows it returns a blank PesqCerticado instead of null.
 * SetTipoBean and SetTipoObjDB hand the bean type and the data object to the ControlMaster base.
 */
using Util;
using System;
using System.Data;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
namespace blCnhSystem
{
    
    
    public class PesqCerticadoControl : ControlMaster {
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Callers always get an object back. An empty one can be recognised by IdProcessos being
        /// 0.
        /// </summary>
        public PesqCerticado GetByIdTp(int IdProcesso, string Tp) {
            DataTable dtRetorno = dbPesqCertificado.getByIdTp(IdProcesso, Tp);
            // Any rows after the first are ignored, so the query's order decides which record wins
            // when several match.
            if ((dtRetorno.Rows.Count > 0)) {
                return ((PesqCerticado)(ParseSingleRowDataTable(dtRetorno.Rows[0])));
            }
            else {
                // No property is initialised in PesqCerticado, so every int here is 0 and every
                // string is null.
                return new PesqCerticado();
            }
        }
        /// <summary>
        /// Maps the query columns onto properties: cpf goes into Inscricao and numero_certificado
        /// goes into Numero. Every column named here must exist in the row, or the DataRow indexer
        /// throws.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            return new PesqCerticado() {
                    IdClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    Nome = Util.Util.ParseString(dr["nome_cliente"]),
                    Inscricao = Util.Util.ParseString(dr["cpf"]),
                    TpProcesso = Util.Util.ParseString(dr["tp_processo"]),
                    SituacaoProcessoFormatada = Util.Util.ParseString(dr["situacaoprocessoformatada"]),
                    CategoriaPretendida = Util.Util.ParseString(dr["categoria_pretendida"]),
                    IdServicos = Util.Util.ParseInt(dr["id_servicos"]),
                    DescricaoServ = Util.Util.ParseString(dr["descricao_serv"]),
                    TpProcFormatado = Util.Util.ParseString(dr["tp_proc_formatado"]),
                    IdProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    Numero = Util.Util.ParseString(dr["numero_certificado"])};
        }
        public override void PopulaValidacoes(busMaster obj) {
            throw new NotImplementedException();
        }
        public override void SetTipoBean() {
            TipoBean = typeof(PesqCerticado);
        }
        public override void SetTipoObjDB() {
            objDB = new dbPesqCertificado();
        }
        public override busMaster getById(object[] args) {
            throw new NotImplementedException();
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem) {
            throw new NotImplementedException();
        }
    }
}
