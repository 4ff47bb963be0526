/*
 * Restores a previously deleted record. Reativa builds a query from the configuration's additional
 * query and looks the key up through dbReativacao. It can ask the user to confirm in a dialog,
 * then reactivates the record with the same query. IConfigReativacao supplies the database class,
 * the entity name and the pre- and post-processing hooks that run around that step.
 */
using System;
using System.Linq;
using Dialogos;
using System.Data;
using System.Windows.Forms;

namespace BLBase
{
    public class ReativacaoControler
    {
        private bool MostraTela;
        private IConfigReativacao Config;
        private IMontaQuery objMontaQuery;
        

        public ReativacaoControler(bool MostraTela, IConfigReativacao Config)
        {
            this.MostraTela = MostraTela;
            this.Config = Config;
        }
        
        public bool Reativa(int PkValue, out string Mensagem, int id_usuario, int id_programa, Form frm)
        {
            bool GrtReativa = true;


            objMontaQuery = MontaQueryFactory.Create(Config.GetQueryAdicional());
            DataTable dtReativado = dbBase.dbReativacao.Get(Config.GetDbClass(), PkValue, objMontaQuery.MontaQuery(id_programa, id_usuario));

            Mensagem = string.Empty;

            // If no record is found, the method returns false before PreProcesso runs, so the
            // hooks run only for an existing record.
            if (dtReativado.Rows.Count <= 0)
            {
                Mensagem = "Registro não encontrado";
                return false;
            }
                
            Config.PreProcesso();

            if (MostraTela)
            {
                GrtReativa = DialogosCl.Show(string.Format("Este mesmo(a) {0} já foi incluído no sistema e posteriormente excluído.\r\n\r\nUma nova inclusão deste(a) {0} não será possível, mas você pode reativar-lo(a) e alterar as informações conforme necessário.\r\n\r\nDeseja fazer isso?", Config.GetNomeEntidade()),
                    "Atenção", frm.BackColor, TpDialogo.Pergunta, frm, 500, 150) == DialogResult.Yes;
                if (!GrtReativa)
                {
                    Mensagem = "Cancelado pelo usuário";
                }


            }
            // If the user declines, no database call is made, but PosProcesso still runs to match
            // PreProcesso. The result is then false, with the cancel message.
            bool result = GrtReativa ? dbBase.dbReativacao.Reativa(Config.GetDbClass(), PkValue, objMontaQuery.MontaQuery(id_programa, id_usuario)) : false;

            Config.PosProcesso();

          

            return result;
        }


        
    }
}
