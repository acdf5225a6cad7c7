/*
 * Exercises the plug-in's licence code through the entry points the host uses. The About command
 * must open a registration form that shows LicenseGuard.GetAZCode and copies it to the clipboard.
 * Without a dongle or licence file, the tier checks must grant no paid tier, and files that are
 * not licences must be refused. Feature checks must follow the free tier, and a usage report must
 * add exactly one database row.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.StandIn;
using MySql.Data.MySqlClient;
using RegistrationForms;
using Xunit;

namespace ArcTiler.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Searches depth-first through the whole control tree. For each child it offers the child
        /// itself if it is a T, then the first match inside the child. It returns the first
        /// non-null candidate whose Text equals text, or any candidate when text is null.
        /// </summary>
        private static T Find<T>(Control parent, string text = null) where T : Control
        {
            return parent.Controls.Cast<Control>()
                .SelectMany(c => new[] { c as T }.Concat(new[] { Find<T>(c, text) }))
                .FirstOrDefault(c => c != null && (text == null || c.Text == text));
        }

        [Fact]
        public void AboutOpensTheRegistrationWindowWithTheMachineCodeToCopy()
        {
            var about = new AboutGalbeRoCommand();
            about.OnCreate(new ArcMapApplication());
            about.OnClick();
            // Last takes the form opened most recently, which is the one this click showed. The
            // using block disposes it, so it does not stay in OpenForms for later tests.
            using (LicenseRegistrationForm form = Application.OpenForms.OfType<LicenseRegistrationForm>().Last())
            {
                string code = Find<TextBox>(form).Text;
                Assert.Equal(LicenseGuard.GetAZCode(), code);
                Assert.NotEmpty(code);
                Assert.NotNull(Find<Label>(form, LayerIndexTable.ResourceStrings.GetString(4470)));

                var copy = Find<Button>(form, LayerIndexTable.ResourceStrings.GetString(5524));
                // The copy button must raise exactly one message box, which "ok" dismisses. Only
                // after that is the clipboard compared with the code.
                Assert.Single(OnlineLayerTests.Answering("ok", copy.PerformClick));
                Assert.Equal(code, Clipboard.GetText());
            }
        }

        [Fact]
        public void WithoutADongleOrLicenceFileTheCheckGrantsNoPaidTier()
        {
            Assert.Equal(LicenseType.Free, LicenseGuard.Registered());
            Assert.False(LicenseGuard.FastGetIsDog());
            // CheckDog answers Trial while Registered answers Free. The test fixes that these two
            // calls disagree and that neither of them reaches Professional.
            Assert.Equal(LicenseType.Trial, LicenseGuard.CheckDog());
            Assert.NotEqual(LicenseType.Professional, LicenseGuard.FastGetRegisterType());
        }

        [Fact]
        public void AFileThatIsNotALicenceIsRefused()
        {
            string file = Path.GetTempFileName();
            // A file that is long and ends with a marker and a five-character file must both be
            // refused. After a refusal the cached tier from FastGetRegisterType must still be
            // Free.
            File.WriteAllText(file, new string('x', 200) + "#not-a-licence");
            Assert.Equal(LicenseType.Free, LicenseGuard.Register(file));
            Assert.Equal(LicenseType.Free, LicenseGuard.FastGetRegisterType());
            File.WriteAllText(file, "short");
            Assert.Equal(LicenseType.Free, LicenseGuard.Register(file));
        }

        [Fact]
        public void FeaturesFollowTheLicenceTier()
        {
            // Pins the free tier's gates: adding a download watermark is allowed, big-image export
            // and projection transform are not, and the call with two features answers true.
            Assert.True(LicenseGuard.Registered(Function.Download_Add_WaterMark));
            Assert.False(LicenseGuard.Registered(Function.Export_BigImage));
            Assert.False(LicenseGuard.Registered(Function.Tool_ProjectionTransform));
            Assert.True(LicenseGuard.Registered(Function.Export_Add_WaterMark, Function.Export_OruxMaps));
        }

        [Fact]
        public void UsageReportWritesOneRowWithTheMachineCodeAndRunTime()
        {
            // Needs a reachable MySQL server under the UsageDatabase connection string. Counting
            // rows with run_time 7 before and after the call makes rows from other runs
            // irrelevant, since only the difference of one is asserted.
            string connection = ConfigurationHelper.GetConfig().ConnectionStrings.ConnectionStrings["UsageDatabase"].ConnectionString;
            using (var db = new MySqlConnection(connection))
            {
                db.Open();
                var count = new MySqlCommand("select count(*) from au_device_upload where mac = @mac and run_time = 7", db);
                count.Parameters.AddWithValue("@mac", LicenseGuard.GetAZCode());
                long before = (long)count.ExecuteScalar();
                LicenseGuard.LogUserInfo(7);
                Assert.Equal(before + 1, (long)count.ExecuteScalar());
            }
        }
    }
}
