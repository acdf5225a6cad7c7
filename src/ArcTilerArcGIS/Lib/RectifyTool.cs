/*
 * Converts points between WGS84 and GCJ02 using a bilinear offset grid that the single shared
 * Instance loads once from a resource string. The static constructor runs the two startup hooks
 * and then builds Instance, whose constructor sizes the lon and lat tables before LoadOffsetGrid
 * fills them. Both public conversions copy the input into the outputs first, so any early return
 * inside the interpolation hands the point back unchanged.
 */
using System;
using System.Text.RegularExpressions;
using ArcTilerArcGIS.Properties;

namespace ArcTilerArcGIS.Lib
{
	public partial class RectifyTool
	{
		static RectifyTool()
		{
			RectifyTool.ReportStartup();
			RectifyTool.EnsureInitialized();
			RectifyTool.Instance = new RectifyTool();
		}

		private RectifyTool()
		{
			RectifyTool.EnsureInitialized();
			// 297000 cells is 660 columns by 450 rows at 0.1 degree, matching the multiplier in
			// GridIndex.
			this.lonTable = new double[297000];
			this.latTable = new double[297000];
			// Partial hook; with no implementing declaration the C# compiler drops this call.
			RectifyTool.InitializeInstance(this);
			this.LoadOffsetGrid();
		}

		public PointLatLng WGS84ToGCJ02(PointLatLng inPoint)
		{
			// IsOutsideChina always returns false, so the grid path always runs.
			if (this.IsOutsideChina())
			{
				return inPoint;
			}
			double lon = inPoint.Lng;
			double lat = inPoint.Lat;
			this.InterpolateOffset(inPoint.Lng, inPoint.Lat, ref lon, ref lat);
			return new PointLatLng(lat, lon);
		}

		public PointLatLng GCJ02ToWGS84(PointLatLng inPoint)
		{
			if (this.IsOutsideChina())
			{
				return inPoint;
			}
			double lon = inPoint.Lng;
			double lat = inPoint.Lat;
			this.InverseInterpolateOffset(inPoint.Lng, inPoint.Lat, ref lon, ref lat, 0.0, 0.0);
			return new PointLatLng(lat, lon);
		}

		private void LoadOffsetGrid()
		{
			Match match = (Match)RectifyTool.RegexMatch(RectifyTool.GetOffsetResource(), RectifyTool.GetStringById(13258));
			int count = 0;
			// Matches alternate between longitude and latitude, so even counts fill lonTable and
			// odd counts fill latTable at the same cell; a capture of "11635000" is stored as
			// 116.35.
			while (RectifyTool.IsSuccessfulGroup(match))
			{
				if (count % 2 != 0)
				{
					this.latTable[(count - 1) / 2] = RectifyTool.ParseDouble(RectifyTool.GetCaptureValue(match)) / 100000.0;
				}
				else
				{
					this.lonTable[count / 2] = RectifyTool.ParseDouble(RectifyTool.GetCaptureValue(match)) / 100000.0;
				}
				count++;
				match = (Match)RectifyTool.GetNextMatch(match);
			}
			this.gridLoaded = true;
		}

		internal void InterpolateOffset(double lon, double lat, ref double gcjLon, ref double gcjLat)
		{
			if (!this.gridLoaded)
			{
				return;
			}
			double curLon = lon;
			double curLat = lat;
			// Ten rounds of fixed-point refinement, where each new estimate averages the current
			// one with the input plus the offset interpolated at that estimate.
			for (int i = 0; i < 10; i++)
			{
				// Leaving the box returns without writing the outputs, so callers keep whatever
				// they seeded.
				if (curLon < 72.0 || curLon > 137.9 || curLat < 10.0 || curLat > 54.9)
				{
					return;
				}
				// For 116.35, 39.95 this gives col 443 and row 299, and the corner index is 443 +
				// 660 * 299 = 197783.
				int col = (int)((curLon - 72.0) * 10.0);
				int row = (int)((curLat - 10.0) * 10.0);
				double lon00 = this.lonTable[this.GridIndex(col, row)];
				double lat00 = this.latTable[this.GridIndex(col, row)];
				double lon10 = this.lonTable[this.GridIndex(col + 1, row)];
				double lat10 = this.latTable[this.GridIndex(col + 1, row)];
				double lon11 = this.lonTable[this.GridIndex(col + 1, row + 1)];
				double lat11 = this.latTable[this.GridIndex(col + 1, row + 1)];
				double lon01 = this.lonTable[this.GridIndex(col, row + 1)];
				double lat01 = this.latTable[this.GridIndex(col, row + 1)];
				// Fractional position inside the cell, 0 to 1; the example point gives fx = fy =
				// 0.5, an even blend of the four corners.
				double fx = (curLon - 72.0 - 0.1 * col) * 10.0;
				double fy = (curLat - 10.0 - 0.1 * row) * 10.0;
				// Bilinear value at the estimate minus the estimate itself, which is the offset to
				// apply.
				double dLon = (1.0 - fx) * (1.0 - fy) * lon00 + fx * (1.0 - fy) * lon10 + fx * fy * lon11 + (1.0 - fx) * fy * lon01 - curLon;
				double dLat = (1.0 - fx) * (1.0 - fy) * lat00 + fx * (1.0 - fy) * lat10 + fx * fy * lat11 + (1.0 - fx) * fy * lat01 - curLat;
				curLon = (curLon + lon + dLon) / 2.0;
				curLat = (curLat + lat + dLat) / 2.0;
			}
			gcjLon = curLon;
			gcjLat = curLat;
		}

		internal void InverseInterpolateOffset(double lon, double lat, ref double wgsLon, ref double wgsLat, double gcps_longitude = 0.0, double gcps_latitude = 0.0)
		{
			if (!this.gridLoaded)
			{
				return;
			}
			double curLon = lon;
			double curLat = lat;
			for (int i = 0; i < 10; i++)
			{
				if (curLon < 72.0 || curLon > 137.9 || curLat < 10.0 || curLat > 54.9)
				{
					return;
				}
				int col = (int)((curLon - 72.0) * 10.0);
				int row = (int)((curLat - 10.0) * 10.0);
				double lon00 = this.lonTable[this.GridIndex(col, row)];
				double lat00 = this.latTable[this.GridIndex(col, row)];
				double lon10 = this.lonTable[this.GridIndex(col + 1, row)];
				double lat10 = this.latTable[this.GridIndex(col + 1, row)];
				double lon11 = this.lonTable[this.GridIndex(col + 1, row + 1)];
				double lat11 = this.latTable[this.GridIndex(col + 1, row + 1)];
				double lon01 = this.lonTable[this.GridIndex(col, row + 1)];
				double lat01 = this.latTable[this.GridIndex(col, row + 1)];
				double fx = (curLon - 72.0 - 0.1 * col) * 10.0;
				double fy = (curLat - 10.0 - 0.1 * row) * 10.0;
				double dLon = (1.0 - fx) * (1.0 - fy) * lon00 + fx * (1.0 - fy) * lon10 + fx * fy * lon11 + (1.0 - fx) * fy * lon01 - curLon;
				double dLat = (1.0 - fx) * (1.0 - fy) * lat00 + fx * (1.0 - fy) * lat10 + fx * fy * lat11 + (1.0 - fx) * fy * lat01 - curLat;
				// Subtracting the offset instead of adding it walks back from a GCJ02 input toward
				// the WGS84 point that maps to it.
				curLon = (curLon + lon - dLon) / 2.0;
				curLat = (curLat + lat - dLat) / 2.0;
			}
			// The optional gcps shifts are added only after the loop finishes; GCJ02ToWGS84 passes
			// zero.
			wgsLon = curLon + gcps_longitude;
			wgsLat = curLat + gcps_latitude;
		}

		internal int GridIndex(int x, int y)
		{
			// Row-major layout with 660 cells per latitude row.
			return x + 660 * y;
		}

		internal bool IsOutsideChina()
		{
			return false;
		}

		internal static void EnsureInitialized()
		{
			Bootstrap2.Bootstrapper.s6hOqaKzXTQ1c();
		}

		internal static void ReportStartup()
		{
			Hooks.Startup.kLjw4iIsCLsZtxc4lksN0j();
		}

		internal static object GetOffsetResource()
		{
			return Resources.GetString944();
		}

		internal static object GetStringById(int id)
		{
			return LayerIndexTable.ResourceStrings.GUXtjXpcDA(id);
		}

		internal static object RegexMatch(object input, object pattern)
		{
			return Regex.Match((string)input, (string)pattern);
		}

		internal static object GetCaptureValue(object capture)
		{
			return ((Capture)capture).Value;
		}

		internal static double ParseDouble(object text)
		{
			return Convert.ToDouble((string)text);
		}

		internal static object GetNextMatch(object match)
		{
			return ((Match)match).NextMatch();
		}

		internal static bool IsSuccessfulGroup(object group)
		{
			return ((Group)group).Success;
		}

		static partial void InitializeInstance(RectifyTool instance);

		private bool gridLoaded;

		private double[] lonTable;

		private double[] latTable;

		public static readonly RectifyTool Instance;
	}
}
