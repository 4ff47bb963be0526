/*
 * Holds one service: its description, workload values, flags stored as strings, a regulated flag
 * and two child lists loaded on demand. CategoriasDoServico and ItensDoServico query their
 * controls the first time they are read while null, then keep the result for later reads.
 * ServicosControl.write saves both lists after the service row.
 */
using System.Collections.Generic;
using Util;
using BLBase;

namespace blCnhSystem
{
    /// <summary>
    /// Contém as informações e propriedades dos Serviços ofertados pela companhia
    /// </summary>
    public class Servicos : Regulamentavel
    {
        /// <summary>
        /// Cache for CategoriasDoServico; null means it has not been loaded or set yet.
        /// </summary>
        private List<ServicosCategorias> _servicoscategorias;
        private List<ServicosItens> _itensservico;

        #region Gets e Sets
        public int IDServicos { get; set; }
        public string Descricao { get; set; }
        public string DescricaoRegulamentada { get; set; }
        public override bool Regulamentado
        {
            get;
            set;
        }
        [Util.Annotations.IsComparable(false)]
        public List<ServicosCategorias> CategoriasDoServico
        {
            // Loads by the current key on the first read. A read made before IDServicos is set
            // loads the rows for key 0 and keeps them until the setter replaces the list.
            get
            {
                if (_servicoscategorias == null)
                {
                    _servicoscategorias = (new ServicosCategoriasControl()).GetServicosCategoriasByIdServico(this.GetPK());
                }
                return _servicoscategorias;
            }
            set
            {
                IDServicos = this.GetPK();
                _servicoscategorias = value;
            }
        }

        [Util.Annotations.IsComparable(false)]
        public List<ServicosItens> ItensDoServico
        {
            // Follows the same load-once rule as CategoriasDoServico, using ServicosItensControl.
            get
            {
                if (_itensservico == null)
                {
                    _itensservico = (new ServicosItensControl()).GetServicosItensByIdServico(this.GetPK());
                }
                return _itensservico;
            }
            set
            {
                IDServicos = this.GetPK();
                _itensservico = value;
            }
        }

        public string EmiteCertificado { get; set; }

        public double CargaHorariaPratica { get; set; }
        public double CargaHorariaTeorica { get; set; }
        public int IDModelo { get; set; }
        public string EmiteContrato { get; set; }

        #endregion

        #region Construtor
        // Inicialização do objeto.
        public Servicos()
        {
            // Atributos do próprio objeto.
            IDServicos = 0;
            Descricao = "";
            Regulamentado = false;
            // EmiteCertificado and EmiteContrato start as "N", and ServicosControl reads them back
            // as plain strings.
            EmiteCertificado = "N";
            DescricaoRegulamentada = string.Empty;
            IDModelo = 0;
            EmiteContrato = "N";
        }
        #endregion

        #region busMaster Members

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return this.IDServicos;
        }

        public override void SetPK(int Valor)
        {
            this.IDServicos = Valor;
        }

        /// <summary>
        /// Regulamentado goes in as a bool here, while ServicosControl reads it back by comparing
        /// the column's char with 'S'.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
			{IDServicos, 
			Descricao, 
			Regulamentado, 
			EmiteCertificado, 
			CargaHorariaPratica, 
			CargaHorariaTeorica,
			DescricaoRegulamentada,
            IDModelo,
            EmiteContrato};
        }

        #endregion

        public override string ToString()
        {
            return Descricao;
        }

        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

    }
}
