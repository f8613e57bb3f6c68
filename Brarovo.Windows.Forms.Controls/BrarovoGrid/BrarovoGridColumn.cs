/*
 * A DevExpress grid column that acts as its own clipboard column: copying is on by default, and
 * Column returns the column itself.
 */
using DevExpress.XtraGrid.Columns;
using Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    /// <summary>
    /// Столбец грида Brarovo
    /// </summary>
    public class BrarovoGridColumn : GridColumn, IBrarovoGridClipboardColumn {
        public bool AllowCopy { get; set; } = true;
        public string BoundedDataId { get; set; }
        public GridColumn Column {
            get { return this; }
        }
    }
}
