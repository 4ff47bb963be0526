/*
 * Holds one postal-code record (Cep, street, district, a house-number range and a municipality id)
 * and moves it between three forms: a DataRow from dbBaseCep, a byte array built with the
 * Serializacao.io streams, and the object[] returned by GetValues. BaseCepControl reads rows
 * through static dbBaseCep calls and turns each one into a BaseCep with ParseSingleRowDataTable,
 * which both GetBaseCep and GetBaseCepByCEP rely on. IDBaseCep is the primary key that GetPK and
 * SetPK read and write.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using System.Data;
using BLBase;
using Serializacao.io;
using Util;
using CsLibImag;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class BaseCep : busMaster, Serializavel
    {
        public int IDBaseCep { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public String Bairro { get; set; }
        public int FaixaNumeroIni { get; set; }
        public int FaixaNumeroFin { get; set; }
        public int IdMunicipios { get; set; }


        /// <summary>
        /// Every string starts empty and every number starts at 0, so a new instance has no null
        /// string fields and GetPK() returns 0 until a key is set.
        /// </summary>
        public BaseCep()
        {
            IDBaseCep = 0;
            Cep = ""; 
            Endereco = "";
            Bairro = "";
            FaixaNumeroIni = 0;
            FaixaNumeroFin = 0;
            IdMunicipios= 0;
        }

        #region Serializavel Members
        public string getNomeClasse()
        { return "BaseCep"; }

        /// <summary>
        /// Writes the fields in a fixed order: the int id, three UTF strings (Cep, Endereco,
        /// Bairro), then three ints (range start, range end, municipality id). deserializar reads
        /// the same sequence, so adding, removing or moving a field here must be mirrored there, or
        /// every later field is read from the wrong bytes.
        /// </summary>
        public byte[] serializar()
        {
            var l = new ByteArrayOutputStream();
            var dos = new DataOutputStream(l);
            var dt = new byte[] { };

            dos.writeInt(this.IDBaseCep);
            dos.writeUTF(this.Cep);
            dos.writeUTF(this.Endereco);
            dos.writeUTF(this.Bairro);
            dos.writeInt(this.FaixaNumeroIni);
            dos.writeInt(this.FaixaNumeroFin);
            dos.writeInt(this.IdMunicipios);

            return l.toByteArray();
        }

        /// <summary>
        /// Overwrites this instance's fields from the layout written by serializar and returns the
        /// same instance, not a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            var dis = new DataInputStream(new ByteArrayInputStream(_dados));
            var dt = new byte[] { };
 
            this.IDBaseCep = dis.readInt();
            this.Cep = dis.readUTF();
            this.Endereco = dis.readUTF();
            this.Bairro = dis.readUTF();
            this.FaixaNumeroIni = dis.readInt();
            this.FaixaNumeroFin = dis.readInt();
            this.IdMunicipios = dis.readInt();
 
            return this;
        }
        #endregion


        public override string GetDescription()
        {
            return this.Cep;
        }

        public override int GetPK()
        {
            return this.IDBaseCep;
        }

        public override void SetPK(int Valor)
        {
            this.IDBaseCep = Valor;
        }

        /// <summary>
        /// The order of these values matches the column order that ParseSingleRowDataTable reads.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
                this.IDBaseCep,
                this.Cep,
                this.Endereco,
                this.Bairro,
                this.FaixaNumeroIni,
                this.FaixaNumeroFin,
                this.IdMunicipios
            };
        }
    }

    /// <summary>
    /// Handles reads for BaseCep. Queries go through static dbBaseCep methods, and each returned
    /// row is mapped by ParseSingleRowDataTable. SetTipoBean and SetTipoObjDB register the entity
    /// type and a dbBaseCep instance with ControlMaster.
    /// </summary>
    public class BaseCepControl : ControlMaster
    {
        public BaseCepControl() { }

        #region Métodos

        /// <summary>
        /// Returns one BaseCep per table row, in the order the table returns them. An empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<BaseCep> GetBaseCep()
        {
            List<BaseCep> lst = new List<BaseCep>();
            DataTable dt = dbBaseCep.dbGetBaseCep();

            // Para cada linha na tabela, adiciona uma entidade
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                BaseCep Entidade = new BaseCep();
                Entidade = (BaseCep)this.ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(Entidade);
            }
            return lst;
        }

        /// <summary>
        /// An empty string returns a blank BaseCep without a database call. Otherwise the first
        /// matching row is used and any further matches are ignored. When nothing matches, the
        /// result is again a blank BaseCep, so callers test GetPK() == 0 rather than null. A null
        /// cep is not equal to "" and goes on to dbGetByCep.
        /// </summary>
        public BaseCep GetBaseCepByCEP(String cep)
        {
            if (cep == "")
            {
                return new BaseCep();
            }

            DataTable dt = dbBaseCep.dbGetByCep(cep);

            if (dt.Rows.Count > 0)
            {
                return (BaseCep)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                return new BaseCep();
            }
        }

        #endregion 

        /// <summary>
        /// Maps columns by name through the Util.Util parse helpers. A null row yields null, which
        /// the list method here never passes.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                BaseCep Entidade = new BaseCep()
                {
                    IDBaseCep = Util.Util.ParseInt(dr["id_base_cep"]),
                    Cep = Util.Util.ParseString(dr["cep"]),
                    Endereco = Util.Util.ParseString(dr["endereco"]),
                    Bairro = Util.Util.ParseString(dr["bairro"]),
                    FaixaNumeroIni = Util.Util.ParseInt(dr["faixa_numero_ini"]),
                    FaixaNumeroFin = Util.Util.ParseInt(dr["faixa_numero_fin"]),
                    IdMunicipios = Util.Util.ParseInt(dr["id_municipios"])
                };

                return Entidade;
            }
            return null; //Registro nao encontrado
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(BaseCep);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbBaseCep();
        }


        #region MetodosNaoUtilizados 

        /// <summary>
        /// This entity has no reactivation checks, no field validations and no delete restrictions;
        /// isValidDelete always returns true with an empty message.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out String Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        #endregion
    }
}
