using DevExpress.XtraGrid;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    /// <summary>
    /// Грид Brarovo
    /// </summary>
    public class BrarovoGrid : GridControl {
        /// <summary>
        /// Сохранять визуальное состояние представления при обновлении данных
        /// </summary>
        public bool CacheVisualStateDuringUpdate { get; set; }
    }
}
