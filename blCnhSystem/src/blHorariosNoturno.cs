/*
 * Models a time window, with a start and end DateTime plus user and operator ids, and a
 * ControlMaster subclass that loads every such window from dbHorariosNoturno. GetHorariosNoturno
 * passes the DataTable to the base ParseListDataTable, and the ParseSingleRowDataTable override
 * maps one row to properties. SetTipoBean and SetTipoObjDB give the base class the entity type and
 * database object. The control adds no validation, reactivation checks or delete restrictions.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using Util;


namespace blCnhSystem
{
    public class HorariosNoturno : busMaster
    {

        public int IDHorariosNoturno { get; set; }
        public DateTime DataInicio { get; set; }
        /// <summary>
        /// The four Somente* properties are read-only, current-culture text views of DataInicio and
        /// DataTermino, and GetValues leaves them out.
        /// </summary>
        public string SomenteDataInicio
        {
            get
            {
                return this.DataInicio.ToShortDateString();
            }
        }
        public string SomenteHoraInicio
        {
            get
            {
                return this.DataInicio.ToShortTimeString();
            }
        }
        public DateTime DataTermino { get; set; }
        public string SomenteDataTermino
        {
            get
            {
                return this.DataTermino.ToShortDateString();
            }
        }
        public string SomenteHoraTermino
        {
            get
            {
                return this.DataTermino.ToShortTimeString();
            }
        }
        public int IDUsuarios { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public int IDOperadoresInclusao { get; set; }
        public int IDOperadoresExclusao { get; set; }

        /// <summary>
        /// Ids start at 0, while the DateTime properties keep DateTime.MinValue until set.
        /// </summary>
        public HorariosNoturno()
        {
            this.IDHorariosNoturno = 0;
            this.IDUsuarios = 0;
            this.IDOperadoresInclusao = 0;
            this.IDOperadoresExclusao = 0;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDHorariosNoturno;
        }

        public override void SetPK(int Valor)
        {
            this.IDHorariosNoturno = Valor;
        }

        /// <summary>
        /// Positional order is id, start, end, user id, registration time, then the inclusion and
        /// exclusion operator ids; inserting or reordering shifts every later position.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] {																	
                                this.IDHorariosNoturno, 
								this.DataInicio,
                                this.DataTermino,
                                this.IDUsuarios,
                                this.DataHoraCadastro,
                                this.IDOperadoresInclusao,
                                this.IDOperadoresExclusao
							};
        }
    }

    public class HorariosNoturnoControl : ControlMaster
    {
        public HorariosNoturnoControl()
            : base()
        {

        }

        #region Public Methods

        public List<HorariosNoturno> GetHorariosNoturno()
        {
            return base.ParseListDataTable<HorariosNoturno>(dbHorariosNoturno.dbGetHorariosNoturno());
        }

        /// <summary>
        /// A null row gives null. Each column is read by name through Util.Util parsers, so a row
        /// lacking any of the seven columns throws from the DataRow indexer.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new HorariosNoturno()
                {
                    IDHorariosNoturno = Util.Util.ParseInt(dr["id_horarios_noturno"]),
                    DataInicio = Util.Util.ParseDateTime(dr["data_inicio"]),
                    DataTermino = Util.Util.ParseDateTime(dr["data_termino"]),                    
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                    IDOperadoresExclusao = Util.Util.ParseInt(dr["id_operadores_exclusao"])
                };
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(HorariosNoturno);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbHorariosNoturno();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// No reactivation checks: always an empty list.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces Validacoes with an empty list, discarding earlier messages, so this control
        /// adds none.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Static, so it needs no control instance, and it passes no id or object to
        /// dbHorariosNoturno.dbDelete.
        /// </summary>
        public static void Delete()
        {
            dbHorariosNoturno.dbDelete();
        }

        /// <summary>
        /// Mensagem is always empty, so this always returns true and never blocks a delete.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return Mensagem == String.Empty;
        }

        #endregion
    }
}
