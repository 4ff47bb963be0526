/*
 * Holds one system record, with its id, description, version, four images and three timestamps,
 * and moves it between three forms. serializar and deserializar write and read a fixed binary
 * layout through the Serializacao.io data streams, so the two must stay in step field by field.
 * GetPK, SetPK, GetValues and GetDescription are the busMaster overrides. The id is the key and
 * the description is the display text. GetValues hands the fields out as an object array, with the
 * images converted to PNG bytes.
 */
namespace MenuBase
{
    using BLBase;
    using CsLibImag;
    using Serializacao.io;
    using System;
    using System.Drawing;
    using Util;

    public class Sistemas : busMaster, Serializacao.Serializavel
    {
        /// <summary>
        /// Primary key. GetPK and SetPK read and write this same field, so ID_SISTEMAS and the key
        /// always hold the same value.
        /// </summary>
        private int id_sistemas;

        public virtual int ID_SISTEMAS
        {
            get
            {
                return this.id_sistemas;
            }
            set
            {
                this.id_sistemas = value;
            }
        }

        public virtual string DESCRICAO
        {
            get
            {
                return this.descricao;
            }
            set
            {
                this.descricao = value;
            }
        }

        public virtual string VERSAO
        {
            get
            {
                return this.versao;
            }
            set
            {
                this.versao = value;
            }
        }

        /// <summary>
        /// Both strings start empty rather than null. A blank instance returned by SistemasControl
        /// when nothing matches therefore shows empty text, not null.
        /// </summary>
        private string descricao = string.Empty;

        private string versao = string.Empty;

        /// <summary>
        /// Images stay as Image objects in memory and become PNG bytes only when serializar or
        /// GetValues runs.
        /// </summary>
        private Image logotipo;

        private Image icone_janela;

        private Image icone_programa;

        private Image icone_menu;

        /// <summary>
        /// Timestamps hold DateTime.MinValue until set. In serializar they travel as strings
        /// formatted by Util.ParseDateString.
        /// </summary>
        private DateTime data_hora_exclusao;

        private DateTime data_ultima_alteracao;

        private DateTime data_sincronizacao;

        /// <summary>
        /// The image and timestamp properties carry IsComparable(false); ID_SISTEMAS, DESCRICAO and
        /// VERSAO do not.
        /// </summary>
        [global::Util.Annotations.IsComparable(false)]
        public virtual Image LOGOTIPO
        {
            get
            {
                return this.logotipo;
            }
            set
            {
                this.logotipo = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual Image ICONE_JANELA
        {
            get
            {
                return this.icone_janela;
            }
            set
            {
                this.icone_janela = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual Image ICONE_PROGRAMA
        {
            get
            {
                return this.icone_programa;
            }
            set
            {
                this.icone_programa = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual Image ICONE_MENU
        {
            get
            {
                return this.icone_menu;
            }
            set
            {
                this.icone_menu = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_HORA_EXCLUSAO
        {
            get
            {
                return this.data_hora_exclusao;
            }
            set
            {
                this.data_hora_exclusao = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO
        {
            get
            {
                return this.data_ultima_alteracao;
            }
            set
            {
                this.data_ultima_alteracao = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO
        {
            get
            {
                return this.data_sincronizacao;
            }
            set
            {
                this.data_sincronizacao = value;
            }
        }

        /// <summary>
        /// Returns a fixed class name string for the Serializavel contract; the literal does not
        /// follow a rename of the class.
        /// </summary>
        public string getNomeClasse()
        {
            return "Sistemas";
        }

        /// <summary>
        /// Layout: int id, UTF description, then for each of logo, window icon, program icon and
        /// menu icon an int length followed by that many PNG bytes, then UTF version and the three
        /// dates as UTF strings. deserializar reads in this exact order, so adding, removing or
        /// reordering a field here without the same change there shifts every later field.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            DataOutputStream dataOutputStream = new DataOutputStream(byteArrayOutputStream);
            dataOutputStream.writeInt(this.id_sistemas);
            dataOutputStream.writeUTF(this.descricao);
            byte[] array = ImgMngr.ParseByteArrayImagePNG(this.logotipo);
            // A missing image is written as length 0 with no bytes, so the reader always finds a
            // length prefix. For example, with no logo the block is just the int 0, and the window
            // icon's length follows at once.
            if (array == null)
            {
                array = new byte[0];
            }
            dataOutputStream.writeInt(array.Length);
            dataOutputStream.write(array, 0, array.Length);
            byte[] array2 = ImgMngr.ParseByteArrayImagePNG(this.icone_janela);
            if (array2 == null)
            {
                array2 = new byte[0];
            }
            dataOutputStream.writeInt(array2.Length);
            dataOutputStream.write(array2, 0, array2.Length);
            byte[] array3 = ImgMngr.ParseByteArrayImagePNG(this.icone_programa);
            if (array3 == null)
            {
                array3 = new byte[0];
            }
            dataOutputStream.writeInt(array3.Length);
            dataOutputStream.write(array3, 0, array3.Length);
            byte[] array4 = ImgMngr.ParseByteArrayImagePNG(this.icone_menu);
            if (array4 == null)
            {
                array4 = new byte[0];
            }
            dataOutputStream.writeInt(array4.Length);
            dataOutputStream.write(array4, 0, array4.Length);
            dataOutputStream.writeUTF(this.versao);
            // Dates go out as exclusion, last change, then sync, which is not their declaration
            // order; deserializar reads them in this same order.
            dataOutputStream.writeUTF(Util.ParseDateString(this.data_hora_exclusao));
            dataOutputStream.writeUTF(Util.ParseDateString(this.data_ultima_alteracao));
            dataOutputStream.writeUTF(Util.ParseDateString(this.data_sincronizacao));
            return byteArrayOutputStream.toByteArray();
        }

        /// <summary>
        /// Fills this instance in place and returns it, so the caller gets the same object back
        /// rather than a new one.
        /// </summary>
        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(_dados);
            DataInputStream dataInputStream = new DataInputStream(byteArrayInputStream);
            this.id_sistemas = dataInputStream.readInt();
            this.descricao = dataInputStream.readUTF();
            // Each image block is the length prefix written by serializar followed by that many
            // bytes. A length of 0 gives an empty array, which is still handed to
            // ImgMngr.ParseImagePNG.
            int num = dataInputStream.readInt();
            byte[] array = new byte[num];
            dataInputStream.read(array, 0, num);
            this.logotipo = ImgMngr.ParseImagePNG(array);
            num = dataInputStream.readInt();
            array = new byte[num];
            dataInputStream.read(array, 0, num);
            this.icone_janela = ImgMngr.ParseImagePNG(array);
            num = dataInputStream.readInt();
            array = new byte[num];
            dataInputStream.read(array, 0, num);
            this.icone_programa = ImgMngr.ParseImagePNG(array);
            num = dataInputStream.readInt();
            array = new byte[num];
            dataInputStream.read(array, 0, num);
            this.icone_menu = ImgMngr.ParseImagePNG(array);
            this.versao = dataInputStream.readUTF();
            this.data_hora_exclusao = Util.ParseDateTime(dataInputStream.readUTF());
            this.data_ultima_alteracao = Util.ParseDateTime(dataInputStream.readUTF());
            this.data_sincronizacao = Util.ParseDateTime(dataInputStream.readUTF());
            return this;
        }

        public override int GetPK()
        {
            return this.id_sistemas;
        }

        public override void SetPK(int Valor)
        {
            this.id_sistemas = Valor;
        }

        /// <summary>
        /// Ten values: id, description, version, the four images as PNG bytes in serializar's image
        /// order, then the exclusion, last-change and sync dates. Version comes third here but
        /// after the images in serializar, so each order must be kept on its own.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
            {
                this.id_sistemas,
                this.descricao,
                this.versao,
                ImgMngr.ParseByteArrayImagePNG(this.logotipo),
                ImgMngr.ParseByteArrayImagePNG(this.icone_janela),
                ImgMngr.ParseByteArrayImagePNG(this.icone_programa),
                ImgMngr.ParseByteArrayImagePNG(this.icone_menu),
                this.data_hora_exclusao,
                this.data_ultima_alteracao,
                this.data_sincronizacao
            };
        }

        public override string GetDescription()
        {
            return this.descricao;
        }
    }
}
