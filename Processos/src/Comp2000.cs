/*
 * Carries the certificate data that dlgComplemento2000Control collects: certificate type, book and
 * page numbers, issue date, instructor and director codes, and the certificate number. It also has
 * candidate, CFC and branch fields, which that controller does not assign.
 */
using blCnhSystem.OperacoesXML;
using BLBase;
using System;

namespace Processos
{
    public class Comp2000 : busMaster
    {
        #region Propriedades

        public TipoCertificado? TipoCertificado { get; set; }
        public string NumLivro { get; set; }
        public string NumFolha { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so it stays DateTime.MinValue unless a date is set.
        /// </summary>
        public DateTime DtEmissao { get; set; }
        public string CodInstrutor { get; set; }
        public string CodDirEnsino { get; set; }
        public string NumeroCerficicado { get; set; }
        public string NumeroCandidato { get; set; }
        public string CodCFC { get; set; }
        public string FilialCFC { get; set; }

        #endregion

        #region Métodos

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return 0;
        }

        /// <summary>
        /// The order here differs from the declarations: NumeroCandidato and CodCFC come before
        /// NumeroCerficicado, and FilialCFC comes last.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { this.TipoCertificado, this.NumLivro, this.NumFolha, this.DtEmissao, this.CodInstrutor, this.CodDirEnsino, this.NumeroCandidato, this.CodCFC, this.NumeroCerficicado, this.FilialCFC };
        }

        public override void SetPK(int Valor)
        {

        }

        #endregion
    }
}
