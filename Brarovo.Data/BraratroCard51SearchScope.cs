/*
 * Enumerates four fields a card search can match against, each with a fixed integer code.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data {
    [DataClass("BraratroCard51SearchScope")]
    public enum BraratroCard51SearchScope {
        PHONE = 0,
        CARD_NUMBER = 1,
        CARD_TRACK = 2,
        PAYMENT_TOKEN = 3
    }
}
