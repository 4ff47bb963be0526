/*
 * Holds one vehicle model: a description plus keys to its manufacturer, segment, subsegment and
 * group. VeiculosFabricantesControl looks up models by IDVeiculosFabricantes before deleting a
 * manufacturer. All keys start at zero and the description starts empty. GetValues returns the six
 * fields in declaration order.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosModelos : busMaster
    {
        public int IDVeiculosModelos { get; set; }
        public string Descricao { get; set; }
        public int IDVeiculosFabricantes { get; set; }
        public int IDVeiculosSegmentos { get; set; }
        public int IDVeiculosSubsegmentos { get; set; }
        public int IDVeiculosGrupos { get; set; }

        public VeiculosModelos()
        {
            this.IDVeiculosModelos = 0;
            this.Descricao = "";
            this.IDVeiculosFabricantes = 0;
            this.IDVeiculosSegmentos = 0;
            this.IDVeiculosSubsegmentos = 0;
            this.IDVeiculosGrupos = 0;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosModelos;
        }

        /// <summary>
        /// The parameter Valor becomes the model's key.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosModelos = Valor;
        }

        public override object[] GetValues()
        {
            return new object[6] { IDVeiculosModelos, Descricao, IDVeiculosFabricantes, IDVeiculosSegmentos, IDVeiculosSubsegmentos, IDVeiculosGrupos };
        }
    }
}
