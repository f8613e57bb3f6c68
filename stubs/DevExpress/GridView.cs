// Stand-in for DevExpress XtraGrid (not served by any registry): only the members this project calls.
// It neither sorts nor groups, so a row handle is the row's index in the DataSource list.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
    public class ColumnView {
        readonly List<int> selectedRows = new List<int>();

        public object DataSource { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridControl GridControl { get; set; }
        public GridColumn FocusedColumn { get; set; }
        public int FocusedRowHandle { get; set; }

        public void SelectRow(int rowHandle) {
            if (!selectedRows.Contains(rowHandle))
                selectedRows.Add(rowHandle);
        }

        public void ClearSelection() {
            selectedRows.Clear();
        }

        public int[] GetSelectedRows() {
            return selectedRows.ToArray();
        }

        /// <summary>
        /// Index of the row in the DataSource list, or -1 when the handle has no row
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) {
            var list = DataSource as IList;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? rowHandle : -1;
        }

        public int GetRowHandle(int dataSourceIndex) {
            return GetDataSourceRowIndex(dataSourceIndex);
        }

        public object GetRow(int rowHandle) {
            int index = GetDataSourceRowIndex(rowHandle);
            return index < 0 ? null : ((IList)DataSource)[index];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) {
            object row = GetRow(rowHandle);
            var property = row == null ? null : row.GetType().GetProperty(column.FieldName);
            return property == null ? null : property.GetValue(row, null);
        }

        // Nothing is drawn, so there is no repaint to hold back during a data update.
        public void BeginDataUpdate() {
        }

        public void EndDataUpdate() {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid {
    public enum NewItemRowPosition {
        None,
        Top,
        Bottom
    }

    public class GridOptionsView {
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }
}
