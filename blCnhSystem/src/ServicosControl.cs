/*
 * Loads, validates and writes services, and decides whether a service may be deleted. Reading maps
 * one row to one Servicos and leaves the category and item lists to load on demand. write stores
 * the service row through the base class and sets the returned key on the object. When that key is
 * non-zero, it syncs the categories and then the items against what is stored. isValidDelete
 * checks six kinds of dependent records and adds one line for each kind found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Util;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class ServicosControl : ControlMaster
    {

        /// <summary>
        /// Used only by Get(int); the list queries are static dbServicos calls.
        /// </summary>
        dbCnhSystem.dbServicos db = new dbCnhSystem.dbServicos();

        public ServicosControl()
            : base()
        {
        }

        #region Métodos abstratos

        public List<Servicos> GetServicos()
        {
            List<Servicos> servicoss = new List<Servicos>();
            DataTable tabela = dbCnhSystem.dbServicos.dbGetServicos();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                Servicos servicos = new Servicos();
                servicos = (Servicos)ParseSingleRowDataTable(tabela.Rows[i]);
                servicoss.Add(servicos);
            }
            return servicoss;
        }

        /// <summary>
        /// Uses the same parsing loop as GetServicos, so the result keeps the row order the query
        /// returns.
        /// </summary>
        public List<Servicos> GetServicosOrderByProcessosMaisUtilizados()
        {
            List<Servicos> servicoss = new List<Servicos>();
            DataTable tabela = dbCnhSystem.dbServicos.dbGetServicosOrderByProcessosMaisUtilizados();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                Servicos servicos = new Servicos();
                servicos = (Servicos)ParseSingleRowDataTable(tabela.Rows[i]);
                servicoss.Add(servicos);
            }
            return servicoss;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Servicos retorno = new Servicos();
                retorno.IDServicos = Util.Util.ParseInt(dr["id_servicos"]);
                retorno.Descricao = Util.Util.ParseString(dr["descricao"]);
                // A regulamentado value of 'S' gives true, and any other char gives false.
                retorno.Regulamentado = Util.Util.ParseChar(dr["regulamentado"]) == 'S';
                retorno.EmiteCertificado = Util.Util.ParseString(dr["emite_certificado"]);
                retorno.CargaHorariaPratica = Util.Util.ParseDouble(dr["carga_horaria_pratica"]);
                retorno.CargaHorariaTeorica = Util.Util.ParseDouble(dr["carga_horaria_teorica"]);
                retorno.DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]);
                retorno.IDModelo = Util.Util.ParseInt(dr["id_modelo"]);
                retorno.EmiteContrato = Util.Util.ParseString(dr["emite_contrato"]);

                return retorno;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Servicos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbServicos();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Returns a blank Servicos with IDServicos 0 when no row matches, not null.
        /// </summary>
        public Servicos Get(int id)
        {
            Servicos retorno = new Servicos();

            DataTable dt = db.dbGetByID(id);
            if (dt.Rows.Count > 0)
            {
                retorno = (Servicos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return retorno;
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            Servicos servico = (Servicos)obj;

            obj.Validacoes = new List<Validacao>();

            if (String.IsNullOrEmpty(servico.Descricao))
            {
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// validDelete becomes true once any dependent record is found, and the refusal line is
        /// then put in front of the collected reasons. For a service with two processes and one
        /// package, Mensagem becomes the refusal line, the processes line and the packages line,
        /// and the method returns false. Two different checks add the same aulas line.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            bool validDelete = false;

            ProcessoControl pc = new ProcessoControl();
            List<Processo> lpc = pc.GetByIdServico(obj.GetPK());
            if (lpc.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem processos relacionados com o serviço.\r\n";
            }

            OrcamentosControl oc = new OrcamentosControl();
            List<Orcamentos> loc = oc.GetOrcamentosByIdServicos(obj.GetPK());
            if (loc.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem orçamentos relacionados com o serviço.\r\n";
            }

            DisciplinasControl dc = new DisciplinasControl("");
            List<Disciplinas> ld = dc.GetDisciplinasByIdServico(obj.GetPK());
            if (ld.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem disciplinas relacionadas com o serviço.\r\n";
            }

            AulasControl ac = new AulasControl();
            List<Aulas> la = ac.GetAulasByIdServico(obj.GetPK());
            if (la.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem aulas relacionadas com o serviço.\r\n";
            }

            PacotesControl pac = new PacotesControl();
            List<Pacotes> lpac = pac.GetPacotesIdServico(obj.GetPK());
            if (lpac.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem pacotes relacionados com o serviço.\r\n";
            }

            AulasAlunosControl aac = new AulasAlunosControl();
            List<AulasAlunos> laac = aac.GetAulasAlunosByIdServico(obj.GetPK());
            if (laac.Count > 0)
            {
                validDelete = true;
                Mensagem += "Existem aulas relacionadas com o serviço.\r\n";
            }


            if (validDelete)
            {
                Mensagem = "Impossível excluir.\r\n" + Mensagem;
            }


            return Mensagem == string.Empty;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override int write(busMaster obj)
        {
            // base.write runs first. The child lists are saved only if isValidExterno also accepts
            // the object here and the returned key is non-zero.
            int retorno = base.write(obj);

            if (isValidExterno(obj))
            {
                // The key must be on the object before GravaCategorias and GravaItens, because
                // both use obj.GetPK() for lookups and for the children's IDServicos. If a list
                // was never read or set, its getter now loads the stored rows for this key, so the
                // sync compares those rows with themselves.
                obj.SetPK(retorno);
                if (retorno != 0)
                {
                    GravaCategorias((Servicos)obj);
                    GravaItens((Servicos)obj);
                }
            }
            return retorno;
        }

        private void GravaItens(Servicos obj)
        {
            ServicosItensControl sic = new ServicosItensControl();
            List<ServicosItens> ItensDb = sic.GetServicosItensByIdServico(obj.GetPK());
            // adicionar joins the items whose IDItem is missing from the stored rows with the
            // items whose IDItem is present, so both kinds are written below. Union drops
            // duplicates according to the items' own equality.
            IEnumerable<ServicosItens> adicionar = obj.ItensDoServico.Where(it => !ItensDb.Select(db => db.IDItem).Contains(it.IDItem)).Union(obj.ItensDoServico.Where(it => ItensDb.Select(db => db.IDItem).Contains(it.IDItem)));
            // A stored row is removed when its IDServicosItens is not among the ids of the
            // object's items.
            IEnumerable<ServicosItens> remover = ItensDb.Where(db => !obj.ItensDoServico.Select(it => it.IDServicosItens).Contains(db.IDServicosItens));
            string ms;
            // Deletions run before the writes, and the delete message is not read.
            foreach (ServicosItens serv in remover)
            {
                sic.delete(serv, out ms);
            }
            foreach (ServicosItens serv in adicionar)
            {
                serv.IDServico = obj.GetPK();
                sic.write(serv);
            }
        }
        private void GravaCategorias(Servicos obj)
        {
            ServicosCategoriasControl fsc = new ServicosCategoriasControl();
            List<ServicosCategorias> FuncoesDb = fsc.GetServicosCategoriasByIdServico(obj.GetPK());


            ServCatCompare comparer = new ServCatCompare();
            // Categories are compared by Categoria text, not by id. A name not yet stored is
            // added, a stored name missing from the object is removed, and a name on both sides is
            // left as stored. Except also yields each name once, so two new entries with the same
            // text add only one row.
            List<ServicosCategorias> adicionar = obj.CategoriasDoServico.Except(FuncoesDb, comparer).ToList();
            List<ServicosCategorias> remover = FuncoesDb.Except(obj.CategoriasDoServico, comparer).ToList();

            string ms;
            // Here additions run before removals, the reverse of GravaItens.
            foreach (ServicosCategorias serv in adicionar)
            {
                serv.IDServicos = obj.GetPK();
                fsc.write(serv);
            }
            foreach (ServicosCategorias serv in remover)
            {
                fsc.delete(serv, out ms);
            }
        }

    }
}
