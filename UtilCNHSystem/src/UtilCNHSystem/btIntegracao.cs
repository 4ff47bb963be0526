namespace UtilCNHSystem
{
    /// <summary>
    /// Botão "Detran" das telas (processos, taxas, relatórios de produtividade e frequência): abre
    /// o menu (Popup) com as consultas de integração que a tela põe nele.
    /// </summary>
    public class btIntegracao : Elegant.Ui.DropDown
    {
    }
}
