/*
 * Looks up an address typed into a small form and centres the ArcMap focus map on it. The click
 * handler tries GeocodingTool.TencentMapGeo first and calls GeocodingTool.AMapGeo only if that
 * call throws. QueryResult puts the returned longitude and latitude into a WGS84 point, projects
 * it into the map's spatial reference, recentres the view and sets a fixed scale. MarkPoint then
 * flashes a red circle at that spot. The IApplication passed to the constructor is the form's only
 * link to the map document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ArcTilerArcGIS.Lib;

namespace ArcTilerArcGIS.forms
{
    public class QueryGeoForm : Form
    {

        private IApplication m_app;
        private List<Placemark> m_GeoResultsList = null;

        private IContainer components = null;
        private System.Windows.Forms.Button btnGeo;
        private System.Windows.Forms.TextBox txtKeySource;
        private System.Windows.Forms.Label lblKeySource;

        public QueryGeoForm(IApplication app)
        {
            InitializeComponent();
            m_app = app;
        }

        private void btnGeo_Click(object sender, EventArgs e)
        {
            // Only null or empty text is rejected, so whitespace-only text still reaches the
            // geocoder.
            if (string.IsNullOrEmpty(txtKeySource.Text))
            {
                MessageBox.Show("请输入Key", "检索失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // QueryResult handles its own exceptions, so the fallback runs only when TencentMapGeo
            // itself throws.
            try
            {
                Placemark placemark = GeocodingTool.TencentMapGeo(txtKeySource.Text, "");
                QueryResult(placemark);
            }
            catch
            {
                // A failure here ends the lookup with one message box and no map change.
                try
                {
                    Placemark placemark = GeocodingTool.AMapGeo(txtKeySource.Text, "");
                    QueryResult(placemark);
                }
                catch (Exception)
                {
                    MessageBox.Show("高德错误", "检索失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

        }

        /// <summary>
        /// 将检索结果定位
        /// </summary>
        private void QueryResult(Placemark placemark)
        {
            try
            {
                // The document is cast to IMxDocument; if the cast fails, the exception is
                // reported by the catch block below.
                IMap pMap = ((IMxDocument)m_app.Document).FocusMap;
                IActiveView pActiveView = pMap as IActiveView;

                // A map with no layers stops here, before any projection or redraw.
                if (pMap.LayerCount == 0)
                {
                    MessageBox.Show("查询到多个点，画一个点", "检索失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //检索点地图上标注并平移
                IPoint pGeoPoint = new PointClass();
                // Lng becomes X and Lat becomes Y, which is the axis order the 4326 geographic
                // system expects.
                pGeoPoint.PutCoords(placemark.Point.Lng, placemark.Point.Lat);
                IGeographicCoordinateSystem pGeographicCoordinateSystem = new SpatialReferenceEnvironmentClass().CreateGeographicCoordinateSystem(4326);
                IGeometry pGeometry = pGeoPoint;
                //项目坐标从4326坐标系转成和数据相同坐标
                pGeometry.SpatialReference = pGeographicCoordinateSystem;

                //坐标投影转换
                pGeometry.Project(pMap.SpatialReference);

                //平移地图到检索点
                IEnvelope pDataExtent = pActiveView.Extent;
                // pGeoPoint and pGeometry are the same object, so after Project the centre is already
                // in the map's spatial reference rather than WGS84 degrees.
                pDataExtent.CenterAt(pGeoPoint);
                // The envelope is assigned back so the view adopts the recentred extent.
                pActiveView.Extent = pDataExtent;
                // The scale is forced to 1:9028 whatever the previous zoom was.
                pMap.MapScale = 9028D;

                pActiveView.Refresh();

                IScreenDisplay pScreenDisplay = pActiveView.ScreenDisplay;
                // Drawing goes straight to the screen display with no cache, so the marker is
                // never added to any layer. FinishDrawing must pair this call.
                pScreenDisplay.StartDrawing(
                0,
                (System.Int16)esriScreenCache.esriNoScreenCache);
                MarkPoint(pScreenDisplay, pGeometry);
                pScreenDisplay.FinishDrawing();
            }
            catch (Exception ex)
            {
                MessageBox.Show("检索失败!" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 地图上闪烁标注点
        /// </summary>
        /// <param name="pScreenDisplay">地图显示对象</param>
        /// <param name="pGeom">搜索到的点数据</param>
        private void MarkPoint(IScreenDisplay pScreenDisplay, IGeometry pGeom)
        {
            //创建点符号
            ISymbol pSymbol;
            SimpleMarkerSymbol pMarkerSymbol = new SimpleMarkerSymbolClass();
            pMarkerSymbol.Style = esriSimpleMarkerStyle.esriSMSCircle;
            IRgbColor pRedColor = new RgbColorClass();
            pRedColor.Red = 255;
            pMarkerSymbol.Color = pRedColor;
            pMarkerSymbol.Outline = true;
            pMarkerSymbol.OutlineColor = pRedColor;
            pMarkerSymbol.Size = 15;
            pSymbol = pMarkerSymbol as ISymbol;
            // NotXOrPen inverts the pixels it covers. Drawing the same symbol twice at the same
            // place restores the original pixels, and that is what makes the marker flash.
            pSymbol.ROP2 = esriRasterOpCode.esriROPNotXOrPen;

            //地图上闪烁标注点
            System.Threading.Thread.Sleep(1000);
            pScreenDisplay.SetSymbol((ISymbol)pMarkerSymbol);
            pScreenDisplay.DrawPoint(pGeom);
            System.Threading.Thread.Sleep(300);
            pScreenDisplay.DrawPoint(pGeom);
        }

        /// <summary>
        /// components is never assigned in this class, so only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-row dialog with a label, a text box and a button, and sets TopMost so the
        /// dialog stays above the main window.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGeo = new System.Windows.Forms.Button();
            this.txtKeySource = new System.Windows.Forms.TextBox();
            this.lblKeySource = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnGeo
            // 
            this.btnGeo.Location = new System.Drawing.Point(209, 5);
            this.btnGeo.Name = "btnGeo";
            this.btnGeo.Size = new System.Drawing.Size(75, 23);
            this.btnGeo.TabIndex = 11;
            this.btnGeo.Text = "检索";
            this.btnGeo.UseVisualStyleBackColor = true;
            this.btnGeo.Click += new System.EventHandler(this.btnGeo_Click);
            // 
            // txtKeySource
            // 
            this.txtKeySource.Location = new System.Drawing.Point(68, 6);
            this.txtKeySource.Name = "txtKeySource";
            this.txtKeySource.Size = new System.Drawing.Size(135, 21);
            this.txtKeySource.TabIndex = 12;
            this.txtKeySource.Text = "";
            // 
            // lblKeySource
            // 
            this.lblKeySource.AutoSize = true;
            this.lblKeySource.Location = new System.Drawing.Point(21, 9);
            this.lblKeySource.Name = "lblKeySource";
            this.lblKeySource.Size = new System.Drawing.Size(41, 12);
            this.lblKeySource.TabIndex = 13;
            this.lblKeySource.Text = "地址：";
            // 
            // QueryGeoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 33);
            this.Controls.Add(this.lblKeySource);
            this.Controls.Add(this.txtKeySource);
            this.Controls.Add(this.btnGeo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryGeoForm";
            this.ShowIcon = false;
            this.Text = "地理检索";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
