/*
 * Event data carrying a chosen context-menu action and the row handle it targets, both set only at
 * construction.
 */
namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    using System;

    public class ContextMenuActionArgs : EventArgs {
        public ActionType Action { get; private set; }
        public int RowHandle { get; private set; }

        public ContextMenuActionArgs(int rowHandle, ActionType action) {
            this.RowHandle = rowHandle;
            this.Action = action;
        }
    }
}
