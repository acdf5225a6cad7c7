namespace ArcTilerArcGIS.MenuDefs
{
    /// <summary>
    /// Menu with a single command, built by ArcGIS through IMenuDef from ItemCount and GetItemInfo.
    /// </summary>
    public class BingMenuDef : ESRI.ArcGIS.SystemUI.IMenuDef
    {
        public BingMenuDef()
        {
        }
        /// <summary>Gets the caption of the menu.</summary>
        /// <value>A string containing the caption of the menu.</value>
        public string Caption
        {
            get { return "Bing"; }
        }
        /// <summary>Defines the contents of the menu. To set the item identifiers, use the ID property of the IItemDef object.</summary>
        /// <param name="pos">Index of the item definition to retrieve.</param>
        /// <param name="itemDef">The item definition.</param>
        public void GetItemInfo(int pos, ESRI.ArcGIS.SystemUI.IItemDef itemDef)
        {      
            {
                #region BING
                // Only position 0 gets an identifier. Any other position returns early, so itemDef
                // is left untouched and Group is not set.
                switch (pos)
                {
                    case 0:
                        itemDef.ID = "Bing_Generate_Menu";
                        break;
                    default:
                        return;
                }
                #endregion
            }
            // Reached only for position 0, so the one item never starts a new group.
            itemDef.Group = false;
        }

        /// <summary>Gets the number of items.</summary>
        /// <value>An integer value that indicates the number of items under the root menu to be built.</value>
        public int ItemCount
        {
            // Must match the switch above. Raising it without adding a case yields items with no
            // identifier.
            get { return 1; }
        }

        /// <summary>Gets the name of the menu as defined. This name should be unique from all other menus.</summary>
        /// <value>A string containing the identifier of the menu.</value>
        public string Name
        {
            get { return "ArcTiler"; }
        }
    }

}
