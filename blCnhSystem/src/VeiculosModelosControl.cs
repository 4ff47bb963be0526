/*
 * Loads vehicle models from the database as VeiculosModelos objects and checks them before they
 * are saved or deleted. Each DataTable row is turned into an object by ParseSingleRowDataTable,
 * which all three list and lookup methods share. PopulaValidacoes calls GetByDescricao to reject a
 * description already used by another record. isValidDelete asks VeiculosControl whether any
 * vehicle still uses the model. The ControlMaster hooks SetTipoBean and SetTipoObjDB give the base
 * class its bean type and its own database object.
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
    public class VeiculosModelosControl : ControlMaster
    {
        /// <summary>
        /// Used only by GetByDescricao, which is an instance call. The list methods call static
        /// members on the type instead, and objDB is a separate instance that SetTipoObjDB creates.
        /// </summary>
        private dbCnhSystem.dbVeiculosModelos db = new dbCnhSystem.dbVeiculosModelos();
        public VeiculosModelosControl()
        {
        }

        /// <summary>
        /// Returns every model, one object per row, in the order the query gives them.
        /// </summary>
        public List<VeiculosModelos> GetVeiculosModelos()
        {
            List<VeiculosModelos> tab = new List<VeiculosModelos>();
            DataTable dt = dbCnhSystem.dbVeiculosModelos.dbGetVeiculosModelos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosModelos aux2 = new VeiculosModelos();
                aux2 = (VeiculosModelos)ParseSingleRowDataTable(dt.Rows[i]);
                tab.Add(aux2);
            }
            return tab;
        }

        /// <summary>
        /// Returns the first matching row as an object. If nothing matches, it returns a freshly
        /// constructed VeiculosModelos, and PopulaValidacoes treats its ID of 0 as "no match".
        /// </summary>
        public VeiculosModelos GetByDescricao(String descricao)
        {
            VeiculosModelos boTmpVeiculosModelos = new VeiculosModelos();

            //busca informações no banco atraves da descrição
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                boTmpVeiculosModelos = (VeiculosModelos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return boTmpVeiculosModelos;
        }

        /// <summary>
        /// Same row-to-object loop as GetVeiculosModelos, limited to models whose manufacturer id
        /// equals idFabricantes.
        /// </summary>
        public List<VeiculosModelos> GetVeiculosModelosByFabricantes(int idFabricantes)
        {
            List<VeiculosModelos> tab = new List<VeiculosModelos>();
            DataTable dt = dbCnhSystem.dbVeiculosModelos.dbGetByIDVeiculosFabricantes(idFabricantes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosModelos aux2 = new VeiculosModelos();
                aux2 = (VeiculosModelos)ParseSingleRowDataTable(dt.Rows[i]);
                tab.Add(aux2);
            }
            return tab;
        }

        //função para converter uma linha do dataSet em um objeto
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null. The loops above only pass real rows, so their lists never
            // hold null.
            if (dr != null)
            {
                VeiculosModelos boTmp =
                new VeiculosModelos
                {
                    IDVeiculosModelos = Util.Util.ParseInt(dr["id_veiculos_modelos"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    IDVeiculosFabricantes = Util.Util.ParseInt(dr["id_veiculos_fabricantes"]),
                    IDVeiculosSegmentos = Util.Util.ParseInt(dr["id_veiculos_segmentos"]),
                    IDVeiculosSubsegmentos = Util.Util.ParseInt(dr["id_veiculos_subsegmentos"]),
                    IDVeiculosGrupos = Util.Util.ParseInt(dr["id_veiculos_grupos"])
                };
                return boTmp;
            }
            return null;
        }
        //define que a classe bean é VeiculosModelo
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosModelos);
        }

        //define que esta classe acessa informações de VeiculosModelos no BD
        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbVeiculosModelos();
        }

        #region TEMPORARY
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This entity defines no reactivation checks.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Replaces obj.Validacoes on each call, so errors from an earlier run do not pile up. The
        /// cast assumes obj is a VeiculosModelos.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            VeiculosModelos objVeiculosModelos = (VeiculosModelos)obj;

            string msgErro = "Campo obrigatório";
            if (string.IsNullOrEmpty(objVeiculosModelos.Descricao))
                obj.Validacoes.Add(new Validacao("Descricao", msgErro));
            else
            {
                var descricao = GetByDescricao(objVeiculosModelos.Descricao);
                var descricaoId = descricao.IDVeiculosModelos;
                // Say "Gol" is stored under id 7. A new record (PK 0) named "Gol" gets the
                // duplicate error, while editing record 7 and keeping "Gol" does not, because the
                // match is itself.
                if (descricaoId != 0 && obj.GetPK() != descricaoId)
                {
                    obj.Validacoes.Add(new Validacao("Descricao", "Modelo já cadastrado"));
                }
            }

            // Manufacturer and segment are required as non-zero ids. Subsegment and group are not
            // checked.
            if (objVeiculosModelos.IDVeiculosFabricantes == 0)
                obj.Validacoes.Add(new Validacao("fabricante", msgErro));

            if (objVeiculosModelos.IDVeiculosSegmentos == 0)
                obj.Validacoes.Add(new Validacao("segmento", msgErro));
        }
        /// <summary>
        /// Deletion is refused while any vehicle references this model's PK. The result is true
        /// only when Mensagem stays empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            //bloqueando as exclusões por integridade
            var lista = new VeiculosControl("").GetVeiculosByIdVeiculosModelos(obj.GetPK());                            

            if (lista.Count > 0)
            {
                Mensagem = "Impossível excluir, esse modelo está sendo utilizado";
            }

            return Mensagem == string.Empty;
        }
        #endregion
    }
}
