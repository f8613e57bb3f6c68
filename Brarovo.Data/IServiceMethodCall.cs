namespace Brarovo.Data {
    /// <summary>
    /// Вызов метода сервиса, возвращающего результат типа T
    /// </summary>
    public interface IServiceMethodCall<T> {
    }
}
