/*
 * An ArcMap command that toggles the transparency of every GalbeRoLayer in the focus map, then
 * refreshes the view so they redraw.
 */
using System.Runtime.InteropServices;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;

namespace ArcTilerArcGIS.Commands
{
    /// <summary>Switches the online layers between opaque and half transparent, then redraws.</summary>
    [ProgId("ArcTilerArcGIS.Commands.Transparent")]
    public sealed class Transparent : BaseCommand
    {
        private IApplication m_application;

        public Transparent()
        {
            m_caption = "透明";
            m_toolTip = m_caption;
            m_message = m_caption;
            m_name = "ArcTilerArcGIS_Commands_Transparent";
        }

        public override void OnCreate(object hook)
        {
            m_application = hook as IApplication;
            // The command is enabled only under an IMxApplication hook. OnClick uses
            // m_application, which stays null for a hook that is not an IApplication.
            m_enabled = hook is IMxApplication;
        }

        public override void OnClick()
        {
            IMap map = ((IMxDocument)m_application.Document).FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                GalbeRoLayer layer = map.get_Layer(i) as GalbeRoLayer;
                // Other layers are skipped. Any non-zero value, e.g. 30, goes to 0, and 0 goes to
                // 50.
                if (layer != null)
                    layer.Transparency = (short)(layer.Transparency == 0 ? 50 : 0);
            }
            ((IActiveView)map).Refresh();
        }
    }
}
