/*
 * Represents one row of a schedule grid: start and end times as "HH:MM" strings plus a
 * DiasDaSemana frequency. The setters reject badly formed times with ArgumentException. The
 * TimeSpan views of each row feed the static overlap checks, which decide whether a new period
 * fits into a list of existing rows. Rows are built directly or copied from ColaboradoresHorarios,
 * one at a time or as a whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using Util;
using Util.Annotations;

namespace blCnhSystem
{
    public class LinhaGridHorarios 
    {
        /// <summary>
        /// Assigns through the setters, so an invalid time throws ArgumentException and no row is
        /// produced.
        /// </summary>
        public LinhaGridHorarios(string HoraInicio, string HoraFim,DiasDaSemana Ds)
        {
            this.HoraInicio = HoraInicio;
            this.HoraFim = HoraFim;
            this.Frequencia = Ds;
        }

        private string _HoraInicio;
        /// <summary>
        /// Every assignment goes through ColaboradoresHorariosControl.VerificaHoraValida, and a
        /// rejected value throws before the field changes.
        /// </summary>
        public string HoraInicio {
            get { return _HoraInicio; }
            set { 
                if (!ColaboradoresHorariosControl.VerificaHoraValida(value) ) throw new ArgumentException("Hora inicio inválido");
                _HoraInicio = value; 
            }
        }
        
        private string _HoraFim;
        public string HoraFim
        {
            get { return _HoraFim; }
            set
            {
                if (!ColaboradoresHorariosControl.VerificaHoraValida(value)) throw new ArgumentException("Hora fim inválido");
                _HoraFim = value;
            }
        }

        /// <summary>
        /// True when both times are well formed and no row with the same Frequencia overlaps the
        /// new period: no row contains the start, contains the end, or lies inside it. Bounds are
        /// inclusive, so with 08:00–09:00 stored, 09:00–10:00 is rejected because 08:00 &lt;= 09:00
        /// and 09:00 &gt;= 09:00.
        /// </summary>
        public static bool VerificaPeriodoValido(string HoraInicio, string HorarioFim, List<LinhaGridHorarios> lstHorarios, DiasDaSemana Frequencia)
        {

            // StringToTimeSpan needs five characters, so an empty time that passes
            // VerificaHoraValida is rejected before it is compared with a non-empty list.
            return VerificaHoraValida(HoraInicio) && VerificaHoraValida(HorarioFim)
                    && (lstHorarios.Count == 0 || (HoraInicio.Length == 5 && HorarioFim.Length == 5))
                    && !lstHorarios.Any(p => (   (p.HoraInicioTs <= StringToTimeSpan(HoraInicio) && p.HoraFimTs >= StringToTimeSpan(HoraInicio))
                                              || (p.HoraInicioTs <= StringToTimeSpan(HorarioFim) && p.HoraFimTs >= StringToTimeSpan(HorarioFim))
                                              || (p.HoraInicioTs >= StringToTimeSpan(HoraInicio) && p.HoraFimTs <= StringToTimeSpan(HorarioFim))
                                              )
                                              && p.Frequencia == Frequencia
                    
                    );
        }

        /// <summary>
        /// Same overlap test as the overload above, but every row is compared whatever its
        /// Frequencia.
        /// </summary>
        public static bool VerificaPeriodoValido(string HoraInicio, string HorarioFim, List<LinhaGridHorarios> lstHorarios)
        {

            return VerificaHoraValida(HoraInicio) && VerificaHoraValida(HorarioFim)
                    && (lstHorarios.Count == 0 || (HoraInicio.Length == 5 && HorarioFim.Length == 5))
                    && !lstHorarios.Any(p => ((p.HoraInicioTs <= StringToTimeSpan(HoraInicio) && p.HoraFimTs >= StringToTimeSpan(HoraInicio))
                                              || (p.HoraInicioTs <= StringToTimeSpan(HorarioFim) && p.HoraFimTs >= StringToTimeSpan(HorarioFim))
                                              || (p.HoraInicioTs >= StringToTimeSpan(HoraInicio) && p.HoraFimTs <= StringToTimeSpan(HorarioFim))
                                              )
                    );
        }

        /// <summary>
        /// Accepts "" or five characters whose positions 0–1 and 3–4 parse as an hour of 0–23 and a
        /// minute of 0–59; unparsable digits fall into the catch and give false. "07:45" passes,
        /// while "24:00" and "7:45" fail. A null value throws at value.Length, before the try.
        /// </summary>
        public static bool VerificaHoraValida(string value)
        {
            if (value.Length != 0 && value.Length != 5) return false;
            if (value.Length == 5)
            {
                try
                {
                    int hr = int.Parse(value.Substring(0, 2));
                    int min = int.Parse(value.Substring(3, 2));
                    if (hr > 23 || min > 59 || hr < 0 || min < 0) return false;
                    TimeSpan tpVerif = new TimeSpan(hr, min, 0);
                    return true;
                }
                catch { return false; }
            }
            else return true;
        }

        [IsComparable(false)]
        public TimeSpan HoraInicioTs { get { return blTratamentos.HoraToTimeSpan(this.HoraInicio); } }
        [IsComparable(false)]
        public TimeSpan HoraFimTs { get { return blTratamentos.HoraToTimeSpan(this.HoraFim); } }

        public DiasDaSemana Frequencia { get; set; }

        public string FrequenciaDesc { get { return EnumHelper.GetDescription(Frequencia); } }

        /// <summary>
        /// Takes hours from characters 0–1 and minutes from 3–4, so "13:45" gives 13:45:00.
        /// </summary>
        public static TimeSpan StringToTimeSpan(string Value)
        {
            return new TimeSpan(int.Parse(Value.Substring(0, 2)), int.Parse(Value.Substring(3, 2)), 0);
        }

        /// <summary>
        /// Overwrites this row through the validating setters and returns the same instance.
        /// </summary>
        public LinhaGridHorarios FromColaboradoresHorarios(ColaboradoresHorarios clHr)
        {
            this.HoraInicio = clHr.HoraInicio;
            this.HoraFim = clHr.HoraFim;
            this.Frequencia = clHr.Frequencia;

            return this;
        }

        /// <summary>
        /// Builds one row per element, in order; an invalid time in any element throws, and no list
        /// is returned.
        /// </summary>
        public static List<LinhaGridHorarios> FromListColaboradoresHorarios(List<ColaboradoresHorarios> lstclHr)
        {
            var lstRet = new List<LinhaGridHorarios>();
            foreach (var cHr in lstclHr)
            {
                var linha = new LinhaGridHorarios(cHr.HoraInicio, cHr.HoraFim, cHr.Frequencia);
                lstRet.Add(linha);
            }

            return lstRet;
        }
    }
}
