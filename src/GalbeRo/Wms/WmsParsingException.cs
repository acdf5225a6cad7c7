using System;

namespace GalbeRo.Wms {
    /// <summary>
    /// Indicates parsing error of WMS capabilities document.
    /// </summary>
    public class WmsParsingException : Exception {
        /// <summary>
        /// Initializes a new instance of the <c>WmsParsingException</c> class.
        /// </summary>
        public WmsParsingException() { }

        /// <summary>
        /// Initializes a new instance of the <c>WmsParsingException</c> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public WmsParsingException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <c>WmsParsingException</c> class with a specified 
        /// error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public WmsParsingException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Creates exception with formatted message.
        /// </summary>
        /// <param name="attribute">Name of the missing attribute.</param>
        /// <returns>Exception describing the missing attribute.</returns>
        public static WmsParsingException AttributeNotFound(string attribute) {
            // Returns the exception without throwing it, so callers write "throw
            // WmsParsingException.AttributeNotFound(name)". The resource text takes the name as
            // placeholder {0}; any placeholder above {0} would make string.Format throw
            // FormatException here.
            return new WmsParsingException(string.Format(Properties.Resources.ParsingExceptionAttributeNotFound, attribute));
        }
        /// <summary>
        /// Creates exception with formatted message.
        /// </summary>
        /// <param name="element">Name of the missing element.</param>
        /// <returns>Exception describing the missing element.</returns>
        public static WmsParsingException ElementNotFound(string element) {
            // Same pattern as AttributeNotFound: {0} receives the element name, and a null name is
            // formatted as an empty string.
            return new WmsParsingException(string.Format(Properties.Resources.ParsingExceptionElementNotFound, element));
        }
    }
}
