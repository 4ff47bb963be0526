/*
 * Loads Modelos records from dbModelos data tables, turns each row into a Modelos with its
 * parameter list attached, validates and saves them, and keeps their ParametrosModelos rows in
 * step after a save. ParseSingleRowDataTable is the one row-to-object conversion, shared by the
 * list, by-id and default-template lookups, and it runs a parameter query for each row it
 * converts. write stores the row through the inherited objDB, sets the new key on the passed
 * object and then hands it to GravaItens, which reads the key back through GetPK. The remaining
 * methods return default contract, distrato and orcamento data as trimmed strings, integer ids,
 * whole Modelos objects or "@_"-prefixed parameter names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dbCnhSystem;
using BLBase;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class ModelosControl : ControlMaster
    {
        /// <summary>
        /// Only Get reads this instance. write goes through the inherited objDB that SetTipoObjDB
        /// assigns instead.
        /// </summary>
        dbModelos db = new dbModelos();

        public ModelosControl()
        {
           
        }

        public List<Modelos> GetModelos()
        {
            List<Modelos> retorno = new List<Modelos>();
            DataTable dt = dbModelos.dbGetModelos();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Modelos mod = new Modelos();
                mod = (Modelos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(mod);
            }

            return retorno;

        }
        /// <summary>
        /// A null row gives null, so callers that cast the result must be ready for it.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            ParametrosModelosControl controlePM = new ParametrosModelosControl();
            if (dr != null)
            {
                // Conteudo becomes null when the column's text form is empty (DBNull.ToString()
                // returns ""). Any other value is cast straight to byte[], so a non-empty value
                // must already be a byte array.
                Modelos mod = new Modelos
                {
                    IDModelo = Util.Util.ParseInt(dr["id_modelo"]),
                    CaminhoModelo = Util.Util.ParseString(dr["caminho_modelo"]),
                    Tipo = Util.Util.ParseString(dr["tipo"]),
                    Padrao = Util.Util.ParseInt(dr["padrao"]),
                    Conteudo = dr["conteudo"].ToString().Length > 0  ? (byte[])dr["conteudo"] : null                
                };
                // Runs one parameter query per template, so loading a list of N templates costs N
                // extra queries.
                mod.parametros = controlePM.GetParametrosModelosByIdModelos(mod.IDModelo);
                return mod;
            }
            else
            {
                return null;
            }

        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Modelos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbModelos();
        }

        /// <summary>
        /// Sets no message, so the check always passes and deletion is never blocked here.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// An empty list means no reactivation checks are run for templates.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();

        }
        /// <summary>
        /// Only an exact empty string counts as missing, so a null CaminhoModelo or Tipo adds no
        /// error. The CaminhoModelo error is reported under the "Descricao" key.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Modelos objModelo = (Modelos)obj;
            obj.Validacoes = new List<Validacao>();

            if (objModelo.CaminhoModelo == "")
            {
                obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }

            if (objModelo.Tipo == "")
            {
                obj.Validacoes.Add(new Validacao("Tipo", "Campo obrigatório"));
            }            
        }

        /// <summary>
        /// Writes the template row first, then syncs its parameters once a non-zero id comes back.
        /// </summary>
        public override int write(busMaster obj)
        {
            Modelos objBln         = (Modelos)obj;
            Modelos objModelo      = null;
            int id                 = 0;

            dbModelos objDB = new dbModelos();
            dbParametrosModelos objDBPM = new dbParametrosModelos();
            ParametrosModelosControl controlePM = new ParametrosModelosControl();

            // When validation fails nothing is written and 0 is returned.
            if (isValidExterno(obj))
            {
                // this.objDB is the inherited field, not the local objDB declared above.
                id = this.objDB.dbWrite(obj.GetValues());                                
                objModelo = Get(id);
                // The key must be set before GravaItens, which reads it through GetPK to tag and
                // look up the parameters.
                obj.SetPK(id);

                if (id != 0 )
                {
                    GravaItens((Modelos)obj);
                }
                
            }

            return id;
        }

        private void GravaItens(Modelos obj)
        {
            // A null list leaves stored parameters untouched, while an empty list causes every
            // stored parameter to be deleted.
            if (obj.parametros == null)
            {
                return;
            }
            List<ParametrosModelos> lstAddItens = new List<ParametrosModelos>();
            List<ParametrosModelos> lstRemoveItens = new List<ParametrosModelos>();
            string mensagemErro = "";
            ParametrosModelosControl controlePM = new ParametrosModelosControl();
            List<ParametrosModelos> ItensDb = controlePM.GetParametrosModelosByIdModelos(obj.GetPK());

            // The union joins new items (ids not stored) with existing ones (ids already stored),
            // so every incoming item is written, new ones first. For example, stored ids {1,2} and
            // incoming ids {2,0} give writes for 0 then 2, and id 1 is deleted.
            lstAddItens =
                        obj.parametros.Where(it => !ItensDb.Select(db => db.IDParametrosModelos).Contains(it.IDParametrosModelos)).ToList()
                        .Union(
                               obj.parametros.Where(it => ItensDb.Select(db => db.IDParametrosModelos).Contains(it.IDParametrosModelos)).ToList()

                        ).ToList();

            lstRemoveItens = ItensDb.Where(db => !obj.parametros.Select(it => it.IDParametrosModelos).Contains(db.IDParametrosModelos)).ToList();            
            foreach (ParametrosModelos objaux in lstAddItens)
            {
                objaux.IDModelos = obj.GetPK();                                      
                controlePM.write(objaux);
            }

            foreach (ParametrosModelos objaux in lstRemoveItens)
            {                                
                // mensagemErro is overwritten by each delete in turn.
                controlePM.delete(objaux, out mensagemErro);
            }
        }


        /// <summary>
        /// A missing id yields an empty Modelos with key 0 rather than null.
        /// </summary>
        Modelos Get(int id)
        {
            Modelos r = new Modelos();
            DataTable dt = db.dbGetByID(id);
            if (dt.Rows.Count != 0)
            {
                return (Modelos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new Modelos();
        }
        public bool ExisteModeloContrato()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbExisteModeloContrato();

            // Expects at least one row whose first cell is an integer count; int.Parse throws on
            // an empty or non-numeric value.
            if (int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        public string ModeloContratoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbModeloContratoPadrao();
            // Stays empty when the query returns no rows.
            string retorno = "";
            if (dt.Rows.Count > 0)
            {
                retorno = dt.Rows[0][0].ToString().Trim();
            }                

            return retorno;
        }


        public string ModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbModeloDistratoPadrao();
            string retorno = "";
            if (dt.Rows.Count > 0)
            {
                retorno = dt.Rows[0][0].ToString().Trim();
            }

            return retorno;
        }

        public string[] GetParametrosModeloContratoPadrao()
        {  
            DataTable dt         = new DataTable();
            dbModelos objDB = new dbModelos();
            dt                   = objDB.dbGetParametrosModeloContratoPadrao();
            // Stays null rather than an empty array when there are no rows.
            string[] parametros  = null;

            if (dt.Rows.Count > 0)
            {
                parametros = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each first-column value is trimmed and prefixed, for example " nome "
                    // becomes "@_nome".
                    parametros[i] = "@_" + dt.Rows[i][0].ToString().Trim();
                }
            }

            return parametros;
        }

        public string[] GetParametrosModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbGetParametrosModeloDistratoPadrao();
            string[] parametros = null;

            if (dt.Rows.Count > 0)
            {
                parametros = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    parametros[i] = "@_" + dt.Rows[i][0].ToString().Trim();
                }
            }

            return parametros;
        }

        public string[] GetParametrosModeloContratoByServico(int id_servico)
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbGetParametrosModeloContratoByIdServico(id_servico);
            string[] parametros = null;

            if (dt.Rows.Count > 0)
            {
                parametros = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    parametros[i] = "@_" + dt.Rows[i][0].ToString().Trim();
                }
            }

            return parametros;
        }

        public Int32 GetIdModeloOrcamentoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbGetIdModeloOrcamentoPadrao();
            Int32 retorno = 0;
            if (dt.Rows.Count > 0)
            {
                // TryParse sets retorno to 0 when the cell is not an integer, so both "no row" and
                // "bad value" give 0.
                Int32.TryParse(dt.Rows[0][0].ToString().Trim(), out retorno);
            }

            return retorno;
        }

        public string ModeloOrcamentoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbModeloOrcamentoPadrao();
            string retorno = "";
            if (dt.Rows.Count > 0)
            {
                retorno = dt.Rows[0][0].ToString().Trim();
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when there is no default, unlike Get, which returns an empty Modelos.
        /// </summary>
        public Modelos GetModeloContratoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbGetModeloContratoPadrao();

            if (dt.Rows.Count > 0)
            {
                return (Modelos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return null;
        }

        public Modelos GetModeloDistratoPadrao()
        {
            DataTable dt = new DataTable();
            dbModelos objDB = new dbModelos();
            dt = objDB.dbGetModeloDistratoPadrao();

            if (dt.Rows.Count > 0)
            {
                return (Modelos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return null;
        }


    }
}
