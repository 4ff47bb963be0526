/*
 * Loads, validates and writes rooms, and decides whether a room may be deleted. Each room parsed
 * from a row also pulls its equipment map through SalasEquipamentosControl, so every parsed room
 * costs one more query. write first checks isValidExterno, then stores the room row and reloads
 * the room by the returned key. It then syncs the link rows: stored links missing from the new map
 * are deleted, and each entry of the new map is updated or inserted. PopulaValidacoes collects
 * messages instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Util;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class SalasControl : ControlMaster
    {
        /// <summary>
        /// This instance is used by the two Get overloads; the other queries are static dbSalas
        /// calls.
        /// </summary>
        dbCnhSystem.dbSalas db = new dbCnhSystem.dbSalas();

        public SalasControl() : base() { }

        #region Métodos abstratos

        public List<Salas> GetSalas()
        {
            List<Salas> salas = new List<Salas>();
            DataTable tabela = dbSalas.dbGetSalas();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                Salas sala = new Salas();
                sala = (Salas)ParseSingleRowDataTable(tabela.Rows[i]);
                salas.Add(sala);
            }
            return salas;
        }

        public DataTable GetSalasDT(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            return dbSalas.dbGetSalasDT(Table, FieldPK, Fields, qtdRegistros, id);
        }

        /// <summary>
        /// Returns null for a null row. IDSalas is set before the equipment lookup because that
        /// lookup is keyed by it.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            SalasEquipamentosControl s = new SalasEquipamentosControl();
            if (dr != null)
            {
                Salas retorno = new Salas();
                retorno.IDSalas = Util.Util.ParseInt(dr["id_salas"]);
                retorno.IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]);
                retorno.Descricao = Util.Util.ParseString(dr["descricao"]);
                retorno.QuantidadeVagas = Util.Util.ParseInt(dr["quantidade_vagas"]);
                retorno.Equipamentos = s.GetEquipamentosBySala(retorno.IDSalas);
                return retorno;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Salas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbSalas();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// When no row matches, this returns a blank Salas with IDSalas 0 instead of null, so
        /// callers test IDSalas &gt; 0, as PopulaValidacoes does.
        /// </summary>
        public Salas Get(int id)
        {
            Salas retorno = new Salas();

            DataTable dt = db.dbGetByID(id);
            if (dt.Rows.Count > 0)
            {
                retorno = (Salas)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return retorno;
        }

        public Salas Get(String descricao)
        {
            Salas retorno = new Salas();

            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                retorno = (Salas)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return retorno;
        }

        public int GetMaxAgendamento(Salas s)
        {
            return dbSalas.GetMaxAgendamentos(s.IDSalas);
        }

        /// <summary>
        /// Rebuilds obj.Validacoes on each call, and several checks can add messages to the same
        /// field. For example, with QuantidadeVagas 0 and a stored maximum of 5, quantidade gets
        /// both the required-field message and the below-maximum message.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Salas sala = (Salas)obj;
            SalasControl cs = new SalasControl();
            obj.Validacoes = new List<Validacao>();

            if (String.IsNullOrEmpty(sala.Descricao))
            {
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            }
            else
            {
                // Name uniqueness is checked only when the key is 0, that is, for a room not yet
                // stored.
                if (obj.GetPK() == 0 && Get(((Salas)obj).Descricao).IDSalas > 0)
                {
                    obj.Validacoes.Add(new Validacao("descricao", "Já existe uma sala com esse nome"));
                }
            }

            if (sala.QuantidadeVagas == 0)
            {
                obj.Validacoes.Add(new Validacao("quantidade", "Campo obrigatório"));
            }

            // With QuantidadeVagas 10 and max 12, the seat count is rejected because it falls
            // below the recorded maximum.
            int max = cs.GetMaxAgendamento(sala);
            if (sala.QuantidadeVagas < max)
            {
                obj.Validacoes.Add(new Validacao("quantidade", "Quantidade não pode ser inferior ao máximo já cadastrado (" + max.ToString() + ")"));
            }

            // The upper bound is the CAPACIDADE_MAXIMA_SALA parameter for the room's IDUsuarios,
            // parsed as an int.
            int maxCapacidade = int.Parse((new ParametrosControl()).GetByChave("CAPACIDADE_MAXIMA_SALA", ((Salas)obj).IDUsuarios).Valor);
            if (sala.QuantidadeVagas > maxCapacidade)
            {
                obj.Validacoes.Add(new Validacao("quantidade", "A quantidade não pode ser superior ao máximo permitido pela legislação. (" + maxCapacidade + ")"));
            }

        }

        /// <summary>
        /// Deletion is refused when any MapasAulas row for this room has a non-zero IDMapasAulas.
        /// The message is then the refusal line followed by the reason on a new line, and the
        /// method returns true only while the message stays empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            Salas sala = (Salas)obj;

            MapasAulasControl mac = new MapasAulasControl();
            List<MapasAulas> lmac = mac.GetMapasAulasByIdSalas(obj.GetPK());
            if (lmac.Exists(p => p.IDMapasAulas != 0))
            {
                if (Mensagem == string.Empty)
                    Mensagem = "Impossivel excluir.";
                Mensagem += "\r\nExistem aulas já relacionadas a esta sala!";
            }

            return Mensagem == string.Empty;
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        public override int write(busMaster obj)
        {
            Salas sala = (Salas)obj;

            int retorno = 0;
            dbSalasEquipamentos dbse = new dbSalasEquipamentos();
            if (isValidExterno(obj))
            {
                // The value dbWrite returns is used as the room key for everything below: the
                // reload and every link row.
                retorno = objDB.dbWrite(obj.GetValues());

                // Reloads the stored room so its Equipamentos reflects the links in the database,
                // while obj still holds the map to save.
                sala = Get(retorno);

                //percorre os equipamentos da sala e exclui os que não existem mais
                foreach (KeyValuePair<Equipamentos, int> de in sala.Equipamentos)
                {
                    Equipamentos e = de.Key;

                    SalasEquipamentosControl sec = new SalasEquipamentosControl();
                    SalasEquipamentos se = sec.GetSalasEquipamentosBySalaEquipamento(retorno, e.ID, sala.IDUsuarios);

                    // A stored link whose equipment is not a key of the new map, by the
                    // dictionary's key comparison, is deleted by its link id.
                    if (!((Salas)obj).Equipamentos.ContainsKey(de.Key))
                    {
                        dbse.dbDelete(se.IDSalasEquipamentos);
                    }
                }
                //percorre os equipamentos da sala e atualiza os que ja existem e insere os que não existem
                foreach (KeyValuePair<Equipamentos, int> de in ((Salas)obj).Equipamentos)
                {
                    Equipamentos e = de.Key;

                    int quantidade = de.Value;

                    SalasEquipamentosControl sec = new SalasEquipamentosControl();
                    SalasEquipamentos se = sec.GetSalasEquipamentosBySalaEquipamento(retorno, e.ID, sala.IDUsuarios);
                    // The lookup returns a link with id 0 when none is stored, so a fresh object
                    // goes to dbWrite with key 0. Otherwise the existing id is kept and only the
                    // values are overwritten.
                    if (se.IDSalasEquipamentos == 0)
                    {
                        se = new SalasEquipamentos();
                    }

                    se.IDEquipamentos = e.ID;
                    se.IDSalas = retorno;
                    se.IDUsuarios = sala.IDUsuarios;
                    se.Quantidade = quantidade;

                    dbse.dbWrite(se.GetValues());
                }
            }
            // Returns 0 when isValidExterno rejects the room, since nothing is written in that
            // case.
            return retorno;
        }

        #endregion

    }
}
