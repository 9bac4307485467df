using System;

namespace com.aldalin.neofiscal.Commons.DataCache
{
    /// <summary>
    /// A value made by its factory on the first read and kept; with a lifetime, made again on the
    /// first read after it is that many milliseconds old. A null from the factory is kept like any
    /// value, and an exception from it passes to the reader.
    /// </summary>
    public class DataCache<T>
    {
        #region Поля и свойства
        private readonly Func<T> factory;
        private readonly Double lifetime;
        private Boolean hasValue;
        private T value;
        private Int64 madeAt;

        public T Value
        {
            get
            {
                if (!hasValue || Environment.TickCount64 - madeAt >= lifetime)
                {
                    value = factory();
                    madeAt = Environment.TickCount64;
                    hasValue = true;
                }
                return value;
            }
        }

        /// <summary>
        /// Whether the factory has made a value yet, without making one.
        /// </summary>
        public Boolean HasValue
        {
            get
            {
                return hasValue;
            }
        }
        #endregion

        #region Конструкторы
        public DataCache(Func<T> factory) : this(Double.PositiveInfinity, factory)
        {
        }

        public DataCache(Double lifetime, Func<T> factory)
        {
            this.lifetime = lifetime;
            this.factory = factory;
        }
        #endregion
    }
}
