using System;
using BLBase;
using Serializacao;

namespace blCnhSystem
{
    /// <summary>
    /// A regulated job role. It can exist once per user. IDUsuarios 0 marks the generic template
    /// rows.
    /// </summary>
    [Serializable()]
    [SerializationEngineAttr(SerializationType.XmlSerializationEngine, res.dataStringServer), SerializationEngineAttr(typeof(XmlSerializationEngine))]
    public class Funcoes : Regulamentavel
    {
        public int IDFuncoes { get; set; }
        public int IDUsuarios { get; set; }
        public string Descricao { get; set; }
        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return IDFuncoes;
        }

        public override void SetPK(int Valor)
        {
            IDFuncoes = Valor;
        }

        /// <summary>
        /// The values cover only IDFuncoes, IDUsuarios and Descricao. Regulamentado and
        /// DescricaoRegulamentada are not part of this array.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] {IDFuncoes, IDUsuarios, Descricao};
        }
        public override string FieldRegName
        {
            get { return "regulamentado_formatado"; }
        }

        public override bool Regulamentado
        {
            get;
            set;
        }

        public string DescricaoRegulamentada { get; set; }
    }
}
