/*
 * Carries one search result that combines client, process and service fields, as a busMaster. Its
 * key is IdProcessos and its description is the client Nome. GetValues returns a one-slot array
 * whose only entry is null.
 */
using BLBase;

namespace blCnhSystem
{
    public class PesqEmissaoCerticado : busMaster
    {
        #region Propriedades
        public int IdClientes { get; set; }

        public string Nome { get; set; }

        public string Inscricao { get; set; }

        public string TpProcesso { get; set; }

        public string SituacaoProcessoFormatada { get; set; }

        public string CategoriaPretendida { get; set; }

        public int IdServicos { get; set; }

        public string DescricaoServ { get; set; }

        public string TpProcFormatado { get; set; }

        public int IdProcessos { get; set; }

		#endregion



		#region buisMaster
		public override string GetDescription()
        {
            return Nome ;
        }

        public override int GetPK()
        {
            return IdProcessos;
        }

        public override object[] GetValues()
        {
            object[] oRetorno = new object[1];
                    
            return oRetorno;
        }

        public override void SetPK(int Valor)
        {
            this.IdProcessos = Valor;
        }
        #endregion

    }
}
