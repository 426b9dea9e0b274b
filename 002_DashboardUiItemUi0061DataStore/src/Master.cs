namespace Dashboard.UiItem.Ui0061.Data
{
    /// <summary>
    /// The panel's reference data.
    /// </summary>
    public class Master
    {
    }
}
