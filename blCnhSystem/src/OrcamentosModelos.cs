/*
 * Holds a budget template: the service, target category, payment form and condition, monthly
 * interest, discount and down payment. It also carries the item values loaded with it. It plugs
 * into the busMaster persistence base through GetPK, SetPK and GetValues. OrcamentosModelosControl
 * fills it from database rows and writes its items separately.
 */
using BLBase;
using Serializacao;
using System;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class OrcamentosModelos : busMaster
    {
        #region Propriedades
        public int IDOrcamentosModelos { get; set; }
        public int IDOperadores { get; set; }
        public int IDUsuarios { get; set; }
        public int IDServicos { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime DataOrcamento { get; set; }
        public double Valor { get; set; }
        public string Descricao { get; set; }
        public string CategoriaPretendida { get; set; }
        public int IDFormasPagamento { get; set; }
        public int IDCondicoesPagamento { get; set; }
        public double JurosMes { get; set; }
        public string TipoDesconto { get; set; }
        public double Desconto { get; set; }
        public double Entrada { get; set; }
        /// <summary>
        /// Kept out of GetValues; OrcamentosModelosControl loads these item values on read and
        /// syncs them to the item table after each write.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<ValoresItensRes> lstValItensRes { get; set; }

        #endregion
        #region Construtores e Metodos
        public OrcamentosModelos()
        {
            IDOrcamentosModelos = 0;
            IDOperadores = 0;
            IDUsuarios = 0;
            IDServicos = 0;
            Descricao = "";
            // "T" acts as the empty category: OrcamentosModelosControl.PopulaValidacoes rejects
            // it, so a new template fails validation until a real category is chosen.
            CategoriaPretendida = "T";
            lstValItensRes = new List<ValoresItensRes>();
            JurosMes = 0;
            // DataOrcamento, Valor and the payment ids are not set here, so they start at their
            // type defaults of DateTime.MinValue and 0.
            TipoDesconto = "P";
            Desconto = 0;
            Entrada = 0;
        }
        public string getNomeClasse()
        {
            return "OrcamentosModelos";
        }

        public override int GetPK()
        {
            return IDOrcamentosModelos;
        }

        public override void SetPK(int Valor)
        {
            IDOrcamentosModelos = Valor;
        }

        /// <summary>
        /// Fourteen values, primary key first, in declaration order, without the item list.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDOrcamentosModelos
                                , IDOperadores
                                , IDUsuarios
                                , IDServicos
                                , DataOrcamento
                                , Valor
                                , Descricao 
                                , CategoriaPretendida 
                                , IDFormasPagamento
                                , IDCondicoesPagamento
                                , JurosMes 
                                , TipoDesconto
                                , Desconto
                                , Entrada};
        }
        #endregion
    }
}
