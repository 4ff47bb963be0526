/*
 * Contracts for a cover record that spans a date range for one entity, plus a controller that
 * finds one by entity and period and writes it.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem
{
    public interface ICapaMapaControler<T> where T : busMaster
    {
        T GetByIdEntidadePeriodo(int IdEntidade, DateTime DtInicio, DateTime DtFim);

        /// <summary>
        /// write takes any busMaster rather than T, so the type is not checked at compile time.
        /// </summary>
        int write(busMaster obj);
    }

    public interface ICapaMapa<T> where T : busMaster
    {
        int PK { get; set; }
        busMaster EntidadeCapa { get; set; }
        DateTime DataInicio { get; set; }
        DateTime DataFim { get; set; }
        int IDOperadoresCadastro { get; set; }
        int IDUsuarios { get; set; }
        DateTime DataHoraInclusao { get; set; }
        
        T GetInstance();
    }
}
