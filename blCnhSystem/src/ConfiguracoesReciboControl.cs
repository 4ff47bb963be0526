/*
 * Loads, validates and looks up ConfiguracoesRecibo page layout settings: page size, margins,
 * spacing, items per line, font size, and two text flags. ParseSingleRowDataTable turns one data
 * row into an object, and both the full list and the per-user lookup reuse it. PopulaValidacoes
 * first flags each zero layout value. Only when nothing was flagged does it check that the page
 * still leaves room after margins and gaps.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;



namespace blCnhSystem
{
    #region configurações recibo

    public class ConfiguracoesReciboControl : ControlMaster
    {
        public ConfiguracoesReciboControl()
            : base()
        {

        }


        public List<ConfiguracoesRecibo> GetConfiguracoesRecibo()
        {
            // Converts every row returned by dbGetConfiguracoesRecibo through the base class list
            // helper.
            return ParseListDataTable<ConfiguracoesRecibo>(dbConfiguracoesRecibo.dbGetConfiguracoesRecibo());
        }
       
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null; the per-user lookup below only passes a real row taken from
            // a non-empty table.
            if (dr != null)
            {
                ConfiguracoesRecibo retorno = new ConfiguracoesRecibo();

                // Column names must match what the data layer returns; each value passes through a
                // Util.Util parse helper for its property type.
                retorno.IDConfiguracoesRecibo = Util.Util.ParseInt(dr["id_configuracoes_recibo"]);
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
                retorno.ImprimeCabecalho = Util.Util.ParseString(dr["imprime_cabecalho"]);
                retorno.PapelTimbrado = Util.Util.ParseString(dr["papel_timbrado"]);
                return retorno;

            }
            return null;
        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ConfiguracoesRecibo);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbConfiguracoesRecibo();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>(); ;
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // The list is replaced, not appended to, so errors from an earlier call are dropped
            // before checking again.
            obj.Validacoes = new List<Validacao>();
            ConfiguracoesRecibo objBean = (ConfiguracoesRecibo)obj;
            string msgPadrao = "Deve ser maior que zero";

            #region Validações campos branco
            // A field is flagged when it equals exactly zero; each error names the form control it
            // belongs to and carries the shared message.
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
            // objBean and obj are the same object, so this count sees the errors just added; the
            // layout arithmetic runs only when every field was non-zero.
            if (objBean.Validacoes.Count == 0)
            {
                // Width left after the gaps between items and both side margins. Example: Largura
                // 210, 3 items, gap 5, margins 10 and 10 gives 210 - 2*5 - 10 - 10 = 180, which
                // passes. With one item per line the gap term is zero.
                if (objBean.Largura -
                    (objBean.QtdeItensLinha - 1) * objBean.EspacoHorizontal -
                    objBean.MargemDireita -
                    objBean.MargemEsquerda <= 0)
                {
                    obj.Validacoes.Add(new Validacao("mskLarguraFolha", "Largura incompatível"));
                }

                // Only the top and bottom margins are subtracted; for example 297 - 10 - 10 = 277
                // passes. EspacoVertical is not part of this check.
                if (objBean.Altura -
                    objBean.MargemSuperior -
                    objBean.MargemInferior <= 0)
                {
                    obj.Validacoes.Add(new Validacao("mskAlturaFolha", "Altura incompatível"));
                }
            }
            #endregion

        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // No delete rule applies, so the message stays empty and the method returns true.
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        public ConfiguracoesRecibo dbGetByIDUsuarios(int id_usuarios)
        {
            // When the user has no row, this freshly constructed object is returned instead of
            // null; with several rows only the first is used.
            ConfiguracoesRecibo bean = new ConfiguracoesRecibo();

            DataTable tabela = dbConfiguracoesRecibo.dbGetByIDUsuarios(id_usuarios);
            if (tabela.Rows.Count > 0)
            {
                bean = (ConfiguracoesRecibo)ParseSingleRowDataTable(tabela.Rows[0]);
            }
            return bean;
        }

    }
    #endregion

}
