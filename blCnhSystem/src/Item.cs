/*
 * Item is a regulated catalogue entry whose values are mostly set by
 * ItemControl.ParseSingleRowDataTable and returned in a fixed order by GetValues. Its type is held
 * in a TipoItem object that IdTipoItem reads and writes through. For that reason the constructor
 * creates that object before assigning IdTipoItem, and setting TipoItem to null makes IdTipoItem
 * throw. ItemDependenteDescricao queries the database on every read.
 */
using System;
using BLBase;
using Serializacao;

namespace blCnhSystem
{
    public class Item : Regulamentavel
    {
        public int ID { get; set; }
        public string Descricao { get; set; }
        [Util.Annotations.IsComparable(false)]
        public string DescricaoTipo { get { return Descricao + "(" + DescricaoTipoItem + ")"; } }
        public string DescricaoTipoItem { get; set; }
        private TipoItem _TipoItem;

        [Util.Annotations.IsComparable(false)]
        public TipoItem TipoItem
        {
            get
            {
                return _TipoItem;
            }
            set
            {
                _TipoItem = value;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public int IdTipoItem
        {
            // There is no separate field: the id lives on _TipoItem, so it changes whenever
            // TipoItem is replaced.
            get { return _TipoItem.ID; }
            set { _TipoItem.ID = value; }
        }
        public string DescricaoRegulamentada { get; set; }

        public double Valor { get; set; }

        public double ValorMin { get; set; }

        public int IdTipoDocumento { get; set; }

        public int IdFornecedor { get; set; }

        public string CnhCategoria { get; set; }

        public string Simulador { get; set; }

        public int QtdAulasCurso { get; set; }

        public int IdItensDependente { get; set; }

        public string ItemDependenteDescricao
        {
            get
            {
                return new ItemControl().GetDescricaoItemById(IdItensDependente);
            }
        }

        public int IdPacotesItens { get; set; }

        public Item() : base()
        {
            ID = 0;
            Descricao = "";
            Valor = 0;
            DescricaoRegulamentada = string.Empty;
            _TipoItem = new TipoItem();
            IdTipoItem = 0;
            DescricaoTipoItem = string.Empty;
            CnhCategoria = string.Empty;
            QtdAulasCurso = 0;
            IdItensDependente = 0;
            Simulador = string.Empty;
            IdPacotesItens = 0;
        }

        public string getNomeClasse()
        {
            return "Item";
        }

        #region implemented abstract members of EntidadeBase

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return ID;
        }

        public override void SetPK(int Valor)
        {
            ID = Valor;
        }

        public override Object[] GetValues()
        {
            // Returns thirteen values in this order; Regulamentado, TipoItem and DescricaoTipoItem
            // are not included.
            return new Object [] { ID,Descricao,IdTipoItem,Valor,ValorMin,IdFornecedor,IdTipoDocumento,DescricaoRegulamentada,CnhCategoria,QtdAulasCurso,
                IdItensDependente, Simulador, IdPacotesItens};
        }
        #endregion


        public override string ToString()
        {
            return Descricao;
        }

        #region Regulamentavel implementation
        public override string FieldRegName
        {
            get { return "regulamentado_formatado"; }
        }

        public override bool Regulamentado
        {
            get;
            set;
        }
        #endregion
    }
}
