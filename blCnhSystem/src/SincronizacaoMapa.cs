/*
 * Records which operator is using a given map on a date and within a start and end time, and
 * provides the controller for those records. The entity maps to database columns through
 * busMaster. It also serializes itself to bytes through Serializavel, writing its fields in a
 * fixed order that deserializar reads back in the same order. SincronizacaoMapaControl finds the
 * record for a map in a time range and checks whether that operator is still online. If the
 * operator is offline, it deletes the record and reports the map as free.
 */
using System;
using System.Collections.Generic;
using BLBase;
using Serializacao;
using Serializacao.io;
using Util;
using dbCnhSystem;
using System.Data;
using MenuBase;

namespace blCnhSystem
{
    public class SincronizacaoMapa : busMaster,Serializavel
    {
        public int IDSincronizacaoMapa { get; set; }
        public int IDMapa { get; set; }
        public DateTime Data { get; set; }
        public String HoraInicio { get; set; }
        public String HoraFinal { get; set; }
        public int IDOperador { get; set; }

        /// <summary>
        /// Data is not set here, so it stays at DateTime's default value until it is assigned or
        /// parsed.
        /// </summary>
        public SincronizacaoMapa()
        {
            IDSincronizacaoMapa = 0;
            IDMapa = 0;
            HoraInicio = "";
            HoraFinal = "";
            IDOperador = 0;
        }

        #region busMaster Members

        /// <summary>
        /// Fixed name reported through the Serializavel interface.
        /// </summary>
        public string getNomeClasse()
        {
            return "SincronizacaoMapa";
        }

        /// <summary>
        /// Writes two ints, three UTF strings and one int in exactly this order, with Data written
        /// as text from Util.ParseDateString. Reordering or adding fields breaks deserializar and
        /// any bytes already produced.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bas = new ByteArrayOutputStream();
            DataOutputStream das = new DataOutputStream(bas);

            das.writeInt(IDSincronizacaoMapa);
            das.writeInt(IDMapa);
            das.writeUTF(Util.Util.ParseDateString(Data));
            das.writeUTF(HoraInicio);
            das.writeUTF(HoraFinal);
            das.writeInt(IDOperador);
            
            return bas.toByteArray();
        }

        /// <summary>
        /// Reads the fields in the order serializar wrote them and fills this same instance,
        /// returning it instead of a new object.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream das = new DataInputStream(new ByteArrayInputStream(_dados));

            IDSincronizacaoMapa = das.readInt();
            IDMapa = das.readInt();
            Data = Util.Util.ParseDateTime(das.readUTF());
            HoraInicio = das.readUTF();
            HoraFinal = das.readUTF();
            IDOperador = das.readInt();

            return this;
        }

        public override int GetPK()
        {
            return IDSincronizacaoMapa;
        }

        public override void SetPK(int Valor)
        {
            IDSincronizacaoMapa = Valor;
        }

        /// <summary>
        /// Unlike serializar, this passes Data as the DateTime itself rather than as text.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDSincronizacaoMapa, IDMapa,Data,HoraInicio, HoraFinal,IDOperador };
        }

        #endregion
    }

    public class SincronizacaoMapaControl : ControlMaster
    {
        public SincronizacaoMapaControl() { }

        /// <summary>
        /// Returns one entity per row, and an empty list when the table has no rows.
        /// </summary>
        public List<SincronizacaoMapa> GetSincronizacaoMapa()
        {
            List<SincronizacaoMapa> resultado = new List<SincronizacaoMapa>();

            DataTable dt = dbSincronizacaoMapa.dbGetSincronizacaoMapa();

            for (int a = 0; a < dt.Rows.Count; a++)
            {
                SincronizacaoMapa objeto = new SincronizacaoMapa();

                objeto = (SincronizacaoMapa)ParseSingleRowDataTable(dt.Rows[a]);
                resultado.Add(objeto);
            }
            return resultado;
        }

        /// <summary>
        /// Retorna a sincronizacao do operador que usa o determinado mapa, no horario passado.
        /// </summary>
        /// <param name="IdMapa">Codigo do mapa</param>
        /// <param name="data">Data da sincronizacao</param>
        /// <param name="HoraIni">Hora inicio</param>
        /// <param name="DataFin">Hora final</param>
        /// <returns></returns>
        public SincronizacaoMapa GetSincronizacaoMapaByIdMapaHorario(int IdMapa, DateTime data, DateTime HoraIni, DateTime DataFin)
        {
            // Starts with an empty entity whose key is 0, so the method never returns null.
            SincronizacaoMapa operador = new SincronizacaoMapa();
            // The times are sent as ToShortTimeString text, which follows the current culture's
            // short time pattern.
            DataTable dt = dbSincronizacaoMapa.dbGetSincronizacaoMapaByIdMapaHorario(IdMapa, data, HoraIni.ToShortTimeString(), DataFin.ToShortTimeString());

            if (dt.Rows.Count > 0)
            {
                /*Pego somente o 1 registro da tabela pois somente 1 operador pode usar o mapa por vez*/
                operador = (SincronizacaoMapa)ParseSingleRowDataTable(dt.Rows[0]);
            }
            /* somente verifica se exite coletor caso exista uma sincronizacao */
            if (operador.GetPK() > 0)
            {
                /* Verifica se o operador que esta usando o mapa ainda esta online */
                OperadoresControl controleOperador = new OperadoresControl();
                // The operator of the found record is loaded by its id to check the Online flag.
                Operadores operadorMapa = (Operadores)(controleOperador.getById(operador.IDOperador));
                if (!operadorMapa.Online)
                {
                    /* se nao estiver deleta da tabela o operador*/
                    dbSincronizacaoMapa.dbDeleteMapaOperadores(IdMapa, operadorMapa.GetPK());
                    // After the stale record is deleted, an empty entity with key 0 is returned,
                    // so callers treat the map as free.
                    return new SincronizacaoMapa();
                }
            }
            // Either a row whose operator is online, or the empty entity when no row matched.
            return operador;
        }

        /// <summary>
        /// Deleta um mapa em uso na sincronizacaoMapa
        /// </summary>
        /// <param name="id_mapa">Codigo do mapa</param>
        /// <param name="id_operador">Codigo do operador a deletar</param>
        public void deleteByOperadorMapa(int id_mapa, int id_operador)
        {
            // Passes straight through to the data layer, which deletes by both map and operator.
            dbSincronizacaoMapa.dbDeleteMapaOperadores(id_mapa, id_operador);
        }

        /// <summary>
        /// Every listed column must exist in the row, and a null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new SincronizacaoMapa
                {
                    IDSincronizacaoMapa = Util.Util.ParseInt(dr["id_sincronizacao_mapa"]),
                    IDMapa = Util.Util.ParseInt(dr["id_mapa"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio"]),
                    HoraFinal = Util.Util.ParseString(dr["hora_final"]),
                    IDOperador = Util.Util.ParseInt(dr["id_operador"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(SincronizacaoMapa);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbSincronizacaoMapa();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }


        /// <summary>
        /// This entity has no validation rules, so the list is only reset to empty.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {

            obj.Validacoes = new List<Validacao>();
        }
        /// <summary>
        /// Always allows deletion with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
    }
}
