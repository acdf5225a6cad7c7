namespace ArcTilerArcGIS.MenuDefs
{
    public class OsmMenuDef : ESRI.ArcGIS.SystemUI.IMenuDef
    {
        public OsmMenuDef()
        {
        }
        /// <summary>Gets the caption of the menu.</summary>
        /// <value>A string containing the caption of the menu.</value>
        public string Caption
        {
            get { return "Osm"; }
        }
        /// <summary>Defines the contents of the menu. To set the item identifiers, use the ID property of the IItemDef object.</summary>
        /// <param name="pos">Index of the item definition to retrieve.</param>
        /// <param name="itemDef">The item definition.</param>
        public void GetItemInfo(int pos, ESRI.ArcGIS.SystemUI.IItemDef itemDef)
        {
            {
                #region OSM
                // Positions 0 to 4 get their identifier here. Other positions fall through
                // untouched to the second switch.
                switch (pos)
                {
                    case 0:
                        itemDef.ID = "OSM_Generate_Menu";
                        break;
                    case 1:
                        itemDef.ID = "OSM_Download_Updates";
                        break;
                    case 2:
                        itemDef.ID = "OSM_Online_Update";
                        break;
                    case 3:
                        itemDef.ID = "OSM_Configuration";
                        break;
                    case 4:
                        itemDef.ID = "OSM_Diagnostics";
                        break;
                    default:
                        break;
                }
                #endregion
                // Positions 5 and 6 are set here. Positions 0 to 4 were already set above, so the
                // default lets them continue, while any position below 0 or above 6 returns with
                // itemDef unchanged.
                switch (pos)
                {
                    case 5:
                        itemDef.ID = "OSM_Config";
                        break;
                    case 6:
                        itemDef.ID = "OSM_Menu_Item_6";
                        break;
                    default:
                        if (pos < 0 || pos > 4)
                            return;
                        break;
                }
            }
            // Reached only for positions 0 to 6, so none of the seven items starts a new group.
            itemDef.Group = false;
        }

        /// <summary>Gets the number of items.</summary>
        /// <value>An integer value that indicates the number of items under the root menu to be built.</value>
        public int ItemCount
        {
            // Must equal the number of positions covered by the two switches (0 to 6). A larger
            // count produces items with no identifier.
            get { return 7; } 
        }

        /// <summary>Gets the name of the menu as defined. This name should be unique from all other menus.</summary>
        /// <value>A string containing the identifier of the menu.</value>
        public string Name
        {
            get { return "ArcTiler"; }
        }
    }

}
