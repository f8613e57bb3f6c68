// Stand-in for DevExpress XtraGrid (not served by any registry): only the members this project calls.
// It draws nothing.
namespace DevExpress.XtraGrid {
    /// <summary>
    /// The control that hosts a view; the stand-in holds no state of its own.
    /// </summary>
    public class GridControl {
    }
}
