/*
 * Tests for Step 1, which opens the target project, and Step 2, which chooses what to import. Step
 * 1 goes forward only when the backup box is checked and the folder holds a web.config with the
 * CMSConnectionString connection string. Step 2 refills the site and detailed-type lists whenever
 * the data type, site or chkShowAll changes, and refuses an empty detailed type.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ImportToolkit.Tests
{
    public class TargetTests
    {
        [Fact]
        public void Step1OpensTheTargetProjectAfterTheBackupIsConfirmed()
        {
            using (var wizard = new Wizard())
            {
                Assert.Equal("Step 1 - Select target project", wizard.Title);
                Assert.False(wizard.Get<Button>("btnPrevious").Enabled);

                wizard.Get<TextBox>("txtProject").Text = Path.Combine(Wizard.Stubs, "target");
                // Without chkBackup checked, Next shows a warning and stays on Step 1; OpenTarget
                // then checks the box and moves on.
                Assert.StartsWith("This is an alpha version", wizard.Click());
                Assert.Equal(0, wizard.Form.CurrentStepIndex);

                wizard.OpenTarget();
                Assert.Equal("Step 2 - Select object type to import", wizard.Title);

                // Previous returns to Step 1 with the project path kept.
                Assert.Null(wizard.Click("btnPrevious"));
                Assert.Equal(0, wizard.Form.CurrentStepIndex);
                Assert.Equal(Path.Combine(Wizard.Stubs, "target"), wizard.Get<TextBox>("txtProject").Text);
            }
        }


        [Fact]
        public void Step1RefusesAFolderThatIsNoTargetProject()
        {
            using (var wizard = new Wizard())
            {
                // The backup is confirmed first, so each refusal below comes from the folder
                // alone.
                wizard.Get<CheckBox>("chkBackup").Checked = true;

                // No web.config in the folder
                wizard.Get<TextBox>("txtProject").Text = Wizard.Stubs;
                string message = wizard.Click();
                Assert.StartsWith("You must select a valid target", message);
                Assert.Contains("web.config", message);
                Assert.Equal(0, wizard.Form.CurrentStepIndex);

                // A web.config without the connection string
                string folder = Path.Combine(Path.GetTempPath(), "ImportToolkitNoConnection");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "web.config"), "<configuration><connectionStrings /></configuration>");
                wizard.Get<TextBox>("txtProject").Text = folder;
                Assert.Contains("CMSConnectionString", wizard.Click());
                Assert.Equal(0, wizard.Form.CurrentStepIndex);
            }
        }


        [Fact]
        public void Step2ListsTheSitesAndDetailedTypesOfEachDataType()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();

                wizard.Select("drpType", "documents");
                // The first site is selected by default, and it offers only Article.
                Assert.Equal(new[] { "Corporate Site", "E-Shop" }, wizard.Items("drpSites"));
                Assert.Equal(new[] { "Article" }, wizard.Items("drpDetailedType"));
                wizard.Select("drpSites", "EShop");
                Assert.Equal(new[] { "Article", "Product" }, wizard.Items("drpDetailedType"));
                wizard.Get<CheckBox>("chkShowAll").Checked = true;
                // Checking chkShowAll for documents narrows the list to the product type.
                Assert.Equal(new[] { "Product" }, wizard.Items("drpDetailedType"));

                wizard.Select("drpType", "customtableitems");
                // Custom table items list a "(global objects)" entry before the sites.
                Assert.Equal(new[] { "(global objects)", "Corporate Site", "E-Shop" }, wizard.Items("drpSites"));
                Assert.Equal(new[] { "Contact" }, wizard.Items("drpDetailedType"));

                wizard.Select("drpType", "objects");
                wizard.Get<CheckBox>("chkShowAll").Checked = false;
                // For objects, chkShowAll widens the list from 9 to 39 types, adding names such as
                // ObjectTasks.forums_forum.
                Assert.Equal(9, wizard.Items("drpDetailedType").Length);
                Assert.Contains("Role", wizard.Items("drpDetailedType"));
                wizard.Get<CheckBox>("chkShowAll").Checked = true;
                Assert.Equal(39, wizard.Items("drpDetailedType").Length);
                Assert.Contains("ObjectTasks.forums_forum", wizard.Items("drpDetailedType"));

                wizard.Select("drpType", "resourcestrings");
                // Resource strings list the UI cultures by display name, with English selected.
                Assert.Equal(new[] { "Czech", "English" }, wizard.Items("drpDetailedType"));
                Assert.Equal("English", wizard.Get<ComboBox>("drpDetailedType").Text);
            }
        }


        [Fact]
        public void Step2RefusesAnEmptyDetailedType()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();

                // E-Shop has no custom table
                wizard.Select("drpType", "customtableitems");
                wizard.Select("drpSites", "EShop");
                // A site without custom tables gets a single placeholder entry, which Next
                // refuses, and the wizard stays on Step 2 (index 1).
                Assert.Equal(new[] { "(no custom tables available)" }, wizard.Items("drpDetailedType"));
                Assert.Equal("You need to select the object type to import.", wizard.Click());
                Assert.Equal(1, wizard.Form.CurrentStepIndex);
            }
        }
    }
}
