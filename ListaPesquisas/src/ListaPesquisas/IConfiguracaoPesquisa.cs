using BLBase;

namespace ListaPesquisas
{
    /// <summary>
    /// What a search (dlgPesquisa, opened by LoaderForeignNew) lists: the table or view, its key and
    /// inactivation columns, the columns shown, the page size, and the object and controller that
    /// load the chosen record.
    /// </summary>
    public interface IConfiguracaoPesquisa
    {
        busMaster GetObj();
        ControlMaster GetControl();
        string GetTituloPesquisa();
        string GetNomeTabela();
        string GetNomePk();
        string GetFieldInativacao();
        TiposCompQuery GetTpRestricao();
        int GetRegistroPorPagina();
        CamposDataGrid[] GetFields();
    }

    /// <summary>
    /// A search whose rows are restricted by its own query (used with a Custom restriction).
    /// </summary>
    public interface IConfigPesqCustom : IConfiguracaoPesquisa
    {
        IMontaQuery GetMQueryCustom();
    }

    /// <summary>
    /// Raised before a lookup changes its record; setting Cancel keeps the current one.
    /// </summary>
    public class ObjChangedEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ObjChangedEventArgs(bool cancel) : base(cancel)
        {
        }
    }

    public delegate void ObjChangedEventHandler(object sender, ObjChangedEventArgs e);
}

namespace ListaPesquisas.Lib
{
    /// <summary>
    /// The enums of UtilCNHSystem import this namespace; their [Description] texts are read by
    /// Util.EnumHelper, so it holds nothing else.
    /// </summary>
    internal static class Lib
    {
    }
}
