/*
 * Turns collaborator schedule rows into ColaboradoresHorarios objects and checks new time periods
 * for clashes with stored ones. The list methods get a DataTable from static
 * dbColaboradoresHorarios calls and pass each row through ParseSingleRowDataTable. The static
 * helpers work on five-character hour strings. VerificaHoraValida checks the format,
 * StringToTimeSpan converts it, and VerificaPeriodoValido uses both to reject a period that
 * collides with a stored one on the same DiasDaSemana value. The remaining overrides give
 * ControlMaster the entity type and a data object, and supply empty validation and reactivation
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class ColaboradoresHorariosControl : ControlMaster
    {
        public ColaboradoresHorariosControl()
        {

        }

        /// <summary>
        /// Maps every row that dbGetColaboradoresHorarios returns, in table order. An empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<ColaboradoresHorarios> GetColaboradoresHorarios()
        {
            List<ColaboradoresHorarios> lstColaboradoresHorarios = new List<ColaboradoresHorarios>();
            DataTable dtColaboradoresHorarios = dbColaboradoresHorarios.dbGetColaboradoresHorarios();

            for (int i = 0; i < dtColaboradoresHorarios.Rows.Count; i++)
            {
                ColaboradoresHorarios  colaboradoresHorarios = new ColaboradoresHorarios();
                colaboradoresHorarios = (ColaboradoresHorarios)ParseSingleRowDataTable(dtColaboradoresHorarios.Rows[i]);
                lstColaboradoresHorarios.Add(colaboradoresHorarios);
            }
            return lstColaboradoresHorarios;
        }

        /// <summary>
        /// Uses the same row mapping as GetColaboradoresHorarios, limited to the rows that
        /// dbGetByIDColaboradores returns for the given collaborator id.
        /// </summary>
        public List<ColaboradoresHorarios> GetColaboradoresHorariosByIdColaboradores(int IdColaboradores)
        {
            List<ColaboradoresHorarios> lstColaboradoresHorarios = new List<ColaboradoresHorarios>();
            DataTable dtColaboradoresHorarios = dbColaboradoresHorarios.dbGetByIDColaboradores(IdColaboradores);

            for (int i = 0; i < dtColaboradoresHorarios.Rows.Count; i++)
            {
                ColaboradoresHorarios colaboradoresHorarios = new ColaboradoresHorarios();
                colaboradoresHorarios = (ColaboradoresHorarios)ParseSingleRowDataTable(dtColaboradoresHorarios.Rows[i]);
                lstColaboradoresHorarios.Add(colaboradoresHorarios);
            }
            return lstColaboradoresHorarios;
        }

        /// <summary>
        /// Reads five named columns, and each must exist in the row, since DataRow throws
        /// ArgumentException for a missing column. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ColaboradoresHorarios objColaboradoresHorarios = new ColaboradoresHorarios();
                objColaboradoresHorarios.IDColaboradoresHorarios = Util.Util.ParseInt(dr["id_colaboradores_horarios"]);
                objColaboradoresHorarios.HoraInicio = Util.Util.ParseString(dr["hora_inicio"]);
                objColaboradoresHorarios.HoraFim = Util.Util.ParseString(dr["hora_fim"]);
                objColaboradoresHorarios.IdColaboradores = Util.Util.ParseInt(dr["id_colaboradores"]);
                objColaboradoresHorarios.Frequencia = EnumsCNHSystemHelper.StringToEnum<DiasDaSemana>(dr["frequencia"].ToString());
                return objColaboradoresHorarios;
            }
            else
            {
                return null;
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = (typeof(ColaboradoresHorarios));

        }

        public override void SetTipoObjDB()
        {
            objDB = new dbColaboradoresHorarios();
        }

        /// <summary>
        /// Throws on every call, so records are fetched through the list methods instead.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Never blocks a delete: Mensagem is set empty, so the comparison always yields true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;

            return Mensagem == String.Empty;
        }


        /// <summary>
        /// The period is valid when both times pass VerificaHoraValida and either time is empty or
        /// no stored period with the same Frequencia overlaps. The empty checks short-circuit
        /// before StringToTimeSpan, so it never gets an empty string. The overlap test is
        /// inclusive. For example, a new 09:00-10:00 against a stored 08:00-09:00 puts the start
        /// inside it, so the result is false. The third test catches a stored 10:00-11:00 lying
        /// wholly inside a new 09:00-12:00.
        /// </summary>
        public static bool VerificaPeriodoValido(List<ColaboradoresHorarios> lstHorarios, string HorarioInicio, string HorarioFim, DiasDaSemana Frequencia)
        {
            return VerificaHoraValida(HorarioInicio) && VerificaHoraValida(HorarioFim) &&

                (HorarioInicio.Length == 0 || HorarioFim.Length == 0 ||
                !lstHorarios.Any(p => (((p.HoraInicioTs <= StringToTimeSpan(HorarioInicio)) && (p.HoraFimTs >= StringToTimeSpan(HorarioInicio))) ||
                            ((p.HoraInicioTs <= StringToTimeSpan(HorarioFim)) && (p.HoraFimTs >= StringToTimeSpan(HorarioFim))) ||
                            ((p.HoraInicioTs >= StringToTimeSpan(HorarioInicio)) && (p.HoraFimTs <= StringToTimeSpan(HorarioFim)))) && p.Frequencia == Frequencia));

        }

        /// <summary>
        /// Accepts an empty string, or exactly five characters whose first two and last two parse
        /// as hours 0-23 and minutes 0-59; the middle character is not read. Examples: 07:30 gives
        /// h=7, m=30 and true; 24:00 fails the range check; 7:30 has length 4; ab:cd throws
        /// FormatException and returns false. A null value throws at value.Length, outside the try.
        /// </summary>
        public static bool VerificaHoraValida(string value)
        {
            if (value.Length != 0 && value.Length != 5)
                return false;

            if (value.Length == 5)
            {
                try
                {
                    int h = int.Parse(value.Substring(0, 2));
                    int m = int.Parse(value.Substring(3, 2));

                    if (h > 23 || m > 59 || h < 0 || m < 0)
                        return false;

                    TimeSpan test = new TimeSpan(h, m, 0);

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Expects a five-character string that VerificaHoraValida has already accepted; shorter or
        /// non-numeric text throws from Substring or int.Parse.
        /// </summary>
        public static TimeSpan StringToTimeSpan(string Value)
        {
            return new TimeSpan(int.Parse(Value.Substring(0, 2)), int.Parse(Value.Substring(3, 2)), 0);
        }


    }
}
