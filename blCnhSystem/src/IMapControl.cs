/*
 * Contract for controlling lesson maps: it loads T records for an entity and period, writes and
 * deletes them, deletes S records, and compares two T records by their essential fields.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public interface IMapControl<T, S> where T : busMaster where S : busMaster
    {

        List<T> GetByIdEntidadePeriodo(int IdEntidade, DateTime DtInicio, DateTime DtFim);

        int WriteNew(T obj);
        void DeleteNew(T obj);
        void DeleteAlunoNew(S obj);
        bool EssencialEquals(T obj1, T obj2);

        /// <summary>
        /// Takes the earlier validation results and returns a list of ValidacoesMapaAula, so each
        /// check can build on what was already found.
        /// </summary>
        List<ValidacoesMapaAula<T, S>> ValidacoesMapasAulas(List<T> lst, busMaster sala, Dictionary<string, string> Parameters, List<KeyValuePair<string, bool>> PermissoesEspeciais, List<ValidacoesMapaAula<T, S>> ValidacoesPrevias);

        List<T> GetAulasOutrosMapasPeriodo(int IdInstrutor, int IdEntidade, DateTime DtIni, DateTime DtFin);
    }
}
