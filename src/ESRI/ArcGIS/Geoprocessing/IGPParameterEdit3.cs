namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.esriSystem;
	using ESRI.ArcGIS.Geodatabase;
	
	/// <summary>
	/// COM import of a write-only parameter editor; each member here only sets, so reads must go
	/// through the base interfaces.
	/// </summary>
	[ComImport]
	[Guid("5353174C-8A81-4C72-A874-880AC9B7EF3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPParameterEdit3 : IGPParameterEdit2
	{
		#region Methods

		/// <summary>
		/// Setters carry the DispIds shown. The member order defines the COM layout, so it may not
		/// change; the ids only label the members and stay as given.
		/// </summary>
		[DispId(0x60010000)]
		string Name { set; }

		[DispId(0x60010001)]
		string DisplayName { set; }

		[DispId(0x60010002)]
		esriGPParameterDirection Direction { set; }

		[DispId(0x60010003)]
		IGPDataType DataType { set; }

		[DispId(0x60010004)]
		esriGPParameterType ParameterType { set; }

		[DispId(0x60010005)]
		IEnumBSTR ParameterDependencies { set; }

		[DispId(0x60010006)]
		IGPDomain Domain { set; }

		[DispId(0x60010007)]
		bool Enabled { set; }

		[DispId(0x60010008)]
		IGPValue Value { set; }

		[DispId(0x60010009)]
		UID ControlCLSID { set; }

		[DispId(0x6001000a)]
		string DefaultEnvironmentName { set; }

		[DispId(0x6001000b)]
		int DisplayOrder { set; }

		[DispId(0x6001000c)]
		bool Altered { set; }

		[DispId(0x6001000d)]
		bool HasBeenValidated { set; }

		/// <summary>
		/// AddDependency has no DispId attribute, unlike its neighbours; its slot still follows
		/// declaration order in the vtable.
		/// </summary>
		void AddDependency(string Name);

		[DispId(0x6001000f)]
		string Category { set; }

		[DispId(0x60010010)]
		IGPChoiceList ChoiceList { set; }

		/// <summary>
		/// Managed sits in a separate DispId range from the setters above it.
		/// </summary>
		[DispId(0x60020000)]
		bool Managed { set; }

		#endregion Methods
	}
}
