/*
 * Declares a five-item submenu that the ArcGIS host builds by reading ItemCount and then calling
 * GetItemInfo for positions 0 through 4. Each call maps one slot to a command ProgID. Caption
 * supplies the displayed label and Name the internal identifier.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ArcTilerArcGIS.MenuDefs
{
    [Guid("F5FF830D-D41E-45BD-AFA8-E7F3F2A72DBA")]
    public class BaiduMenuDef : IMenuDef
    {
        public string Caption
        {
            get { return "百度地图"; }
        }
        /// <summary>
        /// A position outside 0–4 matches no case and leaves itemDef untouched. When items are
        /// added or removed, ItemCount must still equal the number of cases.
        /// </summary>
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            switch (pos)
            {
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_BaiduCommand";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "ArcTilerArcGIS_BaiduImageCommand";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "ArcTilerArcGIS_BDXYCommand";
                    itemDef.Group = false;
                    break;
                case 3:
                    itemDef.ID = "ArcTilerArcGIS_HistoryImageCommand";
                    itemDef.Group = false;
                    break;
                case 4:
                    itemDef.ID = "ArcTilerArcGIS_OpenFromDisk";
                    itemDef.Group = false;
                    break;
            }
        }

        public int ItemCount
        {
            get { return 5; }
        }

        public string Name
        {
            get { return "BaiduMenu"; }
        }
    }
}
