/*
 * Defines a three-item submenu for the ArcGIS host. The host reads ItemCount, then calls
 * GetItemInfo once for each position from 0 to ItemCount-1 to learn which command fills each slot.
 * Caption is the visible label and Name is the identifier.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ArcTilerArcGIS.MenuDefs
{
    [Guid("F2BF07DE-7AA4-4C4B-9568-CD080AF552D4")]
    public class AMapMenuDef : IMenuDef
    {
        public string Caption
        {
            get { return "高德地图"; }
        }
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            switch (pos)
            {
                // Each ID is a ProgID that the host resolves into a command. Slots 1 and 2 use
                // ProgIDs outside this project's ArcTilerArcGIS prefix.
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_AMapCommand";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "AnalystExtensionClass2.AmapXYCommand";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "NoCom_HMS.nocom_hms_add_Command";
                    itemDef.Group = false;
                    break;
                
            }
        }

        public int ItemCount
        {
            get { return 3; }
        }

        public string Name
        {
            get { return "AMap"; }
        }
    }
}
