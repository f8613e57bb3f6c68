using System;

namespace Brarovo.Framework.UI.Common {
    /// <summary>
    /// Чтение и запись свойств объекта по имени
    /// </summary>
    public static class ReflectionHelper {
        /// <summary>
        /// Значение открытого свойства объекта; null, если такого свойства нет
        /// </summary>
        public static object GetProperty(object obj, string name) {
            var property = obj.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(obj, null);
        }

        /// <summary>
        /// Записывает значение, приведённое к типу свойства. Null для типа-значения, не допускающего
        /// null, и значение, которое нельзя привести, вызывают исключение.
        /// </summary>
        public static void SetProperty(object obj, string name, object value) {
            var property = obj.GetType().GetProperty(name);
            if (property == null)
                throw new MissingMemberException(obj.GetType().Name, name);
            var type = Nullable.GetUnderlyingType(property.PropertyType);
            if (!(value == null && type != null) && !property.PropertyType.IsInstanceOfType(value))
                value = Convert.ChangeType(value, type ?? property.PropertyType);
            property.SetValue(obj, value, null);
        }
    }
}
