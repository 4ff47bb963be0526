/*
 * Holds one menu entry of a program's menu tree: its ids, texts, type, icon, function, order,
 * parent link and child list. It converts the entry to and from a byte stream and to a row of
 * values for the data layer. The writer emits a fixed field sequence that the reader consumes in
 * the same order, so the two methods must change together. Children, the access id and the flags
 * are not part of the stream.
 */
namespace MenuBase
{
    using Util.Annotations;
    using BLBase;
    using Serializacao;
    using Serializacao.io;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Util;

    public class MenuItem : busMaster, Serializavel
    {
        #region Atributos

        /// <summary>
        /// Row id of the entry, loaded from column id_menu_sistemas. Children are looked up by this
        /// value.
        /// </summary>
        private int id_menu_programas;
        private string NomeItem;
        private string TextoItem;
        /// <summary>
        /// Goes to the stream and to the data layer as the short code produced by ParseTpIte.
        /// </summary>
        private Enums.TipoMenu TipoItem;
        /// <summary>
        /// Converted to PNG bytes through ImgMngr both when serialized and when returned by
        /// GetValues.
        /// </summary>
        private Image ImagemItem;
        private string FuncaoItem;
        private int OrdemItem;
        private int id_pai;
        /// <summary>
        /// Child entries. The constructor starts this as an empty list.
        /// </summary>
        private List<MenuItem> Filhos;
        private string Parametro;
        private int id_programa;
        /// <summary>
        /// The key reported by GetPK and set by SetPK, separate from id_menu_programas. It is not
        /// written to the byte stream.
        /// </summary>
        private int id_menu_acessos;
        private DateTime data_ultima_alteracao;
        private DateTime data_sincronizacao;

        #endregion

        #region Propriedades

        /// <summary>
        /// Get/Set de ID_MENU_PROGRAMAS.
        /// </summary>
        public virtual int ID_MENU_PROGRAMAS { get { return id_menu_programas; } set { id_menu_programas = value; } }

        /// <summary>
        /// Get/Set de TEXTOITEM.
        /// </summary>
        public virtual string TEXTOITEM { get { return TextoItem; } set { TextoItem = value; } }

        /// <summary>
        /// Get/Set de TIPOITEM.
        /// </summary>
        public virtual Enums.TipoMenu TIPOITEM { get { return TipoItem; } set { TipoItem = value; } }

        /// <summary>
        /// Get/Set de IMAGEMITEM.
        /// </summary>
        [IsComparable(false)]
        public virtual Image IMAGEMITEM { get { return ImagemItem; } set { ImagemItem = value; } }

        /// <summary>
        /// Get/Set de FUNCAOITEM.
        /// </summary>
        public virtual string FUNCAOITEM { get { return FuncaoItem; } set { FuncaoItem = value; } }

        /// <summary>
        /// Get/Set de ORDEMITEM.
        /// </summary>
        public virtual int ORDEMITEM { get { return OrdemItem; } set { OrdemItem = value; } }

        /// <summary>
        /// Get/Set de NOMEITEM.
        /// </summary>
        public virtual string NOMEITEM { get { return NomeItem; } set { NomeItem = value; } }

        /// <summary>
        /// Get/Set de ID_PAI.
        /// </summary>
        public virtual int ID_PAI { get { return id_pai; } set { id_pai = value; } }

        /// <summary>
        /// Get/Set de FILHOS.
        /// </summary>
        [IsComparable(false)]
        public virtual List<MenuItem> FILHOS { get { return Filhos; } set { Filhos = value; } }

        /// <summary>
        /// Get/Set de PARAMETRO.
        /// </summary>
        public virtual string PARAMETRO { get { return Parametro; } set { Parametro = value; } }

        /// <summary>
        /// Get/Set de ID_PROGRAMA.
        /// </summary>
        public virtual int ID_PROGRAMA { get { return id_programa; } set { id_programa = value; } }

        /// <summary>
        /// Get/Set de ID_MENU_ACESSOS.
        /// </summary>
        public virtual int ID_MENU_ACESSOS { get { return id_menu_acessos; } set { id_menu_acessos = value; } }

        /// <summary>
        /// Get/Set de data_ultima_alteracao.
        /// </summary>
        [IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO { get { return data_ultima_alteracao; } set { data_ultima_alteracao = value; } }

        /// <summary>
        /// Get/Set de data_sincronizacao.
        /// </summary>
        [IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO { get { return data_sincronizacao; } set { data_sincronizacao = value; } }

        /// <summary>
        /// Get/Set de Gravar.
        /// </summary>
        public bool Gravar { get; set; }

        /// <summary>
        /// Get/Set de AlterouImagem.
        /// </summary>
        public bool AlterouImagem { get; set; }

        /// <summary>
        /// Get/Set de NecessitaParametro.
        /// </summary>
        [IsComparable(false)]
        public bool NecessitaParametro { get; set; }

        #endregion Propriedades

        /// <summary>
        /// Text fields start as empty strings and the child list as empty, so validation and
        /// serialization see empty values rather than null. Ids and order stay 0, which
        /// PopulaValidacoes rejects for order and program.
        /// </summary>
        public MenuItem()
        {
            this.Filhos = new List<MenuItem>();
            this.NomeItem = string.Empty;
            this.TextoItem = string.Empty;
            this.Parametro = string.Empty;
            this.FuncaoItem = string.Empty;
            this.Gravar = false;
        }

        #region Interface

        /// <summary>
        /// Returns a fixed name, not the type's own name.
        /// </summary>
        public string getNomeClasse()
        {
            return "MenuSistemas";
        }

        /// <summary>
        /// Writes, in order: entry id, text, name, function, a type character, order, image length,
        /// image bytes, parent id, program id, parameter and the two dates as strings. The length
        /// prefix tells the reader how many image bytes to take. A missing image is written as
        /// length 0 with no bytes.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bs = new ByteArrayOutputStream();
            DataOutputStream ds = new DataOutputStream(bs);
            ds.writeInt(this.id_menu_programas);
            ds.writeUTF(this.TextoItem);
            ds.writeUTF(this.NomeItem);
            ds.writeUTF(this.FuncaoItem);
            // The type is first mapped to its three-letter code, then reduced to one char by
            // Util.ParseChar.
            ds.writeChar(Util.ParseChar(ParseTpIte(this.TipoItem)));
            ds.writeInt(this.OrdemItem);
            byte[] imgBytes = CsLibImag.ImgMngr.ParseByteArrayImagePNG(this.ImagemItem);
            if (imgBytes == null) { imgBytes = new byte[0]; }
            ds.writeInt(imgBytes.Length);
            ds.write(imgBytes, 0, imgBytes.Length);
            ds.writeInt(this.id_pai);
            ds.writeInt(this.id_programa);
            ds.writeUTF(this.Parametro);
            ds.writeUTF(Util.ParseDateString(this.data_ultima_alteracao));
            ds.writeUTF(Util.ParseDateString(this.data_sincronizacao));

            return bs.toByteArray();
        }

        /// <summary>
        /// Reads the fields back in exactly the order serializar wrote them, overwrites this
        /// instance and returns it. The access id, children and flags keep their current values.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream bs = new ByteArrayInputStream(_dados);
            DataInputStream ds = new DataInputStream(bs);
            this.id_menu_programas = ds.readInt();
            this.TextoItem = ds.readUTF();
            this.NomeItem = ds.readUTF();
            this.FuncaoItem = ds.readUTF();
            this.TipoItem = Util.ParseTipoMenu(ds.readChar().ToString());
            this.OrdemItem = ds.readInt();
            // The length prefix sizes the buffer. With length 0, an empty array is handed to the
            // PNG parser.
            int length = ds.readInt();
            byte[] imgBytes = new byte[length];
            ds.read(imgBytes, 0, length);
            this.ImagemItem = CsLibImag.ImgMngr.ParseImagePNG(imgBytes);
            this.id_pai = ds.readInt();
            this.id_programa = ds.readInt();
            this.Parametro = ds.readUTF();
            this.data_ultima_alteracao = Util.ParseDateTime(ds.readUTF());
            this.data_sincronizacao = Util.ParseDateTime(ds.readUTF());
            return this;
        }

        /// <summary>
        /// Maps the menu type to its stored code: Pasta to tab, Separador to tbs, Sistema to sys,
        /// and every other value to btn. MenuItemControl.write repeats this mapping, so the two
        /// must be kept in step.
        /// </summary>
        public string ParseTpIte(Enums.TipoMenu TipoItem)
        {
            string result;
            switch (TipoItem)
            {
                case Enums.TipoMenu.Pasta:
                    result = "tab";
                    break;
                case Enums.TipoMenu.Separador:
                    result = "tbs";
                    break;
                case Enums.TipoMenu.Sistema:
                    result = "sys";
                    break;
                default:
                    result = "btn";
                    break;
            }
            return result;
        }

        public override int GetPK()
        {
            // The key is the access id, not the menu entry id held in ID_MENU_PROGRAMAS.
            return this.id_menu_acessos;
        }

        /// <summary>
        /// SetPK.
        /// </summary>
        /// <param name="Valor">Valor.</param>
        public override void SetPK(int Valor)
        {
            this.id_menu_acessos = Valor;
        }

        /// <summary>
        /// GetValues.
        /// </summary>
        /// <returns>Values.</returns>
        public override object[] GetValues()
        {
            // Returns fourteen values in field order. The image is converted to PNG bytes, and the
            // child list is passed as the list object itself.
            return new object[] {
                this.id_menu_programas,
                this.NomeItem,
                this.TextoItem,
                this.TipoItem,
                CsLibImag.ImgMngr.ParseByteArrayImagePNG(this.ImagemItem), 
                this.FuncaoItem,
                this.OrdemItem,
                this.id_pai,
                this.Filhos,
                this.Parametro,
                this.id_programa,
                this.id_menu_acessos,
                this.data_ultima_alteracao,
                this.data_sincronizacao
            };
        }

        /// <summary>
        /// GetDescription.
        /// </summary>
        /// <returns>Texto.</returns>
        public override string GetDescription()
        {
            // The entry's name serves as its description.
            return this.NomeItem;
        }

        #endregion

    }
}
