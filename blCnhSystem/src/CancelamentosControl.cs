/*
 * Builds cancellation tallies from dbMotivosCancelamento, either for all reasons or for one
 * reason. Each returned row gives a reason id and a quantity, and the reason id is turned into a
 * full MotivosCancelamento object.
 */
using System.Collections.Generic;
using System.Data;

namespace blCnhSystem
{
    public class CancelamentosControl
    {
        private dbCnhSystem.dbMotivosCancelamento db = new dbCnhSystem.dbMotivosCancelamento();
        
        public List<Cancelamentos> Get()
        {
            var list = new List<Cancelamentos>();

            foreach(DataRow dr in this.db.GetCancelamentos().Rows)
            {
                list.Add(this.ParseSingleRow(dr));
            }

            return list;
        }

        public List<Cancelamentos> Get(MotivosCancelamento motivo)
        {
            var list = new List<Cancelamentos>();

            // Filters by the reason's id. A null motivo throws NullReferenceException here.
            foreach(DataRow dr in this.db.GetCancelamentosByMotivo(motivo.IDMotivosCancelamento).Rows)
            {
                list.Add(this.ParseSingleRow(dr));
            }

            return list;
        }

        public Cancelamentos Get(MotivosCancelamento motivo, System.DateTime inicio, System.DateTime termino)
        {
            return new Cancelamentos();
        }

        private Cancelamentos ParseSingleRow(DataRow dr)
        {
            // A new MotivosCancelamentoControl is created for each row that is parsed.
            var control = new MotivosCancelamentoControl();

             
            if(dr != null) {
                var aux = new Cancelamentos()
                {
                    Motivo = (MotivosCancelamento)control.getById(Util.Util.ParseInt(dr["id_motivos_cancelamento"])),
                    Quantidade = (Util.Util.ParseInt(dr["quantidade"]))
                };

                return aux;
            } else {
                return null;
            }
        }
    }
}
