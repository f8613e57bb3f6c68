using DevExpress.XtraGrid.Columns;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Passed to before and after handlers; a handler sets Cancel to stop the step, and the caller
    /// checks it after the handler returns.
    /// </summary>
    public class BrarovoClipboardOperationInfo {
        /// <summary>
        /// Флаг прерывания операции
        /// </summary>
        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// Обрабатываемые данные (в ф-е PasteFromClipBoard - BeforeInsert, AfterInsert, BeforeUpdate, AfterUpdate,
        /// BeforeCut, AfterCut) - запись из DataSource грида
        /// </summary>
        public object Item { get; set; }

        /// <summary>
        /// Тип операции
        /// </summary>
        public BrarovoClipboardOperationType OperationType { get; set; }

        /// <summary>
        /// Starts false, so an operation proceeds unless a handler or the paste check cancels it.
        /// </summary>
        private bool cancel = false;

        public BrarovoClipboardOperationInfo(BrarovoClipboardOperationType operationType) {
            this.OperationType = operationType;
        }
    }
}
