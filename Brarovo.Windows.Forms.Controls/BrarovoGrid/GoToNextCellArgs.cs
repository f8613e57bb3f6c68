/*
 * Event data for moving to the next grid cell, holding the target row handle and column plus Stop
 * and Handled flags, all as public writable fields.
 */
namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    public class GoToNextCellArgs : System.EventArgs {
        public bool Stop;
        public int RowHandle;
        public DevExpress.XtraGrid.Columns.GridColumn Column;
        public bool Handled;

        public GoToNextCellArgs(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column, bool stop, bool handled) {
            this.RowHandle = rowHandle;
            this.Column = column;
            this.Stop = stop;
            this.Handled = handled;
        }
    }
}
