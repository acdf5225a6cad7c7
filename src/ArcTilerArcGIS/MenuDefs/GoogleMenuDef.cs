/*
 * Describes an eleven-item command menu for ArcGIS. The host reads ItemCount, then calls
 * GetItemInfo once for each position from 0 to 10. At each slot it places the command whose ID
 * string it is given, under the caption and internal name that the two string properties return.
 */
using System.Management;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.SystemUI;
using Microsoft.Win32;

namespace ArcTilerArcGIS.MenuDefs
{
    public class GoogleMenuDef : IMenuDef
    {


        public string Caption
        {
            get { return "测试中"; }
        }

        /// <summary>
        /// Fills itemDef for the slot at pos by setting its ID to a command ProgID. Each case sets
        /// Group to false, so no separator is drawn above that item. A pos outside 0 to 10 matches
        /// no case and leaves itemDef as the host passed it.
        /// </summary>
        public void GetItemInfo(int pos, ESRI.ArcGIS.SystemUI.IItemDef itemDef)
        {
            switch (pos)
            {
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_Commands_GoogleMap";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "ArcTilerArcGIS_Commands_BingMap";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "ArcTilerArcGIS_Commands_BaiduMap";
                    itemDef.Group = false;
                    break;
                case 3:
                    itemDef.ID = "ArcTilerArcGIS_Commands_YahooMap";
                    itemDef.Group = false;
                    break;
                case 4:
                    itemDef.ID = "ArcTilerArcGIS_Commands_TianDiMap";
                    itemDef.Group = false;
                    break;
                case 5:
                    itemDef.ID = "ArcTilerArcGIS_Commands_KingOfMap";
                    itemDef.Group = false;
                    break;
                case 6:
                    itemDef.ID = "ArcTilerArcGIS_Commands_OpenStreetMap";
                    itemDef.Group = false;
                    break;
                case 7:
                    itemDef.ID = "ArcTilerArcGIS_Commands_TileManger";
                    itemDef.Group = false;
                    break;
                case 8:
                    itemDef.ID = "ArcTilerArcGIS_Commands_Mark";
                    itemDef.Group = false;
                    break;
                case 9:
                    itemDef.ID = "ArcTilerArcGIS_Commands_Reload";
                    itemDef.Group = false;
                    break;
                case 10:
                    itemDef.ID = "ArcTilerArcGIS_Commands_StarView";
                    itemDef.Group = false;
                    break;

            }
        }

        /// <summary>
        /// Must equal the number of cases in GetItemInfo, so adding a command means adding a case
        /// and raising this count together.
        /// </summary>
        public int ItemCount
        {
            get { return 11; }
        }

        public string Name
        {
            get { return "CustomMenu"; }
        }
    }
}
