/*
 * Configures a paged agent search whose columns, title and extra query all depend on the agent
 * type given to the constructor. The constructor checks the type and stores it, together with the
 * CFC flag, in a private dbAgentes instance. That instance then supplies the table name, key and
 * inactivation field. GetMQueryCustom passes the same type to MontaQueryCustomAgentes, which
 * builds the per-user restriction that is combined through PESQ_NONEAND.
 */
using System;
using ListaPesquisas;
using dbModuloFinanceiro;
using BLBase;
using NorviTro;

using BlModuloFinanceiro.MontaQueryCustom;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqAgentes : IConfigPesqCustom 
    {
        #region vars
        /// <summary>
        /// Created with false. Every table, key and inactivation-field lookup goes through this one
        /// instance, so the constructor's settings reach all of them.
        /// </summary>
        private dbAgentes db = new dbAgentes(false);
        private char TpPess;
        #endregion

        #region construtor
        public ConfigPesqAgentes(char tpPess,bool CFC = false)
        {
            // Six TipoAgente values are accepted. Any other char throws ArgumentException before
            // any field is set.
            if (tpPess != (char)TipoAgente.Aluno && tpPess != (char)TipoAgente.Fornecedor
                && tpPess != (char)TipoAgente.Todos 
                && tpPess != (char)TipoAgente.Funcionario 
                && tpPess != (char)TipoAgente.CFC
                && tpPess != (char)TipoAgente.Meu)
            {
                throw new ArgumentException("O tipo de agentes deve ser C ou F ou T ou Q");
            }
            this.TpPess = tpPess;
            this.db.Cfc = CFC;
            this.db.Tp = tpPess;
        }
        #endregion

        #region imp
        public ControlMaster GetControl()
        {
            return new AgentesControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // There are always four columns, and only labels and the second source field change.
            // Fornecedor gives Nome fantasia, Razão social, CNPJ, Tipo. Aluno gives Nome, Contato,
            // Inscrição, Tipo. Any other type reads contato_razaosocial second.
            CamposDataGrid[] fields = new CamposDataGrid[4];

            fields[0] = new CamposDataGrid(this.TpPess == (char)TipoAgente.Fornecedor ? "Nome fantasia" : "Nome", "nome", "string");

            if (this.TpPess == (char)TipoAgente.Fornecedor)
            {
                fields[1] = new CamposDataGrid("Razão social", "razao_social", "string");
            }
            else if (this.TpPess == (char)TipoAgente.Aluno)
            {
                fields[1] = new CamposDataGrid("Contato", "contato_principal", "string");
            }
            else
            {
                fields[1] = new CamposDataGrid("Razão Social/Contato", "contato_razaosocial", "string");
            }

            fields[2] = new CamposDataGrid(this.TpPess == (char)TipoAgente.Fornecedor ? "CNPJ" : "Inscrição", "CPF_FORMATADO", "string");
            fields[3] = new CamposDataGrid("Tipo", "Tipo_formatado", "string");

            return fields;

        }

        public string GetNomePk()
        {
            return this.db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return this.db.GetTableName();
        }

        public busMaster GetObj()
        {
            return new Agentes();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            if (this.TpPess == (char)TipoAgente.Fornecedor)
            {
                return "Pesquisa de Fornecedores";
            }
            else if (this.TpPess == (char)TipoAgente.Aluno)
            {
                return "Pesquisa de Alunos";
            }
            else if (this.TpPess == (char)TipoAgente.CFC)
            {
                return "Pesquisa de CFC";
            }
            else
            {
                return "Pesquisa de Fornecedores/Alunos";
            }
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.PESQ_NONEAND;
        }

        public IMontaQuery GetMQueryCustom()
        {
            // A new builder is created on each call, carrying the stored type.
            return new MontaQueryCustomAgentes(this.TpPess);
        }

        #endregion
    }
}
