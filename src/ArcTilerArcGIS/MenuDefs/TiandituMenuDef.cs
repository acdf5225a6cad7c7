/*
 * Builds the largest of these submenus, with eight entries. The host reads ItemCount and then
 * calls GetItemInfo for positions 0 through 7. Two entries reuse ProgIDs that BaiduMenuDef also
 * lists, so those commands appear under both menus. Position 2 points to a ProgID outside this
 * project's prefix.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ArcTilerArcGIS.MenuDefs
{
    [Guid("852C096B-48C7-48B7-AFE4-F736FF9ACDA3")]
    public class TiandituMenuDef : IMenuDef
    {
        public string Caption
        {
            get { return "天地图"; }
        }
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            // The cases are listed out of order, but a switch matches by value, so the displayed
            // order follows the case labels and not their order in the source. Every position from
            // 0 to 7 has exactly one case.
            switch (pos)
            {
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_TiandituCommand";
                    itemDef.Group = false;
                    break;
                case 3:
                    itemDef.ID = "ArcTilerArcGIS_OpenFromDisk";
                    itemDef.Group = false;
                    break;
                case 7:
                    itemDef.ID = "ArcTilerArcGIS_BaiduImageCommand";
                    itemDef.Group = false;
                    break;
                case 4:
                    itemDef.ID = "ArcTilerArcGIS_TiandituImageCommand";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "AnalystExtensionClass2.TiandituXYCommand";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "ArcTilerArcGIS_TiandituSimpleCommand";
                    itemDef.Group = false;
                    break;
                case 5:
                    itemDef.ID = "ArcTilerArcGIS_TiandituItem5";
                    itemDef.Group = false;
                    break;
                case 6:
                    itemDef.ID = "ArcTilerArcGIS_HisImageCommand";
                    itemDef.Group = false;
                    break;
            }
        }

        /// <summary>
        /// This must equal the number of case labels, eight here. Raising it without adding a
        /// matching case leaves that slot's itemDef unset.
        /// </summary>
        public int ItemCount
        {
            get { return 8; }
        }

        public string Name
        {
            get { return "天地图菜单"; }
        }
    }
}
