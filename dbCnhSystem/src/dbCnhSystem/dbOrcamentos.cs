/*
 * Stores orcamentos_tbl rows: client, service, values, dates, discount, payment terms and contact
 * data. dbWrite unpacks a 22-slot array into dbWriteSinc, which inserts or updates with bound
 * parameters. Several static queries filter by payment condition, payment form, service or client.
 * One of them returns a client's still-valid orcamentos that no processos_tbl row points at.
 * Deleting removes the items, detaches processes and then removes the row. The Modelo flag set in
 * the constructor only switches the view name reported to generic IDBClass callers.
 */
using System;
using System.Linq;
using System.Text;

using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    public class dbOrcamentos : IDBClass 
    {
        /// <summary>
        /// Modelo only affects GetTableName; every read, write and delete in this class uses
        /// orcamentos_tbl.
        /// </summary>
        public dbOrcamentos(bool Modelo = false)
        {
            this.Modelo = Modelo;
        }

        private static String _tabela = "orcamentos_tbl";
        /// <summary>
        /// Set once by the constructor and read only by GetTableName.
        /// </summary>
        private bool Modelo;
        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from "+_tabela+" WHERE id_orcamentos={0}",id));
        }

        public static System.Data.DataTable dbGetOrcamentos()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// Formats the integer into the filter; IdCondPag 4 yields "select * from orcamentos_tbl
        /// where id_condicoes_pagamento=4".
        /// </summary>
        public static System.Data.DataTable dbGetOrcamentosByIdCondPag(int IdCondPag)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from "+_tabela
                                                  + string.Format(" where id_condicoes_pagamento={0}", IdCondPag));
        }
        public static System.Data.DataTable dbGetOrcamentosByIdFormPag(int IdFormPag)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from "+_tabela
                                                  + string.Format(" where id_formas_pagamento={0}", IdFormPag));
        }

        public static System.Data.DataTable dbGetOrcamentosByIdServicos(int IdServicos)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from "+_tabela
                                                  + string.Format(" WHERE "+_tabela+".id_servicos={0} ", IdServicos));
        }


        public static DataTable dbGetOrcamentosPendentesClientes(int IdClientes, int idServico, string Categoria)
        {
            DataTable dt = new DataTable();
            // Doubling single quotes keeps the category inside its SQL string literal, so D'A
            // becomes 'D''A'. A null category becomes an empty string.
            string categoriaSegura = (Categoria ?? string.Empty).Replace("'", "''");
            // A row qualifies when client and service match, data_validade is not past and no
            // processos_tbl row of the same client and user references it. The category must also
            // match, or the argument must be a single space, which makes '{2}'=' ' true and drops
            // that filter. coalesce turns null process references into 0, because a null inside a
            // NOT IN list makes the test unknown and would exclude every orcamento.
            return SingleConnect.ExecuteQueryLivre(string.Format(@"
                                SELECT * FROM orcamentos_tbl orc WHERE orc.id_clientes ={0}  and orc.id_servicos={1} and (categoria_pretendida='{2}' or '{2}'=' ') AND orc.data_validade>=CURRENT_TIMESTAMP
	                                AND orc.id_orcamentos NOT IN(SELECT 
					                                                coalesce(proc.id_orcamentos,0)
					                                              FROM processos_tbl proc 
				                                                    WHERE proc.id_clientes=orc.id_clientes
					                                                    AND proc.id_usuarios=orc.id_usuarios
					                                                    AND proc.id_clientes=orc.id_clientes
				                    )", IdClientes, idServico, categoriaSegura)
);
        }

        public static System.Data.DataTable dbGetOrcamentosByIdClientes(int id_clientes)
        {
            DataTable dt = new DataTable();
            // Adds the service descricao as column servico. The inner join drops orcamentos whose
            // id_servicos has no servicos_tbl row.
            return SingleConnect.ExecuteQueryLivre("select orc.*,serv.descricao servico from " + _tabela
                                                   + string.Format(" orc inner join servicos_tbl serv on serv.id_servicos=orc.id_servicos where id_clientes={0} ", id_clientes));
        }        
        
        

        public void dbDelete(int id_orcamentos)
        {
            // Order matters: items go first, then processos_tbl references are set to null, then
            // the orcamento row is deleted, so no item or process still points at it.
            dbOrcamentosItens.dbDeleteByIdOrcamentos(id_orcamentos);
            
            String strSQL = string.Format("delete from " + _tabela + " where id_orcamentos = {0}", id_orcamentos);

            dbBase.SingleConnect.ExecuteQueryLivre(string.Format("update processos_tbl set id_orcamentos=null where id_orcamentos={0}",id_orcamentos));

            dbBase.SingleConnect.ExecuteCMDLivre(strSQL, true);
        }



        /// <summary>
        /// Slots 0 to 21 follow the column order, except that slot 14 is the payment condition and
        /// slot 15 the payment form. dbWriteSinc takes the form before the condition, so the call
        /// below swaps them. Every value slot must hold the exact boxed type, for example Double
        /// for slot 6 and int for slot 20.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_ORCAMENTOS = (Int32)Args[0];
            Int32 @ID_OPERADORES = (Int32)Args[1];
            Int32 @ID_USUARIOS = (Int32)Args[2];
            Int32 @ID_CLIENTES = (Int32)Args[3];
            Int32 @ID_SERVICOS = (Int32)Args[4];
            DateTime @DATA_ORCAMENTO = (DateTime)Args[5];
            Double @VALOR = (Double)Args[6];
            DateTime @DATA_VALIDADE = (DateTime)Args[7];
            String @NOME = (String)Args[8];
            String @CATEGORIA_PRETENDIDA = (String)Args[9];
            String @EMAIL = (String)Args[10];
            String @CPF = (String)Args[11];
            DateTime @DATA_NASCIMENTO = (DateTime)Args[12];
            String @CONTATO = (String)Args[13];
            Int32 @IdCondPagamento = (Int32)Args[14];
            Int32 @IdFormasPagamento = (Int32)Args[15];
            Double @JUROS_MES = (Double)Args[16];
            string @TIPO_DESCONTO = (string)Args[17];
            double @DESCONTO = (double)Args[18];
            double @ENTRADA = (double)Args[19];
            int @IdOrcamentosModelos = (int)Args[20];
            string @Observacoes = (string)Args[21];

            

            return dbWriteSinc(@ID_ORCAMENTOS, @ID_OPERADORES, @ID_USUARIOS, @ID_CLIENTES, @ID_SERVICOS, @DATA_ORCAMENTO, @VALOR, @DATA_VALIDADE, @NOME, @CATEGORIA_PRETENDIDA, @EMAIL, @CPF, @DATA_NASCIMENTO,@CONTATO,'X',@IdFormasPagamento,@IdCondPagamento,@JUROS_MES, @TIPO_DESCONTO,@DESCONTO,@ENTRADA,@IdOrcamentosModelos,@Observacoes);

        }

        /// <summary>
        /// Acao sits in the middle of the list, between contato and the payment form, so positional
        /// callers must place it there.
        /// </summary>
        public int dbWriteSinc(Int32 @ID_ORCAMENTOS, Int32 @ID_OPERADORES, Int32 @ID_USUARIOS, Int32 @ID_CLIENTES, Int32 @ID_SERVICOS, DateTime @DATA_ORCAMENTO, Double @VALOR, DateTime @DATA_VALIDADE, String @NOME, String @CATEGORIA_PRETENDIDA, String @EMAIL, String @CPF, DateTime @DATA_NASCIMENTO, String @CONTATO, char Acao,Int32 @IdFormasPagamento,Int32 @IdCondPagamento,Double @JUROS_MES,string @TIPO_DESCONTO,double @DESCONTO,double @ENTRADA,int @IdOrcamentosModelos, string @Observacoes)
        {
            StringBuilder sqlString;
            // Id 0 or Acao 'I' inserts under a key from GetUltId; otherwise all listed columns of
            // that row are overwritten.
            if (@ID_ORCAMENTOS == 0 || Acao == 'I')
            {
                @ID_ORCAMENTOS = dbUtil.GetUltId(_tabela, "id_orcamentos");
                sqlString = new StringBuilder("INSERT INTO " + _tabela + " (id_orcamentos, id_operadores, id_usuarios, id_clientes, id_servicos, data_orcamento, valor, data_validade, nome, categoria_pretendida, email, cpf, data_nascimento, contato,id_condicoes_pagamento,id_formas_pagamento,juros_mes,tipo_desconto,desconto,entrada,id_orcamentos_modelos,observacoes)");
                sqlString.Append("VALUES (@id_orcamentos, @id_operadores, @id_usuarios, @id_clientes, @id_servicos, @data_orcamento, @valor, @data_validade, @nome, @categoria_pretendida, @email, @cpf, @data_nascimento, @contato,@id_condicoes_pagamento,@id_formas_pagamento,@juros_mes,@tipo_desconto,@desconto,@entrada,@id_orcamentos_modelos,@observacoes)");
            }
            else
            {
                sqlString = new StringBuilder("UPDATE " + _tabela + " SET id_operadores =  @id_operadores, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, id_servicos =  @id_servicos, data_orcamento =  @data_orcamento, valor =  @valor, data_validade =  @data_validade, nome =  @nome, categoria_pretendida =  @categoria_pretendida, email =  @email, cpf =  @cpf, data_nascimento =  @data_nascimento, contato =  @contato,id_condicoes_pagamento=@id_condicoes_pagamento,id_formas_pagamento=@id_formas_pagamento,juros_mes=@juros_mes,tipo_desconto=@tipo_desconto,desconto=@desconto,entrada=@entrada,id_orcamentos_modelos=@id_orcamentos_modelos,observacoes=@observacoes");
                sqlString.Append(" WHERE id_orcamentos = @id_orcamentos");
            }


            // Lower-casing the text keeps its placeholders matching the lower-case names given to
            // AddParameter.
            var cmm = dbUtil.GetMyCommand(sqlString.ToString().ToLower());
            cmm.ChangeCommandType(System.Data.CommandType.Text);

            cmm.AddParameter("@id_orcamentos", MyDbTypes._int, @ID_ORCAMENTOS);
            cmm.AddParameter("@id_operadores", MyDbTypes._int, @ID_OPERADORES);
            cmm.AddParameter("@id_usuarios", MyDbTypes._int, @ID_USUARIOS);
            // Client, service, CPF, birth date, model id and observacoes pass through
            // Util.Util.PreparaNull before binding; every other value is bound as given.
            cmm.AddParameter("@id_clientes", MyDbTypes._int, Util.Util.PreparaNull(@ID_CLIENTES));
            cmm.AddParameter("@id_servicos", MyDbTypes._int, Util.Util.PreparaNull(@ID_SERVICOS));
            cmm.AddParameter("@data_orcamento", MyDbTypes._date, @DATA_ORCAMENTO);
            cmm.AddParameter("@valor", MyDbTypes._double, @VALOR);
            cmm.AddParameter("@data_validade", MyDbTypes._date, @DATA_VALIDADE);
            cmm.AddParameter("@nome", MyDbTypes._longvarchar, @NOME);
            cmm.AddParameter("@categoria_pretendida", MyDbTypes._longvarchar, @CATEGORIA_PRETENDIDA);
            cmm.AddParameter("@email", MyDbTypes._longvarchar, @EMAIL);
            cmm.AddParameter("@cpf", MyDbTypes._longvarchar, Util.Util.PreparaNull(@CPF));
            cmm.AddParameter("@data_nascimento", MyDbTypes._date, Util.Util.PreparaNull(@DATA_NASCIMENTO));
            cmm.AddParameter("@contato", MyDbTypes._longvarchar, @CONTATO);
            cmm.AddParameter("@id_condicoes_pagamento", MyDbTypes._int, @IdCondPagamento);
            cmm.AddParameter("@id_formas_pagamento", MyDbTypes._int, @IdFormasPagamento);
            cmm.AddParameter("@juros_mes", MyDbTypes._double, @JUROS_MES);
            cmm.AddParameter("@tipo_desconto", MyDbTypes._longvarchar, @TIPO_DESCONTO);
            cmm.AddParameter("@desconto", MyDbTypes._double, @DESCONTO);
            cmm.AddParameter("@entrada", MyDbTypes._double, @ENTRADA);
            cmm.AddParameter("@id_orcamentos_modelos", MyDbTypes._int, Util.Util.PreparaNull(@IdOrcamentosModelos));
            cmm.AddParameter("@observacoes", MyDbTypes._longvarchar, Util.Util.PreparaNull(@Observacoes));
            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the key used, so after an insert callers learn the new id.
            return ID_ORCAMENTOS;

        }


        public void dbAtualizaDtSinc(int id_orcamentos)
        {
            // Stamps the row with the server's current_timestamp.
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_orcamentos = {0}", id_orcamentos), true);
        }

        #endregion
        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_orcamentos";
        }

        public string GetTableName()
        {
            // Modelo true gives orcamentos_padrao_grid_vw; false gives orcamentos_grid_vw.
            return Modelo? "orcamentos_padrao_grid_vw" : "orcamentos_grid_vw";
        }

        #endregion
        #region IDBClass Members

        /// <summary>
        /// The date is ignored; this still runs the full delete, including item removal and process
        /// detachment.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion





    }
}
