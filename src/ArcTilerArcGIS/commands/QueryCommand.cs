using System.Runtime.InteropServices;
using System.Windows.Forms;
using ArcTilerArcGIS.forms;
using log4net;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Display;

namespace ArcTilerArcGIS.commands
{
    [ProgId("QueryCommand")]
    public sealed class QueryCommand : BaseCommand
    {
        private IApplication m_application;

        #region Overridden Class Methods
        public QueryCommand()
        {
#if ARCTILER_EUDO
            m_category = "EU DO"; //localizable text
            m_caption = "EU DO Query";  //localizable text
            m_message = "根据地理数据查询EU DO坐标";  //localizable text 
            m_toolTip = "EU DO Query";  //localizable text 
            m_name = "ArcTiler_EU_DO_Query";   //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
#elif ARCTILER_COF
            m_category = "CO-F"; //localizable text
            m_caption = "CO-F Query";  //localizable text
            m_message = "根据地理数据查询CO-F坐标";  //localizable text 
            m_toolTip = "CO-F Query";  //localizable text 
            m_name = "ArcTiler_CO_F_Query";   //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
#else
            m_category = "우리함께"; //localizable text
            m_caption = "우리함께 위치질의";  //localizable text
            m_message = "WeTogether-根据地理数据查询우리함께坐标";  //localizable text 
            m_toolTip = "우리함께 위치질의"; //localizable text 
            m_name = "ArcTiler_우리함께_Query";   //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
#endif
        }

        public override bool Enabled
        {
            get
            {
                IMap pMap = (m_application.Document as IMxDocument).FocusMap;
                if (pMap == null)
                {
                    m_toolTip = "WeTogether地图为空";
                    return false;
                }
                else if (pMap.LayerCount == 0)
                {
                    m_toolTip = "WeTogether地图为空";
                    return false;
                }
                m_toolTip = m_message;
                return true;
            }
        }

        /// <summary>
        /// Occurs when this command is created
        /// </summary>
        /// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            if (hook != null)
            {
                m_application = hook as IApplication;

                if (hook is IMxApplication)
                    m_enabled = true;
                else
                    m_enabled = false;
            }
        }

        /// <summary>
        /// Occurs when this command is clicked
        /// </summary>
        public override void OnClick()
        {
            QueryGeoForm form = new QueryGeoForm(m_application);
            form.Show();
        }
        #endregion

       
    }
}
