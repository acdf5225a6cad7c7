/*
 * Declares the COM vtable binding for a string tokenizer that takes a text and a separator in
 * Initialize and hands out tokens one by one.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("05BEBF04-93DB-4B17-97BD-B158792C6625")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPParseString
	{
		#region Methods

		void Initialize(string String, string separator);
		
		string NextToken();
		
		string NextSimpleToken();
		
		bool IsNextTokenQuoted();
		
		/// <summary>
		/// The two bool flags come back through out parameters alongside the returned string.
		/// </summary>
		string CheckToken(string inChar, out bool pInQuote, out bool pTokenDone);

		#endregion Methods
	}
}
