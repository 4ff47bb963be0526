/*
 * Looks up postal-code records through the static dbBaseCep queries and turns the returned rows
 * into BaseCep objects with ParseSingleRowDataTable. The single-record lookups use only the first
 * row. When nothing matches, they return a new blank BaseCep with IDBaseCep 0 instead of null, so
 * callers check the id rather than testing for null. This type adds no validation rules, always
 * allows deletion, and has no reactivation checks.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Data;
using Serializacao;
using dbCnhSystem;

namespace blCnhSystem {
    public class BaseCepControl : ControlMaster {

        public BaseCepControl() : base(){
        }
      
        //Métodos de buscas
        public List<BaseCep> GetBaseCep() {
            var list = new List<BaseCep>();
            DataTable dt = dbBaseCep.dbGetBaseCep();
          
            for(int i = 0; i < dt.Rows.Count; i++) {
                 var bean = new BaseCep();

                 bean = (BaseCep)this.ParseSingleRowDataTable(dt.Rows[i]);
                 
                 list.Add(bean);
            }

            return list;
        }
        /// <summary>
        /// Uses the same query as GetByIdMunicipio but returns only the cod_municipios column of
        /// the first row as text, or "" when no row is found.
        /// </summary>
        public string GetCodMunicipio(int IdMunicipios) {
            DataTable dt = dbBaseCep.dbGetByIdMunicipios(IdMunicipios);

            if (dt.Rows.Count > 0) {
                return dt.Rows[0]["cod_municipios"].ToString();
            }
            return string.Empty;
        }
        
        public BaseCep GetByIdMunicipio(int IdMunicipio){
           DataTable dt = dbBaseCep.dbGetByIdMunicipios(IdMunicipio);
          
            if(dt.Rows.Count > 0) {
              // A municipality can have many CEP rows, and only the first one returned is used.
              return (BaseCep)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new BaseCep();
        }

        public BaseCep GetByCodMunicipio(string CodMunicipio){
           DataTable dt = dbBaseCep.dbGetByCodMunicipios(CodMunicipio);
          
            if(dt.Rows.Count > 0) {
              return (BaseCep)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new BaseCep();
        }

        public BaseCep GetBaseCepByCEP(string cep) {
            
            // An empty CEP returns a blank record without querying. A null CEP is not caught by
            // this check and goes on to the query.
            if (cep == "")
                return new BaseCep();

            DataTable dt = dbBaseCep.dbGetByCep(cep);

            if (dt.Rows.Count > 0) {
                return (BaseCep)this.ParseSingleRowDataTable(dt.Rows[0]);
            } else {
                return new BaseCep();
            }
        }
        //End - Métodos de buscas

        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            // Each column is read through the Util.Util parse helpers. A null row gives null.
            if (dr != null) {

                var aux = new BaseCep()
                {
                  IDBaseCep = Util.Util.ParseInt(dr["id_base_cep"]),
                  Cep = Util.Util.ParseString(dr["cep"]),
                  Endereco = Util.Util.ParseString(dr["endereco"]),
                  Bairro = Util.Util.ParseString(dr["bairro"]),
                  FaixaNumeroIni = Util.Util.ParseInt(dr["faixa_numero_ini"]),
                  FaixaNumeroFin = Util.Util.ParseInt(dr["faixa_numero_fin"]),
                  IdMunicipios = Util.Util.ParseInt(dr["id_municipios"])
                };


                return aux;
            } else {
                return null;
            }
        }
        public override void SetTipoBean() {
            TipoBean = typeof(BaseCep);
        }
        public override void SetTipoObjDB() {
            objDB = new dbBaseCep();
        }

        /// <summary>
        /// Any call throws NotImplementedException, so the CEP-specific lookups above are used
        /// instead.
        /// </summary>
        public override busMaster getById(object[] args) {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            return new List<VerificacacaoReativacao> { };
        }
        
        /// <summary>
        /// Leaves an empty list, so every BaseCep passes validation.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj) {
            obj.Validacoes = new List<Validacao>();
        }
        
        /// <summary>
        /// Always returns true with an empty message, so deletion is never blocked.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem) {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
