/*
 * Second wizard step: the user picks the kind of data to import, the target site and the exact
 * class, object type or UI culture, and the choice is stored on Import. A change of data type
 * reloads the site list. A change of site or of the checkbox reloads the detailed list through the
 * site handler, and each Load method keeps the previous detailed selection when it appears again.
 * The one checkbox means "import as products" for documents and "show all objects" for objects.
 * LoadStep fills the combos and can restore a saved profile; SaveSettings checks the selection and
 * writes it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CMS.GlobalHelper;
using CMS.SettingsProvider;
using CMS.SiteProvider;

namespace ImportToolkit
{
    /// <summary>
    /// Step Select object type to import.
    /// </summary>
    public class StepObjectType : AbstractStepControl
    {
        #region "Variables"

        /// <summary>
        /// Lazily built cache behind ObjectTypes; it stays null until the property is first read.
        /// </summary>
        private string[] mObjectTypes;
        /// <summary>
        /// Lazily built cache behind SimpleObjectTypes.
        /// </summary>
        private string[] mSimpleObjectTypes;

        #endregion


        #region "Properties"

        /// <summary>
        /// Short list used for objects while the checkbox is clear; every entry also appears in
        /// ObjectTypes, so checking the box only adds choices.
        /// </summary>
        private string[] SimpleObjectTypes
        {
            get
            {
                return mSimpleObjectTypes ?? (mSimpleObjectTypes = new[] 
                { 
                    "cms.role",
                    "cms.user", 
                    "cms.cssstylesheet",
                    "ecommerce.customer",
                    "ecommerce.sku",
                    "ecommerce.manufacturer",
                    "ecommerce.supplier",
                    "ecommerce.department",
                    "cms.licensekey"
                });
            }
        }

        
        /// <summary>
        /// Full list used when the checkbox is checked; LoadStep also switches to it when a saved
        /// object type is not among the simple ones.
        /// </summary>
        private string[] ObjectTypes
        {
            get
            {
                return mObjectTypes ?? (mObjectTypes = new[] 
                { 
                    "newsletter.newsletter",
                    "newsletter.issue",
                    "newsletter.subscriber",
                    "newsletter.emailtemplate",
                    "forums.forumgroup",
                    "forums.forum",
                    "cms.role",
                    "cms.scheduledtask",
                    "cms.emailtemplate",
                    "ecommerce.shippingoption",
                    "ecommerce.paymentoption",
                    "reporting.reportcategory",
                    "reporting.report",
                    "cms.user",
                    "cms.webfarmserver",
                    "cms.cssstylesheet",
                    "cms.country",
                    "cms.culture",
                    "cms.formusercontrol",
                    "cms.inlinecontrol",
                    "cms.resource",
                    "cms.layout",
                    "cms.pagetemplate",
                    "cms.relationshipname",
                    "cms.uiculture",
                    "cms.webpartcontainer",
                    "cms.webpart",
                    "cms.licensekey",
                    "ecommerce.customer",
                    "ecommerce.sku",
                    "ecommerce.manufacturer",
                    "ecommerce.supplier",
                    "ecommerce.discountcoupon",
                    "ecommerce.discountlevel",
                    "ecommerce.department",
                    "ecommerce.currency",
                    "ecommerce.orderstatus",
                    "ecommerce.publicstatus",
                    "ecommerce.internalstatus"
                });
            }
        }

        #endregion


        public StepObjectType()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Step title.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return "Step 2 - Select object type to import";
            }
        }



        /// <summary>
        /// Clears the detailed list whenever the data type changes, so the Load methods find no
        /// previous selection and a class from another type is never carried over. Documents get
        /// only real sites; the other types also offer the global entry.
        /// </summary>
        private void drpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            drpDetailedType.Items.Clear();
            drpDetailedType.Enabled = true;

            var type = ImportToolkitHelper.GetTargetType(((ListItem)drpType.SelectedItem).Value);
            switch (type)
            {
                case TargetTypeEnum.Documents:
                    LoadSites(false);
                    break;

                case TargetTypeEnum.CustomTableItems:
                    LoadSites(true);
                    break;

                case TargetTypeEnum.Objects:
                    LoadSites(true);
                    break;

                case TargetTypeEnum.ResourceStrings:
                    LoadSites(true);
                    break;
            }
        }


        /// <summary>
        /// Loads sites to combo
        /// </summary>
        /// <param name="includeGlobal">Indicates if global site should be included</param>
        private void LoadSites(bool includeGlobal)
        {
            drpSites.Items.Clear();

            // Add global site
            if (includeGlobal)
            {
                // The global entry has an empty value, which the Load methods treat as no site.
                drpSites.Items.Add(new ListItem("(global objects)", ""));
            }

            // Sites come back ordered by display name, but drpSites is a sorted combo, so its own
            // ordering decides which item is at index 0.
            DataSet ds = SiteInfoProvider.GetSites(null, "SiteDisplayName", "SiteDisplayName, SiteName");
            if (!DataHelper.DataSourceIsEmpty(ds))
            {
                string siteName, siteDisplayName;

                // Add all available sites
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    siteName = ValidationHelper.GetString(dr["SiteName"], "");
                    siteDisplayName = ValidationHelper.GetString(dr["SiteDisplayName"], "");

                    drpSites.Items.Add(new ListItem(siteDisplayName, siteName));
                }
            }
            else if (!includeGlobal)
            {
                // With no sites and no global entry, only a placeholder is shown and the site
                // handler is not run, so the detailed list is not filled.
                drpSites.Items.Add(new ListItem("(no sites found)", ""));
                drpSites.SelectedIndex = 0;
                return;
            }

            // Select first available site
            drpSites.SelectedIndex = 0;
            // Runs the site handler directly so the detailed list is filled for the first site,
            // including when this call comes from LoadStep.
            drpSites_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// Reloads the detailed list for the chosen site and data type. LoadSites and
        /// chkShowAll_CheckedChanged also call it, and LoadSites passes null arguments, so it must
        /// not use sender or e.
        /// </summary>
        private void drpSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The site panel is shown again first because only resource strings hide it.
            pnlSite.Visible = true;

            if (drpSites.SelectedItem != null)
            {
                string siteName = ((ListItem)drpSites.SelectedItem).Value;
                var type = ImportToolkitHelper.GetTargetType(((ListItem)drpType.SelectedItem).Value);
                switch (type)
                {
                    case TargetTypeEnum.Documents:
                        // For documents the checkbox becomes the import-as-products switch, which
                        // LoadDocTypes reads as a filter.
                        chkShowAll.Visible = true;
                        chkShowAll.Text = "Import as products";
                        LoadDocTypes(siteName);
                        break;

                    case TargetTypeEnum.CustomTableItems:
                        chkShowAll.Visible = false;
                        LoadCustomTables(siteName);
                        break;

                    case TargetTypeEnum.Objects:
                        chkShowAll.Visible = true;
                        chkShowAll.Text = "Show all available objects";
                        LoadObjects(siteName);
                        break;

                    case TargetTypeEnum.ResourceStrings:
                        chkShowAll.Visible = false;
                        pnlSite.Visible = false;
                        // The site picker is hidden for resource strings, and the UI cultures
                        // listed do not depend on the site.
                        LoadCultures(siteName);
                        break;
                }
            }
        }


        /// <summary>
        /// Loads document types of the given site to combo.
        /// </summary>
        /// <param name="siteName">Site name</param>
        public void LoadDocTypes(string siteName)
        {
            // Remembered so that a reload caused by the checkbox or a site change keeps the same
            // class selected while it is still listed.
            string savedSelection = null;
            if (drpDetailedType.SelectedItem != null)
            {
                savedSelection = ((ListItem)drpDetailedType.SelectedItem).Value;
            }
            drpDetailedType.Items.Clear();

            if (string.IsNullOrEmpty(siteName))
            {
                // Placeholder entries carry an empty value, which SaveSettings refuses.
                drpDetailedType.Items.Add(new ListItem("(select site first)", ""));
                drpDetailedType.SelectedIndex = 0;
                return;
            }

            var si = SiteInfoProvider.GetSiteInfo(siteName);
            if (si == null)
            {
                // On an unknown site the detailed list is left empty.
                MessageBox.Show("Site '" + siteName + "' not found.", MainForm.Text);
                return;
            }

            // Limits the list to document types assigned to the site. For SiteID 5 the subquery
            // reads SELECT ClassID FROM CMS_ClassSite WHERE SiteID = 5. With the checkbox checked,
            // the clause is prefixed with ClassIsProduct = 1 AND.
            string where = "ClassIsDocumentType = 1 AND ClassID IN (SELECT ClassID FROM CMS_ClassSite WHERE SiteID = " + si.SiteID + ")";
            if (chkShowAll.Checked)
            {
                where = "ClassIsProduct = 1 AND " + where;
            }
            DataSet ds = DataClassInfoProvider.GetClasses("ClassName, ClassDisplayName", where, "ClassDisplayName", 0);

            if (!DataHelper.DataSourceIsEmpty(ds))
            {
                // Add all available classes
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string className = ValidationHelper.GetString(dr["ClassName"], "");
                    string classDisplayName = ValidationHelper.GetString(dr["ClassDisplayName"], "");

                    ListItem li = new ListItem(classDisplayName, className);

                    drpDetailedType.Items.Add(li);

                    if (className == savedSelection)
                    {
                        drpDetailedType.SelectedItem = li;
                    }
                }

                // Select first available class
                if (drpDetailedType.SelectedIndex < 0)
                {
                    // Falls back to the first entry when the saved class is not in the new list;
                    // drpDetailedType is sorted, so this is the first by display name.
                    drpDetailedType.SelectedIndex = 0;
                }
            }
            else
            {
                drpDetailedType.Items.Add(new ListItem("(no document types available)", ""));
                drpDetailedType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Fills the detailed list with custom tables and keeps the previous choice when it is
        /// still present. An empty site name, from the global entry, leaves siteID at 0, and the
        /// tables are loaded through the overload that takes no site.
        /// </summary>
        public void LoadCustomTables(string siteName)
        {
            string savedSelection = null;
            if (drpDetailedType.SelectedItem != null)
            {
                savedSelection = ((ListItem)drpDetailedType.SelectedItem).Value;
            }
            drpDetailedType.Items.Clear();

            int siteID = 0;
            if (!string.IsNullOrEmpty(siteName))
            {
                var si = SiteInfoProvider.GetSiteInfo(siteName);
                if (si == null)
                {
                    MessageBox.Show("Site '" + siteName + "' not found.", MainForm.Text);
                    return;
                }
                siteID = si.SiteID;
            }

            DataSet ds = null;

            // Load all custom tables
            if (siteID > 0)
            {
                ds = DataClassInfoProvider.GetCustomTableClasses(siteID);
            }
            else
            {
                ds = DataClassInfoProvider.GetCustomTableClasses();
            }

            if (!DataHelper.DataSourceIsEmpty(ds))
            {
                // Add all available classes
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string className = ValidationHelper.GetString(dr["ClassName"], "");
                    string classDisplayName = ValidationHelper.GetString(dr["ClassDisplayName"], "");

                    ListItem li = new ListItem(classDisplayName, className);

                    drpDetailedType.Items.Add(li);

                    if (className == savedSelection)
                    {
                        drpDetailedType.SelectedItem = li;
                    }
                }

                // Select first available class
                if (drpDetailedType.SelectedIndex < 0)
                {
                    drpDetailedType.SelectedIndex = 0;
                }
            }
            else
            {
                drpDetailedType.Items.Add(new ListItem("(no custom tables available)", ""));
                drpDetailedType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Fills the detailed list with UI cultures. The site name is only checked to exist; the
        /// same cultures are loaded for any site.
        /// </summary>
        public void LoadCultures(string siteName)
        {
            string savedSelection = null;
            if (drpDetailedType.SelectedItem != null)
            {
                savedSelection = ((ListItem)drpDetailedType.SelectedItem).Value;
            }
            drpDetailedType.Items.Clear();

            if (!string.IsNullOrEmpty(siteName))
            {
                var si = SiteInfoProvider.GetSiteInfo(siteName);
                if (si == null)
                {
                    MessageBox.Show("Site '" + siteName + "' not found.", MainForm.Text);
                    return;
                }
            }

            DataSet ds = UICultureInfoProvider.GetAllUICultures();

            if (!DataHelper.DataSourceIsEmpty(ds))
            {
                // Add all available UI cultures
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string cultureCode = ValidationHelper.GetString(dr["UICultureCode"], "");
                    string cultureName = ValidationHelper.GetString(dr["UICultureName"], "");

                    ListItem li = new ListItem(cultureName, cultureCode);

                    drpDetailedType.Items.Add(li);

                    // With nothing selected before, en-us in any letter case becomes the default;
                    // otherwise the previous culture is kept if it is present.
                    if (savedSelection == null)
                    {
                        if (cultureCode.Equals("en-us", StringComparison.InvariantCultureIgnoreCase))
                        {
                            drpDetailedType.SelectedItem = li;
                        }
                    }
                    else if (cultureCode == savedSelection)
                    {
                        drpDetailedType.SelectedItem = li;
                    }
                }

                // Select first available UI culture
                if (drpDetailedType.SelectedIndex < 0)
                {
                    // If neither matched, the first culture by name is used.
                    drpDetailedType.SelectedIndex = 0;
                }
            }
            else
            {
                drpDetailedType.Items.Add(new ListItem("(no UI cultures available)", ""));
                drpDetailedType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Fills the detailed list with object types, taken from the short or the full list
        /// depending on the checkbox and shown under localized names.
        /// </summary>
        public void LoadObjects(string siteName)
        {
            string savedSelection = null;
            if (drpDetailedType.SelectedItem != null)
            {
                savedSelection = ((ListItem)drpDetailedType.SelectedItem).Value;
            }
            drpDetailedType.Items.Clear();

            var list = new SortedDictionary<string, string>();
            string[] arrObjTypes = null;

            if (chkShowAll.Checked)
            {
                arrObjTypes = ObjectTypes;
            }
            else
            {
                arrObjTypes = SimpleObjectTypes;
            }

            foreach (string ot in arrObjTypes)
            {
                // The key is the localized string for the type: for example, cms.user looks up
                // ObjectTasks.cms_user. Types that resolve to the same text overwrite each other,
                // and the later one is kept.
                list[ResHelper.GetString("ObjectTasks." + ot.Replace(".", "_").Replace("#", "_"))] = ot;
            }

            // Add all available classes
            foreach (KeyValuePair<string, string> item in list)
            {
                // The item text is the localized name (Key) and its value is the object type
                // (Value).
                string className = item.Value;
                string classDisplayName = item.Key;

                ListItem li = new ListItem(classDisplayName, className);

                drpDetailedType.Items.Add(li);

                if (className == savedSelection)
                {
                    drpDetailedType.SelectedItem = li;
                }
            }

            // Select first available class
            if (drpDetailedType.SelectedIndex < 0)
            {
                // Both lists are non-empty, so an item always exists at index 0.
                drpDetailedType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Loads the step.
        /// </summary>
        public override bool LoadStep()
        {
            // Clears and refills the data-type combo on every load and selects its first item. The
            // values are the lowercased enum names, for example customtableitems.
            ToolkitFormHelper.FillCombo(
                drpType, 
                new [,] 
                {
                    { "Custom table items", TargetTypeEnum.CustomTableItems.ToString().ToLower() },
                    { "Objects", TargetTypeEnum.Objects.ToString().ToLower() },
                    { "Documents", TargetTypeEnum.Documents.ToString().ToLower() },
                    { "Resource strings", TargetTypeEnum.ResourceStrings.ToString().ToLower() }
                }, true);
            
            // Called directly so the site and detailed lists are built for the selected type
            // before any profile values are restored.
            drpType_SelectedIndexChanged(null, null);

            if (LoadFromProfile)
            {
                // Cleared at once so the profile is applied on only one load; later loads start
                // from the defaults above.
                LoadFromProfile = false;

                // Order matters here. Selecting the type reloads the sites, and selecting the site
                // reloads the detailed list; only after that can the class be found.
                ToolkitFormHelper.SelectValue(drpType, Import.TargetObjectType.ToString().ToLower());

                // Set site
                if (!string.IsNullOrEmpty(Import.TargetSiteName))
                {
                    ToolkitFormHelper.SelectValue(drpSites, Import.TargetSiteName);
                }

                // Set object type, show all object types if it is not among the simple ones
                if (!string.IsNullOrEmpty(Import.TargetClassName) && !ToolkitFormHelper.SelectValue(drpDetailedType, Import.TargetClassName))
                {
                    // Checking the box reruns the site handler with the full list, and the saved
                    // type is then looked up again.
                    chkShowAll.Checked = true;
                    ToolkitFormHelper.SelectValue(drpDetailedType, Import.TargetClassName);
                }

                if (Import.TargetObjectType == TargetTypeEnum.Documents)
                {
                    // For documents the checkbox is set last. If its value changes, the document
                    // types are reloaded with the product filter, and the class just selected
                    // stays selected if it still appears.
                    chkShowAll.Checked = Import.ImportAsProducts;
                }
            }
            return true;
        }


        /// <summary>
        /// Saves the step settings.
        /// </summary>
        public override bool SaveSettings()
        {
            // Check if object type is selected
            string objType = ((ListItem)drpDetailedType.SelectedItem).Value;
            // Placeholder entries carry empty values, so an empty detailed value means nothing
            // usable was chosen and the method returns false.
            if (string.IsNullOrEmpty(objType))
            {
                MessageBox.Show("You need to select the object type to import.", MainForm.Text);
                return false;
            }

            Import.TargetObjectType = ImportToolkitHelper.GetTargetType(((ListItem)drpType.SelectedItem).Value);
            // An empty site name here means the global entry.
            Import.TargetSiteName = ((ListItem)drpSites.SelectedItem).Value;
            Import.TargetClassName = objType;

            // The checkbox means import-as-products only for documents; for other types
            // ImportAsProducts is left unchanged.
            if (Import.TargetObjectType == TargetTypeEnum.Documents)
                Import.ImportAsProducts = chkShowAll.Checked;

            return true;
        }

        /// <summary>
        /// Both meanings of the checkbox change the detailed list, so the site handler reloads it.
        /// </summary>
        private void chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            drpSites_SelectedIndexChanged(sender, e);
        }


        #region "Designer"

        private IContainer components;
        private Label lblObjectType;
        private ComboBox drpType;
        private ComboBox drpDetailedType;
        private ComboBox drpSites;
        private Label label1;
        private Panel pnlSite;
        private Panel panel1;
        private Label label2;
        private Panel panel2;
        private CheckBox chkShowAll;


        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer-built layout. Three panels dock to the top: panel2 with the data type, added
        /// last, sits on top, followed by the site panel and then the detailed-type panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblObjectType = new System.Windows.Forms.Label();
            this.drpType = new System.Windows.Forms.ComboBox();
            this.drpDetailedType = new System.Windows.Forms.ComboBox();
            this.drpSites = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSite = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlSite.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblObjectType.Location = new System.Drawing.Point(10, 10);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size(130, 13);
            this.lblObjectType.TabIndex = 0;
            this.lblObjectType.Text = "Select data type to import:";
            // 
            // drpType
            // 
            this.drpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpType.FormattingEnabled = true;
            this.drpType.Location = new System.Drawing.Point(13, 26);
            this.drpType.Name = "drpType";
            this.drpType.Size = new System.Drawing.Size(224, 21);
            this.drpType.TabIndex = 1;
            this.drpType.SelectedIndexChanged += new System.EventHandler(this.drpType_SelectedIndexChanged);
            // 
            // drpDetailedType
            // 
            this.drpDetailedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpDetailedType.FormattingEnabled = true;
            this.drpDetailedType.Location = new System.Drawing.Point(13, 26);
            this.drpDetailedType.Name = "drpDetailedType";
            this.drpDetailedType.Size = new System.Drawing.Size(224, 21);
            this.drpDetailedType.Sorted = true;
            this.drpDetailedType.TabIndex = 2;
            // 
            // drpSites
            // 
            this.drpSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSites.FormattingEnabled = true;
            this.drpSites.Location = new System.Drawing.Point(13, 26);
            this.drpSites.Name = "drpSites";
            this.drpSites.Size = new System.Drawing.Size(224, 21);
            this.drpSites.Sorted = true;
            this.drpSites.TabIndex = 3;
            this.drpSites.SelectedIndexChanged += new System.EventHandler(this.drpSites_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Import data to site:";
            // 
            // pnlSite
            // 
            this.pnlSite.Controls.Add(this.label1);
            this.pnlSite.Controls.Add(this.drpSites);
            this.pnlSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSite.Location = new System.Drawing.Point(0, 60);
            this.pnlSite.Name = "pnlSite";
            this.pnlSite.Padding = new System.Windows.Forms.Padding(10);
            this.pnlSite.Size = new System.Drawing.Size(680, 59);
            this.pnlSite.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkShowAll);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.drpDetailedType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 119);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(680, 60);
            this.panel1.TabIndex = 6;
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Location = new System.Drawing.Point(244, 30);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(148, 17);
            this.chkShowAll.TabIndex = 8;
            this.chkShowAll.Text = "Show all available objects";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Import as:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.drpType);
            this.panel2.Controls.Add(this.lblObjectType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(680, 60);
            this.panel2.TabIndex = 7;
            // 
            // StepObjectType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlSite);
            this.Controls.Add(this.panel2);
            this.Name = "StepObjectType";
            this.Size = new System.Drawing.Size(680, 310);
            this.pnlSite.ResumeLayout(false);
            this.pnlSite.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
