-- Usage-report table written by ArcTilerArcGIS.Lib.MySQLHelper.WriteUserInfo
-- (one row per start, from LicenseGuard.LogUserInfo). Its INSERT names the nine
-- columns below; id and created_at are filled by the server.
CREATE TABLE IF NOT EXISTS au_device_upload (
  id           INT UNSIGNED     NOT NULL AUTO_INCREMENT,
  product_type TINYINT UNSIGNED NULL,      -- MySqlDbType.UByte, always 3
  is_dog       TINYINT UNSIGNED NULL,      -- MySqlDbType.UByte, bool as 0/1
  version      VARCHAR(64)      NULL,      -- MySqlDbType.VarChar
  license_type VARCHAR(32)      NULL,      -- LicenseType name, e.g. Free
  mac          TEXT             NULL,      -- MySqlDbType.Text, the machine code (GetAZCode)
  os           VARCHAR(255)     NULL,      -- OSVersionUtil.GetOSInfo(), e.g. Unix
  run_time     INT UNSIGNED     NULL,      -- MySqlDbType.UInt32
  ip           VARCHAR(64)      NULL,      -- IPLocationTool.GetAddressIP()
  device_key   VARCHAR(1024)    NULL,      -- "{product_type}_{mac}_{os}"
  created_at   TIMESTAMP        NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (id)
) DEFAULT CHARSET = utf8mb4;
