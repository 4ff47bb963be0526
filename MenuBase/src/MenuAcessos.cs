/*
 * Represents one access entry that links an owner to a menu program. It holds the include, alter,
 * delete, print and start-screen flags, the order, the parent id, the sync dates and display data
 * such as icon, function and type. Child entries in FILHOS form a tree. Special permissions are
 * loaded lazily from MenuPermEspecialControl, keyed by the entry's primary key. GetValues hands
 * the persisted values to busMaster, and serializar/deserializar convert the stored fields to and
 * from bytes in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using System.Data;
using Util;
using dbLayer;
using Util.Annotations;
using System.Drawing;
using Serializacao;
using Serializacao.io;
using CsLibImag;

namespace MenuBase
{
    public class MenuAcessos : busMaster, Serializavel
    {
         private Int32 _Id;
        private Int32 id_menu_programas;
        private Int32 _IdProprietario;
        private Char incluir;
        private Char alterar;
        private Char excluir;
        private Char imprimir;
        private Char telaInicial;
        private Int32 _Ordem;
        private String nomeitem;
        /// <summary>
        /// The constructor sets this to an empty list, so children of an entry loaded without
        /// recursion can still be iterated.
        /// </summary>
        private List<MenuAcessos> filhos;
        private Int32 id_pai;
        private DateTime data_ultima_alteracao;
        private DateTime data_sincronizacao;
        private List<MenuPermEspecial> permissoes_especiais;

        /// <summary>
        /// Primary key for which permissoes_especiais was last loaded. Starting at 0 with a null
        /// list forces the first read to query.
        /// </summary>
        private Int32 _idLista = 0; //controle se a lista está com o id certo

        //Parametros dos menus
        public virtual Int32 IdMenuProgramas
        {
            get { return this.id_menu_programas; }
            set { this.id_menu_programas = value; }
        }

        public virtual Int32 IdProprietario
        {
            get { return this._IdProprietario; }
            set { this._IdProprietario = value; }
        }

        public virtual Char INCLUIR
        {
            get { return this.incluir; }
            set { this.incluir = value; }
        }

        public virtual Char ALTERAR
        {
            get { return this.alterar; }
            set { this.alterar = value; }
        }

        public virtual Char EXCLUIR
        {
            get { return this.excluir; }
            set { this.excluir = value; }
        }

        public virtual Char IMPRIMIR
        {
            get { return this.imprimir; }
            set { this.imprimir = value; }
        }

        public virtual Char TELAINICIAL
        {
            get { return this.telaInicial; }
            set { this.telaInicial = value; }
        }

        public virtual Int32 Ordem
        {
            get { return this._Ordem; }
            set { this._Ordem = value; }
        }

        public virtual Int32 Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }

        public String NOMEITEM
        {
            get { return this.nomeitem; }
            set { this.nomeitem = value; }
        }

        [IsComparable(false)]
        public List<MenuAcessos> FILHOS
        {
            get { return this.filhos; }
            set { this.filhos = value; }
        }

        /// <summary>
        /// Id do menu de sistema pai
        /// </summary>
        public Int32 ID_PAI
        {
            get { return this.id_pai; }
            set { this.id_pai = value; }
        }

        [IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO
        {
            get { return this.data_ultima_alteracao; }
            set { this.data_ultima_alteracao = value; }
        }

        [IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO
        {
            get { return this.data_sincronizacao; }
            set { this.data_sincronizacao = value; }
        }



        //Parametros do Menu_Sistemas

        [IsComparable(false)]
        public Image Icone
        {
            get;
            set;
        }

        /// <summary>
        /// Variável que indica se o item possui autorização de inclusão, alteração ou exclusão.
        /// Para itens de menu como título este campo deve ficar falso por padrão.
        /// </summary>
        [IsComparable(false)]
        public Boolean Gravar
        {
            get;
            set;
        }

        [IsComparable(false)]
        public String FuncaoItem
        {
            get;
            set;
        }

        [IsComparable(false)]
        public Util.Enums.TipoMenu TipoItem
        {
            get;
            set;
        }

        [IsComparable(false)]
        public String Parametro
        {
            get;
            set;
        }

        [IsComparable(false)]
        public List<MenuPermEspecial> PermissoesEspeciais
        {
            get
            {
                // The list is reloaded whenever the primary key differs from the one it was loaded
                // for. Example: a list assigned while Id is 0 is kept, but once Id becomes 5 the
                // next read replaces it with the stored permissions of entry 5.
                if (_idLista != GetPK() || permissoes_especiais == null) //garante que está trazendo as permissões do propietario
                { //da chave primária corretamente
                    permissoes_especiais = new MenuPermEspecialControl().GetMenuPermEspecialByIdMenuPermissao(GetPK());
                    _idLista = GetPK();
                }
                return permissoes_especiais;
            }
            set { permissoes_especiais = value; }
        }

        public string PermissoesEspeciaisToString
        {
            get
            {
                string ret = string.Empty;
                // Appends the text of each Acessa value in key order. For keys A (true) and B
                // (false) this gives "TrueFalse"; an entry without permissions gives an empty
                // string.
                PermissoesEspeciais.OrderBy(p => p.Chave).ToList().ForEach(p => ret += p.Acessa);
                return ret;
            }
        }

        [IsComparable(false)]
        public List<KeyValuePair<string, bool>> PermissoesEspeciaisToKeyValuePair
        {
            get
            {
                // Pairs each key with its access flag in list order, unlike the sorted string form
                // above.
                var temp = new List<KeyValuePair<string, bool>>();
                foreach (var per in PermissoesEspeciais)
                {
                    temp.Add(new KeyValuePair<string, bool>(per.Chave, per.Acessa));
                }
                return temp;
            }
        }

        /// <summary>
        /// Defaults are Gravar false, an empty child list and an empty Parametro, which suits title
        /// items.
        /// </summary>
        public MenuAcessos()
        {
            this.Gravar = false;
            this.FILHOS = new List<MenuAcessos>();
            this.Parametro = String.Empty;
        }

        public override int GetPK()
        {
            return this._Id;
        }

        public override void SetPK(int Valor)
        {
            this._Id = Valor;
        }

        public override object[] GetValues()
        {
            // Eight values are returned: id, menu program, owner and the five flags. Order,
            // parent, name and dates are left out.
            return new object[8] 
        { 
            this._Id, 
            this.id_menu_programas, 
            this._IdProprietario, 
            this.incluir, 
            this.alterar, 
            this.excluir, 
            this.imprimir,
            this.telaInicial
        };
        }

        public override string GetDescription()
        {
            return String.Empty;
        }

        #region Serialização

        public String getNomeClasse()
        {
            // The name reported for serialization is "OperadoresAcessos", not this type's own
            // name.
            return "OperadoresAcessos";
        }

        public Byte[] serializar()
        {
            ByteArrayOutputStream bOut = new ByteArrayOutputStream();
            DataOutputStream oOut = new DataOutputStream(bOut);

            // Field order here is the byte format: four ints (id, menu program, owner, parent),
            // five chars, the order int, then both dates as UTF strings. deserializar reads in
            // exactly this order, so a change must be made in both methods.
            oOut.writeInt(this._Id);
            oOut.writeInt(this.id_menu_programas);
            oOut.writeInt(this._IdProprietario);
            oOut.writeInt(this.id_pai);
            oOut.writeChar(this.incluir);
            oOut.writeChar(this.alterar);
            oOut.writeChar(this.excluir);
            oOut.writeChar(this.imprimir);
            oOut.writeChar(this.telaInicial);
            oOut.writeInt(this._Ordem);
            oOut.writeUTF(Util.Util.ParseDateString(this.data_ultima_alteracao));
            oOut.writeUTF(Util.Util.ParseDateString(this.data_sincronizacao));

            return bOut.toByteArray();
        }


        /// <summary>
        ///  Deserializa a classe a partir de um vetor de byte.
        /// </summary>
        /// <param name="_dados">Série de bytes</param>
        public Serializavel deserializar(Byte[] _dados)
        {
            ByteArrayInputStream bIn = new ByteArrayInputStream(_dados);
            DataInputStream oIn = new DataInputStream(bIn);
            
            // Fills this instance in place and returns it. Children, icon and special permissions
            // are not in the bytes and keep their current values.
            _Id = oIn.readInt();
            id_menu_programas = oIn.readInt();
            _IdProprietario = oIn.readInt();
            id_pai = oIn.readInt();
            incluir = oIn.readChar();
            alterar = oIn.readChar();
            excluir = oIn.readChar();
            imprimir = oIn.readChar();
            telaInicial = oIn.readChar();
            _Ordem = oIn.readInt();
            data_ultima_alteracao = Util.Util.ParseDateTime(oIn.readUTF());
            data_sincronizacao = Util.Util.ParseDateTime(oIn.readUTF());

            return this;
        }


        #endregion
    }
}
