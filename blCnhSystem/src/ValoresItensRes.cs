/*
 * Holds priced item lines for a package or a quote and builds them from database rows.
 * ValoresItensResControl picks the query, then ParseSingleRow turns each row into a
 * ValoresItensRes that wraps an Item, looking up the item's type by id for every row. ValorTotal
 * is worked out on each read from quantity, unit price and percentage discount, so changing any of
 * these changes the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;
using Util.Annotations;

namespace blCnhSystem
{
    public class ValoresItensRes
    {   
        public Item Produto { set; get; }
        public int Quantidade { set; get; }
        public double ValorUnitario { set; get; }
        public int IdItem { set; get; }
        public int IdPacotesItens { set; get; }
        public double Desconto { set; get; }
        /// <summary>
        /// Example: Quantidade 3, ValorUnitario 50 and Desconto 10 give 3 * 45 = 135.
        /// </summary>
        public double ValorTotal {
            get {
                return (Quantidade) * CalculaDesconto(ValorUnitario, Desconto); }
        }
        public int IdAgentes { set; get; }
        [IsComparable(false)]
        public string DescItem {
            get { return Produto.Descricao; }
        }
        public ValoresItensRes(Item Produto, int Quantidade, double ValorUnitario,double Desconto,int IdAgentes,int idpacotesitens)
        {
            // IdItem is copied from the product once, so setting Produto later does not update it.
            this.IdItem = Produto.ID;
            this.Produto = Produto;
            this.Quantidade = Quantidade;
            this.ValorUnitario = ValorUnitario;
            this.Desconto = Desconto;
            this.IdAgentes = IdAgentes;
            this.IdPacotesItens = idpacotesitens;
        }

        /// <summary>
        /// Desconto is a percentage: 20 off a value of 80 gives 80 - 16 = 64, 0 leaves the value
        /// unchanged and 100 gives 0.
        /// </summary>
        public static double CalculaDesconto(double Valor, double Desconto) {
            return (Valor) - (Valor * (Desconto / 100));
        }
    }

    public class ValoresItensResControl
    {
        public List<ValoresItensRes> GetValoresPacoteData(int id_pacote, DateTime data) {
            DataTable dt = dbValoresItensRes.dbGetValoresPacoteData(id_pacote, data);
            List<ValoresItensRes> lstValoresItensRes = new List<ValoresItensRes>();
            foreach (DataRow dr in dt.Rows)
            {
                lstValoresItensRes.Add(this.ParseSingleRow(dr));
            }
            return lstValoresItensRes;
        }

        /// <summary>
        /// Modelo chooses between the template-quote query and the regular quote query; rows from
        /// either one are parsed the same way.
        /// </summary>
        public List<ValoresItensRes> GetValoresItens(int id, bool Modelo)
        {
            DataTable dt = Modelo == true ?
                dbValoresItensRes.dbGetValoresOrcamentoModelos(id) :
                dbValoresItensRes.dbGetValoresOrcamento(id);

            List<ValoresItensRes> lstValoresItensRes = new List<ValoresItensRes>();
            foreach (DataRow dr in dt.Rows)
            {
                lstValoresItensRes.Add(this.ParseSingleRow(dr));
            }
            return lstValoresItensRes;
        }

        private ValoresItensRes ParseSingleRow(DataRow dr)
        {
            ValoresItensRes obj;
            // A row from a table that has an id_pacotes_itens column puts that id on both the item
            // and the line; rows from other tables get 0 for both.
            if (dr.Table.Columns.Contains("id_pacotes_itens"))
            {
                // Makes one TipoItemControl lookup per row, so a table of n rows costs n type
                // lookups.
                TipoItem TipoItemBind = (TipoItem)new TipoItemControl().getById(Util.Util.ParseInt(dr["id_tipos_itens"]));
                // Quantity is read as a double and rounded with Math.Round's default to-even rule
                // before it is stored as an int, so 2.5 becomes 2 and 3.5 becomes 4.
                obj = new ValoresItensRes(
                        new Item() { ID = Util.Util.ParseInt(dr["id_itens"]), 
                            Descricao = Util.Util.ParseString(dr["descricao"]),
                            DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                            IdFornecedor = Util.Util.ParseInt(dr["id_fornecedor"]),
                            TipoItem = TipoItemBind,
                            IdPacotesItens = Util.Util.ParseInt(dr["id_pacotes_itens"])
                        },
                        int.Parse(Math.Round(Util.Util.ParseDouble(dr["quantidade"]), 0).ToString()),
                        Util.Util.ParseDouble(dr["valor"]),
                        Util.Util.ParseDouble(dr["desconto"]),
                        Util.Util.ParseInt(dr["id_agentes"]),
                        Util.Util.ParseInt(dr["id_pacotes_itens"])
                    );
            }
            else
            {
                TipoItem TipoItemBind = (TipoItem)new TipoItemControl().getById(Util.Util.ParseInt(dr["id_tipos_itens"]));
                obj = new ValoresItensRes(
                        new Item() { ID = Util.Util.ParseInt(dr["id_itens"]),
                            Descricao = Util.Util.ParseString(dr["descricao"]),
                            DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                            IdFornecedor = Util.Util.ParseInt(dr["id_fornecedor"]),
                            TipoItem = TipoItemBind,
                            IdPacotesItens = 0
                        },
                        int.Parse(Math.Round(Util.Util.ParseDouble(dr["quantidade"]), 0).ToString()),
                        Util.Util.ParseDouble(dr["valor"]),
                        Util.Util.ParseDouble(dr["desconto"]),
                        Util.Util.ParseInt(dr["id_agentes"]),
                        0
                    );
            }

            return obj;
        }

    }
}
