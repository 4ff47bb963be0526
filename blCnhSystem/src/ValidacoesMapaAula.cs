/*
 * Pairs one record with the grouped errors found for its related records.
 */
using System.Collections.Generic;
using BLBase;

namespace blCnhSystem {
    public class ValidacoesMapaAula<T, S> where T : busMaster where S : busMaster {
        public T objData { get; set; }
        public List<ErroAgrupamento<S>> Erros { get; set; }
    }
}
