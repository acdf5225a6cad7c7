/*
 * Holds a fixed table of tile matrix sets keyed by EPSG code strings, plus a table of coordinate
 * axis orders keyed by CRS identifier. Each set is built once by a private factory during static
 * initialisation and stored in Profiles. The instance indexer only reads that table, so every
 * lookup for a key hands back the same TileMatrixSet object. The CRS identifier properties feed
 * both the factories and the axis order table.
 */
using System.Collections.Generic;

namespace GalbeRo.Wmts
{
    internal class HardcodedWmtsProfiles
    {
        /// <summary>
        /// Each key maps to the set built by the factory beside it, not to a factory of matching
        /// name; for example "EPSG:4326" gets GoogleCrs84Quad, whose set also carries "EPSG:4326"
        /// and CRS84. This initialiser runs before the static constructor body, which is safe
        /// because the factories only use the computed CRS properties, not AxisOrders.
        /// </summary>
        private static readonly Dictionary<string, TileMatrixSet> Profiles = new Dictionary<string, TileMatrixSet>
        {
            { "EPSG:3857", GlobalCrs84Scale() },
            { "EPSG:3395", GlobalCrs84Pixel() },
            { "EPSG:4326", GoogleCrs84Quad() },
            { "EPSG:2056", GoogleMapsCompatible() },
        };

        /// <summary>
        /// Fills AxisOrders after the Profiles initialiser has run. Each array lists axis indices:
        /// {0, 1} keeps the stored order and {1, 0} swaps the two coordinates.
        /// </summary>
        static HardcodedWmtsProfiles()
        {
            AxisOrders = new Dictionary<CrsIdentifier, int[]>();
            AxisOrders.Add(CRS84, new int[] { 0, 1 });
            AxisOrders.Add(YXEPSG4326, new int[] { 1, 0 });
            AxisOrders.Add(XYCH1903Plus, new int[] { 0, 1 });
        }

        /// <summary>
        /// A missing key gives null rather than throwing, so callers must check the result. A null
        /// key still throws, because Dictionary.TryGetValue rejects null.
        /// </summary>
        public TileMatrixSet this[string key]
        {
            get
            {
                if (Profiles.TryGetValue(key, out TileMatrixSet result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Each read of these properties builds a new CrsIdentifier, so every factory call and
        /// every AxisOrders key gets its own instance. Each one passes an empty string as its
        /// second argument.
        /// </summary>
        internal static CrsIdentifier CRS84 => new CrsIdentifier("urn:ogc:def:crs:OGC:1.3:CRS84", string.Empty, "https://www.opengis.net/def/crs/OGC/1.3/CRS84");
        internal static CrsIdentifier YXEPSG4326 => new CrsIdentifier("urn:ogc:def:crs:EPSG:6.3:4326", string.Empty, "https://www.opengis.net/def/crs/EPSG/0/4326");
        internal static CrsIdentifier XYCH1903Plus => new CrsIdentifier("urn:ogc:def:crs:EPSG:6.3:2056", string.Empty, "https://www.opengis.net/def/crs/EPSG/0/2056");

        /// <summary>
        /// the axis order of the coordinates in the tile matrix set are ordered as, x,y or y,x
        /// since this is not explicitly stated we need to map these for now
        /// </summary>
        public static readonly Dictionary<CrsIdentifier, int[]> AxisOrders;

        /// <summary>
        /// Every level halves both values of the level above. For example, 559082264.0287178 / 2 =
        /// 279541132.0143589 and 156543.033928041 / 2 = 78271.51696402048, giving 19 levels.
        /// </summary>
        private static TileMatrixSet GoogleMapsCompatible()
        {
            // Its name string is "EPSG:2056", but it is paired with the YX 4326 identifier, whose
            // AxisOrders entry is {1, 0}.
            return new TileMatrixSet("EPSG:2056", YXEPSG4326, new TileMatrix[] {
                        new TileMatrix(559082264.0287178, 156543.033928041),
                        new TileMatrix(279541132.0143589, 78271.51696402048),
                        new TileMatrix(139770566.0071794, 39135.75848201023),
                        new TileMatrix(69885283.00358972, 19567.87924100512),
                        new TileMatrix(34942641.50179486, 9783.93962050256),
                        new TileMatrix(17471320.75089743, 4891.96981025128),
                        new TileMatrix(8735660.375448715, 2445.98490512564),
                        new TileMatrix(4367830.187724357, 1222.99245256282),
                        new TileMatrix(2183915.093862179, 611.49622628141),
                        new TileMatrix(1091957.546931089, 305.7481131407048),
                        new TileMatrix(545978.7734655447, 152.8740565703525),
                        new TileMatrix(272989.3867327723, 76.43702828517624),
                        new TileMatrix(136494.6933663862, 38.21851414258813),
                        new TileMatrix(68247.34668319309, 19.10925707129406),
                        new TileMatrix(34123.67334159654, 9.554628535647032),
                        new TileMatrix(17061.83667079827, 4.777314267823516),
                        new TileMatrix(8530.918335399136, 2.388657133911758),
                        new TileMatrix(4265.459167699568, 1.194328566955879),
                        new TileMatrix(2132.729583849784, 0.5971642834779395)
                });
        }

        /// <summary>
        /// Uses the same first-column values as GoogleMapsCompatible. The second column starts at
        /// 1.40625 and halves at each of the 19 levels, down to 5.36441802978516e-06.
        /// </summary>
        private static TileMatrixSet GoogleCrs84Quad()
        {
            return new TileMatrixSet("EPSG:4326", CRS84, new TileMatrix[] {
                        new TileMatrix(559082264.0287178, 1.40625),
                        new TileMatrix(279541132.0143589, 0.703125),
                        new TileMatrix(139770566.0071794, 0.3515625),
                        new TileMatrix(69885283.00358972, 0.17578125),
                        new TileMatrix(34942641.50179486, 0.087890625),
                        new TileMatrix(17471320.75089743, 0.0439453125),
                        new TileMatrix(8735660.375448715, 0.02197265625),
                        new TileMatrix(4367830.187724357, 0.010986328125),
                        new TileMatrix(2183915.093862179, 0.0054931640625),
                        new TileMatrix(1091957.546931089, 0.00274658203125),
                        new TileMatrix(545978.7734655447, 0.001373291015625),
                        new TileMatrix(272989.3867327723, 0.0006866455078125),
                        new TileMatrix(136494.6933663862, 0.00034332275390625),
                        new TileMatrix(68247.34668319309, 0.000171661376953125),
                        new TileMatrix(34123.67334159654, 8.58306884765625e-05),
                        new TileMatrix(17061.83667079827, 4.29153442382812e-05),
                        new TileMatrix(8530.918335399136, 2.14576721191406e-05),
                        new TileMatrix(4265.459167699568, 1.07288360595703e-05),
                        new TileMatrix(2132.729583849784, 5.36441802978516e-06)
                });
        }

        /// <summary>
        /// The second column steps through 2, 1, 0.5, 1/3, 1/6 and on down, not by a fixed factor.
        /// The first column keeps a constant ratio to it: 7.951392199519541e+08 / 2 equals
        /// 3.975696099759771e+08 / 1. There are 18 levels.
        /// </summary>
        private static TileMatrixSet GlobalCrs84Pixel()
        {
            return new TileMatrixSet("EPSG:3395", CRS84, new TileMatrix[] {
                            new TileMatrix(7.951392199519541e+08, 2),
                            new TileMatrix(3.975696099759771e+08, 1),
                            new TileMatrix(1.987848049879885e+08, 0.5),
                            new TileMatrix(1.325232033253257e+08, 0.333333333333333),
                            new TileMatrix(6.626160166266284e+07, 0.166666666666667),
                            new TileMatrix(3.313080083133142e+07, 0.08333333333333333),
                            new TileMatrix(1.325232033253257e+07, 0.03333333333333333),
                            new TileMatrix(6.626160166266284e+06, 0.01666666666666667),
                            new TileMatrix(3.313080083133142e+06, 0.008333333333333333),
                            new TileMatrix(1.656540041566571e+06, 0.004166666666666667),
                            new TileMatrix(552180.0138555235, 0.001388888888888889),
                            new TileMatrix(331308.0083133142, 0.0008333333333333333),
                            new TileMatrix(110436.0027711047, 0.0002777777777777778),
                            new TileMatrix(55218.00138555237, 0.0001388888888888889),
                            new TileMatrix(33130.80083133142, 8.333333333333333e-05),
                            new TileMatrix(11043.60027711047, 2.777777777777778e-05),
                            new TileMatrix(3313.080083133142, 8.333333333333334e-06),
                            new TileMatrix(1104.360027711047, 2.777777777777778e-06)
                            });
        }

        /// <summary>
        /// The first column is a series of round values from 500000000 down to 100. The second
        /// column is proportional to it, so 500000000 pairs with 1.25764139776733 and 250000000
        /// with half that, 0.628820698883665. There are 21 levels.
        /// </summary>
        private static TileMatrixSet GlobalCrs84Scale()
        {
            // Registered in Profiles under "EPSG:3857" while carrying the CRS84 identifier.
            // Callers that choose axis order from the set's identifier will therefore get {0, 1}.
            return new TileMatrixSet("EPSG:3857", CRS84, new TileMatrix[] {
                            new TileMatrix(500000000, 1.25764139776733),
                            new TileMatrix(250000000, 0.628820698883665),
                            new TileMatrix(100000000, 0.251528279553466),
                            new TileMatrix(50000000, 0.125764139776733),
                            new TileMatrix(25000000, 0.0628820698883665),
                            new TileMatrix(10000000, 0.0251528279553466),
                            new TileMatrix(5000000, 0.0125764139776733),
                            new TileMatrix(2500000, 0.00628820698883665),
                            new TileMatrix(1000000, 0.00251528279553466),
                            new TileMatrix(500000, 0.00125764139776733),
                            new TileMatrix(250000, 0.000628820698883665),
                            new TileMatrix(100000, 0.000251528279553466),
                            new TileMatrix(50000, 0.000125764139776733),
                            new TileMatrix(25000, 6.28820698883665e-05),
                            new TileMatrix(10000, 2.51528279553466e-05),
                            new TileMatrix(5000, 1.25764139776733e-05),
                            new TileMatrix(2500, 6.28820698883665e-06),
                            new TileMatrix(1000, 2.51528279553466e-06),
                            new TileMatrix(500, 1.25764139776733e-06),
                            new TileMatrix(250, 6.28820698883665e-07),
                            new TileMatrix(100, 2.51528279553466e-07)
                            });
        }
    }
}
