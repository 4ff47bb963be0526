/*
 * Turns rows from the artefact queries into ProcessosArtefatos objects, each holding a stored
 * file's bytes, extension, insertion time and code. The list methods call static queries on
 * dbProcessosArtefatos and convert every DataRow with one of two mappers: ParseSingleRowDataTable
 * reads the conteudo bytes, while ParseSingleRowDataTableFast leaves them out. SetTipoBean and
 * SetTipoObjDB fill the TipoBean and objDB members inherited from ControlMaster. The business
 * object reports its key through GetPK and SetPK and its stored fields through GetValues.
 * GetProximoCodigo and ExisteCodigoArtefato are lookups on the code column.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;
using Util.Annotations;
using Serializacao;

namespace blCnhSystem
{
    /// <summary>
    /// Controller for stored files (artefacts) such as scanned documents of a process.
    /// </summary>
    public class ProcessosArtefatosControl : ControlMaster
    {
        public ProcessosArtefatosControl()
            : base()
        { }

        /// <summary>
        /// Uses the full mapper, so every artefact in the result carries its file bytes; an empty
        /// table gives an empty list, not null.
        /// </summary>
        public List<ProcessosArtefatos> GetProcessosArtefatos()
        {
            List<ProcessosArtefatos> lista_ProcessosArtefatoss = new List<ProcessosArtefatos>();
            DataTable tbl_ProcessosArtefatoss = dbProcessosArtefatos.dbGetProcessosArtefatos();

            for (int i = 0; i < tbl_ProcessosArtefatoss.Rows.Count; i++)
            {
                ProcessosArtefatos ProcessosArtefatos = new ProcessosArtefatos();
                ProcessosArtefatos = (ProcessosArtefatos)ParseSingleRowDataTable(tbl_ProcessosArtefatoss.Rows[i]);
                lista_ProcessosArtefatoss.Add(ProcessosArtefatos);
            }

            return lista_ProcessosArtefatoss;
        }

        /// <summary>
        /// Uses the fast parser, so the returned artefacts carry no Conteudo; load one by id when
        /// its bytes are needed.
        /// </summary>
        public List<ProcessosArtefatos> GetProcessosArtefatosByIdItensTipoItensProcesso(int IdProcesso)
        {
            List<ProcessosArtefatos> lista_ProcessosArtefatoss = new List<ProcessosArtefatos>();
            // The process id is passed unchanged to the query, which decides which rows match;
            // each row becomes one artefact in query order.
            DataTable tbl_ProcessosArtefatoss = dbProcessosArtefatos.dbGetProcessosArtefatosByIdItensTipoItens(IdProcesso);

            for (int i = 0; i < tbl_ProcessosArtefatoss.Rows.Count; i++)
            {
                ProcessosArtefatos ProcessosArtefatos = new ProcessosArtefatos();
                ProcessosArtefatos = (ProcessosArtefatos)ParseSingleRowDataTableFast(tbl_ProcessosArtefatoss.Rows[i]);
                lista_ProcessosArtefatoss.Add(ProcessosArtefatos);
            }

            return lista_ProcessosArtefatoss;
        }

        /// <summary>
        /// Same as the previous list, but drawn from a different query; the content is again left
        /// unloaded.
        /// </summary>
        public List<ProcessosArtefatos> GetProcessosArtefatosDistratoByIdItensTipoItensProcesso(int IdProcesso)
        {
            List<ProcessosArtefatos> lista_ProcessosArtefatoss = new List<ProcessosArtefatos>();
            DataTable tbl_ProcessosArtefatoss = dbProcessosArtefatos.dbGetProcessosArtefatosDistratoByIdItensTipoItens(IdProcesso);

            for (int i = 0; i < tbl_ProcessosArtefatoss.Rows.Count; i++)
            {
                ProcessosArtefatos ProcessosArtefatos = new ProcessosArtefatos();
                // Each row is mapped without its bytes, so Conteudo on these objects stays null as
                // the constructor left it.
                ProcessosArtefatos = (ProcessosArtefatos)ParseSingleRowDataTableFast(tbl_ProcessosArtefatoss.Rows[i]);
                lista_ProcessosArtefatoss.Add(ProcessosArtefatos);
            }

            return lista_ProcessosArtefatoss;
        }
        /// <summary>
        /// Casts conteudo straight to byte[]; a DBNull value there throws InvalidCastException
        /// instead of giving null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row gives null rather than an exception.
            if (dr != null)
            {
                // The Util.Util helpers convert the id, text and date columns, while conteudo is
                // taken as the raw byte array stored in the row.
                ProcessosArtefatos ProcessosArtefatos = new ProcessosArtefatos()
                {
                    IDProcessosArtefatos = Util.Util.ParseInt(dr["id_processos_artefatos"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDItensIdTiposItens = Util.Util.ParseInt(dr["id_itens_tipo_itens"]),
                    Conteudo = ((byte[])dr["conteudo"]),
                    Extensao = Util.Util.ParseString(dr["extensao"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    Codigo = Util.Util.ParseString(dr["codigo"])
                };
                return ProcessosArtefatos;
            }
            else
                return null;
        }
        /// <summary>
        /// Same mapping without the conteudo column, to avoid reading file bytes when only listing
        /// artefacts.
        /// </summary>
        public busMaster ParseSingleRowDataTableFast(DataRow dr)
        {
            if (dr != null)
            {
                // Conteudo is left out of the initializer, so it keeps the null set by the
                // constructor.
                ProcessosArtefatos ProcessosArtefatos = new ProcessosArtefatos()
                {
                    IDProcessosArtefatos = Util.Util.ParseInt(dr["id_processos_artefatos"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDItensIdTiposItens = Util.Util.ParseInt(dr["id_itens_tipo_itens"]),
                    Extensao = Util.Util.ParseString(dr["extensao"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    Codigo = Util.Util.ParseString(dr["codigo"])
                };
                return ProcessosArtefatos;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            // Records ProcessosArtefatos in the inherited TipoBean member as the business type
            // handled by this controller.
            TipoBean = typeof(ProcessosArtefatos);
        }

        public override void SetTipoObjDB()
        {
            // objDB receives an instance of the database class, whereas the list and lookup
            // methods here call its queries on the type itself.
            objDB = new dbProcessosArtefatos();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // The validation list is replaced by an empty one on every call, so no rule ever
            // blocks saving an artefact.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is always empty, so the comparison below is always true and deleting an
            // artefact is never refused.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Returns an empty string when the query yields no rows.
        /// </summary>
        public string GetProximoCodigo()
        {
            string codigo = "";
            // The next code is read from the first row of the query; this method neither builds
            // nor increments it, and any further rows are ignored.
            DataTable tbl_ProcessosArtefatoss = dbProcessosArtefatos.dbGetProximoCodigo();

            if (tbl_ProcessosArtefatoss.Rows.Count > 0)
            {
                codigo = Util.Util.ParseString(tbl_ProcessosArtefatoss.Rows[0]["codigo"]);
            }
            
            return codigo;
        }

        /// <summary>
        /// True when at least one artefact already has this code.
        /// </summary>
        public bool ExisteCodigoArtefato(string codigo_artefato)
        {
            bool retorno = false;
            // Any row count above zero means the code is taken, so several artefacts sharing a
            // code still give true.
            if (dbProcessosArtefatos.dbExisteCodigoArtefato(codigo_artefato).Rows.Count>0)
            {
                retorno = true;
            }
            return retorno;
        }
    }

    /// <summary>
    /// One stored file: raw bytes, extension and a code.
    /// </summary>
    public class ProcessosArtefatos : busMaster
    {
        public ProcessosArtefatos()
        {
            // DataHoraInclusao is not set here and stays DateTime.MinValue until a row is mapped
            // into it.
            IDProcessosArtefatos = 0;
            IDProcessos = 0;
            IDItensIdTiposItens = 0;
            Extensao = "";
            Conteudo = null;
            Codigo = "";
        }

        public int IDProcessosArtefatos { get; set; }
        public int IDProcessos { get; set; }
        public int IDItensIdTiposItens { get; set; }
        public byte[] Conteudo { get; set; }
        public string Extensao { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public string Codigo { get; set; }

        public string DataFormatada
        {
            get
            {
                // Day, month, year and a 24-hour time with seconds; an unset value prints
                // DateTime.MinValue in this pattern.
                return this.DataHoraInclusao.ToString("dd/MM/yyyy HH:mm:ss");
            }
        }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            // The key is IDProcessosArtefatos; 0 means not yet saved, and
            // ProcessosDocumentos.write only deletes an artefact whose key is not 0.
            return IDProcessosArtefatos;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosArtefatos = Valor;
        }

        /// <summary>
        /// DataHoraInclusao is not in this array, so it is never written from this object.
        /// </summary>
        public override object[] GetValues()
        {
            // Ids come first, then Conteudo, Extensao and Codigo; this order is what the
            // persistence layer receives, so keep it in step with the table when fields change.
            return new object[] { IDProcessosArtefatos, IDProcessos, IDItensIdTiposItens, Conteudo, Extensao, Codigo };
        }
    }
}
