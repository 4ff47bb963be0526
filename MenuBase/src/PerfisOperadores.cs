/*
 * Holds one operator profile (group) row and converts it to and from a byte stream for
 * synchronization. serializar writes the fields in a fixed order: group id, description, exclusion
 * date, system id, developer flag, last-change date, sync date. deserializar reads them back in
 * that same order, so the two must change together. Dates travel as strings through
 * Util.Util.ParseDateString and ParseDateTime. The busMaster overrides expose the group id as the
 * primary key and supply the values list that PerfisOperadoresControl.write sends to the data
 * layer.
 */
using System;
using BLBase;
using Serializacao;
using Serializacao.io;
using Util;
using Util.Annotations;

namespace MenuBase
{
    public class PerfisOperadores : busMaster, Serializavel
    {
        #region Atributos

        int id_grupos_operadores;
        DateTime data_hora_exclusao;

        // Variaveis Sync
        int id_sistemas;        
        DateTime data_ultima_alteracao;
        DateTime data_sincronizacao;

        #region "Variaveis de banco"
          
        string descricao = string.Empty;
         /// <summary>
         /// Stored as a single char but exposed through DESENVOLVEDOR as a string; it defaults to
         /// 'N'.
         /// </summary>
         char desenvolvedor = 'N';
        #endregion
        #endregion

        #region Propriedades
        public int ID_GRUPOS_OPERADORES
        {
            get { return id_grupos_operadores; }
            set { id_grupos_operadores = value; }
        }
        public string DESCRICAO
        {
            get { return descricao; }
            set { descricao = value; }
        }
        [IsComparable(false)]
        public DateTime DATA_HORA_EXCLUSAO
        {
            get { return data_hora_exclusao; }
            set { data_hora_exclusao = value; }
        }

        public int ID_SISTEMAS
        {
            get { return id_sistemas; }
            set { id_sistemas = value; }
        }
        public string DESENVOLVEDOR
        {
            get { return Util.Util.ParseString(desenvolvedor); }
            set { desenvolvedor = Util.Util.ParseChar(value); }
        }
        [IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO { 
            get { return data_ultima_alteracao; } 
            set { data_ultima_alteracao = value; } 
        }
        [IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO
        {
            get { return data_sincronizacao; }
            set { data_sincronizacao = value; }
        }
        /// <summary>
        /// IdUsuario is not part of the byte stream, so it does not survive a
        /// serializar/deserializar round trip, but it is included in GetValues.
        /// </summary>
        [IsComparable(false)]
        public int IdUsuario { get; set; }
        #endregion
       
            
        #region Construtor
        public PerfisOperadores()
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// The class name reported for synchronization is "GruposOperadores", not this type's name.
        /// </summary>
        public string getNomeClasse()
        {
            return "GruposOperadores";
        }

        public byte[] serializar()
        {
            ByteArrayOutputStream bytes = new ByteArrayOutputStream();
            DataOutputStream dados = new DataOutputStream(bytes);

            dados.writeInt(id_grupos_operadores);
            dados.writeUTF(descricao);
            dados.writeUTF(Util.Util.ParseDateString(data_hora_exclusao));
            dados.writeInt(id_sistemas);
            dados.writeChar(Util.Util.ParseChar(desenvolvedor));
            dados.writeUTF(Util.Util.ParseDateString(data_ultima_alteracao));
            dados.writeUTF(Util.Util.ParseDateString(data_sincronizacao));
            return bytes.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream bytes = new ByteArrayInputStream(_dados);
            DataInputStream dados = new DataInputStream(bytes);

            id_grupos_operadores = dados.readInt();
            descricao = dados.readUTF();
            data_hora_exclusao = Util.Util.ParseDateTime(dados.readUTF());
            id_sistemas = dados.readInt();
            // readChar pairs with the writeChar in serializar, and the char goes straight into the
            // field.
            desenvolvedor = dados.readChar();
            data_ultima_alteracao = Util.Util.ParseDateTime(dados.readUTF());
            data_sincronizacao = Util.Util.ParseDateTime(dados.readUTF());
            return this;
        }
        #endregion

        #region Implementação de classe busMáster
        public override int GetPK()
        {
            return id_grupos_operadores;
        }

        public override void SetPK(int Valor)
        {
            this.id_grupos_operadores = Valor;
        }
        /// <summary>
        /// Order matters: group id, description, system id, developer char, user id.
        /// PerfisOperadoresControl.write appends 'N' after these before calling dbWrite.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.id_grupos_operadores, this.descricao, this.id_sistemas,
                this.desenvolvedor, this.IdUsuario
            };
        }
        public override string GetDescription()
        {
            return descricao;
        }


        #endregion
    }
}
