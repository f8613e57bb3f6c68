namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Работа с системным буфером обмена
    /// </summary>
    public interface IBrarovoClipboard {
        void CopyToClipboard(BrarovoClipboardData data);
        /// <summary>
        /// Данные из буфера обмена или null, если их там нет
        /// </summary>
        BrarovoClipboardData LoadFromClipboard();
    }
}
