/*
 * Holds one service order's fields and maps them onto busMaster: GetPK and SetPK tie the record
 * key to IDOrdemServicos, and GetValues hands all nine fields to the database layer in a fixed
 * column order. The constructor zeroes the ids, empties the description and sets the situation and
 * urgency codes.
 */
using BLBase;
using System;

namespace blCnhSystem
{
    /// <summary>
    /// Vehicle service order persisted through busMaster.
    /// </summary>
    public class OrdemServicos : busMaster
    {
        #region Propriedades
        public int IDOrdemServicos { get; set; }
        public int IDVeiculos { get; set; }
        public int IDColaboradores { get; set; }
        public string Descricao { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime DataAbertura { get; set; }
        [Util.Annotations.IsComparable(false)]
        public string Situacao { get; set; }
        public string Urgencia { get; set; }
        [Util.Annotations.IsComparable(false)]
        public int IDOperadores { get; set; }
        public int IDAgentes { get; set; }

        #endregion
        #region Construtores e Metodos
        public OrdemServicos()
        {
            IDOrdemServicos = 0;
            IDVeiculos = 0;
            IDColaboradores = 0;
            Descricao = "";
            // New orders default to situation "P" and urgency "A".
            Situacao = "P";
            Urgencia = "A";
            IDOperadores = 0;
            IDAgentes = 0;
        }
        /// <summary>
        /// The key is read from and written to IDOrdemServicos alone; a control's write can pass
        /// the stored id back through SetPK.
        /// </summary>
        public override int GetPK()
        {
            return IDOrdemServicos;
        }

        public override void SetPK(int Valor)
        {
            IDOrdemServicos = Valor;
        }

        /// <summary>
        /// Column order expected by the database layer.
        /// </summary>
        public override object[] GetValues()
        {
            // The constructor never sets DataAbertura, so unless a caller assigns it,
            // DateTime.MinValue is sent here.
            return new object[] { IDOrdemServicos
                                , IDVeiculos
                                , IDColaboradores
                                , Descricao
                                , DataAbertura
                                , Situacao
                                , Urgencia 
                                , IDOperadores
                                , IDAgentes};
        }
        #endregion
    }
}
