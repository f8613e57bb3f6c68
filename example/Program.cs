/*
 * Runs the grid clipboard over a list of three rows. It copies and pastes two rows, cuts one, then
 * cuts a single cell in cell mode, printing the list after each step. Last, it prints two
 * Brarovo.Data enums with their DataClass names and member numbers.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Windows.Forms.Controls.BrarovoGrid;
using Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard;

namespace BrarovoExample {
    public class Row {
        public string Product { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// A caller's use of both libraries: the grid clipboard over a list, then Brarovo.Data's enums.
    /// </summary>
    static class Program {
        /// <summary>
        /// Windows Forms clipboard calls need a single-threaded apartment and throw on other
        /// threads.
        /// </summary>
        [STAThread]
        static void Main() {
            var rows = new List<Row> {
                new Row { Product = "Bread", Count = 2 },
                new Row { Product = "Milk", Count = 1 },
                new Row { Product = "Tea", Count = 5 }
            };
            // The list itself is the DataSource, so pastes and cuts change rows directly; the
            // loader needs a generic list such as List<Row> to know which item type to create.
            var view = new BrarovoGridView { GridControl = new BrarovoGrid(), DataSource = rows };
            // FieldName names the Row property; BoundedDataId is the key under which the value is
            // stored on the clipboard.
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Product", BoundedDataId = "product" });
            view.Columns.Add(new BrarovoGridColumn { FieldName = "Count", BoundedDataId = "count" });
            var clipboard = new BrarovoGridClipboard(view);

            view.SelectRow(0);
            view.SelectRow(1);
            clipboard.CopyToClipboard();
            Print("copy rows 0 and 1", rows);
            clipboard.PasteFromClipBoard();
            Print("paste", rows);

            // SelectRow only adds to the selection, so it is cleared first.
            view.ClearSelection();
            view.SelectRow(2);
            clipboard.CutToClipBoard();
            Print("cut row 2", rows);

            // In cell mode only the focused column is copied, and a cut clears that cell instead
            // of removing the row.
            clipboard.CilpboardDataFormer = new BrarovoGridClipboardDataCellFormer();
            view.FocusedColumn = view.Columns[0];
            view.ClearSelection();
            view.SelectRow(0);
            clipboard.CutToClipBoard();
            Print("cut the Product cell of row 0", rows);

            PrintEnum(typeof(BraratroCard51SearchScope));
            PrintEnum(typeof(BraratroNetExternalIdType));
        }

        static void Print(string step, List<Row> rows) {
            Console.WriteLine("After " + step + ":");
            for (int i = 0; i < rows.Count; i++)
                Console.WriteLine("  {0}: {1} x {2}", i, rows[i].Product ?? "(none)", rows[i].Count);
        }

        static void PrintEnum(Type type) {
            var dataClass = (DataClassAttribute)Attribute.GetCustomAttribute(type, typeof(DataClassAttribute));
            Console.WriteLine("DataClass " + dataClass.Name + ":");
            foreach (var value in Enum.GetValues(type))
                Console.WriteLine("  {0} = {1}", (int)value, value);
        }
    }
}
