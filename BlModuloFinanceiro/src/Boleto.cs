/*
 * Carries the printable data of one bank payment slip: payee, digitable line, due date, amounts,
 * payer, three instruction lines, and two images (bar code and logo). It converts between the
 * object, a byte array written with the Serializacao.io streams, and the object[] from GetValues,
 * while BoletoControl fills it from a database row. Both images pass through ImgMngr: they become
 * PNG bytes when serialized but JPEG bytes in GetValues.
 */
using System;
using Serializacao;
using BLBase;
using Serializacao.io;
using Util;
using CsLibImag;
using System.Drawing;

namespace BlModuloFinanceiro
{
    public class Boleto : busMaster, Serializavel
    {
        public int IDBoleto { get; set; }
        public String CedenteNome { get; set; }
        public String LinhaDigitavel { get; set; }
        public String AgenciaCedente { get; set; }
        public string NumeroDocumento { get; set; }
        public string Inscricao { get; set; }
        public DateTime Vencimento { get; set; }
        public double ValorDocumento { get; set; }
        public string Carteira { get; set; }
        public Image CodigoBarras { get; set; }
        public string NossoNumero { get; set; }
        public double Desconto { get; set; }
        public double OutrasDeducoes { get; set; }
        public double MoraMulta { get; set; }
        public double OutrosAcrescimos { get; set; }
        public double ValorCobrado { get; set; }
        public string SacadoNome { get; set; }
        public string SacadoInscricao { get; set; }
        public string SacadoEndereco { get; set; }
        public string Instrucoes1 { get; set; }
        public string Instrucoes2 { get; set; }
        public string Instrucoes3 { get; set; }
        public Image Logotipo { get; set; }
        public String CodigoBanco { get; set; }  
        public String LocalPagamento { get; set; }

        /// <summary>
        /// Only the string properties are set to empty. Vencimento keeps DateTime's default, the
        /// amounts stay 0 and both images stay null until assigned.
        /// </summary>
        public Boleto()
        {
          IDBoleto = 0;
          CedenteNome = "";
          LinhaDigitavel = "";
          AgenciaCedente = "";
          NumeroDocumento = "";
          Inscricao = "";
          Carteira = "";
          NossoNumero = "";
          SacadoNome = "";
          SacadoInscricao = "";
          SacadoEndereco = "";
          Instrucoes1 = "";
          Instrucoes2 = "";
          Instrucoes3 = "";
          CodigoBanco = "";
          LocalPagamento = "";
        }

        #region Serializavel Members
        public string getNomeClasse()
        { return "Boleto"; }

        /// <summary>
        /// Layout, in order: int id; five UTF strings; the due date as a UTF string from
        /// Util.ParseDateString; the document value as a double; Carteira; the bar-code image as an
        /// int length followed by that many PNG bytes; NossoNumero; five doubles (Desconto through
        /// ValorCobrado); six UTF strings for payer and instructions; the logo as length plus PNG
        /// bytes; the bank code and payment place. deserializar must read exactly this sequence.
        /// </summary>
        public byte[] serializar()
        {
            var l = new ByteArrayOutputStream();
            var dos = new DataOutputStream(l);
            var dt = new byte[] { };

            dos.writeInt(this.IDBoleto);
            dos.writeUTF(this.CedenteNome);
            dos.writeUTF(this.LinhaDigitavel);
            dos.writeUTF(this.AgenciaCedente);
            dos.writeUTF(this.NumeroDocumento);
            dos.writeUTF(this.Inscricao);
            dos.writeUTF(Util.Util.ParseDateString(this.Vencimento));
            dos.writeDouble(this.ValorDocumento);
            dos.writeUTF(this.Carteira);
            // When ImgMngr returns null, the image is stored as length 0 with no bytes, so a
            // missing image still keeps the length prefix that deserializar expects.
            dt = ImgMngr.ParseByteArrayImagePNG(this.CodigoBarras);
            if (dt == null)
                dt = new byte[] { };
            dos.writeInt(dt.Length);
            dos.write(dt, 0, dt.Length);
            dos.writeUTF(this.NossoNumero);
            dos.writeDouble(this.Desconto);
            dos.writeDouble(this.OutrasDeducoes);
            dos.writeDouble(this.MoraMulta);
            dos.writeDouble(this.OutrosAcrescimos);
            dos.writeDouble(this.ValorCobrado);
            dos.writeUTF(this.SacadoNome);
            dos.writeUTF(this.SacadoInscricao);
            dos.writeUTF(this.SacadoEndereco);
            dos.writeUTF(this.Instrucoes1);
            dos.writeUTF(this.Instrucoes2);
            dos.writeUTF(this.Instrucoes3);
            dt = ImgMngr.ParseByteArrayImagePNG(this.Logotipo);
            if (dt == null)
                dt = new byte[] { };
            dos.writeInt(dt.Length);
            dos.write(dt, 0, dt.Length);
            dos.writeUTF(this.CodigoBanco);
            dos.writeUTF(this.LocalPagamento);

            return l.toByteArray();
        }

        /// <summary>
        /// Reverses serializar field by field into this same instance. For each image it reads the
        /// int length, allocates an array of that size and reads into it, so a length of 0 hands an
        /// empty array to ImgMngr.ParseImagePNG. The date goes back through Util.ParseDateTime, so
        /// its string form must be one that parser accepts.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            var dis = new DataInputStream(new ByteArrayInputStream(_dados));
            var dt = new byte[] { };

            this.IDBoleto = dis.readInt();
            this.CedenteNome = dis.readUTF();
            this.LinhaDigitavel= dis.readUTF();
            this.AgenciaCedente= dis.readUTF();
            this.NumeroDocumento= dis.readUTF();
            this.Inscricao= dis.readUTF();
            this.Vencimento = Util.Util.ParseDateTime(dis.readUTF());
            this.ValorDocumento = dis.readDouble();
            this.Carteira= dis.readUTF();
            dt = new byte[dis.readInt()];
            dis.read(dt, 0, dt.Length);
            this.CodigoBarras = ImgMngr.ParseImagePNG(dt);
            this.NossoNumero= dis.readUTF();
            this.Desconto= dis.readDouble();
            this.OutrasDeducoes= dis.readDouble();
            this.MoraMulta= dis.readDouble();
            this.OutrosAcrescimos= dis.readDouble();
            this.ValorCobrado= dis.readDouble();
            this.SacadoNome= dis.readUTF();
            this.SacadoInscricao= dis.readUTF();
            this.SacadoEndereco= dis.readUTF();
            this.Instrucoes1= dis.readUTF();
            this.Instrucoes2= dis.readUTF();
            this.Instrucoes3= dis.readUTF();
            dt = new byte[dis.readInt()];
            dis.read(dt, 0, dt.Length);
            this.Logotipo = ImgMngr.ParseImagePNG(dt);
            this.CodigoBanco= dis.readUTF();
            this.LocalPagamento = dis.readUTF();
            return this;

        }
        #endregion

        public override int GetPK()
        {
            return this.IDBoleto;
        }

        public override void SetPK(int Valor)
        {
            this.IDBoleto = Valor;
        }

        /// <summary>
        /// Values follow the same field order as the serialized layout, except that Vencimento
        /// stays a DateTime and ImgMngr turns the two images into JPEG byte arrays instead of PNG.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.IDBoleto,
                this.CedenteNome,
                this.LinhaDigitavel,
                this.AgenciaCedente,
                this.NumeroDocumento,
                this.Inscricao,
                this.Vencimento,
                this.ValorDocumento,
                this.Carteira,
                ImgMngr.ParseByteArrayJpg(this.CodigoBarras, 100),
                this.NossoNumero,
                this.Desconto,
                this.OutrasDeducoes,
                this.MoraMulta,
                this.OutrosAcrescimos,
                this.ValorCobrado,
                this.SacadoNome,
                this.SacadoInscricao,
                this.SacadoEndereco,
                this.Instrucoes1,
                this.Instrucoes2,
                this.Instrucoes3,
                ImgMngr.ParseByteArrayJpg(this.Logotipo, 100),
                this.CodigoBanco,
                this.LocalPagamento
            };
        }
    }
}
