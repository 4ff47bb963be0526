namespace NorviTro
{
    /// <summary>
    /// Inner button of CRIARButton, on the Elegant.Ui button like MyComboBox and MyMaskEdit.
    /// </summary>
    class MyButton : Elegant.Ui.Button
    {
    }
}
