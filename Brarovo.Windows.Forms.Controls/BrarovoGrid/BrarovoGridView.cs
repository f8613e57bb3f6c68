using System.Collections;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    /// <summary>
    /// Представление грида Brarovo
    /// </summary>
    public class BrarovoGridView : GridView {
        object focusedRow;

        /// <summary>
        /// Начать обновление данных, запомнив фокусированную запись
        /// </summary>
        public void BeginDataUpdateWithCaching() {
            focusedRow = GetRow(FocusedRowHandle);
            BeginDataUpdate();
        }

        /// <summary>
        /// Закончить обновление данных и вернуть фокус на запомненную запись, если она осталась
        /// </summary>
        public void EndDataUpdateWithCaching() {
            EndDataUpdate();
            var list = DataSource as IList;
            int index = focusedRow != null && list != null ? list.IndexOf(focusedRow) : -1;
            if (index >= 0)
                FocusedRowHandle = GetRowHandle(index);
            focusedRow = null;
        }
    }
}
