// Stand-in for ArcMap/ArcObjects (not a defect): geometry and spatial references. Project does
// real work between EPSG:4326 (lon/lat degrees) and Web Mercator (3857 = 102100, sphere radius
// 6378137); other pairs are not supported.
using System;

namespace ESRI.ArcGIS.Geometry
{
    public interface ISpatialReference
    {
        int FactoryCode { get; }
        string Name { get; }
    }

    public interface IGeographicCoordinateSystem : ISpatialReference { }

    public interface IProjectedCoordinateSystem : ISpatialReference { }

    public interface ISpatialReferenceFactory
    {
        IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType);
        IProjectedCoordinateSystem CreateProjectedCoordinateSystem(int pcsType);
    }

    public class SpatialReferenceEnvironmentClass : ISpatialReferenceFactory
    {
        /// <summary>
        /// Any code is accepted and named "EPSG:" plus the code, whereas ArcObjects raises an error
        /// for a factory code it does not define.
        /// </summary>
        public IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType) =>
            new GeographicCoordinateSystem(gcsType, gcsType == 4326 ? "GCS_WGS_1984" : "EPSG:" + gcsType);

        public IProjectedCoordinateSystem CreateProjectedCoordinateSystem(int pcsType) =>
            new ProjectedCoordinateSystem(pcsType, Projection.IsWebMercator(pcsType) ? "WGS_1984_Web_Mercator_Auxiliary_Sphere" : "EPSG:" + pcsType);
    }

    internal sealed class GeographicCoordinateSystem : IGeographicCoordinateSystem
    {
        public GeographicCoordinateSystem(int code, string name) { FactoryCode = code; Name = name; }
        public int FactoryCode { get; }
        public string Name { get; }
    }

    internal sealed class ProjectedCoordinateSystem : IProjectedCoordinateSystem
    {
        public ProjectedCoordinateSystem(int code, string name) { FactoryCode = code; Name = name; }
        public int FactoryCode { get; }
        public string Name { get; }
    }

    public interface IGeometry
    {
        ISpatialReference SpatialReference { get; set; }
        bool IsEmpty { get; }
        /// <summary>Projects in place. A geometry without a reference just takes the new one.</summary>
        void Project(ISpatialReference newReferenceSystem);
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        void PutCoords(double x, double y);
    }

    public class PointClass : IPoint
    {
        public double X { get; set; } = double.NaN;
        public double Y { get; set; } = double.NaN;
        public ISpatialReference SpatialReference { get; set; }
        public bool IsEmpty => double.IsNaN(X) || double.IsNaN(Y);

        public void PutCoords(double x, double y) { X = x; Y = y; }

        public void Project(ISpatialReference newReferenceSystem)
        {
            double x = X, y = Y;
            Projection.Project(ref x, ref y, SpatialReference, newReferenceSystem);
            X = x; Y = y;
            if (newReferenceSystem != null) SpatialReference = newReferenceSystem;
        }
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
        void PutCoords(double xMin, double yMin, double xMax, double yMax);
        /// <summary>Moves the envelope so its centre is the point; the size stays.</summary>
        void CenterAt(IPoint p);
    }

    public class EnvelopeClass : IEnvelope
    {
        public double XMin { get; set; } = double.NaN;
        public double YMin { get; set; } = double.NaN;
        public double XMax { get; set; } = double.NaN;
        public double YMax { get; set; } = double.NaN;
        public double Width => XMax - XMin;
        public double Height => YMax - YMin;
        public ISpatialReference SpatialReference { get; set; }
        public bool IsEmpty => double.IsNaN(XMin) || double.IsNaN(YMin) || double.IsNaN(XMax) || double.IsNaN(YMax);

        public void PutCoords(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = xMin; YMin = yMin; XMax = xMax; YMax = yMax;
        }

        public void CenterAt(IPoint p)
        {
            double w = Width, h = Height;
            PutCoords(p.X - w / 2, p.Y - h / 2, p.X + w / 2, p.Y + h / 2);
        }

        /// <summary>Projects both corners.</summary>
        public void Project(ISpatialReference newReferenceSystem)
        {
            double x0 = XMin, y0 = YMin, x1 = XMax, y1 = YMax;
            Projection.Project(ref x0, ref y0, SpatialReference, newReferenceSystem);
            Projection.Project(ref x1, ref y1, SpatialReference, newReferenceSystem);
            PutCoords(x0, y0, x1, y1);
            if (newReferenceSystem != null) SpatialReference = newReferenceSystem;
        }

        internal EnvelopeClass Copy(IEnvelope e)
        {
            PutCoords(e.XMin, e.YMin, e.XMax, e.YMax);
            SpatialReference = e.SpatialReference;
            return this;
        }
    }

    internal static class Projection
    {
        private const double Radius = 6378137;
        private const double MaxLatitude = 85.0511287798066;

        public static bool IsWebMercator(int code) => code == 3857 || code == 102100;

        public static void Project(ref double x, ref double y, ISpatialReference from, ISpatialReference to)
        {
            if (from == null || to == null) return;
            int f = from.FactoryCode, t = to.FactoryCode;
            if (f == t || (IsWebMercator(f) && IsWebMercator(t))) return;
            if (f == 4326 && IsWebMercator(t))
            {
                double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, y));
                x = Radius * x * Math.PI / 180;
                y = Radius * Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360));
            }
            else if (IsWebMercator(f) && t == 4326)
            {
                x = x / Radius * 180 / Math.PI;
                y = (2 * Math.Atan(Math.Exp(y / Radius)) - Math.PI / 2) * 180 / Math.PI;
            }
            else
            {
                throw new NotSupportedException("stand-in projects only between 4326 and 3857/102100, not " + f + " -> " + t);
            }
        }
    }
}
