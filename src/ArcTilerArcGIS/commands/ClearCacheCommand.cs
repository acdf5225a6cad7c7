/*
 * Gives ArcMap a command that asks for confirmation, then deletes the whole map cache directory
 * and reports success. Any exception during deletion shows one fixed message that suggests files
 * are in use and ArcMap should be closed first.
 */
namespace ArcTilerArcGIS.commands
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ArcTilerArcGIS.Lib;

    [ProgId("ClearCacheCommand")]
    public sealed class ClearCacheCommand : ESRI.ArcGIS.ADF.BaseClasses.BaseCommand
    {
        public ClearCacheCommand()
        {
            base.m_category = "地图缓存";
            base.m_caption = "清空缓存";
            base.m_message = "清空缓存";
            base.m_toolTip = base.m_caption;
            base.m_name = "ClearCacheCommand";
            base.m_bitmap = Properties.Resources.GetBitmap1152();
        }

        public override void OnCreate(object hook)
        {
            if (hook != null)
            {
                // The command is enabled only inside ArcMap; a null hook leaves m_enabled as it
                // was.
                if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                {
                    base.m_enabled = true;
                }
                else
                {
                    base.m_enabled = false;
                }
            }
        }

        public override void OnClick()
        {
            try
            {
                if (MessageBox.Show("您确定要删除全部地图缓存吗(删除后可能需要较长时间来重新下载地图数据)?", "地图缓存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The recursive delete removes the cache folder itself, not just its contents.
                    // A missing folder or a locked file throws and lands in the catch, which shows
                    // the same message for both.
                    Directory.Delete(AppBootstrap.SettingsBootstrap.GetCachePath(), true);
                    MessageBox.Show("地图缓存文件已经清空", "地图缓存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("清空地图缓存出现异常，可能是某些文件正在被占用，请关闭ArcMap后再进行清空操作", "地图缓存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
