/*
 * Loads, validates and looks up ConfiguracoesValeAula page layout settings: page size, margins,
 * spacing, items per line, font size, a tipo character and a header flag. ParseSingleRowDataTable
 * converts one data row and is shared by the list, per-user and per-user-and-type lookups.
 * PopulaValidacoes flags zero layout values first. Only if none were found does it check that
 * width and height still leave room; the height check also counts the vertical gap.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;



namespace blCnhSystem
{
    #region configurações Vale Aula

    public class ConfiguracoesValeAulaControl : ControlMaster
    {
        public ConfiguracoesValeAulaControl()
            : base()
        {

        }


        public List<ConfiguracoesValeAula> GetConfiguracoesValeAula()
        {
            return ParseListDataTable<ConfiguracoesValeAula>(dbConfiguracoesValeAula.dbGetConfiguracoesValeAula());
        }
       
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null; the lookups below only pass rows taken from a non-empty
            // table.
            if (dr != null)
            {
                ConfiguracoesValeAula retorno = new ConfiguracoesValeAula();

                retorno.IDConfiguracoesValeAula = Util.Util.ParseInt(dr["id_configuracoes_vale_aula"]);
                retorno.MargemSuperior = Util.Util.ParseFloat(dr["margem_superior"]);
                retorno.MargemInferior = Util.Util.ParseFloat(dr["margem_inferior"]);
                retorno.MargemDireita = Util.Util.ParseFloat(dr["margem_direita"]);
                retorno.MargemEsquerda = Util.Util.ParseFloat(dr["margem_esquerda"]);
                retorno.QtdeItensLinha = Util.Util.ParseInt(dr["qtde_itens_linha"]);
                retorno.EspacoHorizontal = Util.Util.ParseFloat(dr["espaco_horizontal"]);
                retorno.EspacoVertical = Util.Util.ParseFloat(dr["espaco_vertical"]);
                retorno.Largura = Util.Util.ParseFloat(dr["largura"]);
                retorno.Altura = Util.Util.ParseFloat(dr["altura"]);
                retorno.TamanhoFonte = Util.Util.ParseInt(dr["tamanho_fonte"]);
                retorno.IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]);
                // tipo is read as a single character, the same kind of value dbGetByIDUsuariosTipo
                // filters on.
                retorno.TpValeAula = Util.Util.ParseChar(dr["tipo"]);
                retorno.ImprimeCabecalho = Util.Util.ParseString(dr["imprime_cabecalho"]);

                return retorno;

            }
            return null;
        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ConfiguracoesValeAula);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbConfiguracoesValeAula();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>(); ;
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // Replacing the list discards errors from any earlier call before the checks run
            // again.
            obj.Validacoes = new List<Validacao>();
            ConfiguracoesValeAula objBean = (ConfiguracoesValeAula)obj;
            string msgPadrao = "Deve ser maior que zero";

            #region Validações campos branco
            // Each exactly-zero field adds one error tied to its form control name, with the
            // shared message.
            if (objBean.Largura == 0)
            {
                obj.Validacoes.Add(new Validacao("mskLarguraFolha", msgPadrao));
            }
            if (objBean.Altura == 0)
            {
                obj.Validacoes.Add(new Validacao("mskAlturaFolha", msgPadrao));
            }
            if (objBean.EspacoHorizontal == 0)
            {
                obj.Validacoes.Add(new Validacao("mskEspacoHorizontal", msgPadrao));
            }
            if (objBean.EspacoVertical == 0)
            {
                obj.Validacoes.Add(new Validacao("mskEspacoVertical", msgPadrao));
            }
            if (objBean.MargemDireita == 0)
            {
                obj.Validacoes.Add(new Validacao("txtDireita", msgPadrao));
            }
            if (objBean.MargemEsquerda == 0)
            {
                obj.Validacoes.Add(new Validacao("txtEsquerda", msgPadrao));
            }
            if (objBean.MargemInferior == 0)
            {
                obj.Validacoes.Add(new Validacao("txtBot", msgPadrao));
            }
            if (objBean.MargemSuperior == 0)
            {
                obj.Validacoes.Add(new Validacao("txtTop", msgPadrao));
            }
            if (objBean.QtdeItensLinha == 0)
            {
                obj.Validacoes.Add(new Validacao("mskItensLinha", msgPadrao));
            }
            #endregion

            #region Validações campos incompatíveis
            // Same object as obj, so this sees the errors just added; the arithmetic runs only
            // when all fields are non-zero.
            if (objBean.Validacoes.Count == 0)
            {
                // Example: Largura 210, 3 items per line, gap 5, margins 10 and 10 gives 210 - 10
                // - 10 - 10 = 180, which passes. With 1 item the gap term drops out.
                if (objBean.Largura -
                    (objBean.QtdeItensLinha - 1) * objBean.EspacoHorizontal -
                    objBean.MargemDireita -
                    objBean.MargemEsquerda <= 0)
                {
                    obj.Validacoes.Add(new Validacao("mskLarguraFolha", "Largura incompatível"));
                }

                // Unlike the ConfiguracoesRecibo rule, one vertical gap is subtracted too: Altura
                // 297, margins 10 and 10, gap 5 gives 272, which passes.
                if (objBean.Altura -
                    objBean.MargemSuperior -
                    objBean.MargemInferior -
                    objBean.EspacoVertical <= 0)
                {
                    obj.Validacoes.Add(new Validacao("mskAlturaFolha", "Altura incompatível"));
                }
            }
            #endregion

        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is never set, so this always returns true.
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        public ConfiguracoesValeAula dbGetByIDUsuarios(int id_usuarios)
        {
            // Returned unchanged when the user has no row; otherwise only the first row is parsed.
            ConfiguracoesValeAula bean = new ConfiguracoesValeAula();

            DataTable tabela = dbConfiguracoesValeAula.dbGetByIDUsuarios(id_usuarios);
            if (tabela.Rows.Count > 0)
            {
                bean = (ConfiguracoesValeAula)ParseSingleRowDataTable(tabela.Rows[0]);
            }
            return bean;
        }

        public ConfiguracoesValeAula dbGetByIDUsuariosTipo(int id_usuarios, char Tipo)
        {
            // Same as dbGetByIDUsuarios but narrowed by Tipo. With several matches only the first
            // is used, and with none the default object comes back.
            ConfiguracoesValeAula bean = new ConfiguracoesValeAula();

            DataTable tabela = dbConfiguracoesValeAula.dbGetByIDUsuariosTipo(id_usuarios, Tipo);
            if (tabela.Rows.Count > 0)
            {
                bean = (ConfiguracoesValeAula)ParseSingleRowDataTable(tabela.Rows[0]);
            }
            return bean;
        }
    }
    #endregion

}
