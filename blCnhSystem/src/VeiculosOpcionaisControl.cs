/*
 * Loads vehicle-optional links into VeiculosOpcionais objects, either all of them, by catalogue
 * entry or by vehicle. Every query result goes through ParseSingleRowDataTable.
 * VeiculosOpcCadControl.isValidDelete calls GetVeiculosOpcionaisById_veiculosOpCad to check
 * whether a catalogue optional is still in use. Validation and delete checks here accept
 * everything.
 */
using BLBase;
using Dialogos;
using MenuBase;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Windows.Forms;
using Util;

namespace blCnhSystem
{
    public class VeiculosOpcionaisControl : ControlMaster
    {
        public VeiculosOpcionaisControl()
        {
        }

        public List<VeiculosOpcionais> GetVeiculosOpcionais()
        {
            List<VeiculosOpcionais> tab = new List<VeiculosOpcionais>();
            //busca informações dos opcionais do banco
            DataTable dt = dbCnhSystem.dbVeiculosOpcionais.dbGetVeiculosOpcionais();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosOpcionais aux2 = new VeiculosOpcionais();
                aux2 = (VeiculosOpcionais)ParseSingleRowDataTable(dt.Rows[i]);
                tab.Add(aux2);
            }
            return tab;
        }

        /// <summary>
        /// True when the query returns at least one row for this vehicle and optional pair. Row
        /// contents are not parsed.
        /// </summary>
        public bool ExisteOpcionalVeiculo(int idVeiculo, int idOpc)
        {
            return dbCnhSystem.dbVeiculosOpcionais.dbExisteOpcionalVeiculo(idVeiculo, idOpc).Rows.Count > 0;
        }

        /// <summary>
        /// All links that point at a given catalogue optional. An empty list means nothing uses it.
        /// </summary>
        public List<VeiculosOpcionais> GetVeiculosOpcionaisById_veiculosOpCad(int id_veiculos_opcad)
        {
            List<VeiculosOpcionais> tabl = new List<VeiculosOpcionais>();
            //busca informações dos opcionais do banco
            DataTable dt = dbCnhSystem.dbVeiculosOpcionais.dbGetVeiculosOpcionaisByIdVeiculosOpcCad(id_veiculos_opcad);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosOpcionais aux2 = new VeiculosOpcionais();
                aux2 = (VeiculosOpcionais)ParseSingleRowDataTable(dt.Rows[i]);
                tabl.Add(aux2);
            }
            return tabl;
        }
        /// <summary>
        /// All optionals attached to one vehicle.
        /// </summary>
        public List<VeiculosOpcionais> GetByIdVeiculos(int idVeiculo)
        {
            List<VeiculosOpcionais> tabl = new List<VeiculosOpcionais>();
            //busca informações dos opcionais do banco
            DataTable dt = dbCnhSystem.dbVeiculosOpcionais.dbGetByIDVeiculos(idVeiculo);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosOpcionais aux2 = new VeiculosOpcionais();
                aux2 = (VeiculosOpcionais)ParseSingleRowDataTable(dt.Rows[i]);
                tabl.Add(aux2);
            }
            return tabl;
        }

        //função para converter uma linha do dataSet em um objeto
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Only the three id columns are mapped. Regulamentado is not read from the row, so
                // it keeps the char default.
                VeiculosOpcionais boTmp =
                new VeiculosOpcionais
                {
                    IDVeiculosOpcionais = Util.Util.ParseInt(dr["id_veiculos_opcionais"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDVeiculosOpcionaisCadastro = Util.Util.ParseInt(dr["id_veiculos_opcionais_cadastro"])
                };
                return boTmp;
            }
            return null;
        }
        //define que a classe bean é VeiculosOpcionais
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosOpcionais);
        }

        //define que esta classe acessa informações de VeiculosOpcionais no BD
        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbVeiculosOpcionais();
        }

        #region TEMPORARY
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Only resets the list, so no validation error is ever raised for this entity.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }
        /// <summary>
        /// Always returns true with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
        #endregion
    }
}
