using DevExpress.XtraGrid.Columns;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Столбец грида, участвующий в работе буфера обмена
    /// </summary>
    public interface IBrarovoGridClipboardColumn {
        /// <summary>
        /// Можно ли копировать значения столбца
        /// </summary>
        bool AllowCopy { get; }
        /// <summary>
        /// Ключ значения столбца в данных буфера обмена
        /// </summary>
        string BoundedDataId { get; }
        GridColumn Column { get; }
    }
}
