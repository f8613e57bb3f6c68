using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Framework.Common;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Класс, отвечающий за формирование данных для буфера обмена
    /// </summary>
    public class BrarovoGridClipboardDataFormer : IBrarovoClipboardDataFormer {
        #region IBrarovoClipboardDataFormer Members

        protected GridView gridView;

        /// <summary>
        /// Stores the view in a field so GetData and RemoveDataFromDataSource can use it; each call
        /// replaces the stored view.
        /// </summary>
        public virtual BrarovoClipboardData FormClipboardData(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard, GridView view) {
            gridView = view;
            // Cutting removes and adds items through IList, so any other data source is refused
            // before anything is copied.
            if (!(view.DataSource is IList)) {
                throw new Exception("DataSource must implemetnt IList interface");
            }

            var columns = view.Columns.OfType<IBrarovoGridClipboardColumn>().ToList();
            var data = new BrarovoClipboardData();

            var selectedHandles = new List<int>(view.GetSelectedRows());
            // Sorting makes the payload follow grid order, not selection order. For example,
            // selecting handles 5, 2 and 3 yields rows in order 2, 3, 5.
            selectedHandles.Sort();
            foreach (var handle in selectedHandles) {
                int dataSourceIndex = view.GetDataSourceRowIndex(handle);
                // Handles that map to no data row, such as group rows, get a negative index and
                // are left out of the index list.
                if (dataSourceIndex > -1) {
                    data.ClipboardDataIndexes.Add(dataSourceIndex);
                }
            }

            data.DataSource = new List<Dictionary<string, object>>();
            // Rows that are empty or have no copyable values add nothing, so DataSource can hold
            // fewer entries than ClipboardDataIndexes.
            foreach (var handle in selectedHandles) {
                data.DataSource.AddRange(
                    GetData(handle, columns));
            }

            if (operationType == BrarovoClipboardOperationType.Cut) {
                // The cut happens after both lists are built, so removing rows cannot shift the
                // handles that were already read.
                RemoveDataFromDataSource(selectedHandles.ToArray(), clipboard);
            }

            return data;
        }

        /// <summary>
        /// Метод, отвечающий за проиведение данных в строке grid-а в формат, в котором они
        /// хранятся в буфере обмена.
        /// </summary>
        /// <remarks>
        /// Возвращаемый список пуст либо содержит один словарь, в котором для каждой ячейки строки
        /// со значением, не равным null, ключом является значение свойства BoundedDataId столбца,
        /// а значением - значение ячейки грида.
        /// </remarks>
        /// <param name="index">Индекс строки в гриде</param>
        /// <returns></returns>
        protected virtual List<Dictionary<string, object>> GetData(int index, List<IBrarovoGridClipboardColumn> columns) {
            var data = new List<Dictionary<string, object>>();
            object row = this.gridView.GetRow(index);
            if (row == null || IsEmptyRow(row)) {
                return data;
            }
            var dictionary = new Dictionary<string, object>();
            object value;
            foreach (IBrarovoGridClipboardColumn column in columns) {
                // Columns that are not copyable, or have no field name or clipboard key, are
                // skipped; their values never reach the clipboard.
                if (!column.AllowCopy ||
                    string.IsNullOrEmpty(column.Column.FieldName) ||
                    string.IsNullOrEmpty(column.BoundedDataId))
                    continue;

                // Bound columns are read from the row object by reflection; unbound ones are read
                // through the view, because they have no matching property.
                if (column.Column.UnboundType == UnboundColumnType.Bound) {
                    value = FillElementField(row, column.Column.FieldName);
                }
                else {
                    value = gridView.GetRowCellValue(index, column.Column);
                }
                if (value != null) {
                    // Null cells are left out, so a row where every value is null adds no entry at
                    // all.
                    dictionary[column.BoundedDataId] = value;
                }
            }
            if (dictionary.Count > 0) {
                data.Add(dictionary);
            }
            return data;

        }

        /// <summary>
        /// Метод отвечает за удаление данных из исходной таблицы, отображаемой в гриде,
        /// если операция копирования данных происходит в режиме Cut
        /// </summary>
        /// <param name="selectedHandles"></param>
        protected virtual void RemoveDataFromDataSource(ICollection<int> selectedHandles, BrarovoGridClipboard clipboard) {
            var list = (IList)gridView.DataSource;
            // Row objects are collected before any removal, because removing an item from the list
            // can change which row a handle points to.
            IList deletedItems = selectedHandles.Select(ind => gridView.GetRow(ind)).Where(rec => rec != null && !IsEmptyRow(rec)).ToList();
            var operationInfo = new BrarovoClipboardOperationInfo(BrarovoClipboardOperationType.Cut);
            foreach (object rec in deletedItems) {
                operationInfo.Item = rec;
                clipboard.BeforeCuttingObject(operationInfo);
                if (!operationInfo.Cancel) {
                    // Removes whatever object is in Item, so a before handler can swap in a
                    // different item to remove.
                    list.Remove(operationInfo.Item);
                }
                clipboard.AfterCuttingObject(operationInfo);
            }

            // If the cut empties the list and the grid shows no new-item row, a blank item is
            // added so the grid still has a row to edit in.
            if (list.Count == 0 && (gridView == null || gridView.OptionsView == null
                || gridView.OptionsView.NewItemRowPosition == NewItemRowPosition.None)) {
                var type = list.GetType();
                // Only generic lists expose their item type; for any other list, the grid is left
                // empty.
                if (type.IsGenericType && type.GetGenericArguments().Count() > 0) {
                    var genericType = type.GetGenericArguments()[0];
                    var constructor = genericType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, Type.EmptyTypes, null);
                    // The item type needs a parameterless constructor, public or not; without one
                    // the cut throws after the rows are already removed.
                    if (constructor == null)
                        throw new BrarovoException("A class " + genericType.Name + " must have empty constructor");
                    var newItem = constructor.Invoke(null);
                    list.Add(newItem);
                }
            }

        }

        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Метод, отвечающий за чтение значения свойства объекта источника данных с указанным именем.
        /// </summary>
        /// <param name="source"> Объект источникаданных </param>
        /// <param name="FieldName"> Название свойства, как оно задано в свойстве FieldName соответствующей колонки грида </param>
        /// <returns>Возвращает значение свойства или null, если такого свойства нет</returns>
        protected static object FillElementField(object source, string FieldName) {
            var type = source.GetType();
            var props = type.GetProperties();
            // Matches the property name exactly and ignores it if it cannot be read; a missing
            // property yields null, which then leaves that cell out.
            var prop = props.Where(property => property.Name == FieldName && property.CanRead).FirstOrDefault();
            if (prop != null)
                return prop.GetValue(source, null);
            else
                return null;
        }

        private static bool IsEmptyRow(object dataRow) {
            // Rows can report emptiness themselves. Otherwise a readable property named Product,
            // matched ignoring case, marks the row empty when it is null.
            if (dataRow is IDataRowWithEmptyCheck) {
                return ((IDataRowWithEmptyCheck)dataRow).IsEmptyRow;
            }
            Type type = dataRow.GetType();
            var properties = type.GetProperties();
            foreach (var item in properties) {
                if (item.Name.Equals("Product", StringComparison.CurrentCultureIgnoreCase)) {
                    return item.GetValue(dataRow, null) == null;
                }
            }
            // Rows without either check always count as filled.
            return false;
        }

        #endregion
    }
}
