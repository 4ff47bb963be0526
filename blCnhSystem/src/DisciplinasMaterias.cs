/*
 * Holds one link between a disciplina and a matéria together with its CargaHoraria, as a busMaster
 * entity. GetPK and SetPK read and write IDDisciplinasMaterias, and GetValues hands out all four
 * fields in a fixed order.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class DisciplinasMaterias : busMaster
    {

        public int IDDisciplinasMaterias { get; set; }
      
        public int IDDisciplinas { get; set; }
      
        public int IDMaterias { get; set; }
      
        public int CargaHoraria { get; set; }
      
        
        
        public DisciplinasMaterias() : base()
        {
            IDDisciplinasMaterias = 0;
            IDDisciplinas = 0;
            IDMaterias = 0;
            CargaHoraria = 0;
          
        }

        #region buisMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDDisciplinasMaterias;
        }

        public override void SetPK(int Valor)
        {
            IDDisciplinasMaterias= Valor;
        }

        /// <summary>
        /// The array order is IDDisciplinasMaterias, IDDisciplinas, IDMaterias, CargaHoraria.
        /// Moving a field changes its position for every reader of this array.
        /// </summary>
        public override object[] GetValues()
        {
            object[] oRetorno ={
                    IDDisciplinasMaterias,
                    IDDisciplinas,
                    IDMaterias,
                    CargaHoraria,

                };
            return oRetorno;
        }

        #endregion
    }
}
