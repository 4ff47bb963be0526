/*
 * Maps rows into MalaDiretaEnvios objects for three queries: all sends, the sends of one
 * MalaDireta, and the rows dbGetMalaDiretaEnviosAgendados returns for a given time string.
 * MalaDiretaControl relies on the per-parent list both to attach sends when loading and to decide
 * which sends to write or delete. No validation rule exists, and deletes are always allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class MalaDiretaEnviosControl : ControlMaster
    {
        dbMalaDiretaEnvios db = new dbMalaDiretaEnvios();
        public MalaDiretaEnviosControl()
        {
        }

        public List<MalaDiretaEnvios> GetMalaDiretaEnvios()
        {
            List<MalaDiretaEnvios> returnList = new List<MalaDiretaEnvios>();
            // Called on the class itself, not through the db field.
            DataTable dtReturn = dbMalaDiretaEnvios.dbGetMalaDiretaEnvios();
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                MalaDiretaEnvios objMalaDiretaEnvios = new MalaDiretaEnvios();
                objMalaDiretaEnvios = (MalaDiretaEnvios)ParseSingleRowDataTable(dtReturn.Rows[i]);
                returnList.Add(objMalaDiretaEnvios);
            }
            return returnList;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new MalaDiretaEnvios
                {
                    IDMalaDiretaEnvios = Util.Util.ParseInt(dr["id_mala_direta_envios"]),
                    IDMalaDireta = Util.Util.ParseInt(dr["id_mala_direta"]),
                    DataHoraEnvio = Util.Util.ParseDateTime(dr["data_hora_envio"]),
                    IDDestinatario = Util.Util.ParseInt(dr["id_destinatario"]),
                    DestinatarioTipo = Util.Util.ParseInt(dr["destinatario_tipo"]),
                    Situacao = Util.Util.ParseInt(dr["situacao"]),
                    EmailDestinatario = Util.Util.ParseString(dr["email_destinatario"]),
                    Celular = Util.Util.ParseString(dr["telefone"])
                   
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MalaDiretaEnvios);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbMalaDiretaEnvios();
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
            // Resets Validacoes to an empty list, so no rule can fail here.
            obj.Validacoes = new List<Validacao>();

        }

        /// <summary>
        /// Returns an empty list when the parent has no sends. GravaItens matches these against
        /// in-memory sends by IDMalaDiretaEnvios.
        /// </summary>
        public List<MalaDiretaEnvios> GetMalaDiretaEnviosByMalaDireta(int id_mala_direta)
        {
            List<MalaDiretaEnvios> returnList = new List<MalaDiretaEnvios>();
            DataTable dtReturn = this.db.GetMalaDiretaEnviosByMalaDireta(id_mala_direta);
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                MalaDiretaEnvios objMalaDiretaEnvios = new MalaDiretaEnvios();
                objMalaDiretaEnvios = (MalaDiretaEnvios)ParseSingleRowDataTable(dtReturn.Rows[i]);
                returnList.Add(objMalaDiretaEnvios);
            }
            return returnList;
        }

        /// <summary>
        /// The time is passed to the db layer as an unchanged string, so the caller decides its
        /// format.
        /// </summary>
        public List<MalaDiretaEnvios> GetMalaDiretaEnviosAgendados(String data_hora_atual)
        {
            List<MalaDiretaEnvios> returnList = new List<MalaDiretaEnvios>();
            DataTable dtReturn = this.db.dbGetMalaDiretaEnviosAgendados(data_hora_atual);
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                MalaDiretaEnvios objMalaDiretaEnvios = new MalaDiretaEnvios();
                objMalaDiretaEnvios = (MalaDiretaEnvios)ParseSingleRowDataTable(dtReturn.Rows[i]);
                returnList.Add(objMalaDiretaEnvios);
            }
            return returnList;
        }
    }
}
