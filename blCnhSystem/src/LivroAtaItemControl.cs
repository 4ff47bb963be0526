/*
 * Loads the LivroAtaItem rows of a given LivroAta and works out the next item number and page
 * values, returning numbers as six-digit zero-padded strings. Item numbering continues from the
 * value stored for the book, or else starts at the book's NumeroInicial, read through
 * LivroAtaControl. The list and single lookups share one row mapper. No validation rules exist
 * here, and deletes are always allowed.
 */
using System;
using System.Collections.Generic;
using dbCnhSystem;
using Util;
using System.Data;
using BLBase;

namespace blCnhSystem
{
    public class LivroAtaItemControl : ControlMaster
    {
        dbLivroAtaItens db = new dbLivroAtaItens();
        public LivroAtaItemControl()
        {
        }
        /// <summary>
        /// Returns an empty list when the book has no items. LivroAtaControl uses this both to fill
        /// Itens and for its capacity check.
        /// </summary>
        public List<LivroAtaItem> GetItensByLivro(int id_livro)
        {

            List<LivroAtaItem> listaLivroAtaItems = new List<LivroAtaItem>();

            DataTable dtReturn = db.dbGetByIdLivro(id_livro);
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                LivroAtaItem objLivroAtaItem = new LivroAtaItem();
                objLivroAtaItem = (LivroAtaItem)ParseSingleRowDataTable(dtReturn.Rows[i]);
                listaLivroAtaItems.Add(objLivroAtaItem);
            }
            return listaLivroAtaItems;
        }

        /// <summary>
        /// Example: a stored value of 41 becomes 42 and then "000042". An empty or "0" value, or no
        /// row at all, falls back to the book's NumeroInicial, and 0 there becomes 1.
        /// </summary>
        public string GetProxNumeroByLivro(int id_livro)
        {
            List<LivroAtaItem> listaLivroAtaItems_________________________________ = new List<LivroAtaItem>();

            int queryNumero = 0;
            bool passou = true;

            DataTable dtReturn = db.dbGetUltimoNumeroIdLivro(id_livro);
            if (dtReturn.Rows.Count > 0)
            {
                // DBNull converts to an empty string, so a NULL result also takes the fallback
                // path.
                if (dtReturn.Rows[0][0].ToString().Length > 0 && dtReturn.Rows[0][0].ToString() != "0")
                {
                    queryNumero = Util.Util.ParseInt(Util.Util.ParseString(dtReturn.Rows[0][0])) + 1;
                    passou = false;
                }
                else
                {
                    passou = true;
                }
            }
            if (passou == true)
            {
                // Fetches the whole LivroAta through the base getById, which also loads its items,
                // only to read NumeroInicial.
                queryNumero = ((LivroAta)new LivroAtaControl().getById(id_livro)).NumeroInicial;
                if (queryNumero == 0)
                {
                    queryNumero = 1;
                }
            }
            // PadLeft never truncates: 1234567 stays seven digits.
            return queryNumero.ToString().PadLeft(6, '0');
        }

        /// <summary>
        /// No row gives 0. A row holding an empty or "0" value gives 1. Any other value is parsed
        /// and returned.
        /// </summary>
        public int GetQuantidadePaginasdoLivro(int id_livro)
        {
            dbLivroAta dbLivroAta = new dbLivroAta();
            
            int queryQuantPaginas = 0;
            
            DataTable dtReturn = dbLivroAta.dbGetQuantidadePaginasdoLivro(id_livro);
            if (dtReturn.Rows.Count > 0)
            {
                if (dtReturn.Rows[0][0].ToString().Length > 0 && dtReturn.Rows[0][0].ToString() != "0")
                {
                    queryQuantPaginas = Util.Util.ParseInt(Util.Util.ParseString(dtReturn.Rows[0][0]));
                }
                else
                {
                    queryQuantPaginas = 1;
                }
            }
            return queryQuantPaginas;
        }

        /// <summary>
        /// Same rules as the page count, but padded: no row gives "000000", an empty or "0" value
        /// gives "000001", and 37 gives "000037".
        /// </summary>
        public string GetProxNumeroPaginaByLivro(int id_livro)
        {
            dbLivroAta dbLivroAta = new dbLivroAta();
            List<LivroAta> listaLivroAtaItems_________________________________ = new List<LivroAta>();
            
            int queryNumeroPagina = 0;
           
            DataTable dtReturn = dbLivroAta.dbGetPaginaInicialByNumero(id_livro);
            if (dtReturn.Rows.Count > 0)
            {
                if (dtReturn.Rows[0][0].ToString().Length > 0 && dtReturn.Rows[0][0].ToString() != "0")
                {
                    queryNumeroPagina = Util.Util.ParseInt(Util.Util.ParseString(dtReturn.Rows[0][0]));
                }
                else
                {
                    queryNumeroPagina = 1;
                }
            }


            
            return queryNumeroPagina.ToString().PadLeft(6, '0');
        }
     

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new LivroAtaItem
                {
                    IDLivrosAtaItens = Util.Util.ParseInt(dr["id_livros_ata_itens"]),
                    IDLivrosAta = Util.Util.ParseInt(dr["id_livros_ata"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    NumeroCertificado = Util.Util.ParseString(dr["numero_certificado"]),
                    TipoCertificado = Util.Util.ParseString(dr["tipo_certificado"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"])
                   
                };
            }
            return null;
        }
        /// <summary>
        /// When nothing matches, an empty item with IDLivrosAtaItens 0 is returned instead of null,
        /// so callers test the key.
        /// </summary>
        public LivroAtaItem GetByIdLivroAtaNumeroCertificado(int id_livro_ata, string numero_certificado)
        {
            DataTable dtReturn = this.db.dbGetByIdLivroNumeroCertificado(id_livro_ata, numero_certificado);
            if (dtReturn.Rows.Count > 0)
            {
                return (LivroAtaItem)ParseSingleRowDataTable(dtReturn.Rows[0]);
            }
            else
            {
                return new LivroAtaItem();
            }
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(LivroAtaItem);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbLivroAtaItens();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// No rules: nothing is added to Validacoes.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
           
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            // Item deletion is never refused.
            return true;
        }
    }
}
