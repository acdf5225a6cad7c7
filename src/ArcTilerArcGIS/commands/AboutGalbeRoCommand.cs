using System.Runtime.InteropServices;
using System.Windows.Forms;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using log4net;
using RegistrationForms;

namespace ArcTilerArcGIS.commands
{
    /// <summary>
    /// Opens the about and registration window of the online map.
    /// </summary>
    [ProgId("AboutGalbeRoCommand")]
    public sealed class AboutGalbeRoCommand : BaseCommand
    {
        private IApplication m_app = null;

        public AboutGalbeRoCommand()
        {
            m_category = "小兵地图辅助";  //localizable text
            m_caption = "关于小兵在线地图";  //localizable text
            m_toolTip = m_caption;  //localizable text
            m_message = "查看小兵在线地图的基本信息，如升级方法，问题联系方式等。";  //localizable text
            // This id must stay unchanged and unique, because the command is registered and found
            // under it.
            m_name = "AboutGalbeRo";   //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
            
                m_bitmap = ArcTilerArcGIS.Properties.Resources.GetBitmap716();   //localizable icon

        }

        /// <summary>
        /// m_enabled is left unchanged when the hook is null. Only an ArcMap hook enables the
        /// command.
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook != null)
            {
                //   Disable if it is not ArcMap
                if (hook is IMxApplication)
                    m_enabled = true;
                else
                    m_enabled = false;
            }
        }

        public override void OnClick()
        {
            // A new modeless form is created on every click, so repeated clicks open several
            // windows at once.
            new LicenseRegistrationForm().Show();
        }
    }
}
