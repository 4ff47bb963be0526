/*
 * Defines the entity that links a bank movement to a title, together with its controller. The
 * entity holds the movement, user, account, bank, cost-centre and title ids, writes its seven
 * integer ids to a stream in a fixed order and rebuilds itself from that stream. The controller
 * maps query rows to entities, lists all links or those of one account or cost centre, and looks
 * one up through its first argument. It adds no validation errors, has no reactivation checks and
 * allows every delete.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using Serializacao.io;
using BLBase;
using dbModuloFinanceiro;
using Util;
using System.Data;

namespace BlModuloFinanceiro
{
    public class MovimentoBancarioTitulos : busMaster, Serializavel
    {
        #region get/set
        public int IDMovimentoBancarioTitulos { get; set; }
        public int IDMovimentoBancario { get; set; }
        public int IDUsuarios { get; set; }
        public int IDContas { get; set; }
        public int IDBancos { get; set; }
        public int IDCentroCusto { get; set; }
        public int IDTitulos { get; set; }
        #endregion

        /// <summary>
        /// All seven ids start at 0, so an unsaved link returns 0 from GetPK.
        /// </summary>
        public MovimentoBancarioTitulos()
        {
            this.IDMovimentoBancarioTitulos = 0;
            this.IDMovimentoBancario = 0;
            this.IDUsuarios = 0;
            this.IDContas = 0;
            this.IDBancos = 0;
            this.IDCentroCusto = 0;
            this.IDTitulos = 0;
        }

        #region implements Serializavel Members

        public string getNomeClasse()
        {
            return "MovimentoBancarioTitulos";
        }


        /// <summary>
        /// Writes the seven ids in declaration order. The stream holds only these integers and no
        /// field names, so deserializar must read them in the same order, or two ids would be
        /// silently swapped.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bo = new ByteArrayOutputStream();
            DataOutputStream d = new DataOutputStream(bo);

            d.writeInt(this.IDMovimentoBancarioTitulos);
            d.writeInt(this.IDMovimentoBancario);
            d.writeInt(this.IDUsuarios);
            d.writeInt(this.IDContas);
            d.writeInt(this.IDBancos);
            d.writeInt(this.IDCentroCusto);
            d.writeInt(this.IDTitulos);

            return bo.toByteArray();
        }


        /// <summary>
        /// Reads the ids back in serializar's order into this instance and returns the same
        /// instance.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream bi = new ByteArrayInputStream(_dados);
            DataInputStream d = new DataInputStream(bi);

            this.IDMovimentoBancarioTitulos = d.readInt();
            this.IDMovimentoBancario = d.readInt();
            this.IDUsuarios = d.readInt();
            this.IDContas = d.readInt();
            this.IDBancos = d.readInt();
            this.IDCentroCusto = d.readInt();
            this.IDTitulos = d.readInt();

            return this;
        }
        #endregion

        #region busMaster Members

        /// <summary>
        /// A link has no text of its own, so its description is always the empty string.
        /// </summary>
        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return this.IDMovimentoBancarioTitulos;
        }

        public override void SetPK(int Valor)
        {
            this.IDMovimentoBancarioTitulos = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] {this.IDMovimentoBancarioTitulos,
            this.IDMovimentoBancario,
            this.IDUsuarios,
            this.IDContas,
            this.IDBancos,
            this.IDCentroCusto,
            this.IDTitulos};
        }
        #endregion
    }

    public class MovimentoBancarioTitulosControl : ControlMaster
    {
        public MovimentoBancarioTitulosControl()
            : base()
        {

        }

        /// <summary>
        /// Maps every link row in table order. An empty table gives an empty list, not null.
        /// </summary>
        public List<MovimentoBancarioTitulos> GetMovimentoBancarioTitulos()
        {
            List<MovimentoBancarioTitulos> list = new List<MovimentoBancarioTitulos>();

            DataTable dt = dbMovimentoBancarioTitulos.dbGetMovimentoBancarioTitulos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                MovimentoBancarioTitulos obj = new MovimentoBancarioTitulos();
                obj = (MovimentoBancarioTitulos)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }

        /// <summary>
        /// Uses the same row mapping, applied only to the rows the database layer returns for one
        /// account id.
        /// </summary>
        public List<MovimentoBancarioTitulos> GetMovimentoBancarioTitulosByIdContas(Int32 IdContas)
        {
            List<MovimentoBancarioTitulos> list = new List<MovimentoBancarioTitulos>();

            DataTable dt = dbMovimentoBancarioTitulos.dbGetMovimentoBancarioTitulosByIdContas(IdContas);
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                MovimentoBancarioTitulos obj = new MovimentoBancarioTitulos();
                obj = (MovimentoBancarioTitulos)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }


        /// <summary>
        /// Uses the same row mapping, applied only to the rows returned for one cost-centre id.
        /// </summary>
        public List<MovimentoBancarioTitulos> GetMovimentoBancarioTitulosByIdCentroCusto(Int32 IdCentroCusto)
        {
            List<MovimentoBancarioTitulos> list = new List<MovimentoBancarioTitulos>();

            DataTable dt = dbMovimentoBancarioTitulos.dbGetMovimentoBancarioTitulosByIDCentroCusto(IdCentroCusto);
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                MovimentoBancarioTitulos obj = new MovimentoBancarioTitulos();
                obj = (MovimentoBancarioTitulos)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }


        #region Members

        //
        // Resumo:
        //     Transforma um Datarow em uma instância da classe <T>
        //
        // Parâmetros:
        //   dr:
        //     Registro que será passado para a classe
        //
        // Retorna:
        //     Retorna uma instância da classe <T> com os dados do Datarow
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null rather than an empty link.
            if (dr == null)
                return null;
            else
            {
                // Each of the seven columns is read by name and parsed to int, so a result missing
                // any one of them throws here.
                MovimentoBancarioTitulos cMovimentoBancarioTitulos = new MovimentoBancarioTitulos
                {
                    IDMovimentoBancarioTitulos = Util.Util.ParseInt(dr["id_movimento_bancario_titulos"]),
                    IDMovimentoBancario = Util.Util.ParseInt(dr["id_movimento_bancario"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDContas = Util.Util.ParseInt(dr["id_contas"]),
                    IDBancos = Util.Util.ParseInt(dr["id_bancos"]),
                    IDCentroCusto = Util.Util.ParseInt(dr["id_centro_custo"]),
                    IDTitulos = Util.Util.ParseInt(dr["id_titulos"])
                };
                return cMovimentoBancarioTitulos;
            }
        }

        //
        // Resumo:
        //     Seta a propriedade TipoBean do ControlMaster. Esta propriedade  deve ser sempre o tipo do objeto a ser cadastrado.
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(MovimentoBancarioTitulos);
        }

        //
        // Resumo:
        //     Seta a propriedade pbjDB do ControlMaster. Esta  propriedade deve ser sempre do tipo de objeto do SGBD que gerenciar da persistência  da classe.
        public override void SetTipoObjDB()
        {
            objDB = new dbMovimentoBancarioTitulos();
        }

        public override busMaster getById(object[] args)
        {
            // Uses only args[0], unboxed to int and passed to the single-int getById overload. Any
            // other boxed type makes the cast throw.
            return getById((int)args[0]);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // Links have no reactivation checks, so the list is empty.
            return new List<VerificacacaoReativacao>();
        }
        #endregion

        #region Validacoes

        public override void PopulaValidacoes(busMaster obj)
        {
            // Resets the list and adds nothing, so every link passes validation.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Mensagem is always empty, so the method returns true and deletion is never blocked.
            Mensagem = string.Empty;
            return (Mensagem == string.Empty);
        }
        #endregion
    }
}
