using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Windows.Forms;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.forms;
using ArcTilerArcGIS.Lib;
using DiskCache;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.StandIn;
using Xunit;

namespace ArcTiler.Tests
{
    public class SearchAndVersionTests
    {
        private static List<string> Search(ArcMapApplication app, string address)
        {
            var query = new QueryCommand();
            query.OnCreate(app);
            Assert.True(query.Enabled);
            query.OnClick();
            // The form's controls are looked up by name, so renaming txtKeySource or btnGeo in the
            // form breaks this helper.
            using (QueryGeoForm form = Application.OpenForms.OfType<QueryGeoForm>().Last())
            {
                form.Controls["txtKeySource"].Text = address;
                return OnlineLayerTests.Answering("ok", ((Button)form.Controls["btnGeo"]).PerformClick);
            }
        }

        private static IPoint Wgs84(double lng, double lat)
        {
            IPoint point = new PointClass();
            point.PutCoords(lng, lat);
            // The 4326 reference must be set before Project. If it is missing, Project leaves the
            // coordinates unchanged and only takes on the new reference.
            point.SpatialReference = new SpatialReferenceEnvironmentClass().CreateGeographicCoordinateSystem(4326);
            point.Project(new SpatialReferenceEnvironmentClass().CreateProjectedCoordinateSystem(3857));
            return point;
        }

        [Fact]
        public void AnAddressIsFoundCentredAt9028AndMarkedThenServedFromTheCache()
        {
            OnlineLayerTests.FreshCache();
            ArcMapApplication app = OnlineLayerTests.MapWith(new AddOpenStreetMapLayerCommand(), 0, 0, 1e7);
            Assert.Empty(Search(app, "天安门"));

            IPoint expected = Wgs84(116.397499, 39.908722);
            IEnvelope extent = app.Map.Extent;
            Assert.Equal(expected.X, (extent.XMin + extent.XMax) / 2, 3);
            Assert.Equal(expected.Y, (extent.YMin + extent.YMax) / 2, 3);
            Assert.Equal(9028, app.Map.MapScale, 3);
            // The search must draw exactly two points, the first at the found centre.
            Assert.Equal(2, app.Map.Display.Points.Count);
            Assert.Equal(expected.X, app.Map.Display.Points[0].X, 3);

            app.Map.MapScale = 1e7;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Port 9 on the local machine makes every web request through the default proxy fail.
            // The repeated search can then only succeed by reading its earlier answer from the
            // cache.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                Assert.Empty(Search(app, "天安门"));
            }
            finally
            {
                // The proxy is restored in finally so that later tests still reach the network
                // even if the search fails.
                WebRequest.DefaultWebProxy = proxy;
            }
            // The scale moves back from 1e7 to 9028, which shows that the cached result was
            // applied to the map.
            Assert.Equal(9028, app.Map.MapScale, 3);
        }

        [Fact]
        public void AnEmptyAddressIsRefused()
        {
            OnlineLayerTests.FreshCache();
            ArcMapApplication app = OnlineLayerTests.MapWith(new AddOpenStreetMapLayerCommand(), 0, 0, 1e7);
            Assert.Contains("请输入Key", Assert.Single(Search(app, "")));
            // The refusal must leave the map's scale untouched.
            Assert.Equal(1e7, app.Map.MapScale, 3);
        }

        [Fact]
        public void TencentsAnswerIsReadAsLatitudeAndLongitude()
        {
            OnlineLayerTests.FreshCache();
            string url = string.Format("https://apis.map.qq.com/ws/geocoder/v1/?address={0}&key={1}", HttpUtility.UrlEncode("西湖"), "YOUR_TENCENT_MAP_KEY");
            // The test relies on this URL matching the key under which TencentMapGeo looks up its
            // answer in the geocoding cache. Writing the answer there first lets the call succeed
            // without the network.
            Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, "{\"result\":{\"location\":{\"lat\":30.2533,\"lng\":120.1436}}}");
            Placemark mark = GeocodingTool.TencentMapGeo("西湖");
            Assert.Equal(30.2533, mark.Point.Lat);
            // location.lat must end up in Lat and location.lng in Lng, with neither swapped.
            Assert.Equal(120.1436, mark.Point.Lng);
        }

        [Fact]
        public void VersionCheckAnswersFromTheUpdateService()
        {
            var check = new CheckVersionCommand();
            check.OnCreate(new ArcMapApplication());
            // The update service must be reachable, and it must answer with a single message box.
            Assert.Contains("newest version", Assert.Single(OnlineLayerTests.Answering("ok", check.OnClick)));
        }
    }
}
