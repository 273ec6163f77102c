/*
 * End-to-end import tests that drive the wizard from Step 1 through Step 5 for each data type,
 * then count the rows that reached the CMS database. Each test opens the target with
 * Wizard.OpenTarget, walks Steps 2 to 4 with ChooseXml (or by hand for SQL sources), clicks Import
 * through AssertImported, and checks the stored rows with Source.Cms. The constructor rebuilds the
 * source databases before every test. The run prefix in mRun keeps each count to the rows written
 * by the current test instance.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Xunit;

namespace ImportToolkit.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// The first 8 characters of a GUID in "N" format, which has 32 hex digits and no hyphens;
        /// every imported name starts with this prefix, so each LIKE 'prefix%' count skips rows
        /// left in the CMS database by earlier runs.
        /// </summary>
        private readonly string mRun = Guid.NewGuid().ToString("N").Substring(0, 8);


        /// <summary>
        /// xUnit creates a new instance for each test, so the source databases are recreated and
        /// mRun gets a fresh value before every test.
        /// </summary>
        public ImportTests()
        {
            Source.CreateDatabases();
        }


        /// <summary>
        /// Steps 2 to 4 with the given target and XML file; ends on Step 5.
        /// </summary>
        private static void ChooseXml(Wizard wizard, string type, string site, bool asProducts, string className, string xml, string table)
        {
            // The order matters: the type fills the site list, the site fills the detailed types,
            // and chkShowAll changes that list, so the class name can only be selected last.
            wizard.Select("drpType", type);
            wizard.Select("drpSites", site);
            wizard.Get<CheckBox>("chkShowAll").Checked = asProducts;
            wizard.Select("drpDetailedType", className);
            // Click returns the text of any message box it closed; null means the step was
            // accepted and the wizard moved on.
            Assert.Null(wizard.Click());
            wizard.Get<RadioButton>("radXML").Checked = true;
            wizard.Get<TextBox>("txtFile").Text = Source.Xml(xml);
            Assert.Null(wizard.Click());
            // Clearing the selection first lets the typed table name stand as entered even when it
            // is not one of the tables listed from the file.
            wizard.Get<ComboBox>("drpXMLTable").SelectedIndex = -1;
            wizard.Get<ComboBox>("drpXMLTable").Text = table;
            Assert.Null(wizard.Click());
            Assert.Equal("Step 5 - Import", wizard.Title);
            Assert.Equal("Import", wizard.Get<Button>("btnNext").Text);
        }


        /// <summary>
        /// Builds three elements whose fields get mRun plus 1, 2 and 3 through {0}; with prefix
        /// a1b2c3d4 and "&lt;RoleName&gt;{0}&lt;/RoleName&gt;" the result is
        /// &lt;data&gt;&lt;Role&gt;&lt;RoleName&gt;a1b2c3d41&lt;/RoleName&gt;&lt;/Role&gt;…a1b2c3d43…&lt;/data&gt;.
        /// </summary>
        private string Rows(string element, string fields)
        {
            string rows = "";
            for (int i = 1; i <= 3; i++)
            {
                rows += "<" + element + ">" + string.Format(fields, mRun + i) + "</" + element + ">";
            }
            return "<data>" + rows + "</data>";
        }


        /// <summary>
        /// Clicks Import on Step 5 and requires no message box, the finished title and the given
        /// total in lblTotal.
        /// </summary>
        private static void AssertImported(Wizard wizard, int count)
        {
            Assert.Null(wizard.Click());
            Assert.Equal("Import finished", wizard.Title);
            Assert.Equal("Total items imported: " + count, wizard.Get<Label>("lblTotal").Text);
        }


        [Fact]
        public void ObjectsImportToTheChosenSite()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                ChooseXml(wizard, "objects", "CorporateSite", false, "cms.role", Rows("Role", "<RoleName>{0}</RoleName><RoleDisplayName>Role {0}</RoleDisplayName>"), "Role");
                AssertImported(wizard, 3);
                // Source.Cms returns the MySQL COUNT(*) as a long, hence 3L; the LIKE on both
                // names checks that each field of the XML landed in its own column.
                Assert.Equal(3L, Source.Cms("SELECT COUNT(*) FROM CMS_Role WHERE SiteID = 1 AND RoleName LIKE '" + mRun + "%' AND RoleDisplayName LIKE 'Role " + mRun + "%'"));
            }
        }


        [Fact]
        public void CustomTableItemsImportToTheChosenSite()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                ChooseXml(wizard, "customtableitems", "CorporateSite", false, "customtable.contact", Rows("Contact", "<ContactName>{0}</ContactName>"), "Contact");
                AssertImported(wizard, 3);
                Assert.Equal(3L, Source.Cms("SELECT COUNT(*) FROM customtable_Contact WHERE SiteID = 1 AND ContactName LIKE '" + mRun + "%'"));
            }
        }


        [Fact]
        public void DocumentsImportAsProductsWithTheirSKUs()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                ChooseXml(wizard, "documents", "EShop", true, "cms.product", Rows("Product", "<ProductName>{0}</ProductName><SKUName>{0}</SKUName><SKUPrice>9.5</SKUPrice>"), "Product");
                AssertImported(wizard, 3);
                // The join requires every imported product to have a SKU on the same site, with a
                // name equal to the product name and the price from the file.
                Assert.Equal(3L, Source.Cms("SELECT COUNT(*) FROM CONTENT_Product p JOIN COM_SKU s ON s.SKUID = p.SKUID WHERE p.SiteID = 2 AND s.SiteID = 2 AND s.SKUName = p.ProductName AND s.SKUPrice = 9.5 AND p.ProductName LIKE '" + mRun + "%'"));
            }
        }


        [Fact]
        public void ResourceStringsImportInTheChosenCulture()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                // Resource strings take no site, so the site is empty and the detailed type is the
                // culture code the strings are stored under.
                ChooseXml(wizard, "resourcestrings", "", false, "cs-cz", Rows("String", "<StringKey>{0}</StringKey><StringText>Text</StringText>"), "String");
                AssertImported(wizard, 3);
                Assert.Equal(3L, Source.Cms("SELECT COUNT(*) FROM CMS_ResourceString WHERE StringCultureCode = 'cs-cz' AND StringText = 'Text' AND StringKey LIKE '" + mRun + "%'"));
            }
        }


        [Fact]
        public void SqlTableViewAndQueryImportOnlyTheSelectedRowsAgainToTheSameProject()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                wizard.Select("drpType", "customtableitems");
                wizard.Select("drpSites", "CorporateSite");
                Assert.Null(wizard.Click());
                // No XML file here: the source is the importtest database, and Step 4 opens with
                // its Contacts table selected.
                wizard.Get<RadioButton>("radSQL").Checked = true;
                wizard.Get<TextBox>("txtConnectionString").Text = Source.Database;
                Assert.Null(wizard.Click());
                // The filter drops one of the three Contacts rows, so 2 items are imported.
                wizard.Get<TextBox>("txtTableWhere").Text = "ContactName <> 'Bob'";
                Assert.Null(wizard.Click());
                AssertImported(wizard, 2);

                // Same project: Steps 2 to 4 come back as saved, and the count starts again
                wizard.Click("lnkSameProject");
                Assert.Equal("Step 2 - Select object type to import", wizard.Title);
                Assert.Equal("Corporate Site", wizard.Get<ComboBox>("drpSites").Text);
                Assert.Equal("Contact", wizard.Get<ComboBox>("drpDetailedType").Text);
                Assert.Null(wizard.Click());
                Assert.Equal(Source.Database, wizard.Get<TextBox>("txtConnectionString").Text);
                Assert.Null(wizard.Click());
                Assert.Equal("ContactName <> 'Bob'", wizard.Get<TextBox>("txtTableWhere").Text);

                // The view holds two of the three rows and the saved filter removes neither, so
                // the count is again 2.
                wizard.Get<RadioButton>("radView").Checked = true;
                Assert.Null(wizard.Click());
                AssertImported(wizard, 2);

                wizard.Click("lnkSameProject");
                // The two clicks pass Steps 2 and 3 with their saved values and reach Step 4.
                Assert.Null(wizard.Click());
                Assert.Null(wizard.Click());
                wizard.Get<RadioButton>("radQuery").Checked = true;
                // The query returns only the row the earlier filter excluded; the total of 1, not
                // 5, shows that the count starts again for each import.
                wizard.Get<TextBox>("txtQuery").Text = "SELECT ContactName FROM Contacts WHERE ContactName = 'Bob'";
                Assert.Null(wizard.Click());
                AssertImported(wizard, 1);

                // New session: Step 1 with the saved folder
                wizard.Click("lnkNewSession");
                // Step indexes start at 0, so index 0 is Step 1.
                Assert.Equal(0, wizard.Form.CurrentStepIndex);
                Assert.Equal(Path.Combine(Wizard.Stubs, "target"), wizard.Get<TextBox>("txtProject").Text);
            }
        }


        [Fact]
        public void ASourceTableThatDoesNotExistStopsOnStep5()
        {
            using (var wizard = new Wizard())
            {
                wizard.OpenTarget();
                // The file has Role elements but the typed table is 'Missing'; the import stops
                // with no items and the wizard stays on Step 5.
                ChooseXml(wizard, "objects", "CorporateSite", false, "cms.role", Rows("Role", "<RoleName>{0}</RoleName>"), "Missing");
                Assert.Equal("The import stopped after 0 items. The table 'Missing' is not in the source file.", wizard.Click());
                Assert.Equal("Step 5 - Import", wizard.Title);
            }
        }
    }
}
