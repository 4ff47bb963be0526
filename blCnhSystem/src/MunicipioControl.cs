/*
 * Reads Municipio rows through dbMunicipio and converts each one with ParseSingleRowDataTable,
 * which is shared by the list, by-id and by-user lookups. The single-record lookups return an
 * empty Municipio with key 0, not null, when nothing is found. Deletion is refused while
 * ClientesControl finds a linked Clientes record; validation adds no rules.
 */
using System.Collections.Generic;
using dbCnhSystem;
using BLBase;
using System.Data;
using Util;

namespace blCnhSystem
{
    public class MunicipioControl : ControlMaster
    {
        public MunicipioControl()
        {
           
        }

        public List<Municipio> GetMunicipio()
        {
            List<Municipio> retorno = new List<Municipio>();
            DataTable dt = dbMunicipio.dbGetMunicipio();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Municipio Municipio = new Municipio();
                // The object created just above is replaced by the parsed one.
                Municipio = (Municipio)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(Municipio);
            }

            return retorno;

        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            if (dr != null)
            {
                return new Municipio
                {
                    IDMunicipios  = Util.Util.ParseInt(dr["id_municipios"]),
                    _Municipio      = Util.Util.ParseString(dr["municipio"]),
                    Uf            = Util.Util.ParseString(dr["uf"]),
                    DataUltimaAlteracao = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]),
                    DataSincronizacao = Util.Util.ParseDateTime(dr["data_sincronizacao"])
                };
            }
            else
            {
                return null;
            }

        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Municipio);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMunicipio();
        }

        /// <summary>
        /// A missing id yields an empty Municipio with key 0, so callers test the key rather than
        /// null.
        /// </summary>
        public Municipio Get(int id)
        {
            Municipio cat = new Municipio();
            DataTable dt = new dbMunicipio().dbGetByID(id);
            if (dt.Rows.Count != 0)
            {
                return (Municipio)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new Municipio();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();

        }
        /// <summary>
        /// Adds nothing, not even an empty Validacoes list, so any list already on the object is
        /// kept.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // A linked record counts only when the lookup returns non-null with IDClientes above
            // 0.
            Clientes objCl = new blCnhSystem.ClientesControl().GetByIdMunicipio(obj.GetPK(), true);
            if ((objCl != null) && (objCl.IDClientes > 0))
            {
                if (Mensagem == string.Empty) Mensagem = "Impossivel excluir.";
                // The message then reads "Impossivel excluir." followed by a line break and the
                // related-records text, which makes the return false.
                Mensagem = Mensagem + "\r\nEsse município possui alunos relacionados.";
            }

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Takes the first row only; no row gives an empty Municipio.
        /// </summary>
        public Municipio GetMunicipioByIdUsuario(int id_usuario)
        {
            Municipio cat = new Municipio();
            DataTable dt = new dbMunicipio().dbGetMunicipioByIdUsuario(id_usuario);
            if (dt.Rows.Count != 0)
            {
                return (Municipio)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new Municipio();
        }
    }
}
