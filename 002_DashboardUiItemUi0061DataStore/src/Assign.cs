namespace Dashboard.UiItem.Ui0061.Data
{
    /// <summary>
    /// The panel's saved assignments.
    /// </summary>
    public class Assign
    {
    }
}
