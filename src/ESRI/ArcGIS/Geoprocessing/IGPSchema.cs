/*
 * Declares the COM vtable binding for one method taking a base name, an IGPParameter3, a parameter
 * array and an environment manager.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.esriSystem;

	
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5E78CE61-0B9F-43E8-84E3-C3F0C9DCE34F")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPSchema
	{
		#region Methods

		/// <summary>
		/// The @ lets the C# keyword params serve as the parameter name.
		/// </summary>
		void PopulateOutputValue(string baseName, IGPParameter3 param, IArray @params, IGPEnvironmentManager envMgr);

		#endregion Methods
	}
}
