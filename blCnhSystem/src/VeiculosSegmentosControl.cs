/*
 * Loads vehicle segments into VeiculosSegmentos objects and validates their descriptions.
 * ParseSingleRowDataTable maps each row. PopulaValidacoes requires a description and uses
 * GetByDescricao to reject one that another segment already uses. Deletion is never blocked here.
 */
using BLBase;
using Dialogos;
using MenuBase;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Windows.Forms;
using Util;

namespace blCnhSystem
{
    public class VeiculosSegmentosControl : ControlMaster
    {
        /// <summary>
        /// Instance used by GetByDescricao. GetVeiculosSegmentos calls a static method on the type
        /// instead.
        /// </summary>
        private dbCnhSystem.dbVeiculosSegmentos db = new dbCnhSystem.dbVeiculosSegmentos();
        public VeiculosSegmentosControl()
        {
        }

        public List<VeiculosSegmentos> GetVeiculosSegmentos()
        {
            List<VeiculosSegmentos> tab = new List<VeiculosSegmentos>();
            DataTable dt = dbCnhSystem.dbVeiculosSegmentos.dbGetVeiculosSegmentos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosSegmentos aux2 = new VeiculosSegmentos();
                aux2 = (VeiculosSegmentos)ParseSingleRowDataTable(dt.Rows[i]);
                tab.Add(aux2);
            }
            return tab;
        }

        /// <summary>
        /// Returns the first match, or a default object with ID 0 when the query has no rows.
        /// </summary>
        public VeiculosSegmentos GetByDescricao(String descricao)
        {
            VeiculosSegmentos boTmpVeiculosSegmentos = new VeiculosSegmentos();
                        
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                boTmpVeiculosSegmentos = (VeiculosSegmentos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return boTmpVeiculosSegmentos;
        }

        //função para converter uma linha do dataSet em um objeto
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosSegmentos boTmp =
                new VeiculosSegmentos
                {
                    IDVeiculosSegmentos = Util.Util.ParseInt(dr["id_veiculos_segmentos"]),
                    Descricao = Util.Util.ParseString(dr["descricao"])
                };
                return boTmp;
            }
            return null;
        }
        //define que a classe bean é VeiculosSegmentos
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosSegmentos);
        }

        //define que esta classe acessa informações de VeiculosSegmentos no BD
        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbVeiculosSegmentos();
        }

        #region TEMPORARY
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Given segment 3 named "Leve", saving another record with "Leve" adds "Segmento já
        /// cadastrado", while re-saving segment 3 passes.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            VeiculosSegmentos objVeiculosSegmentos = (VeiculosSegmentos)obj;

            string msgErro = "Campo obrigatório";
            if (string.IsNullOrEmpty(objVeiculosSegmentos.Descricao))
                obj.Validacoes.Add(new Validacao("Descricao", msgErro));
            else
            {
                var descricao = GetByDescricao(objVeiculosSegmentos.Descricao);
                var descricaoId = descricao.IDVeiculosSegmentos;
                if (descricaoId != 0 && obj.GetPK() != descricaoId)
                {
                    obj.Validacoes.Add(new Validacao("Descricao", "Segmento já cadastrado"));
                }
            }
        }
        /// <summary>
        /// No references are checked, so this always allows deletion.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
        #endregion
    }
}
