using System;

namespace com.aldalin.neofiscal.Commons.Validation.Exceptions
{
    /// <summary>
    /// A check of an assertion that did not hold.
    /// </summary>
    public class AssertionException : Exception
    {
        public AssertionException(String message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
