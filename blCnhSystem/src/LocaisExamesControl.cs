/*
 * Maps exam-site rows onto LocaisExames objects, lists all sites or those of one municipality, and
 * fetches a site by id. It plugs into ControlMaster through its overrides. Validation requires a
 * description and a municipality, and deletes are always allowed. AgendaExamesControl also uses
 * its row parser to build sites filtered by municipality.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using Util;
using dbCnhSystem;

namespace blCnhSystem
{
    public class LocaisExamesControl : ControlMaster
    {
        private dbLocaisExames db = new dbLocaisExames();

        public LocaisExamesControl() { }

        public List<LocaisExames> GetExamesLocal()
        {
            List<LocaisExames> lista = new List<LocaisExames>();
            DataTable dt = dbLocaisExames.dbGetExamesLocal();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                LocaisExames agente = new LocaisExames();
                agente = (LocaisExames)this.ParseSingleRowDataTable(dt.Rows[i]);

                lista.Add(agente);
            }
            return lista;
        }

        /// <summary>
        /// Reads the municipality from id_municipios_local. AgendaExamesControl.GetMunicipios uses
        /// a differently named column for its own ids. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                LocaisExames exames = new LocaisExames();
                exames.IDExamesLocal = Util.Util.ParseInt(dr["id_exames_local"]);
                exames.IDMunicipiosLocal = Util.Util.ParseInt(dr["id_municipios_local"]);
                exames.Descricao = Util.Util.ParseString(dr["descricao"]);

                return exames;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(LocaisExames);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbLocaisExames();
        }

        public override busMaster getById(object[] args)
        {
            return null;
        }

        /// <summary>
        /// Returns an empty LocaisExames, with ids 0 and an empty description, when the id has no
        /// row.
        /// </summary>
        public LocaisExames get(int id_exames_local)
        {
            LocaisExames locais = new LocaisExames();
            DataTable dt = db.dbGetByID(id_exames_local);
            if (dt.Rows.Count > 0)
            {
                locais = (LocaisExames)this.ParseSingleRowDataTable(dt.Rows[0]);
            }            
            return locais;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Always allows the delete, with no message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// Rebuilds the list on every call. A null or empty description and a municipality id of 0
        /// each add one "Campo obrigatório" entry.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            LocaisExames exames = (LocaisExames)obj;
            obj.Validacoes = new List<Validacao>();

            if (String.IsNullOrEmpty(exames.Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }
            
            if (exames.IDMunicipiosLocal == 0)
            {
                obj.Validacoes.Add(new Validacao("Municipio", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Returns an empty list when the municipality has no sites.
        /// </summary>
        public List<LocaisExames> GetExamesLocalByIdMunicipio(int id_municipio)
        {
            List<LocaisExames> lista = new List<LocaisExames>();
            DataTable dt = dbLocaisExames.dbGetExamesLocalByIdMunicipio(id_municipio);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                LocaisExames Loc = new LocaisExames();
                Loc = (LocaisExames)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(Loc);
            }

            return lista;
        }
    }
}
