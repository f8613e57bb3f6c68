using DevExpress.XtraGrid.Columns;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Класс, описывающий параметры текущей копируемой записи при копировании в режиме
    /// копирования ячейки
    /// </summary>
    public class BrarovoClipboardOperationInfoCell : BrarovoClipboardOperationInfo {
        /// <summary>
        /// Строка в гриде
        /// </summary>
        public int FocusedRowHandle { get; set; }
        /// <summary>
        /// Столбец в гриде
        /// </summary>
        public GridColumn FocusedColumn { get; set; }

        /// <summary>
        /// Used for single-cell cuts, where Item holds the cell value rather than the whole row.
        /// </summary>
        public BrarovoClipboardOperationInfoCell(BrarovoClipboardOperationType operationType)
            : base(operationType) {
        }
    }
}
