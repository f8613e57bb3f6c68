using System.Collections.Generic;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Sent to handlers once a copy, cut or paste finishes. DataIndexes is passed through as given,
    /// so handlers share the caller's list.
    /// </summary>
    public class BrarovoClipboardOperationDataInfo {
        /// <summary>
        /// Тип операции
        /// </summary>
        public BrarovoClipboardOperationType OperationType { get; set; }
        /// <summary>
        /// Индексы записей, над которыми производилась операция копирования или вставки
        /// </summary>
        /// <remarks>
        /// При копировании - индексы записей в гриде, при вставке - индексы записей в DataSource грида
        /// </remarks>
        public List<int> DataIndexes { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="operationType">Тип операции</param>
        /// <param name="dataIndexes">Индексы записей, над которыми производилась операция копирования или вставки</param>
        public BrarovoClipboardOperationDataInfo(BrarovoClipboardOperationType operationType, List<int> dataIndexes) {
            this.DataIndexes = dataIndexes;
            this.OperationType = operationType;
        }
    }
}
