using System;

namespace Brarovo.Data {
    /// <summary>
    /// Обработчик ошибки асинхронного вызова сервиса
    /// </summary>
    public delegate void AsyncErrorHandler(Exception exception);
}
