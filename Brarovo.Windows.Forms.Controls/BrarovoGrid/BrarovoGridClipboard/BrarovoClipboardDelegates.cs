/*
 * Clipboard event handler signatures, taking an operation's info, its data info, or one pasted
 * record as a plain object.
 */
namespace Brarovo.Windows.Forms.Controls.BrarovoGrid.BrarovoGridClipboard {
    public delegate void BrarovoClipboardOperationDelegate(BrarovoClipboardOperationInfo operationInfo);

    public delegate void BrarovoClipboardDataOperationDelegate(BrarovoClipboardOperationDataInfo dataInfo);

    public delegate void BrarovoClipboardPasteRecordDelegate(object record);
}
