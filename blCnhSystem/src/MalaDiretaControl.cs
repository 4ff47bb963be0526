/*
 * Loads MalaDireta rows, decoding the stored content as UTF-8 text and attaching each record's
 * sends. It validates title and sender, writes the record, then brings its MalaDiretaEnvios
 * children in line with the in-memory list through MalaDiretaEnviosControl. Delete removes every
 * child send first, then the parent row. Write must assign the new key before the children are
 * synced, because each child takes its IDMalaDireta from GetPK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Util;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class MalaDiretaControl : ControlMaster
    {
        dbMalaDireta db = new dbMalaDireta();
        public MalaDiretaControl()
        {
        }

        public List<MalaDireta> GetMalaDireta()
        {
            List<MalaDireta> returnList = new List<MalaDireta>();
            // Called on the class itself, not through the db field.
            DataTable dtReturn = dbMalaDireta.dbGetMalaDireta();
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                MalaDireta objMalaDireta = new MalaDireta();
                objMalaDireta = (MalaDireta)ParseSingleRowDataTable(dtReturn.Rows[i]);
                returnList.Add(objMalaDireta);
            }
            return returnList;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            MalaDiretaEnviosControl ctrlMalaDiretaEnvios = new MalaDiretaEnviosControl();
            UTF8Encoding enc = new UTF8Encoding();
            if (dr != null)
            {
                // A NULL conteudo gives Conteudo null and ConteudoString "". Otherwise the same
                // bytes are kept raw and also decoded with the UTF8Encoding above.
                MalaDireta md = new MalaDireta
                {
                    IDMalaDireta = Util.Util.ParseInt(dr["id_mala_direta"]),
                    Titulo = Util.Util.ParseString(dr["titulo"]),
                    Conteudo = dr["conteudo"]!= DBNull.Value? (byte[])dr["conteudo"] : null,
                    ConteudoString = dr["conteudo"] != DBNull.Value ? enc.GetString((byte[])dr["conteudo"]) : "",
                    Situacao = Util.Util.ParseInt(dr["situacao"]),
                    Tipo = Util.Util.ParseInt(dr["tipo"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    IDUsuariosInclusao = Util.Util.ParseInt(dr["id_usuarios_inclusao"]),
                    DataHoraCancelamento = Util.Util.ParseDateTime(dr["data_hora_cancelamento"]),
                    IDUsuariosCancelamento = Util.Util.ParseInt(dr["id_usuarios_cancelamento"]),
                    EmailRemetente = Util.Util.ParseString(dr["email_remetente"])
                };
                // One extra query per record, to load its sends.
                md.MalaDiretaEnvios = ctrlMalaDiretaEnvios.GetMalaDiretaEnviosByMalaDireta(md.IDMalaDireta);
                return md;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MalaDireta);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbMalaDireta();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return Mensagem == String.Empty;
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            MalaDireta objAuxA = (MalaDireta)obj;
            obj.Validacoes = new List<Validacao>();
            //testes de validação
            string campoObrigatorio = "Campo obrigatório";


            if (string.IsNullOrEmpty(objAuxA.Titulo))
            {
                // Errors use the keys "Assunto" and "Remetente", not the property names, so
                // whatever displays them must match these strings.
                obj.Validacoes.Add(new Validacao("Assunto", campoObrigatorio));
            }

            // Only an exact empty string trips this rule, and only for Tipo 1. Other types may
            // leave the sender blank.
            if (objAuxA.Tipo == 1 && objAuxA.EmailRemetente == "")
            {
                obj.Validacoes.Add(new Validacao("Remetente", campoObrigatorio));
            }
      
           
        }

        public override int write(busMaster obj)
        {
            MalaDireta o = (MalaDireta)obj;
            int retorno = 0;
            dbMalaDireta dbMalaDireta = new dbMalaDireta();
            dbMalaDiretaEnvios dbMalaDiretaEnvios = new dbMalaDiretaEnvios();
            MalaDiretaEnviosControl ctrlMalaDiretaEnvios = new MalaDiretaEnviosControl();
            // When validation fails, nothing is written, the sends are untouched, and 0 is
            // returned.
            if (this.isValidExterno(obj))
            {
                retorno = this.objDB.dbWrite(obj.GetValues());
                this.Get(retorno);

                // The returned key is stored on the object before GravaItens runs, so every child
                // gets the new id. Children are synced only when the write returned a non-zero
                // key.
                obj.SetPK(retorno);
                if (retorno != 0)
                {
                    this.GravaItens(o);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Compares the in-memory sends with the stored ones by IDMalaDiretaEnvios. When
        /// MalaDiretaEnvios is null, nothing is synced and the stored sends stay as they are.
        /// </summary>
        private void GravaItens(MalaDireta obj )
        {
            
            List<MalaDiretaEnvios> ItensDb = new blCnhSystem.MalaDiretaEnviosControl().GetMalaDiretaEnviosByMalaDireta(obj.GetPK());
            MalaDiretaEnviosControl ctrlMalaDiretaEnvios = new MalaDiretaEnviosControl();
            if(obj.MalaDiretaEnvios != null)
            {
                string retorno;
                // Writes new sends first, then ones already stored, stamping each with the parent
                // key. Example: stored {1,2} and in memory {0,2} writes 0, then 2.
                foreach (MalaDiretaEnvios it in obj.MalaDiretaEnvios.Where(it => !ItensDb.Select(db => db.IDMalaDiretaEnvios).Contains(it.IDMalaDiretaEnvios))
                    .Union(obj.MalaDiretaEnvios.Where(it => ItensDb.Select(db => db.IDMalaDiretaEnvios).Contains(it.IDMalaDiretaEnvios))))
                {
                    it.IDMalaDireta = obj.GetPK();
                    ctrlMalaDiretaEnvios.write(it);
                }


                // Stored sends missing from the in-memory list are deleted. In the same example,
                // send 1 is removed.
                foreach (MalaDiretaEnvios db in ItensDb.Where(db => !obj.MalaDiretaEnvios.Select(it => it.IDMalaDiretaEnvios).Contains(db.IDMalaDiretaEnvios)))
                {
                    ctrlMalaDiretaEnvios.delete(db, out retorno);
                }
            }
           
        }
        /// <summary>
        /// When no row matches, an empty MalaDireta with id 0 is returned instead of null.
        /// </summary>
        public MalaDireta Get(int id)
        {
            MalaDireta returnObj = new MalaDireta();
            DataTable data = this.db.dbGetByID(id);
            if (data.Rows.Count != 0)
            {
                returnObj = (MalaDireta)this.ParseSingleRowDataTable(data.Rows[0]);
                return returnObj;
            }
            else
            {
                return new MalaDireta();
            }
        }
        /// <summary>
        /// Child sends are deleted one by one through their control before the parent row, so no
        /// send is left pointing at a removed id. This path does not call this class's
        /// isValidDelete.
        /// </summary>
        public void Delete(int _id_mala_direta)
        {
            string mensagem;
            MalaDiretaEnviosControl ctrlMalaDiretaEnvios = new MalaDiretaEnviosControl();
            foreach(MalaDiretaEnvios item in ctrlMalaDiretaEnvios.GetMalaDiretaEnviosByMalaDireta(_id_mala_direta))
            {

                ctrlMalaDiretaEnvios.delete(item, out mensagem);
            
            }

            new dbMalaDireta().dbDelete(_id_mala_direta);
        }
    }
}
