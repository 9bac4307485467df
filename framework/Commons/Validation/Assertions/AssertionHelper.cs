/*
 * Starts a chain of checks by wrapping the value in a new Assertor, on which checks are added and
 * Return called last.
 */
using com.aldalin.neofiscal.Commons.Validation.Assertions.Assertors;

namespace com.aldalin.neofiscal.Commons.Validation.Assertions
{
    /// <summary>
    /// Entry point of the assertions.
    /// </summary>
    public static class AssertionHelper
    {
        #region Методы
        public static Assertor<T> AssertThat<T>(T value)
        {
            return new Assertor<T>(value);
        }
        #endregion
    }
}
