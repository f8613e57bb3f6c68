/*
 * Cell-mode version of the grid clipboard former: copying takes only the focused column's value
 * from each selected row, and cutting clears that column's property on each row instead of
 * removing rows from the list. The base FormClipboardData sets the gridView field, calls GetData
 * for each sorted selected handle and then, for Cut, calls RemoveDataFromDataSource, so both
 * overrides depend on that field having just been set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    public class BrarovoGridClipboardDataCellFormer : BrarovoGridClipboardDataFormer {
        /// <summary>
        /// Returns an empty list or one dictionary keyed by the column's FieldName rather than
        /// BoundedDataId; for example, a focused column "Qty" holding 5 gives [{Qty: 5}], while a
        /// null value or a column outside the copyable list gives [].
        /// </summary>
        protected override List<Dictionary<string, object>> GetData(int index, List<IBrarovoGridClipboardColumn> columns) {
            var data = new List<Dictionary<string, object>>();
            var col = (BrarovoGridColumn)this.gridView.FocusedColumn;
            object row = this.gridView.GetRow(index);
            if (row == null || col == null) {
                return data;
            }
            var dic = new Dictionary<string, object>();
            if (columns.Contains(col) && col.AllowCopy && !string.IsNullOrEmpty(col.Column.FieldName)) {
                // Bound columns are read from the row object's property by reflection, and unbound
                // ones through the view's cell value.
                object value = col.Column.UnboundType == UnboundColumnType.Bound ? FillElementField(row, col.Column.FieldName) :
                    gridView.GetRowCellValue(index, col.Column);
                if (value != null) {
                    dic.Add(col.Column.FieldName, value);
                }
            }
            if (dic.Count > 0) {
                data.Add(dic);
            }
            return data;
        }

        protected override void RemoveDataFromDataSource(ICollection<int> selectedHandles, BrarovoGridClipboard clipboard) {
            var list = (IList)gridView.DataSource;
            var col = (BrarovoGridColumn)this.gridView.FocusedColumn;
            if (col == null || list == null)
                return;
            // A single info object is reused for every row, so FocusedRowHandle and Item are
            // overwritten each time, and Cancel is reset for each row.
            var operationInfo = new BrarovoClipboardOperationInfoCell(BrarovoClipboardOperationType.Cut)
            { FocusedColumn = col };
            foreach (int ind in selectedHandles) {
                object row = gridView.GetRow(ind);
                if (row == null)
                    continue;
                // Item carries the cell's value, not the row, so cut handlers see the value about
                // to be cleared.
                var value = ReflectionHelper.GetProperty(row, col.FieldName);
                operationInfo.FocusedRowHandle = ind;
                operationInfo.Item = value;
                clipboard.BeforeCuttingObject(operationInfo);
                if (!operationInfo.Cancel) {
                    try {
                        ReflectionHelper.SetProperty(row, col.FieldName, null);
                    }
                    catch (Exception ex) {
                        throw new BrarovoException(string.Format(Brarovo.Framework.Properties.Resources.BrarovoGridClipboardDataCellFormerError, ex.Message));
                    }
                }
                // Runs even when the row was cancelled.
                clipboard.AfterCuttingObject(operationInfo);
            }
        }
    }
}
