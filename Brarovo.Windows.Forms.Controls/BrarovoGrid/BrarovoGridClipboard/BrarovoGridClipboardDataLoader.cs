using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Framework.UI.Common;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Класс, отвечающий за вставку данных из буфера обмена в DataSource грида
    /// </summary>
    public class BrarovoGridClipboardDataLoader : IBrarovoClipboardDataLoader {
        /// <summary>
        /// Each dictionary becomes a new item of the list's item type; its bound columns' properties
        /// are set from the values stored under their BoundedDataId.
        /// </summary>
        public List<int> LoadData(BrarovoClipboardData data, BrarovoGridClipboard clipboard, GridView view) {
            var list = (IList)view.DataSource;
            var itemType = list.GetType().GetGenericArguments().Single();
            var columns = view.Columns.OfType<IBrarovoGridClipboardColumn>()
                .Where(column => !string.IsNullOrEmpty(column.BoundedDataId) && column.Column.UnboundType == UnboundColumnType.Bound).ToList();
            var insertedIndexes = new List<int>();
            foreach (var values in data.DataSource) {
                var operationInfo = new BrarovoClipboardOperationInfo(BrarovoClipboardOperationType.Paste) {
                    Item = Activator.CreateInstance(itemType, true)
                };
                object value;
                foreach (var column in columns) {
                    if (values.TryGetValue(column.BoundedDataId, out value))
                        ReflectionHelper.SetProperty(operationInfo.Item, column.Column.FieldName, value);
                }
                clipboard.BeforePasteObject(operationInfo);
                if (operationInfo.Cancel)
                    continue;
                insertedIndexes.Add(list.Add(operationInfo.Item));
                clipboard.AfterPasteObject(operationInfo.Item);
            }
            return insertedIndexes;
        }
    }
}
