-- Stand-in for the CMS's database: the tables that the import toolkit reads and writes, with sample data.
-- Loaded by stubs/start-cms; drops and re-creates the database `cms` and its user cms/cms.
DROP DATABASE IF EXISTS cms;
CREATE DATABASE cms CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'cms'@'localhost' IDENTIFIED BY 'cms';
GRANT ALL PRIVILEGES ON cms.* TO 'cms'@'localhost';
-- Source databases to import from: any database whose name begins with "import".
GRANT ALL PRIVILEGES ON `import%`.* TO 'cms'@'localhost';
USE cms;

CREATE TABLE CMS_Site (SiteID INT AUTO_INCREMENT PRIMARY KEY, SiteName VARCHAR(100) NOT NULL, SiteDisplayName VARCHAR(200) NOT NULL);
INSERT INTO CMS_Site (SiteID, SiteName, SiteDisplayName) VALUES (1, 'CorporateSite', 'Corporate Site'), (2, 'EShop', 'E-Shop');

CREATE TABLE CMS_Class (ClassID INT AUTO_INCREMENT PRIMARY KEY, ClassName VARCHAR(100) NOT NULL, ClassDisplayName VARCHAR(200) NOT NULL,
  ClassTableName VARCHAR(100), ClassIsDocumentType TINYINT NOT NULL DEFAULT 0, ClassIsProduct TINYINT NOT NULL DEFAULT 0,
  ClassIsCustomTable TINYINT NOT NULL DEFAULT 0);
INSERT INTO CMS_Class (ClassID, ClassName, ClassDisplayName, ClassTableName, ClassIsDocumentType, ClassIsProduct, ClassIsCustomTable) VALUES
  (1, 'cms.article', 'Article', 'CONTENT_Article', 1, 0, 0),
  (2, 'cms.product', 'Product', 'CONTENT_Product', 1, 1, 0),
  (3, 'customtable.contact', 'Contact', 'customtable_Contact', 0, 0, 1),
  (4, 'ecommerce.sku', 'SKU', 'COM_SKU', 0, 0, 0),
  (5, 'cms.resourcestring', 'Resource string', 'CMS_ResourceString', 0, 0, 0),
  (6, 'cms.role', 'Role', 'CMS_Role', 0, 0, 0),
  (7, 'cms.user', 'User', 'CMS_User', 0, 0, 0),
  (8, 'ecommerce.manufacturer', 'Manufacturer', 'COM_Manufacturer', 0, 0, 0);

CREATE TABLE CMS_ClassSite (ClassID INT NOT NULL, SiteID INT NOT NULL, PRIMARY KEY (ClassID, SiteID));
INSERT INTO CMS_ClassSite (ClassID, SiteID) VALUES (1, 1), (1, 2), (2, 2), (3, 1);

CREATE TABLE CMS_UICulture (UICultureID INT AUTO_INCREMENT PRIMARY KEY, UICultureCode VARCHAR(50) NOT NULL, UICultureName VARCHAR(200) NOT NULL);
INSERT INTO CMS_UICulture (UICultureCode, UICultureName) VALUES ('en-us', 'English'), ('cs-cz', 'Czech');

CREATE TABLE CMS_ResourceString (StringID INT AUTO_INCREMENT PRIMARY KEY, StringKey VARCHAR(200) NOT NULL,
  StringCultureCode VARCHAR(50) NOT NULL, StringText TEXT);
INSERT INTO CMS_ResourceString (StringKey, StringCultureCode, StringText) VALUES
  ('ObjectTasks.cms_role', 'en-us', 'Role'), ('ObjectTasks.cms_role', 'cs-cz', 'Role (cs)'),
  ('ObjectTasks.cms_user', 'en-us', 'User'),
  ('ObjectTasks.ecommerce_sku', 'en-us', 'Product (SKU)'),
  ('ObjectTasks.ecommerce_manufacturer', 'en-us', 'Manufacturer'),
  ('ObjectTasks.ecommerce_supplier', 'en-us', 'Supplier'), ('ObjectTasks.ecommerce_department', 'en-us', 'Department'),
  ('ObjectTasks.ecommerce_customer', 'en-us', 'Customer'), ('ObjectTasks.cms_cssstylesheet', 'en-us', 'CSS stylesheet'),
  ('ObjectTasks.cms_licensekey', 'en-us', 'License key'),
  ('ObjectTasks.newsletter_newsletter', 'en-us', 'Newsletter');

CREATE TABLE CONTENT_Article (ArticleID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, ArticleName VARCHAR(200), ArticleText TEXT);
CREATE TABLE CONTENT_Product (ProductID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, ProductName VARCHAR(200), SKUID INT);
CREATE TABLE customtable_Contact (ItemID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, ContactName VARCHAR(200), ContactEmail VARCHAR(200));
CREATE TABLE COM_SKU (SKUID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, SKUName VARCHAR(200), SKUPrice DECIMAL(10,2));
CREATE TABLE CMS_Role (RoleID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, RoleName VARCHAR(100), RoleDisplayName VARCHAR(200));
CREATE TABLE CMS_User (UserID INT AUTO_INCREMENT PRIMARY KEY, UserName VARCHAR(100), FirstName VARCHAR(100), LastName VARCHAR(100), Email VARCHAR(200));
CREATE TABLE COM_Manufacturer (ManufacturerID INT AUTO_INCREMENT PRIMARY KEY, SiteID INT NOT NULL, ManufacturerDisplayName VARCHAR(200));
INSERT INTO CMS_Role (SiteID, RoleName, RoleDisplayName) VALUES (1, 'Editors', 'Editors');
INSERT INTO CMS_User (UserName, FirstName, LastName) VALUES ('administrator', 'Global', 'Administrator');
