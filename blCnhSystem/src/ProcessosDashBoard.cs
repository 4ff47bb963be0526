/*
 * Plain data holder for one row: a date, service, client, CPF, numeric process id and process
 * text.
 */
using System;

namespace blCnhSystem
{
    public class ProcessosDashBoard
    {
        public DateTime DataProcesso { get; set; }
        public string Servico { get; set; }
        public string Cliente { get; set; }
        public string Cpf { get; set; }
        public int Id_Processo { get; set; }
        public string Processo { get; set; }
    }
}
