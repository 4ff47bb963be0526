/*
 * Loads, stores and serialises the supplementary data of a process: Renach, Cnh, CnhCategoria, the
 * two Cnh dates, CategoriaPretendida and Observacoes. The controller runs static queries on
 * dbProcessosComplementares and maps each row through ParseSingleRowDataTable. The per-process
 * lookup returns a blank object rather than null. ProcessosComplementares gives the ControlMaster
 * persistence its key through GetPK and SetPK and its column values through GetValues. As a
 * Serializavel, it writes and reads a binary stream with serializar and deserializar, which must
 * keep the same field order, and both dates travel in that stream as strings produced and parsed
 * by Util.Util.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;
using Util.Annotations;
using Serializacao;
using Serializacao.io;

namespace blCnhSystem
{
    /// <summary>
    /// Controller for the extra licence data of a process (registration number, current licence and
    /// category).
    /// </summary>
    public class ProcessosComplementaresControl : ControlMaster
    {
        public ProcessosComplementaresControl()
            : base()
        {
        }

        public List<ProcessosComplementares> GetProcessosComplementares()
        {
            // Maps every row of the full query into one object; an empty table gives an empty
            // list.
            List<ProcessosComplementares> lista_ProcessosComplementaress = new List<ProcessosComplementares>();
            DataTable tbl_ProcessosComplementaress = dbProcessosComplementares.dbGetProcessosComplementares();

            for (int i = 0; i < tbl_ProcessosComplementaress.Rows.Count; i++)
            {
                ProcessosComplementares ProcessosComplementares = new ProcessosComplementares();
                ProcessosComplementares = (ProcessosComplementares)ParseSingleRowDataTable(tbl_ProcessosComplementaress.Rows[i]);
                lista_ProcessosComplementaress.Add(ProcessosComplementares);
            }

            return lista_ProcessosComplementaress;
        }

        /// <summary>
        /// Expects at most one row per process and takes the first; when there is none it returns a
        /// blank object with id 0, not null.
        /// </summary>
        public ProcessosComplementares GetProcessosComplementaresByIdProcesso(int IdProcesso)
        {
            // A process id with no row is not an error here; callers see it as GetPK() returning
            // 0.
            DataTable tbl_ProcessosComplementaress = dbProcessosComplementares.dbGetProcessosComplementaresByIdProcesso(IdProcesso);

            if (tbl_ProcessosComplementaress.Rows.Count > 0)
            {
                ProcessosComplementares ProcessosComplementares = (ProcessosComplementares)ParseSingleRowDataTable(tbl_ProcessosComplementaress.Rows[0]);
                return ProcessosComplementares;
            }
            else
            {
                // The blank object has empty strings and id 0, and both CnhValidade and CnhEmissao
                // hold DateTime.MinValue because the constructor never sets them.
                ProcessosComplementares ProcessosComplementares = new ProcessosComplementares();
                return ProcessosComplementares;
            }
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Each column goes through a Util.Util parser, including Observacoes, which the
                // binary stream does not carry.
                ProcessosComplementares ProcessosComplementares = new ProcessosComplementares()
                {
                    IDProcessosComplementares = Util.Util.ParseInt(dr["id_processos_complementares"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    Renach = Util.Util.ParseString(dr["renach"]),
                    Cnh = Util.Util.ParseString(dr["cnh"]),
                    CnhCategoria = Util.Util.ParseString(dr["cnh_categoria"]),
                    CnhValidade = Util.Util.ParseDateTime(dr["cnh_validade"]),
                    CnhEmissao = Util.Util.ParseDateTime(dr["cnh_emissao"]),
                    CategoriaPretendida = Util.Util.ParseString(dr["categoria_pretendida"]),
                    Observacoes = Util.Util.ParseString(dr["observacoes"]),
                };
                return ProcessosComplementares;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            // Records ProcessosComplementares as the business type handled by this controller.
            TipoBean = typeof(ProcessosComplementares);
        }

        public override void SetTipoObjDB()
        {
            // objDB gets an instance of the database class, while the queries above are called on
            // the type itself.
            objDB = new dbProcessosComplementares();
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
            // Replaced by an empty list on each call, so no validation rule applies to this data.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is always empty, so deletion is never refused.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }

    /// <summary>
    /// Supplementary licence data; it is also serialisable into a fixed binary layout.
    /// </summary>
    public class ProcessosComplementares : busMaster, Serializavel
    {
        public ProcessosComplementares()
        {
            // Strings start empty and the dates are left at DateTime.MinValue;
            // GetProcessosComplementaresByIdProcesso returns an object in exactly this state when
            // no row exists.
            IDProcessosComplementares = 0;
            IDProcessos = 0;
            IDUsuarios = 0;
            IDClientes = 0;
            Renach = "";
            Cnh = "";
            CnhCategoria = "";
            CategoriaPretendida = "";
            Observacoes = string.Empty;
        }

        public int IDProcessosComplementares { get; set; }
        public int IDProcessos { get; set; }
        public int IDUsuarios { get; set; }
        public int IDClientes { get; set; }
        public string Renach { get; set; }
        public string Cnh { get; set; }
        public string CnhCategoria { get; set; }
        public DateTime CnhValidade { get; set; }
        public DateTime CnhEmissao { get; set; }
        public string CategoriaPretendida { get; set; }
        public string Observacoes { get; set; }

        public string getNomeClasse()
        {
            // A fixed literal, not taken from the type, so renaming the class does not change the
            // name it reports.
            return "ProcessosComplementares";
        }

        /// <summary>
        /// Field order here is the wire format; deserializar must read the same fields in the same
        /// order, and adding a field means changing both. Observacoes is not part of the stream.
        /// </summary>
        public byte[] serializar()
        {
            // All writes go through stream into bytestream, whose buffer is returned at the end,
            // so the result holds exactly the fields written below.
            ByteArrayOutputStream bytestream = new ByteArrayOutputStream();
            DataOutputStream stream = new DataOutputStream(bytestream);
            // The four ids come first as ints, then the text fields and the two dates as UTF
            // strings.
            stream.writeInt(IDProcessosComplementares);
            stream.writeInt(IDProcessos);
            stream.writeInt(IDUsuarios);
            stream.writeInt(IDClientes);
            stream.writeUTF(Renach);
            stream.writeUTF(Cnh);
            stream.writeUTF(CnhCategoria);
            // Dates are written as strings and parsed back on read; ParseDateTime has to accept
            // what ParseDateString produces.
            stream.writeUTF(Util.Util.ParseDateString(CnhValidade));
            stream.writeUTF(Util.Util.ParseDateString(CnhEmissao));
            stream.writeUTF(CategoriaPretendida);
            return bytestream.toByteArray();
        }

        /// <summary>
        /// Fills this instance and returns it; data that is shorter than the written layout makes
        /// the stream reads fail.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            // Reads from the start of the given array in the order serializar wrote: four ints,
            // three strings, two date strings, then one string.
            DataInputStream stream = new DataInputStream(new ByteArrayInputStream(_dados));
            this.IDProcessosComplementares = stream.readInt();
            this.IDProcessos = stream.readInt();
            this.IDUsuarios = stream.readInt();
            this.IDClientes = stream.readInt();
            this.Renach = stream.readUTF();
            this.Cnh = stream.readUTF();
            this.CnhCategoria = stream.readUTF();
            // The date text is turned back into a DateTime by Util.Util.ParseDateTime, the same
            // helper used for the database columns.
            this.CnhValidade = Util.Util.ParseDateTime(stream.readUTF());
            this.CnhEmissao = Util.Util.ParseDateTime(stream.readUTF());
            // Observacoes is not read, so it keeps whatever value this instance already held.
            this.CategoriaPretendida = stream.readUTF();
            // Returns this same instance, not a new object, so the caller's object is the one
            // filled.
            return this;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            // 0 marks an object that has no stored row yet, as in the blank object from the
            // per-process lookup.
            return IDProcessosComplementares;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosComplementares = Valor;
        }

        /// <summary>
        /// Unlike the serialised form, this persisted order includes Observacoes as its last
        /// element.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDProcessosComplementares, IDProcessos, IDUsuarios, IDClientes, Renach, Cnh, CnhCategoria, CnhValidade, CnhEmissao, CategoriaPretendida, Observacoes };
        }
    }
}
