using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Framework.Common;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Класс, представляющий поведение буфера обмена грида
    /// </summary>
    public class BrarovoGridClipboard {
        #region Свойства

        /// <summary>
        /// Грид, в котором работает буфер обмена
        /// </summary>
        public GridView GridView {
            get { return gridView; }
            set { gridView = value; }
        }
        GridView gridView;

        /// <summary>
        /// Объект, отвечающий за работу с системным буфером обмена
        /// </summary>
        public IBrarovoClipboard ClipboardHandler {
            get { return clipboardHandler; }
            set { clipboardHandler = value; }
        }
        IBrarovoClipboard clipboardHandler;

        /// <summary>
        /// Объект, отвечающий за формирование данных для буфера обмена при копировании
        /// </summary>
        public IBrarovoClipboardDataFormer CilpboardDataFormer {
            get { return cilpboardDataFormer; }
            set { cilpboardDataFormer = value; }
        }
        IBrarovoClipboardDataFormer cilpboardDataFormer;

        /// <summary>
        /// Объект, отвечающий за загрузку данных из системного буфера обмена
        /// </summary>
        public IBrarovoClipboardDataLoader ClipboardDataLoader {
            get { return clipboardDataLoader; }
            set { clipboardDataLoader = value; }
        }
        IBrarovoClipboardDataLoader clipboardDataLoader;

        /// <summary>
        /// Делегат для проверки, являются ли вставляемые данные допустимыми для грида.
        /// Если возвращается false - вставка данных будет отменена.
        /// </summary>
        public Func<object, bool> IsValidPastedData { get; set; }

        #endregion

        #region События

        /// <summary>
        /// Событие, возникающее после копирования данных в буфер обмена
        /// </summary>
        public event BrarovoClipboardDataOperationDelegate AfterCopyToClipBoard;
        /// <summary>
        /// Событие, возникающее перед копированием данных в буфер обмена
        /// </summary>
        public event BrarovoClipboardOperationDelegate BeforeCopyToClipBoard;
        /// <summary>
        /// Событие, возникающее перед вставкой данных из буфера обмена
        /// </summary>
        public event BrarovoClipboardOperationDelegate BeforePasteFromClipBoard;
        /// <summary>
        /// Событие, возникающее после вставки данных из буфера обмена
        /// </summary>
        public event BrarovoClipboardDataOperationDelegate AfterPasteFromClipBoard;
        /// <summary>
        /// Событие, возникающее после вставки данных из буфера обмена в DataSource грида
        /// </summary>
        public event BrarovoClipboardPasteRecordDelegate AfterPasteRecord;
        /// <summary>
        /// Событие, возникающее перед вставкой данных из буфера обмена в DataSource грида
        /// </summary>
        public event Action<BrarovoClipboardOperationInfo> BeforePasteRecord;
        /// <summary>
        /// Событие, возникающее после вырезания данных из грида в буфер обмена
        /// </summary>
        public event Action<BrarovoClipboardOperationInfo> AfterCuttingRecord;
        /// <summary>
        /// Событие, возникающее перед вырезанием данных из грида в буфер обмена
        /// </summary>
        public event Action<BrarovoClipboardOperationInfo> BeforeCuttingRecord;

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="gridView">Грид, для которого работает буфер обмена</param>
        public BrarovoGridClipboard(GridView gridView) {
            this.gridView = gridView;
            this.ClipboardHandler = new BrarovoGridClipboardHandler();
            this.CilpboardDataFormer = new BrarovoGridClipboardDataFormer();
            this.ClipboardDataLoader = new BrarovoGridClipboardDataLoader();
        }

        /// <summary>
        /// Скопировать выделенные записи в буфер обмена
        /// </summary>
        public void CopyToClipboard() {
            CopyCutToClipBoard(BrarovoClipboardOperationType.Copy);
        }

        /// <summary>
        /// Вырезать выделенные записи в буфер обмена
        /// </summary>
        public void CutToClipBoard() {
            CopyCutToClipBoard(BrarovoClipboardOperationType.Cut);
        }

        /// <summary>
        /// Скопировать или вырезать выделенные записи в буфер обмена
        /// </summary>
        private void CopyCutToClipBoard(BrarovoClipboardOperationType operationType) {
            // A grid with no data source has nothing to copy or cut, so the call returns silently
            // and fires no event.
            if (this.GridView.DataSource == null)
                return;

            BrarovoClipboardOperationInfo operationInfo;
            // Cancel is only checked when a handler is attached; with none, the operation always
            // proceeds.
            if (BeforeCopyToClipBoard != null) {
                operationInfo = new BrarovoClipboardOperationInfo(operationType);
                BeforeCopyToClipBoard(operationInfo);
                if (operationInfo.Cancel)
                    return;
            }

            BrarovoClipboardData data;
            var grid = (Controls.BrarovoGrid.BrarovoGrid)this.GridView.GridControl;
            // Forming the data may remove rows during a cut, so the data update is opened first
            // and always closed in finally, even when forming or the clipboard write throws.
            try {
                if (grid.CacheVisualStateDuringUpdate)
                    ((BrarovoGridView)GridView).BeginDataUpdateWithCaching();
                else
                    GridView.BeginDataUpdate();

                data = CilpboardDataFormer.FormClipboardData(operationType, this, this.GridView);

                this.ClipboardHandler.CopyToClipboard(data);                
            }
            finally {
                // Must match the begin call above; the cached path applies only to a
                // BrarovoGridView, so both casts rely on the grid being set up that way.
                if (grid.CacheVisualStateDuringUpdate)
                    ((BrarovoGridView)GridView).EndDataUpdateWithCaching();
                else
                    GridView.EndDataUpdate();
            }
            // Raised only after the data update has closed, so handlers see the grid in its final
            // state after the cut.
            if (AfterCopyToClipBoard != null) {
                BrarovoClipboardOperationDataInfo dataInfo = new BrarovoClipboardOperationDataInfo(operationType, data.ClipboardDataIndexes);
                AfterCopyToClipBoard(dataInfo);
            }
        }

        /// <summary>
        /// Вставить записи из буфера обмена в таблицу
        /// </summary>
        public void PasteFromClipBoard() {
            if (this.GridView.DataSource == null) {
                return;
            }

            BrarovoClipboardOperationInfo operationInfo;
            if (BeforePasteFromClipBoard != null) {
                operationInfo = new BrarovoClipboardOperationInfo(BrarovoClipboardOperationType.Paste);
                BeforePasteFromClipBoard(operationInfo);
                if (operationInfo.Cancel)
                    return;
            }

            // Paste follows the same sequence as copy: the before handler can cancel, the work
            // runs inside a data update, and the after event fires last.
            List<int> insertedIndexes;
            var grid = (Controls.BrarovoGrid.BrarovoGrid)this.GridView.GridControl;
            try {
                if (grid.CacheVisualStateDuringUpdate)
                    ((BrarovoGridView)GridView).BeginDataUpdateWithCaching();
                else
                    GridView.BeginDataUpdate();

                var clipboardData = ClipboardHandler.LoadFromClipboard();
                // An empty or unreadable clipboard leaves the method here; the finally block still
                // closes the data update, but AfterPasteFromClipBoard is not raised.
                if (clipboardData == null)
                    return;
                insertedIndexes = ClipboardDataLoader.LoadData(clipboardData, this, this.GridView);
            }
            finally {
                if (grid.CacheVisualStateDuringUpdate)
                    ((BrarovoGridView)GridView).EndDataUpdateWithCaching();
                else
                    GridView.EndDataUpdate();
            }
            if (AfterPasteFromClipBoard != null) {
                BrarovoClipboardOperationDataInfo info = new BrarovoClipboardOperationDataInfo(BrarovoClipboardOperationType.Paste, insertedIndexes);
                AfterPasteFromClipBoard(info);
            }
        }

        internal void BeforePasteObject(BrarovoClipboardOperationInfo data) {
            // A null item, or one rejected by IsValidPastedData, is cancelled before
            // BeforePasteRecord is raised, so those handlers never see rejected data.
            if (data.Item == null || (IsValidPastedData != null && !IsValidPastedData(data.Item))) {
                data.Cancel = true;
                return;
            }

            if (BeforePasteRecord != null)
                BeforePasteRecord(data);
        }

        internal void AfterPasteObject(object data) {
            if (AfterPasteRecord != null)
                AfterPasteRecord(data);
        }

        internal void BeforeCuttingObject(BrarovoClipboardOperationInfo data) {
            // The formers reuse one info object for every row, so Cancel is reset here and a handler
            // that cancels one row keeps only that one.
            data.Cancel = false;
            if (BeforeCuttingRecord != null)
                BeforeCuttingRecord(data);
        }

        internal void AfterCuttingObject(BrarovoClipboardOperationInfo data) {
            if (AfterCuttingRecord != null)
                AfterCuttingRecord(data);
        }

    }
}
