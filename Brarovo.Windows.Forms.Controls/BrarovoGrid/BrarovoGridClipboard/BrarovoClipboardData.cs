using System;
using System.Collections.Generic;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Класс, описывающий формат данных, передаваемых буфером обмена
    /// </summary>
    [Serializable]
    public class BrarovoClipboardData {
        /// <summary>
        /// Данные, копируемые в буфер обмена
        /// </summary>
        public List<Dictionary<string, object>> DataSource {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Исходные индексы записей в DataSource грида
        /// </summary>
        public List<int> ClipboardDataIndexes {
            get { return clipboardDataIndexes; }
            set { clipboardDataIndexes = value; }
        }

        /// <summary>
        /// Both lists start empty rather than null, so a copy with no usable rows still yields an
        /// empty payload and an empty index list.
        /// </summary>
        List<Dictionary<string, object>> dataSource = new List<Dictionary<string, object>>();
        List<int> clipboardDataIndexes = new List<int>();
    }
}
