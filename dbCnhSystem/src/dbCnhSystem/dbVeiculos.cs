/*
 * Reads and writes vehicle rows in veiculos_tbl. Several static reads are scoped to the logged-in
 * user through MenuBase.VariaveisSistema.IdUsuarios; rows carry both a soft-delete stamp
 * (data_hora_exclusao) and an inativo flag, and each query applies its own mix of those filters.
 * Some queries bind values as parameters through dbUtil.GetMyCommand, others format integers
 * straight into the SQL text. dbWrite unpacks a 21-entry argument array into dbWriteSinc, which
 * inserts or updates and returns the key written, while the IDBClass members report veiculos_vw,
 * id_veiculos and data_hora_exclusao.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbVeiculos : IDBClass
    {
        private static string _tabela = "veiculos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable returnTable = new DataTable();
            // Finds the row by key whether or not it is soft-deleted or inactive.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos={0}", id));
            return returnTable;
        }

        public DataTable dbGetVeiculosByPlaca(string placa)
        {
            DataTable returnTable = new DataTable();
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(@"select * from " + _tabela + " WHERE placa=@placa");
            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            // A null placa is bound as an empty string, so it matches rows whose plate is empty,
            // never rows whose plate is NULL.
            MyCommand.AddParameter("@placa", dbBase.MyDbTypes.MyVARCHAR, placa ?? String.Empty);
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(MyCommand.GetCommand());
            return returnTable;
        }

        public DataTable dbGetVeiculosAtivosByPlaca(string placa)
        {
            DataTable returnTable = new DataTable();
            // Same lookup but skips soft-deleted rows; inactive vehicles are still returned.
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(@"select * from " + _tabela + " WHERE placa=@placa and data_hora_exclusao is null");
            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            MyCommand.AddParameter("@placa", dbBase.MyDbTypes.MyVARCHAR, placa ?? String.Empty);
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(MyCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbGetVeiculos()
        {
            DataTable returnTable = new DataTable();
            // COALESCE treats a NULL inativo as "N", so vehicles never flagged count as active;
            // rows with any other inativo value or an exclusion stamp are left out, and only the
            // session user's vehicles are returned.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela 
                + String.Format(" where COALESCE(inativo,\"N\") = \"N\" and data_hora_exclusao is null and id_usuarios =  {0} ", MenuBase.VariaveisSistema.IdUsuarios));
            return returnTable;
        }

        public static DataTable dbGetVeiculosAll()
        {
            DataTable returnTable = new DataTable();
            // No inactive or soft-delete filter: every vehicle of the session user, excluded ones
            // included.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela
                + String.Format(" where id_usuarios={0}", MenuBase.VariaveisSistema.IdUsuarios));
            return returnTable;
        }
                
        public static DataTable dbGetVeiculosComAulas(DateTime data)
        {
            DataTable returnTable = new DataTable();
            string sql = "";

            // Only a date strictly between DateTime.MinValue and DateTime.MaxValue filters by
            // lesson day, written as yyyy-MM-dd; default(DateTime) equals MinValue and so selects
            // every vehicle of the user that appears in mapas_aulas_pratico_tbl at all.
            if (data > DateTime.MinValue && data < DateTime.MaxValue)
            {
                sql = "select * from " + _tabela + String.Format(" where id_usuarios={0} " + 
                    " and id_veiculos in ( select mapas_aulas_pratico_tbl.id_veiculos from mapas_aulas_pratico_tbl where data = '{1}') ", 
                    MenuBase.VariaveisSistema.IdUsuarios, data.ToString("yyyy-MM-dd"));
            }
            else
            {
                sql = "select * from " + _tabela + String.Format(" where id_usuarios={0} " + " and id_veiculos in ( select mapas_aulas_pratico_tbl.id_veiculos from mapas_aulas_pratico_tbl  ) ",
                    MenuBase.VariaveisSistema.IdUsuarios);
            }
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(sql);
            return returnTable;
        }

        public static DataTable dbGetVeiculosByIdCambios(int IdVeiculosCambios)
        {
            DataTable returnTable = new DataTable();
            // This lookup and the three after it skip soft-deleted rows but ignore both the
            // inativo flag and the session user, so they see every user's vehicles.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where data_hora_exclusao is null and id_veiculos_cambios={0}", IdVeiculosCambios));
            return returnTable;
        }

        public static DataTable dbGetVeiculosByIdVeiculosCores(int IdVeiculosCores)
        {
            DataTable returnTable = new DataTable();
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where data_hora_exclusao is null and id_veiculos_cores={0}", IdVeiculosCores));
            return returnTable;
        }

        public static DataTable dbGetVeiculosByIdVeiculosModelos(int IdVeiculosModelos)
        {
            DataTable returnTable = new DataTable();
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where data_hora_exclusao is null and id_veiculos_modelos={0}", IdVeiculosModelos));
            return returnTable;
        }

        public static DataTable dbGetVeiculosByIdVeiculosCombustiveis(int IdVeiculosCombustiveis)
        {
            DataTable returnTable = new DataTable();
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where data_hora_exclusao is null and id_veiculos_combustiveis={0}", IdVeiculosCombustiveis));
            return returnTable;
        }

        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable returnTable = new DataTable();
            // Matches the plate case-insensitively by lowering both the column and the argument;
            // unlike the plate lookups above, a null descricao throws NullReferenceException at
            // ToLower.
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(@"select * from " + _tabela + " WHERE LOWER(placa)=@placa and data_hora_exclusao is null");
            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            MyCommand.AddParameter("@placa", dbBase.MyDbTypes.MyVARCHAR, descricao.ToLower());
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(MyCommand.GetCommand());
            return returnTable;
        }
        
        public void dbDelete(int id_veiculos)
        {
            // Physical delete, with the key formatted into the text.
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos = {0}", id_veiculos));
        }

        public void dbDelete(int id_veiculos, DateTime data_hora_exclusao)
        {
            // The stamp is the database's current_timestamp, so the data_hora_exclusao argument
            // does not change the stored value.
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_veiculos = {0}", id_veiculos));
        }

        /// <summary>
        /// Args is positional, 21 entries matching dbWriteSinc's parameters from ID_VEICULOS to
        /// SIMULADOR; each must be boxed as the exact cast type, so Args[14] and Args[16] must be
        /// doubles and a boxed int there throws InvalidCastException.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int ID_VEICULOS = (int)Args[0];
int ID_USUARIOS = (int)Args[1];
string PLACA = (string)Args[2];
int ID_VEICULOS_MODELOS = (int)Args[3];
int ANO_FABRICACAO = (int)Args[4];
int ANO_MODELO = (int)Args[5];
string CATEGORIA = (string)Args[6];
int ID_VEICULOS_CORES = (int)Args[7];
int NUM_PORTAS = (int)Args[8];
int ID_VEICULOS_COMBUSTIVEIS = (int)Args[9];
int ID_VEICULOS_CAMBIOS = (int)Args[10];
string CHASSI = (string)Args[11];
string RENAVAM = (string)Args[12];
string NUMERO_MOTOR = (string)Args[13];
double CILINDRADA = (double)Args[14];
int NUMERO_CILINDROS = (int)Args[15];
double POTENCIA = (double)Args[16];
string OBSERVACOES = (string)Args[17];
int PROCEDENCIA = (int)Args[18];
string INATIVO = (string)Args[19];
string SIMULADOR = (string)Args[20];
            return dbWriteSinc(ID_VEICULOS, ID_USUARIOS, PLACA, ID_VEICULOS_MODELOS, ANO_FABRICACAO, ANO_MODELO, CATEGORIA, ID_VEICULOS_CORES, NUM_PORTAS, ID_VEICULOS_COMBUSTIVEIS, ID_VEICULOS_CAMBIOS, CHASSI, RENAVAM, NUMERO_MOTOR, CILINDRADA, NUMERO_CILINDROS, POTENCIA, OBSERVACOES, PROCEDENCIA, INATIVO, SIMULADOR, 'X');
        }

        public int dbWriteSinc(int ID_VEICULOS, int ID_USUARIOS, string PLACA, int ID_VEICULOS_MODELOS, int ANO_FABRICACAO, int ANO_MODELO, string CATEGORIA, int ID_VEICULOS_CORES, int NUM_PORTAS, int ID_VEICULOS_COMBUSTIVEIS, int ID_VEICULOS_CAMBIOS, string CHASSI, string RENAVAM, string NUMERO_MOTOR, double CILINDRADA, int NUMERO_CILINDROS, double POTENCIA, string OBSERVACOES, int PROCEDENCIA, string INATIVO, string SIMULADOR, char Acao)
        {
            System.Text.StringBuilder sb;

            // Insert when ID_VEICULOS is 0 or Acao is 'I', taking the key from
            // dbBase.dbUtil.GetUltId; otherwise every column of the row with that key is
            // rewritten. Example: ID_VEICULOS 0 inserts and returns the new key, 15 updates
            // vehicle 15 and returns 15.
            if (ID_VEICULOS == 0 || Acao == 'I')
            {
                ID_VEICULOS = dbBase.dbUtil.GetUltId(_tabela , "id_veiculos");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_veiculos, id_usuarios, placa, id_veiculos_modelos, ano_fabricacao, ano_modelo, categoria, id_veiculos_cores, num_portas, id_veiculos_combustiveis, id_veiculos_cambios, chassi, renavam, numero_motor, cilindrada, numero_cilindros, potencia, observacoes, procedencia, inativo, simulador)");
                sb.Append("VALUES (@id_veiculos, @id_usuarios, @placa, @id_veiculos_modelos, @ano_fabricacao, @ano_modelo, @categoria, @id_veiculos_cores, @num_portas, @id_veiculos_combustiveis, @id_veiculos_cambios, @chassi, @renavam, @numero_motor, @cilindrada, @numero_cilindros, @potencia, @observacoes, @procedencia, @inativo, @simulador)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, placa =  @placa, id_veiculos_modelos =  @id_veiculos_modelos, ano_fabricacao =  @ano_fabricacao, ano_modelo =  @ano_modelo, categoria = @categoria, id_veiculos_cores =  @id_veiculos_cores, num_portas =  @num_portas, id_veiculos_combustiveis =  @id_veiculos_combustiveis, id_veiculos_cambios =  @id_veiculos_cambios, chassi =  @chassi, renavam =  @renavam, numero_motor =  @numero_motor, cilindrada =  @cilindrada, numero_cilindros =  @numero_cilindros, potencia =  @potencia, observacoes =  @observacoes, procedencia =  @procedencia, inativo = @inativo, simulador = @simulador");
                sb.Append(" WHERE id_veiculos = @id_veiculos");
            }

            // Lower-casing the whole statement leaves the names unchanged, since every column and
            // parameter name is already written in lower case, so the names bound below still line
            // up.
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(sb.ToString().ToLower());

            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            MyCommand.AddParameter("@id_veiculos", dbBase.MyDbTypes.MyINT, ID_VEICULOS);
            MyCommand.AddParameter("@id_usuarios", dbBase.MyDbTypes.MyINT, ID_USUARIOS);
            MyCommand.AddParameter("@placa", dbBase.MyDbTypes.MyVARCHAR, PLACA);
            // The four reference ids for model, colour, fuel and gearbox pass through
            // Util.Util.PreparaNull before binding; the other integers are bound as given.
            MyCommand.AddParameter("@id_veiculos_modelos", dbBase.MyDbTypes.MyINT, Util.Util.PreparaNull(ID_VEICULOS_MODELOS));
            MyCommand.AddParameter("@ano_fabricacao", dbBase.MyDbTypes.MyINT, ANO_FABRICACAO);
            MyCommand.AddParameter("@ano_modelo", dbBase.MyDbTypes.MyINT, ANO_MODELO);
            MyCommand.AddParameter("@categoria", dbBase.MyDbTypes.MyVARCHAR, CATEGORIA);
            MyCommand.AddParameter("@id_veiculos_cores", dbBase.MyDbTypes.MyINT, Util.Util.PreparaNull(ID_VEICULOS_CORES));
            MyCommand.AddParameter("@num_portas", dbBase.MyDbTypes.MyINT, NUM_PORTAS);
            MyCommand.AddParameter("@id_veiculos_combustiveis", dbBase.MyDbTypes.MyINT, Util.Util.PreparaNull(ID_VEICULOS_COMBUSTIVEIS));
            MyCommand.AddParameter("@id_veiculos_cambios", dbBase.MyDbTypes.MyINT, Util.Util.PreparaNull(ID_VEICULOS_CAMBIOS));
            MyCommand.AddParameter("@chassi", dbBase.MyDbTypes.MyVARCHAR, CHASSI);
            // renavam and numero_motor are bound as MyCHAR, while the other text fields use
            // MyVARCHAR.
            MyCommand.AddParameter("@renavam", dbBase.MyDbTypes.MyCHAR, RENAVAM);
            MyCommand.AddParameter("@numero_motor", dbBase.MyDbTypes.MyCHAR, NUMERO_MOTOR);
            MyCommand.AddParameter("@cilindrada", dbBase.MyDbTypes.MyFLOAT, CILINDRADA);
            MyCommand.AddParameter("@numero_cilindros", dbBase.MyDbTypes.MyINT, NUMERO_CILINDROS);
            MyCommand.AddParameter("@potencia", dbBase.MyDbTypes.MyFLOAT, POTENCIA);
            MyCommand.AddParameter("@observacoes", dbBase.MyDbTypes.MyVARCHAR, OBSERVACOES);
            MyCommand.AddParameter("@procedencia", dbBase.MyDbTypes.MyINT, PROCEDENCIA);
            MyCommand.AddParameter("@inativo", dbBase.MyDbTypes.MyVARCHAR, INATIVO);
            MyCommand.AddParameter("@simulador", dbBase.MyDbTypes.MyVARCHAR, SIMULADOR);

            dbBase.SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand());

            // For an insert this is the key from GetUltId, not the argument, so callers must use
            // it.
            return ID_VEICULOS;
        }

        public void dbAtualizaDtSinc(int id_veiculos)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos = {0}", id_veiculos));
        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        #endregion

        #region IDBClass Members


        public string GetPkName()
        {
            return "id_veiculos";
        }

        #endregion

        #region IDBClass Members

        public string GetTableName()
        {
            // IDBClass callers get the view name, while every method here queries veiculos_tbl
            // directly.
            return "veiculos_vw";
        }

        #endregion


        public static DataTable dbGetVeiculosByCategoria(string categoria)
        {
            DataTable returnTable = new DataTable();
            // Category "T" means all categories, limited to active, non-deleted vehicles. Any
            // other value, null included, filters by category among non-deleted rows but keeps
            // inactive ones, and @categoria is bound only in that branch, where the SQL uses it.
            string comand = categoria == "T" ? "select * from " + _tabela + " where COALESCE(inativo,\"N\") = \"N\" and  data_hora_exclusao is null" : 
                                "select * from " + _tabela + " where data_hora_exclusao is null and categoria = @categoria";
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(comand);
            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            if (categoria != "T")
                MyCommand.AddParameter("@categoria", dbBase.MyDbTypes.MyVARCHAR, categoria ?? String.Empty);
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(MyCommand.GetCommand());
            return returnTable;
        }

        public static DataTable dbGetVeiculosByCategoria(string categoria, int id_usuarios)
        {
            DataTable returnTable = new DataTable();
            // Same as the overload above but scoped to the given id_usuarios, which is
            // concatenated into the text rather than bound; the session user is not read.
            string comand = categoria == "T" ? "select * from " + _tabela + " where COALESCE(inativo,\"N\") = \"N\" and data_hora_exclusao is null and id_usuarios = " + id_usuarios : 
                                "select * from " + _tabela + " where data_hora_exclusao is null and categoria = @categoria and id_usuarios = " + id_usuarios;
            dbBase.IMyCommand MyCommand = dbBase.dbUtil.GetMyCommand(comand);
            MyCommand.ChangeCommandType(System.Data.CommandType.Text);
            if (categoria != "T")
                MyCommand.AddParameter("@categoria", dbBase.MyDbTypes.MyVARCHAR, categoria ?? String.Empty);
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(MyCommand.GetCommand());
            return returnTable;
        }
    }
}
