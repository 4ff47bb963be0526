/*
 * Holds a text message's sender, recipients, body, send time and a confirmation number, and turns
 * it both into a byte array through the Serializacao streams and into an ordered value array for
 * dbSms. SmsControl reads every row through dbSms, maps each one to an Sms with
 * ParseSingleRowDataTable, and checks that recipients and message text are filled in. The byte
 * form is read back field by field in the order it was written.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using Util;
using System.Data;
using MenuBase;
using System.Windows.Forms;
using Serializacao;
using Serializacao.io;

namespace blCnhSystem
{
    /// <summary>
    /// A text message stored locally, also serialisable to bytes.
    /// </summary>
    public class Sms : busMaster, Serializavel
    {
        public int IDSms { get; set; }
        public string Remetente { get; set; }
        public string Destinatarios { get; set; }
        public string Mensagem { get; set; }
        public int Confirmado { get; set; }
        public DateTime DataHoraEnvio { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so PopulaValidacoes can call Trim on Mensagem and
        /// serializar has a value for each writeUTF. The send date starts at DateTime.MinValue.
        /// </summary>
        public Sms()
        {
            IDSms = 0;
            Remetente = "";
            Destinatarios = "";
            Mensagem = "";
            DataHoraEnvio = DateTime.MinValue;
            Confirmado = 0;
        }

        /// <summary>
        /// The send date comes before confirmado in the parameter list.
        /// </summary>
        public Sms(int IDSms, string remetente, string destinatarios, string mensagem, DateTime data_hora_envio, int confirmado)
        {
            this.IDSms = IDSms;
            this.Remetente = remetente;
            this.Destinatarios = destinatarios;
            this.Mensagem = mensagem;
            this.Confirmado = confirmado;
            this.DataHoraEnvio = data_hora_envio;         
        }

        #region busMaster Members

        public string getNomeClasse()
        {
            return "Sms";
        }

        /// <summary>
        /// The write order is int, three strings, date text, then int. deserializar must mirror it
        /// exactly.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bas = new ByteArrayOutputStream();
            DataOutputStream das = new DataOutputStream(bas);

            das.writeInt(IDSms);
            das.writeUTF(Remetente);
            das.writeUTF(Destinatarios);
            das.writeUTF(Mensagem);
            // The send date is written with the current culture's ToString format.
            das.writeUTF(DataHoraEnvio.ToString());
            das.writeInt(Confirmado);

            return bas.toByteArray();
        }

        /// <summary>
        /// Fills this same instance and returns it, so calling it on an existing Sms overwrites all
        /// six fields.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream das = new DataInputStream(new ByteArrayInputStream(_dados));

            IDSms = das.readInt();
            Remetente = das.readUTF();
            Destinatarios = das.readUTF();
            Mensagem = das.readUTF();
            // DateTime.Parse uses the current culture, so the reading culture must accept the text
            // that serializar wrote with the writing culture's format.
            DataHoraEnvio = DateTime.Parse(das.readUTF());
            Confirmado = das.readInt();

            return this;
        }

        public override int GetPK()
        {
            return IDSms;
        }

        public override void SetPK(int Valor)
        {
            IDSms = Valor;
        }

        public override object[] GetValues()
        {
            // The value order must match what dbSms expects.
            return new object[] { IDSms, Remetente, Destinatarios, Mensagem, DataHoraEnvio, Confirmado};
        }

        #endregion
    }

    public class SmsControl : ControlMaster
    {
        public SmsControl() { }

        public List<Sms> GetSms()
        {
            List<Sms> resultado = new List<Sms>();

            DataTable dt = dbSms.dbGetSms();

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                Sms objeto = new Sms();

                // The Sms built on the line above is replaced by the parsed one. DataTable rows
                // are not null, so each parsed row adds a real object to the list.
                objeto = (Sms)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // The singular destinatario column fills Destinatarios. Every listed column must
                // exist in the row, or the indexer throws.
                return new Sms
                {
                    IDSms = Util.Util.ParseInt(dr["id_sms"]),
                    Remetente = Util.Util.ParseString(dr["remetente"]),
                    Destinatarios = Util.Util.ParseString(dr["destinatario"]),
                    Mensagem = Util.Util.ParseString(dr["mensagem"]),
                    DataHoraEnvio = Util.Util.ParseDateTime(dr["data_hora_envio"]),
                    Confirmado = Util.Util.ParseInt(dr["confirmado"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Sms);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbSms();
        }

        /// <summary>
        /// No reactivation checks apply to messages, so an empty list is returned.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Deletion is allowed for every message, with an empty message text.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            Sms sms = (Sms)obj;

            // The list is replaced on each call, so errors from an earlier validation do not carry
            // over.
            obj.Validacoes = new List<Validacao>();

            // Only an exact empty string fails here. Whitespace alone passes for Destinatarios,
            // unlike Mensagem, which is trimmed first.
            if (sms.Destinatarios == "")
                obj.Validacoes.Add(new Validacao("Destinatarios", "Campo obrigatório"));
 
            if (sms.Mensagem.Trim() == "")
                obj.Validacoes.Add(new Validacao("Mensagem", "Campo obrigatório"));
                      
        }
    }
}
