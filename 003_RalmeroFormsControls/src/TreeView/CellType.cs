namespace Ralmero.Forms.Controls.TreeView
{
    /// <summary>
    /// The cell that shows a TreeNode.
    /// </summary>
    public enum CellType
    {
        Root,
        Section,
        SectionWithCount,
        Simple,
        Detail,
        TrafficLights,
        HtmlLabel,
        Order
    }
}
