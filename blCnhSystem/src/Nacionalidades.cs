/*
 * Nacionalidades is a nationality with an id and a description. NacionalidadesControl reads them
 * through dbNacionalidades and converts each row with ParseSingleRowDataTable. The list read puts
 * a placeholder entry first, and the single read returns an empty object instead of failing when
 * the id has no row.
 */
namespace blCnhSystem
{
    using BLBase;
    using dbCnhSystem;
    using Serializacao;
    using Serializacao.io;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class Nacionalidades : busMaster
    {
        #region Propriedades

        public int IDNacionalidades { get; set; }
        public string Descricao { get; set; }

        

        #endregion


        #region busMaster
        public string getNomeClasse()
        {
            return "Nacionalidades";
        }


        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return IDNacionalidades;
        }

        public override void SetPK(int Valor)
        {
            IDNacionalidades = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] { IDNacionalidades, Descricao };
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Nothing is set here, so Descricao stays null and IDNacionalidades stays 0 until they are
        /// assigned.
        /// </summary>
        public Nacionalidades()
        {
          
        }

        #endregion
    }

    public class NacionalidadesControl : ControlMaster
    {

        public NacionalidadesControl() { }

        public List<Nacionalidades> GetNacionalidades()
        {
            List<Nacionalidades> itensRetorno = new List<Nacionalidades>();
            // The placeholder has IDNacionalidades 0 and the text "Selecione...", so the list
            // always has one more entry than the table has rows and index 0 is never a stored
            // record.
            itensRetorno.Add(new Nacionalidades { Descricao = "Selecione..." });
            DataTable dt = dbNacionalidades.dbGetNacionalidades();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Nacionalidades objNacionalidades = new Nacionalidades();
                objNacionalidades = (Nacionalidades)ParseSingleRowDataTable(dt.Rows[i]);
                itensRetorno.Add(objNacionalidades);
            }
            return itensRetorno;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Nacionalidades objNacionalidades = new Nacionalidades()
                {
                    IDNacionalidades = Util.ParseInt(dr["id_nacionalidades"]),
                    Descricao = Util.ParseString(dr["descricao"])
                };
                return objNacionalidades;
            }

            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Nacionalidades);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbNacionalidades();
        }

        public override busMaster getById(object[] args)
        {
            // Only the first argument is used, unboxed to int and handed to the int overload; an
            // empty array or a non-int value throws.
            return getById((int)args[0]);
        }
        public Nacionalidades Get(int id)
        {
            Nacionalidades objRetorno = new Nacionalidades();
            DataTable dt = new dbNacionalidades().dbGetByID(id);
            // When no row matches, the result is an empty Nacionalidades with id 0 and a null
            // description, so callers must test the id rather than null.
            if (dt.Rows.Count != 0)
            {
                objRetorno = (Nacionalidades)ParseSingleRowDataTable(dt.Rows[0]);
                return objRetorno;
            }
            else
            {
                Nacionalidades objRetorno2 = new Nacionalidades();

                return objRetorno2;
            }
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
