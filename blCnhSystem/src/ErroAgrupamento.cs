/*
 * Plain data holder pairing an error code, message, TipoErroAgrupamento kind, two flags and an
 * identifier with the busMaster-derived object it concerns; it has only auto-properties.
 */
using System;

namespace blCnhSystem
{
    /// <summary>
    /// Classe que descreve uma crítica
    /// </summary>
    public class ErroAgrupamento<T> where T : BLBase.busMaster
    {
        public ErroAgrupamento()
        {

        }

        public int CodErro { get; set; }
        public String DataHoraAula { get; set; }
        public string Mensagem { get; set; }
        public TipoErroAgrupamento TipoErro { get; set; }
        public bool Agrupar { get; set; }
        public bool Resp { get; set; }
        public String Identificador { get; set; }
        public T objData { get; set; }
    }
}
