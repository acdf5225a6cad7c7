using System;

namespace GalbeRo.Wms {
    /// <summary>
    /// Indicates that there is error in WMS object.
    /// </summary>
    public class WmsPropertyException : Exception {

        /// <summary>
        /// Initializes a new instance of the <c>WmsPropertyException</c> class.
        /// </summary>
        public WmsPropertyException() { }

        /// <summary>
        /// Initializes a new instance of the <c>WmsPropertyException</c> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public WmsPropertyException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <c>WmsPropertyException</c> class with a specified 
        /// error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public WmsPropertyException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Creates exception with formatted message which explains positive number requirement.
        /// </summary>
        /// <param name="property">Name of the property raising exception.</param>
        /// <param name="value">Improper value, which triggers exception.</param>
        /// <returns>Structured exception, which contains all parameters.</returns>
        public static WmsPropertyException PositiveInteger(string property, int value) {
            // Only builds the exception; the caller decides when to throw it. The resource
            // receives {0} as the property name and {1} as the rejected value, formatted with the
            // current culture, so -3 may render with a culture-specific minus sign.
            return new WmsPropertyException(string.Format(Properties.Resources.ParsingExceptionPositiveInteger, property, value));
        }

        /// <summary>
        /// Creates exception with formatted message which explains non negative number requirement.
        /// </summary>
        /// <param name="property">Name of the property raising exception.</param>
        /// <param name="value">Improper value, which triggers exception.</param>
        /// <returns>Structured exception, which contains all parameters.</returns>
        static public Exception NonNegativeInteger(string property, int value) {
            // The declared return type is Exception, but the object is always a
            // WmsPropertyException, so catch blocks for that type still match once it is thrown.
            // Placeholders match PositiveInteger.
            return new WmsPropertyException(string.Format(Properties.Resources.ParsingExceptionNonNegativeInteger, property, value));
        }
    }
}
