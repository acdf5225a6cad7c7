/*
 * Supplies the host with a five-entry submenu. ItemCount fixes how many positions the host
 * queries. GetItemInfo maps each position to a command ProgID and a grouping flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ArcTilerArcGIS.MenuDefs
{
    /// <summary>
    /// Menu definition for the GalbeRo submenu; the GUID is its COM identity, so keep it stable.
    /// </summary>
    [Guid("7F6B00B5-6F4B-445F-8132-CCBB7B504412")]
    public class GalbeRoMenuDef : IMenuDef
    {
        public string Caption
        {
            get { return "AZMap地图"; }
        }
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            switch (pos)
            {
                case 0:
                    itemDef.ID = "ArcTilerArcGIS_GalbeRoCommand";
                    itemDef.Group = false;
                    break;
                case 1:
                    itemDef.ID = "ArcTilerArcGIS_GalbeRoSimpleCommand";
                    itemDef.Group = false;
                    break;
                case 2:
                    itemDef.ID = "ArcTilerArcGIS_GalbeRoRealTimeCommand";
                    itemDef.Group = false;
                    break;
                case 3:
                    itemDef.ID = "ArcTilerArcGIS_GalbeRoXYCommand";
                    itemDef.Group = false;
                    break;
                // Setting Group to true on position 4 makes the host start a new group there, with
                // a separator drawn above the last item. Positions 0 to 3 stay together in the
                // first group.
                case 4:
                    itemDef.ID = "ArcTilerArcGIS_GalbeRoHisImageCommand";
                    itemDef.Group = true;
                    break;
            }
        }

        /// <summary>
        /// This must equal the highest case in GetItemInfo plus one. A larger value would leave the
        /// extra slots with no ID set.
        /// </summary>
        public int ItemCount
        {
            get { return 5; }
        }

        public string Name
        {
            get { return "GalbeRo"; }
        }
    }

}
