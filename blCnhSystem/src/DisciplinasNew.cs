/*
 * Models a disciplina with a description and a regulated flag, as a Regulamentavel entity that can
 * also turn itself into bytes. serializar writes the id, Descricao and Regulamentado to a data
 * stream, and deserializar reads them back into this instance in the same order.
 * DescricaoRegulamentada is included in GetValues but not in the byte form, so deserializar leaves
 * it unchanged.
 */
using Serializacao;
using Serializacao.io;

using BLBase;

namespace blCnhSystem
{
    public class DisciplinasNew : Regulamentavel, Serializavel
    {

        public int IDDisciplinasNew { get; set; }

        public string Descricao { get; set; }

        public string DescricaoRegulamentada { get; set; }

        /// <summary>
        /// Names the column that holds the regulated flag. DisciplinasNewControl's parser reads the
        /// same column.
        /// </summary>
        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

        public override bool Regulamentado { get; set; }

        public DisciplinasNew() : base()
        {
            IDDisciplinasNew = 0;
            Descricao = "";
            DescricaoRegulamentada = string.Empty;
        }

        public string getNomeClasse()
        {
            return "DisciplinasNew";
        }

     
        #region Acesso aos campos


        /// <summary>
        /// The field order (int, UTF string, boolean) must match deserializar exactly. Inserting a
        /// field here without the matching read shifts every later value.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteArrayOut;
            DataOutputStream dataOutputStream;
            byteArrayOut = new ByteArrayOutputStream();
            dataOutputStream = new DataOutputStream(byteArrayOut);

            dataOutputStream.writeInt(IDDisciplinasNew);
            dataOutputStream.writeUTF(Descricao);
            dataOutputStream.writeBoolean(this.Regulamentado);

            return byteArrayOut.toByteArray();
        }
        /// <summary>
        /// Overwrites this object's fields and returns it, so the caller gets the same instance
        /// back, not a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream byteArrayIn;
            DataInputStream dataInputStream;
            byteArrayIn = new ByteArrayInputStream(_dados);
            dataInputStream = new DataInputStream(byteArrayIn);

            IDDisciplinasNew = dataInputStream.readInt();
            Descricao = dataInputStream.readUTF();
            this.Regulamentado = dataInputStream.readBoolean();

            return this;
        }
        #endregion

        #region buisMaster
        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return IDDisciplinasNew;
        }

        public override void SetPK(int Valor)
        {
            IDDisciplinasNew = Valor;
        }

        public override object[] GetValues()
        {
            object[] oRetorno ={
                    IDDisciplinasNew,
                    Descricao,
                    DescricaoRegulamentada

                };
            return oRetorno;
        }

        #endregion
}
}
