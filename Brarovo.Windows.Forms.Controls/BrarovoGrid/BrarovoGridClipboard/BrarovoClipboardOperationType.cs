namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Тип операции буфера обмена
    /// </summary>
    public enum BrarovoClipboardOperationType {
        Copy,
        Cut,
        Paste
    }
}
