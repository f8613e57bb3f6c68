// Stand-in for DevExpress XtraGrid (not served by any registry): only the members this project calls.
namespace DevExpress.Data {
    public enum UnboundColumnType {
        Bound,
        Object
    }
}

namespace DevExpress.XtraGrid.Columns {
    public class GridColumn {
        /// <summary>
        /// Name of the row's property that the column shows
        /// </summary>
        public string FieldName { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
    }
}
