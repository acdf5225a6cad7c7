/*
 * Defines the shared behaviour of the layer commands. A subclass passes a layer value, and the
 * constructor fills caption, name, tooltip and icon from it. OnCreate keeps the host application,
 * and OnClick builds a GalbeRoLayer for that value and adds it to the focused map. A static flag
 * shared by every subclass makes the first click that gets past AddLayer also recenter the view
 * and set a fixed scale. Any exception in OnClick is shown in a message box rather than
 * propagated.
 */
namespace ArcTilerArcGIS.commands
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ArcTilerArcGIS.Lib;
    using ESRI.ArcGIS.ADF.BaseClasses;
    using ESRI.ArcGIS.ArcMapUI;
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Framework;
    using Bitmap = System.Drawing.Bitmap;
    using ESRI.ArcGIS.Geometry;

    public class AddGalbeRoLayerCommandBase : BaseCommand
    {
        private IApplication m_application;
        private readonly EnumGalbeRoLayer m_enumGalbeRoLayer;
        /// <summary>
        /// Because the flag is static, one flag serves every derived command in the process, so
        /// only one layer add in total triggers the recentering; the static constructor sets it
        /// true.
        /// </summary>
        private static bool m_isFirstLayer;

        /// <summary>
        /// Takes every display string explicitly, and the message doubles as the tooltip.
        /// </summary>
        public AddGalbeRoLayerCommandBase(string category, string caption, string message, string name, Bitmap bitmap, EnumGalbeRoLayer enumGalbeRoLayer) {
            m_category = category;

            m_caption = caption;

            m_message = message;
            m_toolTip = message;
            m_name = name;
            m_bitmap = bitmap;
            m_enumGalbeRoLayer = enumGalbeRoLayer;
        }

        /// <summary>
        /// Captions, name and icon come from the overridable getters below, over the layer given.
        /// </summary>
        protected AddGalbeRoLayerCommandBase(EnumGalbeRoLayer enumGalbeRoLayer)
        {
            m_enumGalbeRoLayer = enumGalbeRoLayer;
            // These virtual calls run before a derived constructor body, so overrides must not
            // rely on fields set there.
            m_caption = GetDisplayName();
            m_name = GetMapName();
            m_message = m_name;
            m_toolTip = m_name;
            // The cast throws if an override returns an Image that is not a Bitmap; with the
            // default null, the command has no icon.
            m_bitmap = (Bitmap)GetLayerImage();
        }

        protected virtual string GetDisplayName() { return CommonTool.GetDisplayName(m_enumGalbeRoLayer); }

        protected virtual string GetMapName() { return CommonTool.GetMapName(m_enumGalbeRoLayer); }

        protected virtual Image GetLayerImage() { return null; }

        protected virtual bool UseMercator() { return true; }

        public override bool Enabled
        {
            get
            {
                // Reports enabled regardless of what OnCreate stored in m_enabled.
                return true;
            }
        }

        public override void OnCreate(object hook) {
            if (hook != null) {
                // Becomes null when the hook is not an IApplication; OnClick then fails on its
                // first cast and the catch shows the error.
                m_application = hook as IApplication;
                if (hook is IMxApplication) {
                    m_enabled = true;
                    return;
                }
                m_enabled = false;
            }
        }

        public override void OnClick()
        {
            try {
                IMap selectedMap = ((IMxDocument)m_application.Document).FocusMap;
                IActiveView activeView = (IActiveView)selectedMap;
                GalbeRoLayer layer = new GalbeRoLayer(m_application, m_enumGalbeRoLayer);
                layer.Name = m_name;
                layer.Visible = true;
                selectedMap.AddLayer(layer);
                if (m_isFirstLayer) {
                    m_isFirstLayer = false;
                    IPoint centerPoint = new PointClass();
                    centerPoint.PutCoords(106.8368, 33.231954);
                    ISpatialReferenceFactory factory = new SpatialReferenceEnvironmentClass();
                    IGeographicCoordinateSystem wgs84 = factory.CreateGeographicCoordinateSystem(4326);
                    centerPoint.SpatialReference = wgs84;
                    // Projecting the WGS84 point into the map's coordinate system lets CenterAt
                    // work in map units.
                    centerPoint.Project(selectedMap.SpatialReference);
                    IEnvelope extent = activeView.Extent;
                    extent.CenterAt(centerPoint);
                    activeView.Extent = extent;
                    selectedMap.MapScale = 3.697866943E+07;
                    activeView.Refresh();
                }
            } catch (Exception exception) {
                MessageBox.Show(exception.ToString(), (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4296), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        static AddGalbeRoLayerCommandBase() {
            m_isFirstLayer = true;
        }
    }
}
