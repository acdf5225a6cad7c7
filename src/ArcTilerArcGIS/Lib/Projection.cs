/*
 * Works out which tiles cover the current map view. FetchStrategy projects the view's extent into
 * the schema's spatial reference, measures map units per pixel across the export frame, and builds
 * a Transform of the frame's size around the envelope's centre. It then lists tile infos at the
 * level Utilities.GetNearestLevel picks and at every level with a smaller resolution value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using GalbeRo;
using ArcTilerArcGIS.Lib.Image.ExtensionMethod;

namespace ArcTilerArcGIS.Lib
{
    public class SpatialReferences
    {
        /// <summary>The spatial reference of an "EPSG:code" text; 4326 is geographic, others projected.</summary>
        public ISpatialReference GetSpatialReference(string srs)
        {
            // Everything after the first colon is parsed, so "EPSG:3857" gives 3857. Text with no
            // colon is parsed whole, because IndexOf returns -1. Non-numeric text makes int.Parse
            // throw.
            int code = int.Parse(srs.Substring(srs.IndexOf(':') + 1));
            ISpatialReferenceFactory factory = new SpatialReferenceEnvironmentClass();
            if (code == 4326)
                return factory.CreateGeographicCoordinateSystem(code);
            return factory.CreateProjectedCoordinateSystem(code);
        }
    }

    public static class Projector
    {
        /// <summary>A copy of the envelope in the given spatial reference.</summary>
        public static IEnvelope ProjectEnvelope(IEnvelope envelope, string srs)
        {
            // Projecting a new envelope leaves the view's own extent unchanged. Its spatial
            // reference is copied so that Project knows the source system.
            IEnvelope projected = new EnvelopeClass();
            projected.PutCoords(envelope.XMin, envelope.YMin, envelope.XMax, envelope.YMax);
            projected.SpatialReference = envelope.SpatialReference;
            projected.Project(new SpatialReferences().GetSpatialReference(srs));
            return projected;
        }
    }

    /// <summary>A view of a given size in pixels, centred on a point at a resolution.</summary>
    public class Transform
    {
        public Transform(IPoint center, float resolution, int width, int height)
        {
            Resolution = resolution;
            // Half sizes are in map units. A 1000-pixel width at resolution 2 gives 1000 units on
            // each side of the centre.
            double halfWidth = width * resolution / 2.0, halfHeight = height * resolution / 2.0;
            Extent = new Extent(center.X - halfWidth, center.Y - halfHeight, center.X + halfWidth, center.Y + halfHeight);
        }

        public float Resolution { get; private set; }

        public Extent Extent { get; private set; }
    }

    public class FetchStrategy
    {
        /// <summary>The tiles of the view at its level and at every more detailed level.</summary>
        public List<TileInfo> GetTilesWanted(ITileSchema schema, IActiveView activeView)
        {
            IEnvelope envelope = Projector.ProjectEnvelope(activeView.Extent, schema.Srs);
            // The frame's right and bottom edges serve as the width and height in pixels.
            int width = activeView.ExportFrame.right;
            var transform = new Transform(EnvelopeExtensionMethods.GetCenterPoint(envelope),
                EnvelopeExtensionMethods.GetMapResolution(envelope, width), width, activeView.ExportFrame.bottom);
            double levelResolution = schema.Resolutions[Utilities.GetNearestLevel(schema.Resolutions, transform.Resolution)];
            // Smaller values are finer, so resolutions 4, 2 and 1 with 2 chosen list tiles for 2
            // and 1, all over the same extent.
            return schema.Resolutions.Where(level => level.Value <= levelResolution)
                .SelectMany(level => schema.GetTileInfos(transform.Extent, level.Key)).ToList();
        }
    }
}

namespace ArcTilerArcGIS.Lib.Image.ExtensionMethod
{
    public static class EnvelopeExtensionMethods
    {
        /// <summary>Map units a pixel, for the envelope shown across the given pixel width.</summary>
        public static float GetMapResolution(this IEnvelope envelope, int width)
        {
            // 5000 map units across 500 pixels gives 10.
            return (float)(envelope.Width / width);
        }

        public static IPoint GetCenterPoint(this IEnvelope envelope)
        {
            IPoint center = new PointClass();
            center.PutCoords((envelope.XMin + envelope.XMax) / 2, (envelope.YMin + envelope.YMax) / 2);
            return center;
        }
    }
}
