/*
 * Loads Empresas entities from the dbEmpresas data layer and maps each DataRow to an object
 * through ParseSingleRowDataTable. That mapping is shared by the list query and the lookup by
 * user. The remaining ControlMaster overrides supply the entity and data-access types, an empty
 * validation list, no reactivation checks and unconditional delete approval.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Data;
using System.Data.SqlClient;

using dbCnhSystem;

using Util;

namespace blCnhSystem
{
    public class EmpresasControl : ControlMaster
    {
        #region Construtor
        public EmpresasControl() {
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Each row of dbGetEmpresas becomes one Empresas in the same order. No rows give an empty
        /// list, not null.
        /// </summary>
        public List<Empresas> GetEmpresas(){
            List<Empresas> lstEmpresas= new List<Empresas>();
            System.Data.DataTable dPre = dbEmpresas.dbGetEmpresas();
            for (int i = 0; i < dPre.Rows.Count; i++) {
                Empresas c = new Empresas();
                c = (Empresas)ParseSingleRowDataTable(dPre.Rows[i]);
                lstEmpresas.Add(c);
            }
            return lstEmpresas;
        }
        /// <summary>
        /// Only the first matching row is used when several match. With no match the result is a
        /// new Empresas whose GetPK() is 0, so callers tell "not found" apart by the id, not by
        /// null.
        /// </summary>
        public Empresas GetEmpresaByIdUsuario(int IdUsuario) {
            System.Data.DataTable dPre = dbEmpresas.dbGetEmpresasByIdUsuario(IdUsuario);
            if (dPre.Rows.Count > 0) {
                return (Empresas)ParseSingleRowDataTable(dPre.Rows[0]);
            } else {
                return new Empresas();
            }
        }
        #endregion
        #region Regras de negocio

        #endregion
        #region Implementacoes Obrigatorias
        /// <summary>
        /// Maps snake_case columns to properties. Each column named here must exist in the row or
        /// the indexer throws. Conversion of DBNull and odd values is left to the Util.Util parse
        /// helpers. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {
                return new Empresas(){
                    IDEmpresas = Util.Util.ParseInt(dr["id_empresas"]),
			        IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
			        Ciretran = Util.Util.ParseString(dr["ciretran"]),
			        CodigoCfc = Util.Util.ParseString(dr["codigo_cfc"]),
			        NomeFantasia = Util.Util.ParseString(dr["nome_fantasia"]),
			        Cnpj = Util.Util.ParseString(dr["cnpj"]),
			        Ie = Util.Util.ParseString(dr["ie"]),
			        RazaoSocial = Util.Util.ParseString(dr["razao_social"]),
			        Endereco = Util.Util.ParseString(dr["endereco"]),
			        Numero = Util.Util.ParseString(dr["numero"]),
			        Complemento = Util.Util.ParseString(dr["complemento"]),
			        Bairro = Util.Util.ParseString(dr["bairro"]),
			        IDMunicipios = Util.Util.ParseInt(dr["id_municipios"]),
			        Uf = Util.Util.ParseString(dr["uf"]),
			        Cep = Util.Util.ParseString(dr["cep"]),
			        NomeResponsavel = Util.Util.ParseString(dr["nome_responsavel"]),
			        Telefone = Util.Util.ParseString(dr["telefone"]),
			        ImagemLogo = Util.Util.ParseString(dr["imagem_logo"]),
			        Tipo = Util.Util.ParseString(dr["tipo"]),
			        DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                };
            } else {
                return null;
            }
        }
        public override void SetTipoBean() {
            this.TipoBean = typeof(Empresas);
        }
        public override void SetTipoObjDB() {
            objDB = new dbEmpresas();
        }
        public override busMaster getById(object[] args) {
            throw new NotImplementedException();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            return new List<VerificacacaoReativacao>();
        }
		/// <summary>
		/// No validations are defined, so the list is always empty.
		/// </summary>
		public override void PopulaValidacoes(busMaster obj){
            obj.Validacoes = new List<Validacao>();
    	}
		/// <summary>
		/// Mensagem is always empty, so every delete is accepted.
		/// </summary>
		public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem){
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
