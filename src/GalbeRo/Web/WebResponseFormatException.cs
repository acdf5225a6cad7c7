/*
 * Marks a response with an unexpected content type while remaining catchable as a WebException;
 * the constructors only forward to the base.
 */
using System;
using System.Net;

namespace GalbeRo.Web { public class WebResponseFormatException : WebException
	{
		public WebResponseFormatException()
			: base()
		{
		}

		public WebResponseFormatException(string message)
			: base(message)
		{
		}

		public WebResponseFormatException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	} }
