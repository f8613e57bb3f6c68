using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Формирование данных для буфера обмена при копировании и вырезании
    /// </summary>
    public interface IBrarovoClipboardDataFormer {
        BrarovoClipboardData FormClipboardData(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard, GridView view);
    }
}
