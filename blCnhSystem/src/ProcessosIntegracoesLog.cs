/*
 * Holds one log entry for a process: an operation code, a success marker, an operator and the XML
 * sent and received. It is a busMaster keyed by IDProcessosIntegracoesLog. GetValues hands out its
 * seven fields in declaration order.
 */
using System;

namespace blCnhSystem
{
    public class ProcessosIntegracoesLog : BLBase.busMaster
    {

        public int IDProcessosIntegracoesLog { get; set; }
      
        public int IDProcessos { get; set; }
      
        public string CodOperacaoIntegracao { get; set; }
      
        public char Sucesso { get; set; }
      
        public int IDOperadores { get; set; }

        public string XmlEnvio { get; set; }

        public string XmlRetorno { get; set; }

        /// <summary>
        /// Sucesso is not set here, so it keeps the char default '\0' until a parser assigns it.
        /// </summary>
        public ProcessosIntegracoesLog() : base()
        {
            IDProcessosIntegracoesLog = 0;
            IDProcessos = 0;
            CodOperacaoIntegracao = "";
            IDOperadores = 0;
            XmlEnvio = "";
            XmlRetorno = "";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDProcessosIntegracoesLog;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosIntegracoesLog= Valor;
        }

        public override object[] GetValues()
        {
            object[] oRetorno ={
                    IDProcessosIntegracoesLog,
                    IDProcessos,
                    CodOperacaoIntegracao,
                    Sucesso,
                    IDOperadores,
                    XmlEnvio,
                    XmlRetorno
                };
            return oRetorno;
        }
    }
}
