/*
 * Uploads one row of device usage details to a MySQL table over one shared, static connection.
 * WriteUserInfo builds nine typed parameters, including a key made from product type, mac and os,
 * and passes them with the insert text to ExecuteNonQuery. ExecuteNonQuery uses PrepareCommand to
 * bind the connection, text and parameters. The connection string is read from configuration once
 * and cached, and the connection is opened lazily on first use of Connection. It stays open until
 * Dispose closes it, so callers are expected to call Dispose at shutdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using System.Management;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using System.Runtime.InteropServices;

namespace ArcTilerArcGIS.Lib
{
    public class MySQLHelper
    {
        /// <summary>
        /// Parameterized insert text, assigned only in the static constructor; each ?name
        /// placeholder in it must match a parameter name built in WriteUserInfo.
        /// </summary>
        private static readonly string InsertStr;
        private static string mysqlConnStr;
        /// <summary>
        /// Shared connection, created and opened by the Connection property on first access and
        /// released by Dispose.
        /// </summary>
        private static MySqlConnection connection;

        /// <summary>
        /// Reads the connection string from ArcTiler.dll.config on first use and returns the cached copy after that.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                // An empty cached value counts as unset, so the configuration is read again; if
                // the "UsageDatabase" entry is missing, the collection indexer yields null and
                // reading its ConnectionString throws.
                if (string.IsNullOrEmpty(MySQLHelper.mysqlConnStr) == true)
                {
                    MySQLHelper.mysqlConnStr = ConfigurationHelper.GetConfig().ConnectionStrings.ConnectionStrings["UsageDatabase"].ConnectionString;
                    return MySQLHelper.mysqlConnStr;
                }
                else
                {
                    return MySQLHelper.mysqlConnStr;
                }
            }
        }

        private static MySqlConnection Connection
        {
            get
            {
                // The connection is opened here only when it is first created; later,
                // PrepareCommand reopens it if its state is no longer Open.
                if (MySQLHelper.connection == null)
                {
                    MySQLHelper.connection = new MySqlConnection(MySQLHelper.ConnectionString);
                    MySQLHelper.connection.Open();
                }
                return MySQLHelper.connection;
            }
        }

        /// <summary>
        /// Any exception from Close or Dispose is swallowed so shutdown can continue.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                if (MySQLHelper.connection != null)
                {
                    MySQLHelper.connection.Close();
                    MySQLHelper.connection.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the insert affected at least one row; failures while opening the
        /// connection or executing the insert are not caught here and reach the caller.
        /// </summary>
        public static bool WriteUserInfo(int productType, bool isDog, string version, string licenseType, string mac, string os, int runTime, string ip)
        {
            MySqlParameter[] commandParameters = new MySqlParameter[9];
            commandParameters[0] = new MySqlParameter("?product_type", MySqlDbType.UByte);
            commandParameters[0].Value = productType;
            commandParameters[1] = new MySqlParameter("?is_dog", MySqlDbType.UByte);
            commandParameters[1].Value = isDog;
            commandParameters[2] = new MySqlParameter("?version", MySqlDbType.VarChar);
            commandParameters[2].Value = version;
            commandParameters[3] = new MySqlParameter("?license_type", MySqlDbType.VarChar);
            commandParameters[3].Value = licenseType;
            commandParameters[4] = new MySqlParameter("?mac", MySqlDbType.Text);
            commandParameters[4].Value = mac;
            commandParameters[5] = new MySqlParameter("?os", MySqlDbType.VarChar);
            commandParameters[5].Value = os;
            commandParameters[6] = new MySqlParameter("?run_time", MySqlDbType.UInt32);
            commandParameters[6].Value = runTime;
            commandParameters[7] = new MySqlParameter("?ip", MySqlDbType.VarChar);
            commandParameters[7].Value = ip;
            commandParameters[8] = new MySqlParameter("?device_key", MySqlDbType.VarChar);
            // Composite key joined with underscores, e.g. productType 2, mac "AA" and os "Win10"
            // give "2_AA_Win10".
            commandParameters[8].Value = string.Format("{0}_{1}_{2}", productType, mac, os);
            return MySQLHelper.ExecuteNonQuery(MySQLHelper.Connection, CommandType.Text, MySQLHelper.InsertStr, commandParameters) > 0;
        }

        /// <summary>
        /// Runs the command on the given connection with no transaction and returns the affected
        /// row count reported by the provider.
        /// </summary>
        public static int ExecuteNonQuery(MySqlConnection connection, CommandType cmdType, string cmdText, params MySqlParameter[] commandParameters)
        {
            MySqlCommand mySqlCommand = new MySqlCommand();
            MySQLHelper.PrepareCommand(mySqlCommand, connection, null, cmdType, cmdText, commandParameters);
            int result = mySqlCommand.ExecuteNonQuery();
            // Detaches the parameters from this command after execution, so the same parameter
            // objects are no longer held by it.
            mySqlCommand.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Opens the connection if needed, then binds text, type and parameters; a null trans
        /// leaves the command without a transaction, and null cmdParms adds no parameters.
        /// </summary>
        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, CommandType cmdType, string cmdText, IEnumerable<MySqlParameter> cmdParms)
        {
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (MySqlParameter value in cmdParms)
                {
                    cmd.Parameters.Add(value);
                }
            }
        }

        /// <summary>
        /// Runs once, before the first access to any static member, so InsertStr is always set
        /// before WriteUserInfo uses it.
        /// </summary>
        static MySQLHelper()
        {
            MySQLHelper.InsertStr = "insert into au_device_upload (product_type,is_dog,version,license_type,mac,os,run_time,ip,device_key) values (?product_type,?is_dog,?version,?license_type,?mac,?os,?run_time,?ip,?device_key)";
        }
    }
}
