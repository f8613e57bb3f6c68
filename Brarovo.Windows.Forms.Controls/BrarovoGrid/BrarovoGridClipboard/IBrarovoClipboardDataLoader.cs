using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Загрузка данных из буфера обмена в DataSource грида
    /// </summary>
    public interface IBrarovoClipboardDataLoader {
        /// <returns>Индексы вставленных записей в DataSource грида</returns>
        List<int> LoadData(BrarovoClipboardData data, BrarovoGridClipboard clipboard, GridView view);
    }
}
