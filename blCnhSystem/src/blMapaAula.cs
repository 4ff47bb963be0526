/*
 * Describes a time slot with dates, hour strings, an instructor, a Tipo and either a discipline or
 * a vehicle, plus a control that only validates it. HorariosMapaAulaControl checks required fields
 * in PopulaValidacoes, has no database object, and its write returns 1 without storing anything.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using Util;

namespace blCnhSystem
{
    public class HorariosMapaAula : busMaster
    {
        [Util.Annotations.IsComparable(false)]
        public DateTime DataInicio { get; set; }
        [Util.Annotations.IsComparable(false)]
        public DateTime DataFim { get; set; }
        public string HoraInicio { get; set; }
        public string HoraFim { get; set; }
        public Disciplinas Disciplina { get; set; }
        public Veiculos Veiculo { get; set; }
        public Colaboradores Instrutor { get; set; }
        public string Tipo { get; set; }
        public List<MapasAlunos> mpAlunos { get; set; }


        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// No key is kept: GetPK always returns 0 and SetPK discards its value, so code keyed on
        /// GetPK cannot tell instances apart.
        /// </summary>
        public override int GetPK()
        {
            return 0;
        }

        public override object[] GetValues()
        {
            throw new NotImplementedException();
        }

        public override void SetPK(int Valor)
        {

        }
    }

    public class HorariosMapaAulaControl : ControlMaster
    {
        #region Public Methods
        public HorariosMapaAulaControl()
            : base()
        {

        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            throw new NotImplementedException();
        }

        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {            
            throw new NotImplementedException();           
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            HorariosMapaAula mpmAula = (HorariosMapaAula)obj;            
            obj.Validacoes = new List<Validacao>();


            // DateTime.MinValue, the value of an unset DateTime, counts as missing.
            if (mpmAula.DataInicio == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DataInicio", "Campo obrigatório"));
            }

            if (mpmAula.DataFim == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DataFim", "Campo obrigatório"));
            }

            // A time shorter than five characters counts as missing: "08:30" passes, "8:30" is
            // flagged. A null HoraInicio or HoraFim throws NullReferenceException instead.
            if (mpmAula.HoraInicio.Length<5)
            {
                obj.Validacoes.Add(new Validacao("HoraInicio", "Campo obrigatório"));
            }

            if (mpmAula.HoraFim.Length<5)
            {
                obj.Validacoes.Add(new Validacao("HoraFim", "Campo obrigatório"));
            }


            // A null instructor and one whose GetPK is 0 are both treated as missing.
            if ((mpmAula.Instrutor == null ? 0 : mpmAula.Instrutor.GetPK()) == 0)
            {
                obj.Validacoes.Add(new Validacao("Instrutor", "Campo obrigatório"));
            }

            // Tipo "T" needs a discipline and "P" a vehicle, both reported under the key
            // "Entidade"; any other Tipo, lower case included, skips this check.
            if (mpmAula.Tipo == "T")
            {
                if ((mpmAula.Disciplina == null ? 0 : mpmAula.Disciplina.GetPK()) == 0)
                {
                    obj.Validacoes.Add(new Validacao("Entidade", "Campo obrigatório"));
                }
            }


            if (mpmAula.Tipo == "P")
            {
                if ((mpmAula.Veiculo == null ? 0 : mpmAula.Veiculo.GetPK() ) == 0)
                {
                    obj.Validacoes.Add(new Validacao("Entidade", "Campo obrigatório"));
                }
            }




        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(blCnhSystem.HorariosMapaAula);
        }

        /// <summary>
        /// Leaves objDB unset; write does not use it.
        /// </summary>
        public override void SetTipoObjDB()
        {            
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Returns 1 without storing obj anywhere.
        /// </summary>
        public override int write(busMaster obj)
        {
            return 1;
        }

        #endregion
    }
}
