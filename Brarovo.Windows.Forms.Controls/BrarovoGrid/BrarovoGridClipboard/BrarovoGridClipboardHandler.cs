using System.Windows.Forms;

namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    /// <summary>
    /// Хранит данные грида в системном буфере обмена под собственным форматом
    /// </summary>
    public class BrarovoGridClipboardHandler : IBrarovoClipboard {
        public const string DataFormat = "BrarovoGridClipboardData";

        public void CopyToClipboard(BrarovoClipboardData data) {
            Clipboard.SetData(DataFormat, data);
        }

        public BrarovoClipboardData LoadFromClipboard() {
            return Clipboard.GetData(DataFormat) as BrarovoClipboardData;
        }
    }
}
