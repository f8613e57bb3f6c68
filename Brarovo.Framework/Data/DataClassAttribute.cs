using System;

namespace Brarovo.Framework.Data {
    /// <summary>
    /// Имя, под которым класс или перечисление известно в данных
    /// </summary>
    public class DataClassAttribute : Attribute {
        public string Name { get; private set; }

        public DataClassAttribute(string name) {
            this.Name = name;
        }
    }
}
