/*
 * Turns rows returned by the static dbAulaAvulsa queries into AulaAvulsa objects, checks an
 * AulaAvulsa for missing fields before it is saved, and decides whether one may be deleted. The
 * list methods fetch a DataTable and convert each row through ParseSingleRowDataTable, while
 * GetAulasDia_VW_DT hands the raw table back unchanged. PopulaValidacoes starts a fresh Validacoes
 * list and adds one entry for each problem it finds, using ValidarHora for the two time fields.
 * SetTipoBean and SetTipoObjDB fill the inherited TipoBean and objDB members with the bean type
 * and data object for this entity.
 */
using System.Collections.Generic;
using System.Data;
using BLBase;

namespace blCnhSystem {

    public class AulaAvulsaControl : ControlMaster {

        public AulaAvulsaControl() {
        }

        public List<AulaAvulsa> GetAulaAvulsa() {
            var list = new List<AulaAvulsa>();
            DataTable dt = dbCnhSystem.dbAulaAvulsa.dbGetAulaAvulsa();
          
            for(int i = 0; i < dt.Rows.Count; i++) {
                 var bean = new AulaAvulsa();

                 // If a row lacks any column named in ParseSingleRowDataTable, the DataRow indexer
                 // throws and the whole list call fails.
                 bean = (AulaAvulsa)ParseSingleRowDataTable(dt.Rows[i]);

                 list.Add(bean);
            }

            return list;

        }
        /// <summary>
        /// Passes all four arguments straight to the data layer and returns its DataTable without
        /// turning the rows into AulaAvulsa objects.
        /// </summary>
        public DataTable GetAulasDia_VW_DT(int id, string tipo, string hora, int qtdade_parametros) {
            return dbCnhSystem.dbAulaAvulsa.dbGetAulasDia_VW_DT(id, tipo, hora, qtdade_parametros);
        }

        /// <summary>
        /// Builds one AulaAvulsa from a row by reading each named column through the Util.Util
        /// parse helpers. A null row gives null instead of an object.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if(dr != null) {
                var aux = new AulaAvulsa {
                    IDAulaAvulsa = Util.Util.ParseInt(dr["id_aula_avulsa"]),
                    TipoAula = Util.Util.ParseChar(dr["tipo_aula"]),
                    DataAula = Util.Util.ParseDateTime(dr["data_aula"]),
                    HoraAula = Util.Util.ParseDateTime(dr["hora_aula"]),
                    IDColaboradores = Util.Util.ParseInt(dr["id_colaboradores"]),
                    IDDisciplinas = Util.Util.ParseInt(dr["id_disciplinas"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDSalas = Util.Util.ParseInt(dr["id_salas"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDMapas = Util.Util.ParseInt(dr["id_mapas"]),
                    IDAulas = Util.Util.ParseInt(dr["id_aulas"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    HoraAulaFinal = Util.Util.ParseDateTime(dr["hora_aula_final"]) };

                return aux;
            } else {
                return null;
            }
        }
        public override void SetTipoBean() {
            TipoBean = typeof(AulaAvulsa);
        }
        public override void SetTipoObjDB() {
            objDB = new dbCnhSystem.dbAulaAvulsa();
        }

        /// <summary>
        /// Any call throws NotImplementedException, so callers cannot look up this type through
        /// getById.
        /// </summary>
        public override busMaster getById(object[] args) {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// An empty list means there are no reactivation checks for this type.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {
            return new List<VerificacacaoReativacao> { };
        }

        /// <summary>
        /// Splits on ':' and tests the hour and minute parts. Input with no ':' throws
        /// IndexOutOfRangeException, and parts that are not numbers throw FormatException from
        /// int.Parse.
        /// </summary>
        public static bool ValidarHora(string Hora) {

            var Data = Hora.Split(char.Parse(":"));

            if(Data[0].ToString() == string.Empty ||
               Data[1].ToString() == string.Empty) {
                return false;
            }

            // Returns false only when the hour is 0 or above 24 and the minute is also 0 or above
            // 59. For example, "00:00" gives false, while "00:30" and "10:00" both give true.
            if(int.Parse(Data[0]) > 24 ||
            int.Parse(Data[0]) == 0    ||
            Data[0].ToString() == string.Empty)
            {
                if (int.Parse(Data[1]) > 59 ||
                    int.Parse(Data[1]) == 0 ||
                    Data[1].ToString() == string.Empty)
                {
                    return false;
                }
               
            }
            return true;
        }

        public override void PopulaValidacoes(busMaster obj) {
            // Replaces any earlier results, so each call reports only the current state of the
            // object.
            obj.Validacoes = new List<Validacao>();
            var aux = (AulaAvulsa)obj;
            string ValObrigatorio = "Campo obrigatório";

            if(aux.IDClientes == 0) {
                 obj.Validacoes.Add(new Validacao("Aluno", ValObrigatorio));
            }

            if (aux.IDColaboradores == 0) {
                obj.Validacoes.Add(new Validacao("Colaboradores", ValObrigatorio));
            }

            // The date is flagged only when it equals DateTime.MinValue, which is the default of
            // an unset DateTime.
            if (aux.DataAula.Date <= System.DateTime.MinValue && aux.DataAula.Date <= System.DateTime.MaxValue)
            {
                obj.Validacoes.Add(new Validacao("Data_Aula", ValObrigatorio));
            }

            // A midnight time, such as an unset DateTime, produces "00:00" in a 24-hour format.
            // ValidarHora rejects that, so the field is flagged as required.
            if(!ValidarHora(aux.HoraAula.ToShortTimeString())) {
                obj.Validacoes.Add(new Validacao("Hora_Aula", ValObrigatorio));
            }

            if (!ValidarHora(aux.HoraAulaFinal.ToShortTimeString()))
            {
                obj.Validacoes.Add(new Validacao("Hora_Aula_Final", ValObrigatorio));
            }


            // For theory lessons ('T'), a missing discipline or a missing room adds one entry
            // under "Disciplina". Neither field is checked for other lesson types.
            if (aux.IDDisciplinas == 0 || aux.IDSalas == 0) {
                if(aux.TipoAula == 'T') {
                    obj.Validacoes.Add(new Validacao("Disciplina", ValObrigatorio));
                }
            }

            // Only practical lessons ('P') must have a vehicle.
            if (aux.IDVeiculos == 0 && aux.TipoAula == 'P') {
                 obj.Validacoes.Add(new Validacao("Veículos", ValObrigatorio));
            }

        }

        public override bool isValidDelete(busMaster obj, out string Mensagem) {

            Mensagem = string.Empty;

            // A record linked to an IDAulas entry cannot be deleted. The result is true exactly
            // when no message was built.
            if (((AulaAvulsa)obj).IDAulas > 0) 
            {
                Mensagem = "Impossivel excluir.";
                Mensagem += "\r\nEssa aula avulsa tem uma aula aberta ou fechada.";
            }

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Works like GetAulaAvulsa, but the data layer returns only the rows for the given
        /// discipline id.
        /// </summary>
        public List<AulaAvulsa> GetAulasByIdDisciplinas(int id_disciplinas)
        {
            var list = new List<AulaAvulsa>();
            DataTable dt = dbCnhSystem.dbAulaAvulsa.dbGetAulasByIdDisciplinas(id_disciplinas);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var bean = new AulaAvulsa();

                bean = (AulaAvulsa)ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(bean);
            }

            return list;
        }
    }
}
