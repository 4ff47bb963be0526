/*
 * Keeps printer settings (Modelo, Porta) as an entity loaded from dbImpressoras and drives a
 * printer through IImpressoras. ImpressorasControl maps rows to Impressoras and treats the
 * placeholder "Selecione..." as a missing value. Impressao holds a model number and port and runs
 * a fixed call sequence for each text. Impressora2064 routes every call to ImpressoraFiscalNew or
 * ImpressoraFiscal32 by bitness and reports failures with a dialog, not an exception.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using System.Data;
using Dialogos;
using BlModuloFinanceiro;
using System.Windows.Forms;
using System.Drawing;


namespace blCnhSystem
{
    public class Impressoras : busMaster
    {
        public int IDImpressoras { get; set; }
        public string Modelo { get; set; }
        public string Porta { get; set; }

        /// <summary>
        /// Modelo and Porta start as empty strings, not null.
        /// </summary>
        public Impressoras()
        {
            this.IDImpressoras = 0;
            Modelo = "";
            Porta = "";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDImpressoras;
        }

        public override void SetPK(int Valor)
        {
            this.IDImpressoras = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] {
                            this.IDImpressoras,
                            this.Modelo,
                            this.Porta
							};
        }
    }

    public class ImpressorasControl : ControlMaster
    {
        public ImpressorasControl()
            : base()
        {

        }

        #region Public Methods

        /// <summary>
        /// Maps every row of dbImpressoras.dbGetImpressoras in table order; an empty table gives an
        /// empty list.
        /// </summary>
        public List<Impressoras> GetImpressoras()
        {
            List<Impressoras> lscllImpressoras = new List<Impressoras>();
            
            System.Data.DataTable dt = dbCnhSystem.dbImpressoras.dbGetImpressoras();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Impressoras objclImpresora = new Impressoras();
                objclImpresora = (Impressoras)this.ParseSingleRowDataTable(dt.Rows[i]);                

                lscllImpressoras.Add(objclImpresora);
            }
            
            return lscllImpressoras;
        }

        /// <summary>
        /// Reads the id_impressoras, modelo and porta columns by name; a null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new Impressoras()
                {
                    IDImpressoras = Util.Util.ParseInt(dr["id_impressoras"]),
                    Modelo = Util.Util.ParseString(dr["modelo"]),
                    Porta = Util.Util.ParseString(dr["porta"])
                };
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Impressoras);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbImpressoras();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public static void Delete()
        {
            dbImpressoras.dbDeleteNew();
        }

        /// <summary>
        /// A busMaster that is not an Impressoras throws InvalidCastException at the cast.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            string requerido = "Campo obrigatório";
            Impressoras imp = (Impressoras)obj;

            obj.Validacoes = new List<Validacao>();
            // Only the exact text "Selecione..." counts as missing, so an empty or null Modelo or
            // Porta adds no message. Each field reports "Campo obrigatório" under its own name.
            if (imp.Modelo == "Selecione...")
            {
                obj.Validacoes.Add(new Validacao("Modelo", requerido));
            }
            if (imp.Porta == "Selecione...")
            {
                obj.Validacoes.Add(new Validacao("Porta", requerido));
            }
        }

        /// <summary>
        /// Mensagem is always empty, so deletes are never blocked.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return Mensagem == String.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Set _modelo and _porta before Imprimir, since they default to 0 and null and are passed on
    /// unchecked.
    /// </summary>
    public class Impressao
    {
        private IImpressoras _impressora;
        public int _modelo { get; set; }
        public string _porta { get; set; }
        public Impressao(IImpressoras impressora) { _impressora = impressora; }

        /// <summary>
        /// Runs configure, open port, configure again, print, cut with mode 1 and close, in that
        /// order. Results are not checked here, so each step runs unless the implementation throws.
        /// With Impressora2064, a failing printer can raise an alert at each of the six steps.
        /// </summary>
        public void Imprimir(string texto)
        {
            this.ConfiguraImpressora();
            this.IniciaPorta();
            this.ConfiguraImpressora();
            _impressora.Imprimir(texto);
            _impressora.CortaPapel(1);
            _impressora.FechaPorta();
        }

        public void ConfiguraImpressora()
        {
            _impressora.ConfiguraImpressora(_modelo);

        }
        public void IniciaPorta()
        {
            _impressora.IniciaPorta(_porta);
        }

        
    }

    /// <summary>
    /// Each call uses ImpressoraFiscalNew only when both the OS and the process are 64-bit; for
    /// example, a 32-bit process on 64-bit Windows uses ImpressoraFiscal32.
    /// </summary>
    public class Impressora2064 : IImpressoras
    {
        /// <summary>
        /// Holds the last value an ImpressoraFiscal call returned; when a call throws, it keeps the
        /// value from an earlier call.
        /// </summary>
        private int retorno;
        public int _Retorno { get { return this.retorno; } }
        public void Imprimir(string texto)
        {
            try
            {
                if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                {
                    retorno = ImpressoraFiscalNew.BematechTX(texto);
                }
                else
                {
                    retorno = ImpressoraFiscal32.BematechTX(texto);
                }
                VerificaRetornoImpressora(retorno);
            }
            catch
            {
                // Any exception is swallowed and reported as result 0, which shows the same alert
                // as a failed call.
                VerificaRetornoImpressora(0);
            }
        }

        public void ConfiguraImpressora(Int32 Modelo)
        {
            try
            {
                if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                {
                    retorno = ImpressoraFiscalNew.ConfiguraModeloImpressora(Modelo);
                }
                else
                {
                    retorno = ImpressoraFiscal32.ConfiguraModeloImpressora(Modelo);
                }
                VerificaRetornoImpressora(retorno);
            }
            catch
            {
                VerificaRetornoImpressora(0);
            }
        }

        public void IniciaPorta(string porta)
        {
            try
            {
                if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                {
                    retorno = ImpressoraFiscalNew.IniciaPorta(porta);
                }
                else
                {
                    retorno = ImpressoraFiscal32.IniciaPorta(porta);
                }
                VerificaRetornoImpressora(retorno);
            }
            catch
            {
                VerificaRetornoImpressora(0);
            }
        }

        /// <summary>
        /// Results of 0 or below show an alert dialog, and positive results pass silently. The
        /// parameter shadows the field, so it checks either the value just stored or the 0 passed
        /// from a catch.
        /// </summary>
        private void VerificaRetornoImpressora(int retorno)
        {
            if (retorno <= 0)
            {
                DialogosCl.Show("Não foi possível conectar com a impressora.", "Atenção", Color.LightGray, TpDialogo.Alerta, null);
            }
        }

        /// <summary>
        /// Passes modo straight to AcionaGuilhotina; Impressao uses 1.
        /// </summary>
        public void CortaPapel(Int32 modo)
        {
            try
            {
                if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                {
                    retorno = ImpressoraFiscalNew.AcionaGuilhotina(modo);
                }
                else
                {
                    retorno = ImpressoraFiscal32.AcionaGuilhotina(modo);
                }
                VerificaRetornoImpressora(retorno);
            }
            catch
            {
                VerificaRetornoImpressora(0);
            }
        }

        public void FechaPorta()
        {
            try
            {
                if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                {
                    retorno = ImpressoraFiscalNew.FechaPorta();
                }
                else
                {
                    retorno = ImpressoraFiscal32.FechaPorta();
                }
                VerificaRetornoImpressora(retorno);
            }
            catch
            {
                VerificaRetornoImpressora(0);
            }
        }
    }

    
}
