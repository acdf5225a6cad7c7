/*
 * Declares a tokenizer binding that does not derive from IGPParseString but repeats its first five
 * members in the same order, then adds typed readers and quoting and number conversion helpers.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("1A39705F-345B-4C6D-B5D5-AAD3F5B4B218")]
	public interface IGPParseString2
	{
		#region Methods

		void Initialize(string String, string separator);
		
		string NextToken();
		
		string NextSimpleToken();
		
		bool IsNextTokenQuoted();
		
		string CheckToken(string inChar, out bool pInQuote, out bool pTokenDone);
		
		string RemainingText();
		
		double NextDouble();
		
		/// <summary>
		/// A COM long is 32 bits wide, so it maps to C# int rather than long.
		/// </summary>
		int NextLong();
		
		bool NextBoolean();
		
		bool NeedsQuote(string text);
		
		string QuoteString(string text);
		
		double StringToDouble(string text);
		
		string DoubleToString(double Value);

		#endregion Methods
	}
}
