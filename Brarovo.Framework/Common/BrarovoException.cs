using System;

namespace Brarovo.Framework.Common {
    /// <summary>
    /// Ошибка, возникающая в компонентах Brarovo
    /// </summary>
    public class BrarovoException : Exception {
        public BrarovoException(string message)
            : base(message) {
        }
    }
}
