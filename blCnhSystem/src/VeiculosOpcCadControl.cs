/*
 * Reads the catalogue of vehicle optionals into VeiculosOpcCad objects and validates them. Rows
 * become objects through ParseSingleRowDataTable. PopulaValidacoes uses GetByDescricao to catch a
 * description that is already taken. isValidDelete blocks removal while VeiculosOpcionaisControl
 * finds vehicles linked to the optional.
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
    public class VeiculosOpcCadControl : ControlMaster
    {
        /// <summary>
        /// Instance used by GetByDescricao. The full listing goes through a static method instead.
        /// </summary>
        private dbCnhSystem.dbVeiculosOpcCad db = new dbCnhSystem.dbVeiculosOpcCad();
        public VeiculosOpcCadControl()
        {
        }

        public List<VeiculosOpcCad> GetVeiculosOpcCad()
        {
            List<VeiculosOpcCad> tab = new List<VeiculosOpcCad>();
            DataTable dt = dbCnhSystem.dbVeiculosOpcCad.dbGetVeiculosOpcCad();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosOpcCad aux2 = new VeiculosOpcCad();
                aux2 = (VeiculosOpcCad)ParseSingleRowDataTable(dt.Rows[i]);
                tab.Add(aux2);
            }
            return tab;
        }

        /// <summary>
        /// When no row matches, the returned object is the default one from the constructor: ID 0
        /// and an empty description.
        /// </summary>
        public VeiculosOpcCad GetByDescricao(String descricao)
        {
            VeiculosOpcCad boTmpVeiculosOpcCad = new VeiculosOpcCad();

            //busca informações no banco atraves da descrição
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                boTmpVeiculosOpcCad = (VeiculosOpcCad)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return boTmpVeiculosOpcCad;
        }

        //função para converter uma linha do dataSet em um objeto
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosOpcCad boTmp =
                new VeiculosOpcCad
                {
                    IDOpcionaisVeiculos = Util.Util.ParseInt(dr["id_veiculos_opcionais_cadastro"]),
                    Descricao = Util.Util.ParseString(dr["descricao"])
                };
                return boTmp;
            }
            return null;
        }
        //define que a classe bean é VeiculosOpcCad
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosOpcCad);
        }

        //define que esta classe acessa informações de VeiculosOpcCad no BD
        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbVeiculosOpcCad();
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
        /// An empty or null description gives the required-field error, and the duplicate lookup is
        /// skipped. Otherwise a match on another id (match id non-zero and different from obj's PK)
        /// adds "Opcional já cadastrado".
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            VeiculosOpcCad objVeiculosOpcCad = (VeiculosOpcCad)obj;

            string msgErro = "Campo obrigatório";
            if (string.IsNullOrEmpty(objVeiculosOpcCad.Descricao))
                obj.Validacoes.Add(new Validacao("Descricao", msgErro));
            else
            {
                var descricao = GetByDescricao(objVeiculosOpcCad.Descricao);
                var descricaoId = descricao.IDOpcionaisVeiculos;
                if (descricaoId != 0 && obj.GetPK() != descricaoId)
                {
                    obj.Validacoes.Add(new Validacao("Descricao", "Opcional já cadastrado"));
                }
            }
        }
        /// <summary>
        /// Blocks deletion while any vehicle-optional link points at this catalogue entry's PK.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            //bloqueando as exclusões por integridade
            var lista = new VeiculosOpcionaisControl().GetVeiculosOpcionaisById_veiculosOpCad(obj.GetPK());

            if (lista.Count > 0)
            {
                Mensagem = "Impossível excluir, esse opcional está sendo utilizado";
            }

            return Mensagem == string.Empty;
        }
        #endregion
    }
}
