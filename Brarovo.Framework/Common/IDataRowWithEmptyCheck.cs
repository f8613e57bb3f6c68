namespace Brarovo.Framework.Common {
    /// <summary>
    /// Строка данных, которая сама сообщает, пуста ли она
    /// </summary>
    public interface IDataRowWithEmptyCheck {
        bool IsEmptyRow { get; }
    }
}
