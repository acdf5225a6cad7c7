/*
 * Declares the COM vtable binding for a geodata domain that keeps three lists of allowed kinds: GP
 * data types, field types and geometry types. Each kind has Add, Remove, Clear and Validate
 * members, and field and geometry types also have an indexed getter. The Select members return
 * IArray results from a table, a workspace path or an array of datasets, and the Set members take
 * preset flags.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.esriSystem;
	using ESRI.ArcGIS.Geodatabase;
	using ESRI.ArcGIS.Geometry;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C20FA807-C504-446C-8279-39A9170C8FFE")]
	public interface IGPSAGeoDataDomain
	{
		#region Methods

		void AddDataType(IGPDataType Type);
		
		void RemoveDataType(IGPDataType Type);
		
		void ClearDataType();

		/// <summary>
		/// C# cannot declare an indexed property, so the getter is a method marked SpecialName; it
		/// must keep its slot between ClearDataType and AddFieldType.
		/// </summary>
		[SpecialName]
		esriFieldType get_FieldType(int Index);

		void AddFieldType(esriFieldType Type);
		
		void RemoveFieldType(esriFieldType Type);
		
		void ClearFieldType();

		[SpecialName]
		esriGeometryType get_GeometryType(int Index);

		void AddGeometryType(esriGeometryType Type);
		
		void RemoveGeometryType(esriGeometryType Type);
		
		void ClearGeometryType();
		
		bool ValidateDataType(IGPDataType Type);
		
		bool ValidateFieldType(esriFieldType Type);
		
		bool ValidateGeometryType(esriGeometryType Type);
		
		IArray SelectFields(IDETable pDETable);
		
		IArray SelectFromWorkspace(string workspacepath);
		
		IArray SelectFromArray(IArray DEGeoDatasets);
		
		void SetRasterData(bool integerOnly, bool allowFormulated);
		
		void SetFeatureData();
		
		void SetPointFeatureData();
		
		void SetLineFeatureData();
		
		void SetAreaFeatureData();
		
		void SetNumericFieldTypes(bool integerOnly, bool allowOID);

		#endregion Methods
	}
}
