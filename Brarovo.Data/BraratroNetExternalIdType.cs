/*
 * Enumerates four kinds of external identifier, each pinned to an explicit integer value starting
 * at zero.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data {
    [DataClass("BraratroNetExternalIdType")]
    public enum BraratroNetExternalIdType {
        PHONE = 0,
        MAGNET_CARD = 1,
        BARCODE = 2,
        ID = 3
    }
}
