/*
 * Holds a latitude/longitude pair plus a flag that separates a default value from one that has
 * been given coordinates. The constructor and both setters set the flag, so only Empty or a
 * default-constructed value reports IsEmpty. Shifting by a SizeLatLng moves latitude against the
 * height, so a positive height lowers the latitude.
 */
namespace ArcTilerArcGIS.Lib
{
   public struct PointLatLng
   {
      /// <summary>
      /// Left at its default value, so its flag is false and IsEmpty is true.
      /// </summary>
      public static readonly PointLatLng Empty;
      private double lat;
      private double lng;
      private bool notEmpty;

      public PointLatLng(double lat, double lng)
      {
         this.lat = lat;
         this.lng = lng;
         notEmpty = true;
      }

      public bool IsEmpty
      {
         get
         {
            return !notEmpty;
         }
      }

      /// <summary>
      /// GeoCordinate latitude value.
      /// </summary>
      public double Lat
      {
         get
         {
            return lat;
         }
         set
         {
            lat = value;
            notEmpty = true;
         }
      }

      /// <summary>
      /// GeoCordinate longitude value.
      /// </summary>
      public double Lng
      {
         get
         {
            return lng;
         }
         set
         {
            lng = value;
            notEmpty = true;
         }
      }

      public static PointLatLng operator +(PointLatLng pt, SizeLatLng sz)
      {
         return PointLatLng.Add(pt, sz);
      }

      public static PointLatLng operator -(PointLatLng pt, SizeLatLng sz)
      {
         return PointLatLng.Subtract(pt, sz);
      }

      /// <summary>
      /// Compares coordinates only and ignores the empty flag, so Empty equals a point constructed
      /// at 0,0.
      /// </summary>
      public static bool operator ==(PointLatLng left, PointLatLng right)
      {
         return left.Lng == right.Lng && left.Lat == right.Lat;
      }

      public static bool operator !=(PointLatLng left, PointLatLng right)
      {
         return !(left == right);
      }

      /// <summary>
      /// Latitude decreases by the height while longitude grows by the width: (10, 20) plus a size
      /// of height 2 and width 3 gives (8, 23).
      /// </summary>
      public static PointLatLng Add(PointLatLng pt, SizeLatLng sz)
      {
         return new PointLatLng(pt.Lat - sz.HeightLat, pt.Lng + sz.WidthLng);
      }

      public static PointLatLng Subtract(PointLatLng pt, SizeLatLng sz)
      {
         return new PointLatLng(pt.Lat + sz.HeightLat, pt.Lng - sz.WidthLng);
      }

      public override bool Equals(object obj)
      {
         if (!(obj is PointLatLng))
            return false;
         PointLatLng other = (PointLatLng)obj;
         if (other.Lng == Lng && other.Lat == Lat)
            return true;
         return false;
      }

      public void Offset(PointLatLng pos)
      {
         Offset(pos.Lat, pos.Lng);
      }

      /// <summary>
      /// Follows the same sign rule as Add, reducing latitude by lat. Writes go through the
      /// setters, so the point becomes non-empty, and on a struct only the variable it is called on
      /// changes.
      /// </summary>
      public void Offset(double lat, double lng)
      {
         Lng += lng;
         Lat -= lat;
      }

      public override int GetHashCode()
      {
         return Lng.GetHashCode() ^ Lat.GetHashCode();
      }

      public override string ToString()
      {
         return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{Lat={0}, Lng={1}}}", new object[] { Lat, Lng });
      }
   }
}
