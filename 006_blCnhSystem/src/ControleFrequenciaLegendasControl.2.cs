using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Business control for the topic legends of an attendance control. It maps each database row
    /// to a ControleFrequenciaLegendas.
    /// </summary>
    public class ControleFrequenciaLegendasControl : BLBase.ControlMaster
    {
        public ControleFrequenciaLegendasControl()
            : base()
        {

        }

        #region Public Methods

        /// <summary>
        /// Returns one legend per row, in table order. An empty table yields an empty list, never
        /// null.
        /// </summary>
        public List<ControleFrequenciaLegendas> GetControleFrequenciaLegendas()
        {
            List<ControleFrequenciaLegendas> lsctl = new List<ControleFrequenciaLegendas>();
            
            System.Data.DataTable dt = dbControleFrequenciaLegendas.dbGetControleFrequenciaLegendas();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ControleFrequenciaLegendas objcteLegCfl = new ControleFrequenciaLegendas();
                objcteLegCfl = (ControleFrequenciaLegendas)this.ParseSingleRowDataTable(dt.Rows[i]);
                lsctl.Add(objcteLegCfl);
            }

            return lsctl;
        }

        /// <summary>
        /// A null row gives null. Every column named below must exist in the row, or the DataRow
        /// indexer throws ArgumentException.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new ControleFrequenciaLegendas()
                {
                    IDControleFrequenciaLegendas = Util.Util.ParseInt(dr["id_controle_frequencia_legendas"]),
                    IDControleFrequencia = Util.Util.ParseInt(dr["id_controle_frequencia"]),
                    CodigoTema = Util.Util.ParseInt(dr["codigo_tema"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    CargaHorariaExigida = Util.Util.ParseInt(dr["carga_horaria_exigida"])
                };
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ControleFrequenciaLegendas);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbControleFrequenciaLegendas();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Nothing needs checking before a legend is reactivated.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }        

        /// <summary>
        /// No rules apply. The list is only reset so that earlier results do not linger.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// The message is always empty, so deletion is always allowed.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;            
            return Mensagem == string.Empty;
        }
        #endregion Public Methods
        #region Metodos de busca
        /// <summary>
        /// Same mapping as GetControleFrequenciaLegendas, limited to the legends of the attendance
        /// control whose id is given.
        /// </summary>
        public List<ControleFrequenciaLegendas> GetControleFrequenciaLegendasByIdControleFrequencia(int id)
        {
            List<ControleFrequenciaLegendas> lsctl = new List<ControleFrequenciaLegendas>();
            System.Data.DataTable dt = dbCnhSystem.dbControleFrequenciaLegendas.dbGetControleFrequenciaLegendasByIdControleFrequencia(id);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ControleFrequenciaLegendas objcteLegCfl = new ControleFrequenciaLegendas();
                objcteLegCfl = (ControleFrequenciaLegendas)this.ParseSingleRowDataTable(dt.Rows[i]);
                lsctl.Add(objcteLegCfl);
            }

            return lsctl;
        }
        #endregion Metodos de busca
    }
}
