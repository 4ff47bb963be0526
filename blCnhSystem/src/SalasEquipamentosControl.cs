/*
 * Reads room-equipment link rows and turns them into SalasEquipamentos objects, either as lists
 * or, for one room, as the map from Equipamentos to quantity that Salas holds. The single-link
 * lookup returns a blank object instead of null, and SalasControl.write relies on that to choose
 * between update and insert. Validation adds no messages, and deletion is always allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Util;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class SalasEquipamentosControl : ControlMaster
    {
        public SalasEquipamentosControl()
            : base()
        {
        }

        #region Métodos abstratos

        public List<SalasEquipamentos> GetSalasEquipamentos()
        {
            List<SalasEquipamentos> SalasEquipamentoss = new List<SalasEquipamentos>();
            DataTable tabela = dbCnhSystem.dbSalasEquipamentos.dbGetSalasEquipamentos();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                SalasEquipamentos salasEquipamentos = new SalasEquipamentos();
                salasEquipamentos = (SalasEquipamentos)ParseSingleRowDataTable(tabela.Rows[i]);
                SalasEquipamentoss.Add(salasEquipamentos);
            }
            return SalasEquipamentoss;
        }

        /// <summary>
        /// Returns null for a null row; every column is parsed as an int.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                SalasEquipamentos retorno = new SalasEquipamentos();
                retorno.IDSalasEquipamentos = Util.Util.ParseInt(dr["id_salas_equipamentos"]);
                retorno.IDSalas = Util.Util.ParseInt(dr["id_salas"]);
                retorno.IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]);
                retorno.IDEquipamentos = Util.Util.ParseInt(dr["id_equipamentos"]);
                retorno.Quantidade = Util.Util.ParseInt(dr["quantidade"]);
                return retorno;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(SalasEquipamentos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbSalasEquipamentos();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Only resets the list, so no link is ever rejected.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();
        }

        /// <summary>
        /// Always allows deletion, with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        #endregion
        /// <summary>
        /// Takes the first matching row. When none matches, it returns a new object with
        /// IDSalasEquipamentos 0, so callers check the id instead of testing for null.
        /// </summary>
        public SalasEquipamentos GetSalasEquipamentosBySalaEquipamento(int id_salas, int id_equipamentos, int id_usuarios)
        {
            DataTable dt = dbSalasEquipamentos.dbGetSalasEquipamentosBySalaEquipamento(id_salas, id_equipamentos, id_usuarios);

            if (dt.Rows.Count > 0)
            {
                return (SalasEquipamentos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return new SalasEquipamentos();
        }

        /// <summary>
        /// Uses the same parsing loop as GetSalasEquipamentos, limited to one room's rows.
        /// </summary>
        public List<SalasEquipamentos> GetSalasEquipamentosByIdSalas(int id_salas)
        {
            List<SalasEquipamentos> de = new List<SalasEquipamentos>();
            DataTable tabela = dbCnhSystem.dbSalasEquipamentos.dbGetItensByIdSala(id_salas);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                SalasEquipamentos salaEquipamentos = new SalasEquipamentos();
                salaEquipamentos = (SalasEquipamentos)ParseSingleRowDataTable(tabela.Rows[i]);
                de.Add(salaEquipamentos);
            }
            return de;
        }

        /// <summary>
        /// Parses the rows returned by dbGetItensBydId_Tipo_Itens for the given id into a list.
        /// </summary>
        public List<SalasEquipamentos> GetSalasEquipamentosByIdSalasEquipamentos(int id_salas_Equipamentos)
        {
            List<SalasEquipamentos> de = new List<SalasEquipamentos>();
            DataTable tabela = dbCnhSystem.dbSalasEquipamentos.dbGetItensBydId_Tipo_Itens(id_salas_Equipamentos);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                SalasEquipamentos salasEquipamentos = new SalasEquipamentos();
                salasEquipamentos = (SalasEquipamentos)ParseSingleRowDataTable(tabela.Rows[i]);
                de.Add(salasEquipamentos);
            }
            return de;
        }
        /// <summary>
        /// Each link row is parsed, and its equipment is loaded through EquipamentosControl.Get. A
        /// room with three links therefore costs one query for the links plus three for the
        /// equipment. The loaded Equipamentos is the key and the link's Quantidade is the value;
        /// Add throws if two rows produce keys that compare equal.
        /// </summary>
        public Dictionary<Equipamentos, int> GetEquipamentosBySala(int id_sala)
        {
            Dictionary<Equipamentos, int> Equipamentos = new Dictionary<Equipamentos, int>();

            EquipamentosControl ec = new EquipamentosControl();
            DataTable dt = dbSalasEquipamentos.dbGetItensByIdSala(id_sala);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SalasEquipamentos se = (SalasEquipamentos)ParseSingleRowDataTable(dt.Rows[i]);
                Equipamentos e = ec.Get(se.IDEquipamentos);
                Equipamentos.Add(e, se.Quantidade);
            }
            return Equipamentos;
        }
    }
}
