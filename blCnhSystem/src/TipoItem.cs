/*
 * Entity keyed by an integer ID that fills in the key, description and value hooks of the
 * Regulamentavel base. GetPK and SetPK read and write ID. GetDescription and ToString both return
 * Descricao. GetValues packs ID, Descricao and DescricaoRegulamentada in that order and leaves out
 * the registration timestamp and the Regulamentado flag.
 */
using System;
using Util.Annotations;
using BLBase;
using Dialogos;

namespace blCnhSystem
{
    public class TipoItem : Regulamentavel
    {
        /// <summary>
        /// Both strings start empty, so ToString and GetDescription return "" rather than null
        /// until they are set.
        /// </summary>
        public TipoItem()
        {
            Descricao = string.Empty;
            DescricaoRegulamentada = string.Empty;
        }
        
        public int ID { get; set; }
        public string Descricao { get; set; }
        [IsComparable(false)]
        public DateTime Data_hora_cadastro { get; set; }
        public string DescricaoRegulamentada { get; set; }

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return ID;
        }

        public override object[] GetValues()
        {
            return new object[] { ID, Descricao, DescricaoRegulamentada };
        }

        public override void SetPK(int Valor)
        {
            ID = Valor;
        }

        public override string ToString()
        {
            return Descricao;
        }

        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

        [IsComparable(false)]
        public override bool Regulamentado {get; set;}


    }
}
