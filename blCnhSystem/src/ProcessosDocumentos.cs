/*
 * Manages the documents delivered for a process, each optionally backed by a stored artefact that
 * holds its bytes. ProcessosDocumentos tracks the delivery date and lazily loads its
 * ProcessosArtefatos and Item through their controls. Its Conteudo and ImgDoc properties keep the
 * artefact bytes and an in-memory image in step. ProcessosDocumentosControl reads rows from
 * dbProcessosDocumentos and checks that content has a delivery date. On write it saves or deletes
 * the artefact before the document row, so the row carries the current artefact id.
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
    public class ProcessosDocumentosControl : ControlMaster
    {
        public ProcessosDocumentosControl()
            : base()
        { }

        public List<ProcessosDocumentos> GetProcessosDocumentos()
        {
            List<ProcessosDocumentos> lista_ProcessosDocumentoss = new List<ProcessosDocumentos>();
            DataTable tbl_ProcessosDocumentoss = dbProcessosDocumentos.dbGetProcessosDocumentos();

            for (int i = 0; i < tbl_ProcessosDocumentoss.Rows.Count; i++)
            {
                ProcessosDocumentos ProcessosDocumentos = new ProcessosDocumentos();
                // The instance built on the previous line is discarded and the parsed one is
                // added.
                ProcessosDocumentos = (ProcessosDocumentos)ParseSingleRowDataTable(tbl_ProcessosDocumentoss.Rows[i]);
                lista_ProcessosDocumentoss.Add(ProcessosDocumentos);
            }

            return lista_ProcessosDocumentoss;
        }

        public List<ProcessosDocumentos> GetProcessosDocumentosByIdProcesso(int IdProcesso)
        {
            List<ProcessosDocumentos> lista_ProcessosDocumentoss = new List<ProcessosDocumentos>();
            DataTable tbl_ProcessosDocumentoss = dbProcessosDocumentos.dbGetProcessosDocumentosByIdProcesso(IdProcesso);

            for (int i = 0; i < tbl_ProcessosDocumentoss.Rows.Count; i++)
            {
                ProcessosDocumentos ProcessosDocumentos = new ProcessosDocumentos();
                ProcessosDocumentos = (ProcessosDocumentos)ParseSingleRowDataTable(tbl_ProcessosDocumentoss.Rows[i]);
                lista_ProcessosDocumentoss.Add(ProcessosDocumentos);
            }

            return lista_ProcessosDocumentoss;
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // IdPacotesItens is not read from the row, so loaded documents keep the
                // constructor's 0.
                ProcessosDocumentos ProcessosDocumentos = new ProcessosDocumentos()
                {
                    IDProcessosDocumentos = Util.Util.ParseInt(dr["id_processos_documentos"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDItem = Util.Util.ParseInt(dr["id_item"]),
                    DataEntrega = Util.Util.ParseDateTime(dr["data_entrega"]),
                    IDProcessosArtefatos = Util.Util.ParseInt(dr["id_processos_artefatos"])
                };
                return ProcessosDocumentos;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ProcessosDocumentos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbProcessosDocumentos();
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
            obj.Validacoes = new List<Validacao>();

            ProcessosDocumentos doc = (ProcessosDocumentos)obj;

            // Example: Entregue was never set, so DataEntrega is MinValue, but bytes were assigned
            // through Conteudo; this gives one "DtEntrega" error. No bytes, or a date that is set,
            // gives no error. Reading Conteudo can load the artefact.
            if (doc.DataEntrega == DateTime.MinValue && doc.Conteudo != null && doc.Conteudo.Length > 0)
            {
                obj.Validacoes.Add(new Validacao("DtEntrega", "Data vazia ou inválida"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // The message is always empty, so this always returns true.
            return Mensagem == string.Empty;
        }

        public override int write(busMaster obj)
        {
            ProcessosDocumentos doc = (ProcessosDocumentos)obj;
            // Reading Conteudo runs CarregaArtefato first, so both branches work on the artefact
            // matching the current IDProcessosArtefatos.
            if (doc.Conteudo != null)
            {
                // The artefact is linked to this document's process and item before it is saved.
                // The id its write returns becomes this document's IDProcessosArtefatos.
                doc.Artefato.IDProcessos = doc.IDProcessos;
                doc.Artefato.IDItensIdTiposItens = doc.IDItem;

                doc.IDProcessosArtefatos = new ProcessosArtefatosControl().write(doc.Artefato);
            }
            else if (doc.Conteudo == null && doc.Artefato.GetPK() != 0)
            {
                // The content was cleared, for example by setting Entregue to false, while a
                // stored artefact still exists. The artefact is deleted and the link reset to 0;
                // the delete message is ignored.
                string msg;
                new ProcessosArtefatosControl().delete(doc.Artefato, out msg);
                doc.IDProcessosArtefatos = 0;
            }

            // The base write runs after the artefact step so the persisted row holds the updated
            // IDProcessosArtefatos.
            return base.write(obj);
        }
    }

    public class ProcessosDocumentos : busMaster
    {
        /// <summary>
        /// Loaded on first use and never reloaded, so a later change to IDItem is not reflected
        /// here.
        /// </summary>
        Item _Item;
        /// <summary>
        /// Cached artefact, reloaded by CarregaArtefato whenever its id differs from
        /// IDProcessosArtefatos.
        /// </summary>
        ProcessosArtefatos _Artefato;
        System.Drawing.Image _ImgDoc;

        public int IDProcessosDocumentos { get; set; }
        public int IDProcessos { get; set; }
        public int IDItem { get; set; }
        public int IdPacotesItens { get; set; }
        /// <summary>
        /// Delivery is derived only from DataEntrega, with DateTime.MinValue meaning not delivered.
        /// </summary>
        public bool Entregue
        {
            get
            {
                return DataEntrega != DateTime.MinValue;
            }
            set
            {
                // Setting true on a document already delivered keeps the original date. Setting
                // false clears both the date and the content, which makes write delete the
                // artefact. Either actual change sets Alterou.
                if (DataEntrega == DateTime.MinValue & value == true)
                {
                    this.DataEntrega = Functions.GetDataHoraAtual();
                    this.Alterou = true;
                }
                else if (value == false)
                {
                    this.DataEntrega = DateTime.MinValue;
                    this.Conteudo = null;
                    this.Alterou = true;
                }
            }
        }
        public int IdTipoDocumento
        {
            get
            {
                if (_Item == null)
                {
                    _Item = (Item)new ItemControl().getById(IDItem);
                }
                return _Item.IdTipoDocumento;
            }
        }
        public string Descricao
        {
            get
            {
                if (_Item == null)
                {
                    _Item = (Item)new ItemControl().getById(IDItem);
                }
                return _Item.GetDescription();
            }
            set
            {
                // Only a cached item is changed. If Descricao or IdTipoDocumento was never read
                // first, the assigned value is dropped.
                if (this._Item != null)
                {
                    this._Item.Descricao = value;
                }
            }
        }
        public DateTime DataEntrega { get; set; }
        public string DtEntregaFormatada
        {
            get
            {
                if (DataEntrega == DateTime.MinValue)
                {
                    return "Não entregue";
                }
                // Day/month/year format. This is reached only when a real date is present.
                return DataEntrega.ToString("dd/MM/yyyy");
            }
        }
        public int IDProcessosArtefatos { get; set; }
        [IsComparable(false)]
        public ProcessosArtefatos Artefato
        {
            get
            {
                // Each access re-checks the id and may reload, replacing the previously returned
                // object.
                this.CarregaArtefato();
                return this._Artefato;
            }
        }
        public string Extensao
        {
            get
            {
                this.CarregaArtefato();
                return this._Artefato.Extensao;
            }
            set
            {
                this.CarregaArtefato();
                this._Artefato.Extensao = value;
            }
        }
        public System.Drawing.Image ImgDoc
        {
            get
            {
                return this._ImgDoc;
            }
            set
            {
                this.CarregaArtefato();
                this._ImgDoc = value;

                // The image is converted into the artefact's bytes so Conteudo and write see it.
                // The getter returns only the cached image and does not load anything.
                _Artefato.Conteudo = CsLibImag.ImgMngr.ParseByteArrayJpg(this._ImgDoc, 100);
            }
        }
        public byte[] Conteudo
        {
            get
            {
                this.CarregaArtefato();
                return this._Artefato.Conteudo;
            }
            set
            {
                this.CarregaArtefato();
                this._Artefato.Conteudo = value;
                // The image is rebuilt from the new bytes so ImgDoc stays consistent with
                // Conteudo.
                this._ImgDoc = CsLibImag.ImgMngr.ParseImage(value);
            }
        }
        public bool Alterou { get; set; }
        private void CarregaArtefato()
        {
            // Example: the cached artefact has id 7 and IDProcessosArtefatos is set to 9, so
            // artefact 9 is fetched. Any unsaved change to artefact 7's object is lost.
            if ((this._Artefato == null) || this._Artefato.IDProcessosArtefatos != this.IDProcessosArtefatos)
            {
                this._Artefato = (ProcessosArtefatos)new ProcessosArtefatosControl().getById(this.IDProcessosArtefatos);
            }
        }
        public ProcessosDocumentos()
        {
            IDProcessosDocumentos = 0;
            IDProcessos = 0;
            IDItem = 0;
            // A null cache forces the first Artefato, Conteudo or Extensao access to load through
            // CarregaArtefato.
            this._Artefato = null;
            IDProcessosArtefatos = 0;
            this.Alterou = false;
            this.IdPacotesItens = 0;
        }

        public string getNomeClasse()
        {
            return "ProcessosDocumentos";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDProcessosDocumentos;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosDocumentos = Valor;
        }

        public override object[] GetValues()
        {
            // Six values with the key first. IdPacotesItens is written here even though row
            // parsing does not read it back.
            return new object[] { IDProcessosDocumentos, IDProcessos, IDItem, DataEntrega, IDProcessosArtefatos, IdPacotesItens };
        }
    }
}
