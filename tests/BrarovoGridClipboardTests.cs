using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.Properties;
using Brarovo.Windows.Forms.Controls.BrarovoGrid;
using Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Brarovo.Tests {
    public class Row {
        public string Product { get; set; }
        public int Count { get; set; }
        public string Note { get; set; }
    }

    // All clipboard tests share the one system clipboard, so they stay in one class and run in turn.
    public class BrarovoGridClipboardTests {
        readonly BrarovoGridView view = new BrarovoGridView { GridControl = new BrarovoGrid() };
        readonly BrarovoGridClipboard clipboard;
        /// <summary>
        /// Row 1 has only Count set; copying leaves it off the clipboard, and the cut tests expect
        /// its Product to stay null.
        /// </summary>
        readonly List<Row> rows = new List<Row> {
            new Row { Product = "A", Count = 1, Note = "a" },
            new Row { Count = 2 },
            new Row { Product = "C", Count = 3, Note = "c" }
        };

        public BrarovoGridClipboardTests() {
            view.DataSource = rows;
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Product", BoundedDataId = "product" });
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Count", BoundedDataId = "count" });
            // Note disallows copying, so its value never reaches the clipboard and pasted rows
            // keep Note null.
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Note", BoundedDataId = "note", AllowCopy = false });
            clipboard = new BrarovoGridClipboard(view);
        }

        void Select(params int[] handles) {
            foreach (int handle in handles)
                view.SelectRow(handle);
        }

        List<Dictionary<string, object>> ClipboardRows() {
            // Throws when the clipboard holds no grid data, so it is read only after a copy or cut
            // has reached it.
            return clipboard.ClipboardHandler.LoadFromClipboard().DataSource;
        }

        [Fact]
        public void CopyPutsNonEmptySelectedRowsOnClipboardInGridOrder() {
            List<int> copied = null;
            clipboard.AfterCopyToClipBoard += info => copied = info.DataIndexes;
            // Selected as 2, 0, 1; the event still reports the data indexes ascending, including
            // the empty row 1.
            Select(2, 0, 1);
            clipboard.CopyToClipboard();

            Assert.Equal(new[] { 0, 1, 2 }, copied);
            var data = ClipboardRows();
            // Only two dictionaries are stored, keyed by BoundedDataId: row 1 is left out and Note
            // is absent.
            Assert.Equal(2, data.Count);
            Assert.Equal(new Dictionary<string, object> { { "product", "A" }, { "count", 1 } }, data[0]);
            Assert.Equal(new Dictionary<string, object> { { "product", "C" }, { "count", 3 } }, data[1]);
            Assert.Equal(3, rows.Count);
        }

        [Fact]
        public void CutRemovesRowsUnlessCancelled() {
            Row kept = rows[0];
            // Cancelling the cut of row 0 keeps it in the list, though it is still copied.
            clipboard.BeforeCuttingRecord += info => { if (info.Item == kept) info.Cancel = true; };
            Select(0, 2);
            clipboard.CutToClipBoard();

            Assert.Equal(new[] { "A", "C" }, ClipboardRows().Select(values => values["product"]));
            // Row 2 is removed, leaving A and the blank row 1.
            Assert.Equal(new[] { "A", null }, rows.Select(row => row.Product));
        }

        [Theory]
        [InlineData(NewItemRowPosition.None, 1)]
        [InlineData(NewItemRowPosition.Bottom, 0)]
        public void CutThatEmptiesListLeavesBlankItemOnlyWithoutNewItemRow(NewItemRowPosition position, int left) {
            view.OptionsView.NewItemRowPosition = position;
            rows.RemoveRange(1, 2);
            Select(0);
            clipboard.CutToClipBoard();

            Assert.Equal(left, rows.Count);
            // All is true for an empty list, so with Bottom only the count matters; with None the
            // one remaining item must be blank.
            Assert.True(rows.All(row => row.Product == null));
        }

        [Fact]
        public void PasteAddsCopiedRowsThatAreValid() {
            List<int> pasted = null;
            var records = new List<object>();
            clipboard.AfterPasteFromClipBoard += info => pasted = info.DataIndexes;
            clipboard.AfterPasteRecord += records.Add;
            // Rejects the pasted copy of C, so only the copy of A is added.
            clipboard.IsValidPastedData = item => ((Row)item).Product != "C";
            Select(0, 2);
            clipboard.CopyToClipboard();
            clipboard.PasteFromClipBoard();

            // List.Add returned 3 for the copy of A, appended after the three original rows.
            Assert.Equal(new[] { 3 }, pasted);
            Assert.Equal(4, rows.Count);
            Assert.Equal(new[] { rows[3] }, records);
            Assert.NotSame(rows[0], rows[3]);
            Assert.Equal("A", rows[3].Product);
            Assert.Equal(1, rows[3].Count);
            // Note was never on the clipboard, and only columns found in a dictionary are set.
            Assert.Null(rows[3].Note);
        }

        [Fact]
        public void CellModeCopiesAndCutsOnlyTheFocusedColumn() {
            clipboard.CilpboardDataFormer = new BrarovoGridClipboardDataCellFormer();
            view.FocusedColumn = view.Columns[0];
            Select(0);
            clipboard.CopyToClipboard();
            // The cell former keys the value by FieldName, not by BoundedDataId.
            Assert.Equal(new Dictionary<string, object> { { "Product", "A" } }, ClipboardRows().Single());

            // Row 0 is still selected too, so the cut covers rows 0 and 2 and this cancels row 0.
            clipboard.BeforeCuttingRecord += info => { if (((BrarovoClipboardOperationInfoCell)info).FocusedRowHandle == 0) info.Cancel = true; };
            Select(2);
            clipboard.CutToClipBoard();
            // Row 2's Product is cleared and the rows stay in place; row 1 was already null.
            Assert.Equal(new[] { "A", null, null }, rows.Select(row => row.Product));

            view.FocusedColumn = view.Columns[1];
            var error = Assert.Throws<BrarovoException>(() => clipboard.CutToClipBoard());
            // Only the resource text before its first placeholder is compared, whatever gets
            // substituted.
            Assert.StartsWith(Resources.BrarovoGridClipboardDataCellFormerError.Split('{')[0], error.Message);
            Assert.Equal(3, rows[2].Count);
        }

        [Fact]
        public void CachingCutKeepsFocusOnTheSameRow() {
            ((BrarovoGrid)view.GridControl).CacheVisualStateDuringUpdate = true;
            // Row 2, holding C, is focused; cutting row 0 shifts C to index 1, and with caching on
            // focus follows it there.
            view.FocusedRowHandle = 2;
            Select(0);
            clipboard.CutToClipBoard();

            Assert.Equal(1, view.FocusedRowHandle);
            Assert.Equal("C", rows[view.FocusedRowHandle].Product);
        }

        [Fact]
        public void CopyRefusesDataSourceThatIsNotAList() {
            // A HashSet is not an IList; Assert.Throws requires exactly Exception, not a derived
            // type.
            view.DataSource = new HashSet<Row>(rows);
            Select(0);
            Assert.Throws<Exception>(() => clipboard.CopyToClipboard());
        }

        [Fact]
        public void NothingHappensWithoutDataSource() {
            int events = 0;
            clipboard.BeforeCopyToClipBoard += info => events++;
            clipboard.BeforePasteFromClipBoard += info => events++;
            // Without a DataSource neither cut nor paste raises its Before event or touches rows.
            view.DataSource = null;
            Select(0);
            clipboard.CutToClipBoard();
            clipboard.PasteFromClipBoard();

            Assert.Equal(0, events);
            Assert.Equal(3, rows.Count);
        }

        [Fact]
        public void CancelledOrEmptyClipboardOperationsChangeNothing() {
            bool after = false;
            clipboard.AfterCopyToClipBoard += info => after = true;
            clipboard.AfterPasteFromClipBoard += info => after = true;
            clipboard.BeforeCopyToClipBoard += info => info.Cancel = true;
            Select(0);
            Clipboard.Clear();
            // Cancelling BeforeCopyToClipBoard also stops this cut: nothing reaches the cleared
            // clipboard and no row is removed.
            clipboard.CutToClipBoard();
            Assert.Null(clipboard.ClipboardHandler.LoadFromClipboard());

            clipboard.PasteFromClipBoard();
            Assert.Equal(3, rows.Count);

            clipboard.BeforePasteFromClipBoard += info => info.Cancel = true;
            // Written under the handler's own format so LoadFromClipboard finds it; the
            // initializer adds to the existing DataSource list.
            Clipboard.SetData(BrarovoGridClipboardHandler.DataFormat, new BrarovoClipboardData {
                DataSource = { new Dictionary<string, object> { { "product", "P" } } }
            });
            clipboard.PasteFromClipBoard();

            Assert.Equal(3, rows.Count);
            // No After event fired in any of the three cases.
            Assert.False(after);
        }
    }
}
