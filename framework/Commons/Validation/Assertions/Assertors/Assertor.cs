/*
 * Accumulates equality checks on one value and, at Return, gives the value back or throws an
 * exception of the caller's chosen type.
 */
using System;
using System.Collections.Generic;

namespace com.aldalin.neofiscal.Commons.Validation.Assertions.Assertors
{
    /// <summary>
    /// Checks of one value. Return gives the value when every check held, else throws.
    /// </summary>
    public class Assertor<T>
    {
        #region Поля и свойства
        private readonly T value;
        /// <summary>
        /// Only ever goes from true to false, so one failed check makes Return throw whatever later
        /// checks give.
        /// </summary>
        private Boolean holds = true;
        #endregion

        #region Конструкторы
        public Assertor(T value)
        {
            this.value = value;
        }
        #endregion

        #region Методы
        public Assertor<T> IsEqualTo(T expected)
        {
            holds = holds && EqualityComparer<T>.Default.Equals(value, expected);
            return this;
        }

        public T Return<TException>(String message, Exception innerException) where TException : Exception
        {
            if (!holds)
            {
                // TException needs a constructor taking a message and an inner exception, as
                // AssertionException has.
                throw (TException)Activator.CreateInstance(typeof(TException), message, innerException);
            }
            return value;
        }
        #endregion
    }
}
