/*
 * Lists three commands for an ArcGIS submenu. The host reads ItemCount, then calls GetItemInfo for
 * positions 0 to 2 and uses each assigned ProgID to create the command shown in that slot.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ArcTilerArcGIS.MenuDefs
{
    [Guid("E703D965-BBFE-49FF-94F8-C099BED614E6")]
    public class TencentMenuDef : IMenuDef
    {
        public string Caption
        {
            get { return "腾讯地图"; }
        }
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            switch (pos)
            {
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_TencentCommand";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "ArcTilerArcGIS_Tencent_simpleCommand";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "ArcTilerArcGIS_TencentXYCommand";
                    itemDef.Group = false;
                    break;
            }
        }

        /// <summary>
        /// Kept at 3 to match cases 0–2 in GetItemInfo. Any other position leaves itemDef unset.
        /// </summary>
        public int ItemCount
        {
            get { return 3; }
        }

        public string Name
        {
            get { return "TencentMenu"; }
        }
    }
}
