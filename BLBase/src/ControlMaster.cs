using System;
using System.Collections.Generic;
using System.Linq;
using dbBase;
using System.Data;

namespace BLBase
{
    /// <summary>
    /// Base controller. The constructor calls the abstract setters, so derived fields are not yet
    /// initialized when they run.
    /// </summary>
    public abstract class ControlMaster
    {
        protected Type TipoBean;
        protected IDBClass objDB;        

        public ControlMaster()
        {
            SetTipoBean();
            SetTipoObjDB();
        }

        // Not every control overrides the members below (the DAE controls of dlgDAEControl override
        // none); each default is what the controls with nothing to do there give.
        public virtual busMaster ParseSingleRowDataTable(DataRow dr)
        {
            throw new NotImplementedException();
        }

        public virtual busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// É responsabilidade da classe concreta setar o valor de TipoBean
        /// Esse método é chamado apenas na construção da classe, portanto não pode ser usado quando se alterar na classe concreta,
        /// o valor de algum campo chave, como acontetce na TagAlvo.
        /// </summary>
        public abstract void SetTipoBean();

        /// <summary>
        /// É responsabilidade da classe concreta setar o valor do Objeto dbBaseClass que será usado.
        /// </summary>
        public abstract void SetTipoObjDB();

        /// <summary>
        /// É responsabilidade da classe concreta popular as validações.
        /// </summary>        
        public virtual void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// No PopulaValidacoes deve setar um valor default, e este método deve SEMPRE dar return on erro antes de setar o valor default
        /// tipo: "if obj.codigo == 16, then return;"
        /// </summary>
        public virtual Boolean isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// Returns 0 without writing when validation fails; the errors stay in obj.Validacoes.
        /// </summary>
        public virtual int write(busMaster obj)
        {
            int id = 0;
            if (isValidExterno(obj))
            {
                id = this.objDB.dbWrite(obj.GetValues());
            }
            return id;
        }

        public bool isValidExterno(busMaster obj)
        {
            // PopulaValidacoes must refill the list; errors accumulate if it does not clear it
            // first.
            this.PopulaValidacoes(obj);
            return obj.Validacoes.Count == 0;
        }


        public virtual busMaster getById(int id)
        {
            // If no row is found, a new empty instance of TipoBean is returned instead of null.
            busMaster objAux = (busMaster)Activator.CreateInstance(this.TipoBean);
            DataTable dt = objDB.dbGetByID(id);
            if (dt != null && dt.Rows.Count > 0)
            {
                objAux = this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            return objAux;
        }

        public virtual List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Records with PK 0 are never deleted, and Mensagem comes back empty. The deletion is
        /// stamped with the current local time.
        /// </summary>
        public bool delete(busMaster obj, out string Mensagem)
        {
            if (obj.GetPK() != 0)
            {
                if (isValidDelete(obj, out Mensagem))
                {
                    this.objDB.dbDelete(obj.GetPK(), DateTime.Now);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            Mensagem = string.Empty;
            return false;
        }

        /// <summary>
        /// Same as the other delete, but the caller supplies the deletion time.
        /// </summary>
        public bool delete(busMaster obj, DateTime data_exclusao, out string Mensagem)
        {
            if (obj.GetPK() != 0)
            {
                if (isValidDelete(obj, out Mensagem))
                {
                    this.objDB.dbDelete(obj.GetPK(), data_exclusao);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            Mensagem = string.Empty;
            return false;
        }

        public String GetTableName()
        {
            return this.objDB.GetTableName();
        }

        public String GetPkName()
        {
            return this.objDB.GetPkName();
        }

        /// <summary>
        /// Reruns all validations and reports only the first error for the given property.
        /// </summary>
        public Boolean Valida(busMaster obj, String Property, out String Mensagem)
        {
            this.PopulaValidacoes(obj);
            Mensagem = String.Empty;
            if (obj.Validacoes.Any(p => p.Campo == Property))
            {
                var v = obj.Validacoes.Where(val => val.Campo == Property).First();
                Mensagem = v.Mensagem;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Throws an InvalidCastException if ParseSingleRowDataTable returns a type other than T.
        /// </summary>
        public List<T> ParseListDataTable<T>(DataTable dt) where T : busMaster
        {
            List<T> lista = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                lista.Add((T)this.ParseSingleRowDataTable(dr));
            }
            return lista;
        }
    }
}
