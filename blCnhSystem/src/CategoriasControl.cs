/*
 * Loads driving licence categories from the data layer and turns each row into a Categorias bean.
 * GetCategorias gets a DataTable from dbCategorias and maps each row through
 * ParseSingleRowDataTable, which reads the id_categorias, categoria and descricao columns.
 * SetTipoBean and SetTipoObjDB bind the base control to the Categorias type and to a dbCategorias
 * data object.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Data;
using Serializacao;
using dbCnhSystem;

namespace blCnhSystem {
    public class CategoriasControl : ControlMaster {

        public CategoriasControl() : base(){
        }
      
        //Métodos de buscas
        public List<Categorias> GetCategorias() {
            var list = new List<Categorias>();
            DataTable dt = dbCategorias.dbGetCategorias();
          
            for(int i = 0; i < dt.Rows.Count; i++) {
                 var bean = new Categorias();

                 // The empty bean made above is replaced at once by the parsed row, so the list
                 // holds only parsed beans.
                 bean = (Categorias)this.ParseSingleRowDataTable(dt.Rows[i]);

                 list.Add(bean);

            }

            return list;
        }
        //End - Métodos de buscas

        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {

                var aux = new Categorias()
                {
                    IDCategorias  = Util.Util.ParseInt(dr["id_categorias"]),
                    Categoria = Util.Util.ParseString(dr["categoria"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                 
                };

                return aux;
            } else {
                // A null row gives null instead of an empty bean, unlike the empty-result rule
                // used in other lookups.
                return null;
            }
        }
        public override void SetTipoBean() {
            TipoBean = typeof(Categorias);
        }
        public override void SetTipoObjDB() {
            objDB = new dbCategorias();
        }

        public override busMaster getById(object[] args) {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Categories have no field validations, so the list stays empty.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj) {
            obj.Validacoes = new List<Validacao>();
        }
        
        /// <summary>
        /// Deletion is never blocked here.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem) {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// Categories have no reactivation checks, so an empty list is returned.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            return new List<VerificacacaoReativacao> { };
        }
    }
}
