/*
 * Holds a receipt: the student id, a description, the amount, the generation time and the origin
 * record, given by IDOrigem with ChaveOrigem as its key. The constructor sets zeros, empty strings
 * and DateTime.MinValue. GetValues hands out the fields in a fixed order starting with IDRecibo,
 * which is also the key used by GetPK and SetPK.
 */
using System;
using BLBase;

namespace blCnhSystem
{
   public class Recibo : busMaster
   {
      public int IDRecibo { get; set; }
      public int IDAluno { get; set; }
      public string Descricao { get; set; }
      public double Valor { get; set; }
      public DateTime DataHoraGeracao { get; set; }
      public int IDOrigem { get; set; }
      public string ChaveOrigem { get; set; }

      public Recibo()
      {
         IDRecibo = 0;
         IDAluno = 0;
         Descricao = "";
         Valor = 0;
         DataHoraGeracao = DateTime.MinValue;
         IDOrigem = 0;
         ChaveOrigem = "";
      }

      /// <summary>
      /// Returns the fixed text "Recibo", whatever the instance holds.
      /// </summary>
      public string getNomeClasse()
      {
         return "Recibo";
      }

      public override string GetDescription()
      {
         throw new NotImplementedException();
      }

      public override int GetPK()
      {
         return IDRecibo;
      }

      public override void SetPK(int Valor)
      {
         IDRecibo = Valor;
      }

      /// <summary>
      /// The order here is fixed: key, student, description, value, generation time, origin id,
      /// origin key.
      /// </summary>
      public override object[] GetValues()
      {
         return new object[] {
                            IDRecibo
                          , IDAluno
                          , Descricao
                          , Valor
                          , DataHoraGeracao
                          , IDOrigem
                          , ChaveOrigem
                          };
      }
   }
}
