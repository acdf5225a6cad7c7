using System;
using System.Net;
using System.Runtime.CompilerServices;

namespace GalbeRo.Web { public class WebResponseFormatException : WebException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WebResponseFormatException()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WebResponseFormatException(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WebResponseFormatException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	} }
