/*
 * Tests for Step 3, where the data source is chosen, and Step 4, where data is selected from it:
 * an XML file and its element tables, a SQL database with its tables and views, a database with
 * none, and the refusals for empty or unreachable input. Each test rebuilds the source databases
 * and starts from OpenStep3. Most checks read a message box text through Wizard.Click and then
 * confirm the step index did not move.
 */
using System.IO;
using System.Windows.Forms;

using Xunit;

namespace ImportToolkit.Tests
{
    public class SourceTests
    {
        /// <summary>
        /// Repeated element names under the root form a single table, so this file lists exactly
        /// two tables: Items and Others.
        /// </summary>
        private const string TwoTables = "<root><Items><Name>A</Name></Items><Items><Name>B</Name></Items><Others><Code>X</Code></Others></root>";


        public SourceTests()
        {
            Source.CreateDatabases();
        }


        /// <summary>
        /// Accepts Step 2 as it opens and returns the wizard on Step 3; the caller owns it and must
        /// dispose it, as each test does with using.
        /// </summary>
        private static Wizard OpenStep3()
        {
            var wizard = new Wizard();
            wizard.OpenTarget();
            Assert.Null(wizard.Click());
            Assert.Equal("Step 3 - Select data source", wizard.Title);
            return wizard;
        }


        [Fact]
        public void XmlFileShowsItsPreviewAndTablesInStep4()
        {
            using (var wizard = OpenStep3())
            {
                string file = Source.Xml(TwoTables);
                wizard.Get<TextBox>("txtFile").Text = file;
                Assert.Null(wizard.Click());

                Assert.Equal("Step 4 - Data selection", wizard.Title);
                // The preview shows the file text unchanged.
                Assert.Equal(TwoTables, wizard.Get<TextBox>("txtXML").Text);
                Assert.Equal(new[] { "Items", "Others" }, wizard.Items("drpXMLTable"));

                // A name that is not listed is kept; an empty one is refused
                wizard.Get<ComboBox>("drpXMLTable").SelectedIndex = -1;
                wizard.Get<ComboBox>("drpXMLTable").Text = "Typed";
                // Calling SaveSettings of Step 4 (index 3) directly stores the typed name in
                // Form.Import.TableName without moving to Step 5.
                Assert.True(wizard.Form.Steps[3].SaveSettings());
                Assert.Equal("Typed", wizard.Form.Import.TableName);
                // A name made only of whitespace is refused like an empty one, and the wizard
                // stays on index 3.
                wizard.Get<ComboBox>("drpXMLTable").Text = " ";
                Assert.Equal("You must enter the table name.", wizard.Click());
                Assert.Equal(3, wizard.Form.CurrentStepIndex);

                // Going back keeps the Step 3 choice of XML and the file path.
                Assert.Null(wizard.Click("btnPrevious"));
                Assert.Equal("Step 3 - Select data source", wizard.Title);
                Assert.True(wizard.Get<RadioButton>("radXML").Checked);
                Assert.Equal(file, wizard.Get<TextBox>("txtFile").Text);
            }
        }


        [Fact]
        public void SqlDatabaseShowsItsTablesAndViewsInStep4()
        {
            using (var wizard = OpenStep3())
            {
                wizard.Get<RadioButton>("radSQL").Checked = true;
                wizard.Get<TextBox>("txtConnectionString").Text = Source.Database;
                Assert.Null(wizard.Click());

                // Tables and views are listed separately, and the table option is chosen by
                // default.
                Assert.Equal(new[] { "Contacts" }, wizard.Items("drpTable"));
                Assert.Equal(new[] { "OrgContacts" }, wizard.Items("drpView"));
                Assert.True(wizard.Get<RadioButton>("radTable").Checked);

                wizard.Get<RadioButton>("radQuery").Checked = true;
                // Choosing the query option with no query text is refused.
                Assert.Equal("You must enter the selection query.", wizard.Click());
                Assert.Equal(3, wizard.Form.CurrentStepIndex);
            }
        }


        [Fact]
        public void DatabaseWithoutTablesMovesTheChoiceToTheQuery()
        {
            using (var wizard = OpenStep3())
            {
                wizard.Get<RadioButton>("radSQL").Checked = true;
                wizard.Get<TextBox>("txtConnectionString").Text = Source.EmptyDatabase;
                Assert.Null(wizard.Click());

                // With no tables and no views, both options are disabled and the query option is
                // chosen with its text box enabled.
                Assert.False(wizard.Get<RadioButton>("radTable").Enabled);
                Assert.False(wizard.Get<RadioButton>("radView").Enabled);
                Assert.True(wizard.Get<RadioButton>("radQuery").Checked);
                Assert.True(wizard.Get<TextBox>("txtQuery").Enabled);
            }
        }


        [Fact]
        public void Step3RefusesAMissingFileAndADatabaseThatDoesNotAnswer()
        {
            using (var wizard = OpenStep3())
            {
                // Contains is used because the message begins with the full temp path, which
                // differs between machines.
                wizard.Get<TextBox>("txtFile").Text = Path.Combine(Path.GetTempPath(), "missing.xml");
                Assert.Contains("missing.xml' does not exist.", wizard.Click());

                wizard.Get<RadioButton>("radSQL").Checked = true;
                wizard.Get<TextBox>("txtConnectionString").Text = " ";
                Assert.Equal("You must enter the connection string.", wizard.Click());

                // The server answers but this database does not exist; the message starts with
                // fixed text and the wizard stays on Step 3 (index 2).
                wizard.Get<TextBox>("txtConnectionString").Text = "Server=localhost;Database=importmissing;User ID=cms;Password=cms";
                Assert.StartsWith("Cannot connect to the source database. ", wizard.Click());
                Assert.Equal(2, wizard.Form.CurrentStepIndex);
            }
        }
    }
}
