namespace Brarovo.Windows.Forms.Controls.BrarovoGrid {
    /// <summary>
    /// Действие контекстного меню грида
    /// </summary>
    public enum ActionType {
    }
}
