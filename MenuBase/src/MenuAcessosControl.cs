/*
 * Reads and writes access entries through dbMenuAcessos, for operators or for profiles as chosen
 * once in the constructor. ParseSingleRow turns a row into a MenuAcessos and, when recursive,
 * fetches its children through GetFilhos, which calls ParseSingleRow again, so one call yields a
 * whole subtree. write saves an entry and then brings its stored special permissions in line with
 * the entry's list through MenuPermEspecialControl. DeleteWChildrens removes a subtree, children
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using dbLayer;
using Util;
using System.Data;

namespace MenuBase
{
    public class MenuAcessosControl
    {
        private dbLayer.dbMenuAcessos db;

        /// <summary>
        /// Construtor da camada de interface com o banco de dados
        /// </summary>
        /// <param name="Tipo">O tipo de conexão podendo ser "Operador" ou "Perfil"</param>
        public MenuAcessosControl(String Tipo)
        {
            // The check is case-sensitive, so "operador" is rejected.
            if (Tipo != "Operador" && Tipo != "Perfil")
            {
                throw new ArgumentException("O tipo deve ser operador ou perfil");
            }
            db = new dbLayer.dbMenuAcessos(Tipo);
        }

        /// <summary>
        /// Recupera a lista de menus pelo id de sistema do proprietario
        /// </summary>
        /// <param name="IdProprietario"></param>
        /// <returns></returns>
        public List<MenuAcessos> GetListByIdOperSistema(Int32 IdProprietario)
        {
            // Entries are parsed recursively, so each one has its FILHOS filled. A null or empty
            // result yields an empty list.
            var lstAcesso = new List<MenuAcessos>();
            MenuAcessos ma = new MenuAcessos();

            DataTable dt = db.dbGetListByIdOperSystema(IdProprietario);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ma = ParseSingleRow(dr,true);
                    lstAcesso.Add(ma);
                }
            }

            return lstAcesso;
        }

        public MenuAcessos GetTelaInicial(Int32 IdProprietario)
        {
            // When no row matches, a blank entry with Id 0 is returned instead of null; the two
            // lookups below behave the same way.
            MenuAcessos ma = new MenuAcessos();
            DataTable dt = db.dbGetTelaInicial(IdProprietario);

            if (dt != null && dt.Rows.Count > 0)
            {
                ma = ParseSingleRow(dt.Rows[0],true);
            }
            return ma;
        }

        public MenuAcessos GetByIdOperAndIdMenuProgr(Int32 IdProprietario, Int32 id_menu_programa)
        {
            MenuAcessos ma = new MenuAcessos();
            DataTable dt = db.GetByIdOperAndIdMenuProgr(IdProprietario, id_menu_programa);

            if (dt != null && dt.Rows.Count > 0)
            {
                ma = ParseSingleRow(dt.Rows[0],true);
            }
            return ma;
        }

        public MenuAcessos GetById(Int32 id_menu_acesso)
        {
            MenuAcessos ma = new MenuAcessos();
            DataTable dt = db.GetById(id_menu_acesso);

            if (dt != null && dt.Rows.Count > 0)
            {
                ma = ParseSingleRow(dt.Rows[0],true);
            }
            return ma;
        }

        /// <summary>
        /// Pega os filhos do programa selecionado
        /// </summary>
        /// <param name="IdProprietario"></param>
        /// <param name="id_menu_acessos"></param>
        /// <param name="Recursivo"></param>
        /// <returns></returns>
        public List<MenuAcessos> GetFilhos(Int32 IdProprietario, Int32 id_menu_acessos,Boolean Recursivo=true)
        {
            // With Recursivo false the children come back with empty FILHOS lists; with true each
            // child's subtree is read as well, one query per node.
            var lstMA = new List<MenuAcessos>();

            DataTable dt = new DataTable();

            dt = db.dbGetFilhosListByIdOper(IdProprietario, id_menu_acessos);

            foreach(DataRow dr in dt.Rows){
                lstMA.Add(ParseSingleRow(dr,Recursivo));
            }

            return lstMA;
        }

        public bool TemFilhos(Int32 IdProprietario, Int32 id_menu_acessos)
        {
            // Runs the same children query only to check whether it returns rows.
            var dt = db.dbGetFilhosListByIdOper(IdProprietario, id_menu_acessos);
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// retorna a lista de menus que devem ser sincronizadas.
        /// </summary>
        /// <returns></returns>
        public List<MenuAcessos> GetMenuAcessosSinc()
        {
            List<MenuAcessos> ret = new List<MenuAcessos>();
            DataTable dt = db.dbGetOperadoresAcessosSinc();

           
            foreach (DataRow dr in dt.Rows)
            {
                MenuAcessos objMenuAcessos = new MenuAcessos();
                objMenuAcessos = ParseSingleRow(dr,true);
                ret.Add(objMenuAcessos);
            }

            return ret;
           
        }

        public MenuAcessos ParseSingleRow(DataRow dr, Boolean Recursivo=true)
        {
            MenuAcessos objDB = new MenuAcessos();

            objDB.IdMenuProgramas = Util.Util.ParseInt(dr["ID_MENU_SISTEMAS"]);
            objDB.IdProprietario = Util.Util.ParseInt(dr["id_proprietario"]);
            objDB.INCLUIR = Util.Util.ParseChar(dr["INCLUIR"]);
            objDB.ALTERAR = Util.Util.ParseChar(dr["ALTERAR"]);
            objDB.EXCLUIR = Util.Util.ParseChar(dr["EXCLUIR"]);
            objDB.IMPRIMIR = Util.Util.ParseChar(dr["IMPRIMIR"]);
            // A blank tela_inicial is read as 'N'.
            objDB.TELAINICIAL = Util.Util.ParseChar(dr["tela_inicial"]) == ' ' ? 'N' : Util.Util.ParseChar(dr["tela_inicial"]);
            objDB.Ordem = Util.Util.ParseInt(dr["ORDEM"]);
            objDB.NOMEITEM = Util.Util.ParseString(dr["NOME_ITEM"]);
            objDB.ID_PAI = Util.Util.ParseInt(dr["ID_PAI"]);
            objDB.Id = Util.Util.ParseInt(dr["id_pk"]);
            objDB.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
            objDB.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);
            objDB.Icone = CsLibImag.ImgMngr.ParseImagePNG(dr["imagem"]);
            objDB.FuncaoItem = Util.Util.ParseString(dr["funcao"]);
            objDB.TipoItem = Util.Util.ParseTipoMenu(dr["tipo"]);
            objDB.Parametro = Util.Util.ParseString(dr["parametro"]);
            

            // Recursion stops at entries whose children query returns no rows.
            if (Recursivo)
            {
                objDB.FILHOS = GetFilhos(objDB.IdProprietario, objDB.Id, true);
            }

            return objDB;
          
           
        }

        public Int32 write(MenuAcessos ma)
        {
            Int32 ret = 0;

            // An invalid entry writes nothing and returns 0, leaving the reason in ma.Validacoes.
            if (isValid(ma))
            {
                // dbwrite returns the entry's id, which becomes the owner of its special
                // permissions below.
                ret = db.dbwrite(ma.IdMenuProgramas, ma.IdProprietario, ma.INCLUIR, ma.ALTERAR, ma.EXCLUIR, ma.IMPRIMIR, ma.TELAINICIAL, ma.Ordem, ma.Id, ma.ID_PAI); //escreve no banco

                //Grava no permissões especiais
                MenuPermEspecialControl control = new MenuPermEspecialControl();

                // This loop reads ma.PermissoesEspeciais before Id is updated, so a list assigned
                // to a new entry with Id 0 is the one written.
                foreach (var perEspecial in ma.PermissoesEspeciais)
                {
                    perEspecial.IDMenuPermissao = ret;
                    control.write(perEspecial);
                }

                // Once Id changes, the next read of ma.PermissoesEspeciais reloads from storage.
                // For a new entry, the comparison below therefore uses the rows just written.
                ma.Id = ret;

                //deletar permissoes especiais retiradas na atualização
                var newMA = new MenuAcessos { Id=ma.Id };
                // A new object with the same Id loads what is now stored, and stored keys missing
                // from ma are deleted. Example: stored A, B, C against ma holding A, C gives 3 >
                // 2, so B is deleted. Nothing is deleted unless the stored count is larger.
                if (newMA.PermissoesEspeciais.Count > ma.PermissoesEspeciais.Count)
                {
                    foreach(var itemDB in newMA.PermissoesEspeciais)
                    {
                        if (!ma.PermissoesEspeciais.Any(p => p.Chave == itemDB.Chave))
                        {
                            control.delete(itemDB.IDMenuPermEspecial);
                        }
                    }
                }

            }

            return ret;
        }

        public void delete(Int32 id_menu_acessos)
        {
            db.delete(id_menu_acessos);
        }

        public void DeleteWChildrens(Int32 IdProprietario, Int32 id_menu_acessos)
        {
            // Children are deleted before their parent, depth first, so the parent row goes last.
            foreach (MenuAcessos ma in GetFilhos(IdProprietario, id_menu_acessos, true))
            {
                DeleteWChildrens(ma.IdProprietario, ma.Id);
            }

            delete(id_menu_acessos);
        }

        public Boolean isValid(MenuAcessos obj)
        {
            // Messages are reset on every call; an owner or menu program id of 0 fails validation.
            obj.Validacoes = new List<Validacao>();

            if (obj.IdProprietario == 0 || obj.IdMenuProgramas==0)
            {
                obj.Validacoes.Add(new Validacao(String.Empty, "Problema de sistema"));
            }

            return obj.Validacoes.Count == 0;
        }

        public void AtualizaDtSinc(List<MenuAcessos> lstMa)
        {

            foreach (MenuAcessos ma in lstMa)
            {
                // Issues one update per entry, by Id.
                db.dbAtualizaDtSinc(ma.Id);
            }
        }



    }
}
