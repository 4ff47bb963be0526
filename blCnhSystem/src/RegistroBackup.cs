/*
 * Records a backup file name and date as a busMaster keyed by IDRegistroBackup. GetValues returns
 * the id, NomeArquivo and DataBackup in that order.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class RegistroBackup : busMaster
    {

        public int IDRegistroBackup { get; set; }
      
        public string NomeArquivo { get; set; }
      
        public DateTime DataBackup { get; set; }
      
       


        /// <summary>
        /// DataBackup is not set here, so a new record carries DateTime.MinValue until a value is
        /// assigned or parsed.
        /// </summary>
        public RegistroBackup() : base()
        {
            IDRegistroBackup = 0;
            NomeArquivo = "";
          
        }

        public string getNomeClasse()
        {
            return "RegistroBackup";
        }

        #region buisMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDRegistroBackup;
        }

        public override void SetPK(int Valor)
        {
            IDRegistroBackup= Valor;
        }

        public override object[] GetValues()
        {
            object[] oRetorno ={
                    IDRegistroBackup,
                    NomeArquivo,
                    DataBackup,

                };
            return oRetorno;
        }

        #endregion
     }
}
