/*
 * Fetches one search result by process id and type through dbCnhSystem.dbPesqEmissaoCertificado
 * and maps its columns into PesqEmissaoCerticado. GetByIdTp runs the query and then the row
 * parser. SetTipoBean and SetTipoObjDB bind the entity type and the data object this control works
 * with.
 */
using System;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class PesqEmissaoCerticadoControl : BLBase.ControlMaster
    {
        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only the first row is used. With no rows, a blank PesqEmissaoCerticado comes back, with
        /// IdProcessos and the other ints at 0 and the strings null.
        /// </summary>
        public PesqEmissaoCerticado GetByIdTp(int IdProcesso, string Tp)
        {
            System.Data.DataTable oProc = dbCnhSystem.dbPesqEmissaoCertificado.getByIdTp(IdProcesso, Tp);

            if(oProc.Rows.Count>0)
                return (PesqEmissaoCerticado)ParseSingleRowDataTable(oProc.Rows[0]);

            return new PesqEmissaoCerticado();

        }
        /// <summary>
        /// There is no null check, so dr must not be null, and every listed column must exist in
        /// the row or the indexer throws. Inscricao comes from the cpf column, and Nome from
        /// nome_cliente.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            return new PesqEmissaoCerticado()
            { 
                IdClientes= Util.Util.ParseInt(dr["id_clientes"]),
                Nome= Util.Util.ParseString(dr["nome_cliente"]),
                Inscricao= Util.Util.ParseString(dr["cpf"]),
                TpProcesso=Util.Util.ParseString(dr["tp_processo"]),
                SituacaoProcessoFormatada= Util.Util.ParseString(dr["situacaoprocessoformatada"]),
                CategoriaPretendida= Util.Util.ParseString(dr["categoria_pretendida"]),
                IdServicos= Util.Util.ParseInt(dr["id_servicos"]),
                DescricaoServ= Util.Util.ParseString(dr["descricao_serv"]),
                TpProcFormatado=Util.Util.ParseString(dr["tp_proc_formatado"]),
                IdProcessos= Util.Util.ParseInt(dr["id_processos"])
            };
           
        }

        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            throw new NotImplementedException();
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(PesqEmissaoCerticado);
           
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbPesqEmissaoCertificado();
        
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            throw new NotImplementedException();
        }
    }
}
