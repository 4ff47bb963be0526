/*
 * Reads, validates and saves vehicle records, and keeps each vehicle's option links in step with
 * the object being saved. Every lookup gets a DataTable from dbVeiculos and passes each row
 * through ParseSingleRowDataTable, which also attaches the vehicle's model and maintenance records
 * from two other controls. The suffix given to the constructor is added to every column name read,
 * so one parser can read rows whose columns carry that suffix. write saves through the
 * ControlMaster base first, and only then uses the returned id to sync the option links.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Util;

    public class VeiculosControl : BLBase.ControlMaster
    {

        /// <summary>
        /// Appended to every column name in ParseSingleRowDataTable. With the default "" the column
        /// placa is read, and with "_t" it would be placa_t. Instances created elsewhere as new
        /// VeiculosControl() get the empty suffix.
        /// </summary>
        string SulfixoTerceirizado;
        private dbVeiculos db = new dbVeiculos();

        public VeiculosControl(string SulfixoTerceirizado = "")
        {
            this.SulfixoTerceirizado = SulfixoTerceirizado;
        }

        /// <summary>
        /// This and the list methods below share one pattern: one Veiculos per row, in table order,
        /// and an empty list when nothing matches.
        /// </summary>
        public List<Veiculos> GetVeiculos()
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculos();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        public List<Veiculos> GetVeiculosAll()
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosAll();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        public List<Veiculos> GetVeiculosComAulas(System.DateTime data)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosComAulas(data);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }

        /// <summary>
        /// VeiculosCambiosControl.isValidDelete calls this to learn whether a VeiculosCambios
        /// record is still referenced. The Cores and Combustiveis variants below do the same for
        /// the other two controls.
        /// </summary>
        public List<Veiculos> GetVeiculosByIdVeiculosCambios(int IdVeiculosCambios)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByIdCambios(IdVeiculosCambios);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        public List<Veiculos> GetVeiculosByIdVeiculosCores(int IdVeiculosCores)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByIdVeiculosCores(IdVeiculosCores);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        public List<Veiculos> GetVeiculosByIdVeiculosModelos(int IdVeiculosModelos)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByIdVeiculosModelos(IdVeiculosModelos);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        public List<Veiculos> GetVeiculosByIdVeiculosCombustiveis(int IdVeiculosCombustiveis)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByIdVeiculosCombustiveis(IdVeiculosCombustiveis);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }

        /// <summary>
        /// Every listed column, with the suffix added, must exist in the row, or the DataRow
        /// indexer throws. Returns null only for a null row.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                Veiculos objBus = new Veiculos()
                {
                    IDVeiculos = Util.ParseInt(dr["id_veiculos" + SulfixoTerceirizado]),
                    IDUsuarios = Util.ParseInt(dr["id_usuarios" + SulfixoTerceirizado]),
                    Placa = Util.ParseString(dr["placa" + SulfixoTerceirizado]),
                    IDVeiculosModelos = Util.ParseInt(dr["id_veiculos_modelos" + SulfixoTerceirizado]),
                    AnoFabricacao = Util.ParseInt(dr["ano_fabricacao" + SulfixoTerceirizado]),
                    AnoModelo = Util.ParseInt(dr["ano_modelo" + SulfixoTerceirizado]),
                    Categoria = Util.ParseString(dr["categoria" + SulfixoTerceirizado]),
                    IDVeiculosCores = Util.ParseInt(dr["id_veiculos_cores" + SulfixoTerceirizado]),
                    NumPortas = Util.ParseInt(dr["num_portas" + SulfixoTerceirizado]),
                    IDVeiculosCombustiveis = Util.ParseInt(dr["id_veiculos_combustiveis" + SulfixoTerceirizado]),
                    IDVeiculosCambios = Util.ParseInt(dr["id_veiculos_cambios" + SulfixoTerceirizado]),
                    Chassi = Util.ParseString(dr["chassi" + SulfixoTerceirizado]),
                    Renavam = Util.ParseString(dr["renavam" + SulfixoTerceirizado]),
                    NumeroMotor = Util.ParseString(dr["numero_motor" + SulfixoTerceirizado]),
                    Cilindrada = Util.ParseDouble(dr["cilindrada" + SulfixoTerceirizado]),
                    NumeroCilindros = Util.ParseInt(dr["numero_cilindros" + SulfixoTerceirizado]),
                    Potencia = Util.ParseDouble(dr["potencia" + SulfixoTerceirizado]),
                    Observacoes = Util.ParseString(dr["observacoes" + SulfixoTerceirizado]),
                    Procedencia = Util.ParseInt(dr["procedencia" + SulfixoTerceirizado]),
                    Inativo = Util.ParseString(dr["inativo" + SulfixoTerceirizado]),
                    Simulador = Util.ParseString(dr["simulador" + SulfixoTerceirizado])
                };

                // Two more lookups run for every parsed row: the model, found by the row's model
                // id, and the maintenance records, found by the vehicle's PK. A list of N vehicles
                // therefore makes 2N such calls.
                var ctrlModelos = new VeiculosModelosControl();
                objBus.Modelos = (VeiculosModelos)ctrlModelos.getById(Util.ParseInt(dr["id_veiculos_modelos" + SulfixoTerceirizado]));

                VeiculosManutencoesControl ctrlManutencoesAvulsas = new VeiculosManutencoesControl();
                objBus.ManutencaoTernaria = ctrlManutencoesAvulsas.GetByIdVeiculos(objBus.GetPK());

                return objBus;
            }
            return null;
        }

        /// <summary>
        /// Returns the first matching row. When the plate is unknown it returns a new empty
        /// Veiculos, not null, so a null test cannot detect a miss.
        /// </summary>
        public Veiculos GetVeiculosByPlaca(string placa)
        {
            Veiculos veiculos = new Veiculos();
            DataTable dt = db.dbGetVeiculosByPlaca(placa);

            if (dt.Rows.Count > 0)
            {
                veiculos = (Veiculos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return veiculos;
        }

        /// <summary>
        /// Same as GetVeiculosByPlaca but uses the active-only query. PopulaValidacoes uses this
        /// one for its duplicate-plate check.
        /// </summary>
        public Veiculos GetVeiculosAtivosByPlaca(string placa)
        {
            Veiculos veiculos = new Veiculos();
            DataTable dt = db.dbGetVeiculosAtivosByPlaca(placa);

            if (dt.Rows.Count > 0)
            {
                veiculos = (Veiculos)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return veiculos;
        }

        /// <summary>
        /// Returns a new empty Veiculos when the id has no row.
        /// </summary>
        public Veiculos Get(int id)
        {
            Veiculos veiculo = new Veiculos();
            DataTable dt = db.dbGetByID(id);
            if (dt.Rows.Count > 0)
            {
                veiculo = (Veiculos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return veiculo;
        }

        public Veiculos GetByDescricao(string descricao)
        {
            Veiculos obj = new Veiculos();
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                obj = (Veiculos)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return obj;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Veiculos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbVeiculos();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new System.NotImplementedException();
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        /// <summary>
        /// All rules run and add to a new list, so one call can report several problems, for
        /// instance both plate messages together.
        /// </summary>
        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            string erroObrigatorio = "Campo obrigatório";

            obj.Validacoes = new List<BLBase.Validacao>();

            Veiculos objBus = (Veiculos)obj;

            Veiculos itemPlaca = new Veiculos();

            // Only active vehicles are searched. A match counts as a duplicate when it has the
            // same plate but a different IDVeiculos, so re-saving a vehicle with its own plate
            // passes.
            itemPlaca = new VeiculosControl().GetVeiculosAtivosByPlaca(objBus.Placa);
            if (itemPlaca != null && (itemPlaca.Placa == objBus.Placa && itemPlaca.IDVeiculos != objBus.IDVeiculos))
            {
                obj.Validacoes.Add(new BLBase.Validacao("Placa", "Já existe essa placa salva no sistema"));
            }

            // Any value shorter than 7 characters fails. For example, ABC-12 (6 characters) is
            // rejected and ABC1234 (7 characters) is accepted.
            if (objBus.Placa.Length < 7)
            {
                obj.Validacoes.Add(new BLBase.Validacao("Placa", "Placa inválida ou sem preenchimento"));
            }

            // A missing model adds two entries, one keyed modelo and one keyed fabricante.
            if (objBus.IDVeiculosModelos <= 0)
            {
                obj.Validacoes.Add(new BLBase.Validacao("modelo", erroObrigatorio));
                obj.Validacoes.Add(new BLBase.Validacao("fabricante", "Escolha um fabricante e o modelo"));
            }

            if (string.IsNullOrEmpty(objBus.Categoria))
            {
                obj.Validacoes.Add(new BLBase.Validacao("Categoria", erroObrigatorio));
            }
        }

        /// <summary>
        /// The delete is blocked while any practical-lesson record refers to this vehicle. The
        /// message is built with += and each reason starts with a line break.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            MapasAulasPraticoControl ctrlAulaPratica = new MapasAulasPraticoControl();
            if (ctrlAulaPratica.GetAulasByIdVeiculos(obj.GetPK()).Count > 0)
            {
                Mensagem += "\r\nExistem aulas já relacionadas a este veículo!";
            }

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Saves the vehicle through the base first. A returned id of 0 means nothing was saved,
        /// and in that case the option links are left alone.
        /// </summary>
        public override int write(BLBase.busMaster obj)
        {
            int idVeiculo = base.write(obj);

            if (idVeiculo != 0)
            {
                Veiculos objEsp = (Veiculos)obj;

                VeiculosOpcionaisControl ctrlOpc = new VeiculosOpcionaisControl();

                // Selected options carry the catalogue id in IDOpcionaisVeiculos, and stored links
                // carry it in IDVeiculosOpcionaisCadastro; the two sets are compared on those ids.
                // Both queries below are lazy LINQ, but lstOpcExistentes is fetched before any
                // write, so links written in the first loop do not change what the second loop
                // deletes. Opcionais must not be null here, because both queries enumerate it.
                List<VeiculosOpcionais> lstOpcExistentes = ctrlOpc.GetByIdVeiculos(idVeiculo);

                // Example: with stored links for options {1, 2} and selected options {2, 3}, a
                // link for 3 is written, the link for 1 is deleted and 2 is left as it is.
                var lstOpcFinalCad = objEsp.Opcionais.Where(n => !lstOpcExistentes.Select(e => e.IDVeiculosOpcionaisCadastro).Contains(n.IDOpcionaisVeiculos));
                var lstOpcFinalExcluir = lstOpcExistentes.Where(n => !objEsp.Opcionais.Select(e => e.IDOpcionaisVeiculos).Contains(n.IDVeiculosOpcionaisCadastro));

                foreach (var itOpc in lstOpcFinalCad)
                {
                    VeiculosOpcionais objOpc = new VeiculosOpcionais();
                    objOpc.IDVeiculosOpcionais = 0;
                    objOpc.IDVeiculos = idVeiculo;
                    objOpc.IDVeiculosOpcionaisCadastro = itOpc.IDOpcionaisVeiculos;
                    ctrlOpc.write(objOpc);
                }

                foreach (var itOpc in lstOpcFinalExcluir)
                {
                    string msg;
                    // The delete's message is discarded, so a refused removal is not reported from
                    // here.
                    ctrlOpc.delete(itOpc, out msg);
                }

                VeiculosManutencoesControl ctrlManutencoesAvulsas = new VeiculosManutencoesControl();
                var manutencoesParaExcluir = ctrlManutencoesAvulsas.GetByIdVeiculos(idVeiculo);
            }

            return idVeiculo;
        }

        public List<Veiculos> GetVeiculosByCategoria(string categoria)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByCategoria(categoria);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }

        /// <summary>
        /// Same as the overload above, but id_usuarios is also passed to the query.
        /// </summary>
        public List<Veiculos> GetVeiculosByCategoria(string categoria, int id_usuarios)
        {
            List<Veiculos> retorno = new List<Veiculos>();

            DataTable dt = dbVeiculos.dbGetVeiculosByCategoria(categoria, id_usuarios);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Veiculos bus = new Veiculos();
                bus = (Veiculos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
    }
}
