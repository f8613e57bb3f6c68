/*
 * Checks that each Brarovo.Data enum keeps its DataClass name and its member names at numbers 0
 * upward.
 */
using System;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Xunit;

namespace Brarovo.Tests {
    public class BrarovoDataTests {
        [Theory]
        [InlineData(typeof(BraratroCard51SearchScope), "BraratroCard51SearchScope", new[] { "PHONE", "CARD_NUMBER", "CARD_TRACK", "PAYMENT_TOKEN" })]
        [InlineData(typeof(BraratroNetExternalIdType), "BraratroNetExternalIdType", new[] { "PHONE", "MAGNET_CARD", "BARCODE", "ID" })]
        public void EnumsKeepTheirDataClassNameAndNumbers(Type type, string name, string[] names) {
            var attribute = (DataClassAttribute)Attribute.GetCustomAttribute(type, typeof(DataClassAttribute));
            Assert.Equal(name, attribute.Name);
            // Enum.GetName returns null for a number with no member, so a renumbered or removed
            // member fails here.
            for (int number = 0; number < names.Length; number++)
                Assert.Equal(names[number], Enum.GetName(type, number));
        }
    }
}
