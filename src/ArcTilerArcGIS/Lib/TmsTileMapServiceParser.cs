/*
 * Fetches an XML document from a URL and turns each TileMap element in it, at any depth, into a
 * TileMap object, in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ArcTilerArcGIS.Lib
{
	public class TmsTileMapServiceParser
	{
		public static List<TileMap> GetTileMaps(string url)
		{
			XmlNodeList xmlNodeList = Requester.GetXmlDocument(url).GetElementsByTagName("TileMap");
			var maps = new List<TileMap>();
			foreach (XmlNode node in xmlNodeList) {
				var map = new TileMap();
				if (node.Attributes != null) {
					// These four attributes have no null check, so a TileMap lacking any of them
					// throws here; type and overwriteUrls are optional.
					map.Href = node.Attributes["href"].Value;
					map.Srs = node.Attributes["srs"].Value;
					map.Profile = node.Attributes["profile"].Value;
					map.Title = node.Attributes["title"].Value;

					if (node.Attributes["type"] != null) {
						map.Type = node.Attributes["type"].Value;
					}
					if (node.Attributes["overwriteUrls"] != null) {
						map.OverwriteUrls = Convert.ToBoolean(node.Attributes["overwriteUrls"].Value);
					}
				}
				maps.Add(map);
			}

			return maps;
		}
	}
}
