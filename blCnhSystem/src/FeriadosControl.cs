/*
 * Reads holidays through the static dbFeriados queries, builds Feriados objects from rows and
 * filters them to those that apply to the logged-in user. The context methods first load the
 * current user by MenuBase.VariaveisSistema.IdUsuarios, then that user's Municipio, and keep
 * federal holidays, municipal ones of that municipality and state ones of its UF, dropping any
 * whose Facultativo is not 'N'. PopulaValidacoes sets the required-field rules for saving a
 * holiday, and deletes are never blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using dbCnhSystem;
using System.Data;

namespace blCnhSystem
{
        public class FeriadosControl : ControlMaster
        {
            #region ViaConstrutor

            public FeriadosControl()
            {
            }

            #endregion

            #region Implementação de ControlMaster

            /// <summary>
            /// Returns all stored holidays with no jurisdiction filter; the context methods build
            /// on this or on narrower queries.
            /// </summary>
            public List<Feriados> GetFeriados()
            {
                List<Feriados> objs = new List<Feriados>();
                DataTable dt = dbFeriados.dbGetFeriados();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Feriados o = new Feriados();
                    o = (Feriados)ParseSingleRowDataTable(dt.Rows[i]);
                    objs.Add(o);
                }
                return objs;
            }

            /// <summary>
            /// Retorna os Feriados na jurisdição do usuario logado
            /// </summary>
            public List<DateTime> GetDatasFeriadosContexto()
            {
                MenuBase.Usuarios User = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(MenuBase.VariaveisSistema.IdUsuarios);
                Municipio Munic = (Municipio)new MunicipioControl().getById(User.ID_MUNICIPIOS);

                // && binds tighter than ||, so the test reads F, or (M and same municipality), or
                // (E and same UF), all joined by && to Facultativo 'N'. Example: for a user in
                // municipality 10 whose Uf is "MG", an F holiday is kept, an M holiday of
                // municipality 11 is dropped, an E holiday with UF "MG" is kept, and any holiday
                // with Facultativo 'S' or '\0' is dropped.
                return GetFeriados().Where(p => (p.Tipo == 'F' || 
                                                (p.Tipo == 'M' && p.IDMunicipios == Munic.IDMunicipios || 
                                                 p.Tipo == 'E' && p.UF == Munic.Uf))
                                                && p.Facultativo == 'N').Select(p => p.Data).ToList();
            }

            /// <summary>
            /// Applies the same jurisdiction filter, but the query limits the rows to the
            /// DtIni..DtFim range before they are parsed.
            /// </summary>
            public List<DateTime> GetDatasFeriadosContextoPeriodo(DateTime DtIni, DateTime DtFim)
            {
                MenuBase.Usuarios User = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(MenuBase.VariaveisSistema.IdUsuarios);
                Municipio Munic = (Municipio)new MunicipioControl().getById(User.ID_MUNICIPIOS);
                DataTable dt = dbFeriados.dbGetFeriadosPeriodo(DtIni, DtFim);

                List<Feriados> objs = new List<Feriados>();
                foreach (DataRow dr in dt.Rows)
                {
                    objs.Add((Feriados)ParseSingleRowDataTable(dr));
                }

                return objs.Where(p => (p.Tipo == 'F' ||
                                                (p.Tipo == 'M' && p.IDMunicipios == Munic.IDMunicipios ||
                                                 p.Tipo == 'E' && p.UF == Munic.Uf))
                                                && p.Facultativo == 'N').Select(p => p.Data).ToList();
            }

            /// <summary>
            /// Each column is read through the Util.Util parsers into one Feriados; the result is
            /// null only for a null row.
            /// </summary>
            public override busMaster ParseSingleRowDataTable(DataRow dr)
            {
                if (dr != null)
                {
                    return new Feriados()
                    {
                        IDFeriados = Util.Util.ParseInt(dr["id_feriados"]),
                        IDMunicipios = Util.Util.ParseInt(dr["id_municipios"]),
                        Tipo = Util.Util.ParseChar(dr["tipo"]),
                        Facultativo = Util.Util.ParseChar(dr["facultativo"]),
                        Descricao = Util.Util.ParseString(dr["descricao"]),
                        Data = Util.Util.ParseDateTime(dr["data"]),
                        UF = Util.Util.ParseString(dr["UF"])
                    };
                }
                return null;
            }

            public override void SetTipoBean()
            {
                this.TipoBean = typeof(Feriados);
            }

            public override void SetTipoObjDB()
            {
                this.objDB = new dbFeriados();
            }

            public override busMaster getById(object[] args)
            {
                throw new NotImplementedException();
            }

            public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
            {
                return new List<VerificacacaoReativacao>();
            }

            /// <summary>
            /// The list is replaced on every call, so messages never pile up across repeated
            /// validations.
            /// </summary>
            public override void PopulaValidacoes(busMaster obj)
            {
                obj.Validacoes = new List<Validacao>();
                Feriados o = (Feriados)obj;

                if (string.IsNullOrEmpty(o.Descricao))
                {
                    obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
                }
                // The bounds are strict, so the DateTime.MinValue left by the Feriados constructor
                // fails, and so would DateTime.MaxValue.
                if (!(o.Data > DateTime.MinValue && o.Data < DateTime.MaxValue))
                {
                    obj.Validacoes.Add(new Validacao("data", "Campo obrigatório e válido"));
                }

                // A municipality is required only for type 'M' and a UF only for type 'E'; the
                // other types pass with either field empty.
                if (o.IDMunicipios == 0 && o.Tipo == 'M')
                {
                    obj.Validacoes.Add(new Validacao("municipio", "Campo obrigatório"));
                }
                if (string.IsNullOrEmpty(o.UF) && o.Tipo == 'E')
                {
                    obj.Validacoes.Add(new Validacao("UF", "Campo obrigatório"));
                }
                // '\x00' is the default char value, which means Tipo was never set.
                if(o.Tipo == '\x00')
                {
                    obj.Validacoes.Add(new Validacao("tipo", "Campo obrigatório"));
                }
            }

            public override bool isValidDelete(busMaster obj, out string Mensagem)
            {
                Mensagem = string.Empty;

                return true;
            }

            #endregion

            /// <summary>
            /// Same jurisdiction filter for the holidays of one date, but it returns whole Feriados
            /// objects instead of only their dates.
            /// </summary>
            public List<Feriados> GetFeriadosByData(DateTime data)
            {
                MenuBase.Usuarios User = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(MenuBase.VariaveisSistema.IdUsuarios);
                Municipio Munic = (Municipio)new MunicipioControl().getById(User.ID_MUNICIPIOS);
                DataTable dt = dbFeriados.dbGetFeriadosByData(data);
               
                List<Feriados> objs = new List<Feriados>();
                foreach (DataRow dr in dt.Rows)
                {
                    objs.Add((Feriados)ParseSingleRowDataTable(dr));
                }

                return objs.Where(p => (p.Tipo == 'F' ||
                                                (p.Tipo == 'M' && p.IDMunicipios == Munic.IDMunicipios ||
                                                 p.Tipo == 'E' && p.UF == Munic.Uf))
                                                && p.Facultativo == 'N').ToList();

            }
        }
}
