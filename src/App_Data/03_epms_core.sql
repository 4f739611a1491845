-- PelriBex: the core EPMS_ tables of the data layer ElneraComponent (customers, suppliers, exhibitions,
-- assets, announcements, the approval chain, dropdown lists, downloads, calendar) and the two views
-- EPMS_User and EPMS_Depart over X_User and X_Dept.
-- MariaDB, utf8mb4, InnoDB. Load after 01_x_tables.sql (the views read X_User and X_Dept).
-- Re-runnable: tables are created when missing, views replaced. No seed rows.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- customers

CREATE TABLE IF NOT EXISTS `EPMS_Customer` (
  `Customer_ID`          INT NOT NULL AUTO_INCREMENT,
  `Customer_Code`        VARCHAR(50)  NULL,
  `Customer_Name`        VARCHAR(200) NULL,
  `Customer_ShortName`   VARCHAR(100) NULL,
  `Customer_Category`    INT NULL,          -- EPMS_DropdownList.List_ID of list Customer_Category
  `Customer_Valuation`   INT NULL,          -- 0..3
  `Customer_Credit`      INT NULL,          -- 0..3
  `Customer_Source`      INT NULL,          -- EPMS_DropdownList.List_ID of list Customers_Source
  `Customer_Industry`    INT NULL,          -- EPMS_DropdownList.List_ID of list Customers_Industry
  `Staff_size`           INT NULL,          -- 0..5
  `Keyword`              VARCHAR(200) NULL,
  `Company_Profile`      TEXT NULL,
  `Customer_PhoneNumber` VARCHAR(50)  NULL,
  `Customer_FaxNumber`   VARCHAR(50)  NULL,
  `Company_Website`      VARCHAR(200) NULL,
  `Customer_Email`       VARCHAR(100) NULL,
  `Zip_code`             VARCHAR(20)  NULL,
  `Company_Address`      VARCHAR(255) NULL,
  `Customer_Note`        TEXT NULL,
  `User_LoginName`       VARCHAR(50)  NULL, -- the person in charge (X_User.Name)
  PRIMARY KEY (`Customer_ID`),
  KEY `IX_EPMS_Customer_Code` (`Customer_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `EPMS_Contact` (
  `Contact_ID`              INT NOT NULL AUTO_INCREMENT,
  `Customer_Code`           VARCHAR(50)  NULL,
  `Contact_Code`            VARCHAR(50)  NULL,
  `Contact_Name`            VARCHAR(100) NULL,
  `Contact_Sex`             VARCHAR(10)  NULL,
  `Contact_Classify`        INT NOT NULL DEFAULT 0,
  `Contact_Charged`         VARCHAR(255) NULL,
  `Contact_Appellation`     VARCHAR(50)  NULL,
  `Contact_Category`        INT NOT NULL DEFAULT 0,
  `Contact_department`      VARCHAR(100) NULL,
  `Contact_Job`             VARCHAR(100) NULL,
  `Contact_CallNumber`      VARCHAR(50)  NULL,
  `Contact_Email`           VARCHAR(100) NULL,
  `Contact_Telephone`       VARCHAR(50)  NULL,
  `Contact_MSN`             VARCHAR(100) NULL,
  `Contact_QQ`              VARCHAR(50)  NULL,
  `Contact_Skype`           VARCHAR(100) NULL,
  `Contact_WangWang`        VARCHAR(100) NULL,
  `Contact_FamilyPhoneCall` VARCHAR(50)  NULL,
  `Contact_FaxNumber`       VARCHAR(50)  NULL,
  `Zip_code`                VARCHAR(20)  NULL,
  `Contact_Address`         VARCHAR(255) NULL,
  `Contact_Note`            TEXT NULL,
  PRIMARY KEY (`Contact_ID`),
  KEY `IX_EPMS_Contact_Code` (`Contact_Code`),
  KEY `IX_EPMS_Contact_Customer` (`Customer_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- suppliers

CREATE TABLE IF NOT EXISTS `EPMS_Supplier` (
  `Supplier_ID`          INT NOT NULL AUTO_INCREMENT,
  `Supplier_Code`        VARCHAR(50)  NULL,
  `Supplier_Name`        VARCHAR(200) NULL,
  `Supplier_ShortName`   VARCHAR(100) NULL,
  `Supplier_Credit`      INT NOT NULL DEFAULT 0,  -- 0 none, 1..4
  `Supplier_Industry`    INT NULL,                -- EPMS_DropdownList.List_ID of list Customers_Industry
  `Staff_size`           INT NOT NULL DEFAULT 0,  -- 0..5
  `Keyword`              VARCHAR(200) NULL,
  `Company_Profile`      TEXT NULL,
  `Supplier_PhoneNumber` VARCHAR(50)  NULL,
  `Supplier_FaxNumber`   VARCHAR(50)  NULL,
  `Company_Website`      VARCHAR(200) NULL,
  `Supplier_Email`       VARCHAR(100) NULL,
  `Zip_code`             VARCHAR(20)  NULL,
  `Supplier_Province`    VARCHAR(50)  NULL,
  `Supplier_City`        VARCHAR(50)  NULL,
  `Supplier_City1`       VARCHAR(50)  NULL,
  `Company_Address`      VARCHAR(255) NULL,
  `Supplier_Note`        TEXT NULL,
  `User_LoginName`       VARCHAR(50)  NULL,
  `Created_Date`         DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `Modified_Date`        DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  PRIMARY KEY (`Supplier_ID`),
  KEY `IX_EPMS_Supplier_Code` (`Supplier_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `EPMS_SupplierContact` (
  `SupplierContact_ID`              INT NOT NULL AUTO_INCREMENT,
  `Supplier_Code`                   VARCHAR(50)  NULL,
  `SupplierContact_Code`            VARCHAR(50)  NULL,
  `SupplierContact_Name`            VARCHAR(100) NULL,
  `SupplierContact_Sex`             VARCHAR(10)  NULL,
  `SupplierContact_Classify`        INT NOT NULL DEFAULT 0,
  `SupplierContact_Charged`         VARCHAR(255) NULL,
  `SupplierContact_Appellation`     VARCHAR(50)  NULL,
  `SupplierContact_Category`        INT NOT NULL DEFAULT 0,
  `SupplierContact_department`      VARCHAR(100) NULL,
  `SupplierContact_Job`             VARCHAR(100) NULL,
  `SupplierContact_CallNumber`      VARCHAR(50)  NULL,
  `SupplierContact_Email`           VARCHAR(100) NULL,
  `SupplierContact_Telephone`       VARCHAR(50)  NULL,
  `SupplierContact_MSN`             VARCHAR(100) NULL,
  `SupplierContact_QQ`              VARCHAR(50)  NULL,
  `SupplierContact_Skype`           VARCHAR(100) NULL,
  `SupplierContact_WangWang`        VARCHAR(100) NULL,
  `SupplierContact_FamilyPhoneCall` VARCHAR(50)  NULL,
  `SupplierContact_FaxNumber`       VARCHAR(50)  NULL,
  `Zip_code`                        VARCHAR(20)  NULL,
  `SupplierContact_Address`         VARCHAR(255) NULL,
  `SupplierContact_Note`            TEXT NULL,
  PRIMARY KEY (`SupplierContact_ID`),
  KEY `IX_EPMS_SupplierContact_Code` (`SupplierContact_Code`),
  KEY `IX_EPMS_SupplierContact_Supplier` (`Supplier_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- exhibitions

CREATE TABLE IF NOT EXISTS `EPMS_ExHall` (
  `ExHall_ID`           INT NOT NULL AUTO_INCREMENT,
  `ExHall_Name`         VARCHAR(200) NULL,
  `ExHall_Introduction` TEXT NULL,
  `ExHall_Scale`        VARCHAR(255) NULL,
  `ExHall_Conference`   VARCHAR(255) NULL,
  `ExHall_Technology`   VARCHAR(255) NULL,
  `ExHall_Phone`        VARCHAR(50)  NULL,
  `ExHall_MobilePhone`  VARCHAR(50)  NULL,
  `ExHall_Fax`          VARCHAR(50)  NULL,
  `ExHall_Address`      VARCHAR(255) NULL,
  `ExHall_Zip`          INT NULL,
  `User_LoginName`      VARCHAR(50)  NULL,
  `ExHall_Email`        VARCHAR(100) NULL,
  `ExHall_Url`          VARCHAR(200) NULL,
  PRIMARY KEY (`ExHall_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `EPMS_Exhibition` (
  `Ex_ID`                INT NOT NULL AUTO_INCREMENT,
  `Ex_Name`              VARCHAR(200) NULL,
  `ExHall_ID`            INT NOT NULL DEFAULT 0,
  `Ex_startingStartDate` DATETIME NULL,   -- set-up (布展) from
  `Ex_startingEndDate`   DATETIME NULL,   -- set-up to
  `Ex_StartDate`         DATETIME NULL,   -- opening from
  `Ex_EndDate`           DATETIME NULL,   -- opening to
  `Ex_endingStartDate`   DATETIME NULL,   -- dismantling (撤展) from
  `Ex_endingEndDate`     DATETIME NULL,   -- dismantling to
  `Ex_Organizer`         VARCHAR(255) NULL,
  `Ex_Sponsors`          VARCHAR(255) NULL,
  `Ex_Sector`            VARCHAR(255) NULL,
  `EX_Industry`          VARCHAR(255) NULL,
  `Ex_Region`            VARCHAR(255) NULL,
  `Ex_Cycle`             INT NOT NULL DEFAULT 0,
  `Ex_CycleNote`         VARCHAR(255) NULL,
  `Ex_Description`       TEXT NULL,
  `Ex_Range`             TEXT NULL,
  `Ex_Cost`              VARCHAR(255) NULL,
  `Ex_Advertising`       TEXT NULL,
  `Ex_Scale`             VARCHAR(255) NULL,
  `Ex_Note`              TEXT NULL,
  `Ex_Contact`           VARCHAR(255) NULL,
  PRIMARY KEY (`Ex_ID`),
  KEY `IX_EPMS_Exhibition_Hall` (`ExHall_ID`),
  KEY `IX_EPMS_Exhibition_Name` (`Ex_Name`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- assets

CREATE TABLE IF NOT EXISTS `EPMS_Assets` (
  `Assets_ID`             INT NOT NULL AUTO_INCREMENT,
  `Assets_Name`           VARCHAR(200) NULL,
  `Assets_Code`           VARCHAR(50)  NULL,
  `Assets_Note`           TEXT NULL,
  `Assets_ServiceLife`    VARCHAR(20)  NULL,
  `Assets_PurchasingDate` DATETIME NULL,
  `Assets_UseDate`        DATETIME NULL,
  PRIMARY KEY (`Assets_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `EPMS_AssetsDetail` (
  `AssetsDetail_ID`        INT NOT NULL AUTO_INCREMENT,
  `Assets_ID`              INT NOT NULL,
  `Login_Name`             VARCHAR(50) NULL,   -- the user (X_User.Name) who used the asset
  `AssetsDetail_BeginDate` DATETIME NULL,
  `AssetsDetail_EndDate`   DATETIME NULL,
  `AssetsDetail_Note`      TEXT NULL,
  PRIMARY KEY (`AssetsDetail_ID`),
  KEY `IX_EPMS_AssetsDetail_Assets` (`Assets_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- announcements

CREATE TABLE IF NOT EXISTS `EPMS_Announcement` (
  `Announcement_ID`         INT NOT NULL AUTO_INCREMENT,
  `Announcement_Title`      VARCHAR(255) NULL,
  `Announcement_Content`    TEXT NULL,
  `Announcement_CreateDate` DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `Announcement_Public`     VARCHAR(20)  NULL,   -- "Public" or NULL
  `Announcement_Department` VARCHAR(1000) NULL,  -- "id,id," of X_Dept
  `Announcement_Role`       VARCHAR(1000) NULL,  -- "id,id," of X_Role
  `Announcement_User`       VARCHAR(1000) NULL,  -- "id,id," of X_User
  `X_User`                  INT NOT NULL DEFAULT 0, -- the author (X_User.Id)
  PRIMARY KEY (`Announcement_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- approval chain

-- The steps whose Approve_Parent is a code follow the step(s) with that Approve_Code; the chain starts
-- under the code "1".
CREATE TABLE IF NOT EXISTS `EPMS_Approve` (
  `Approve_ID`      INT NOT NULL AUTO_INCREMENT,
  `Approve_Code`    VARCHAR(50) NULL,
  `Approve_Parent`  VARCHAR(50) NULL,
  `Approve_Examine` VARCHAR(10) NULL,
  `Login_Name`      VARCHAR(50) NULL,   -- X_User.Name
  PRIMARY KEY (`Approve_ID`),
  KEY `IX_EPMS_Approve_Code` (`Approve_Code`),
  KEY `IX_EPMS_Approve_Parent` (`Approve_Parent`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- dropdown lists

-- List_Target names the list: Project_Status, Project_Stage, Project_PresalesStage, Customer_Category,
-- Customers_Source, Customers_Industry, Activity, or the ListHeader_ID of an activity field.
CREATE TABLE IF NOT EXISTS `EPMS_DropdownList` (
  `List_ID`     INT NOT NULL AUTO_INCREMENT,
  `List_Name`   VARCHAR(200) NULL,
  `List_Target` VARCHAR(50)  NULL,
  PRIMARY KEY (`List_ID`),
  KEY `IX_EPMS_DropdownList_Target` (`List_Target`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A field of an activity; ListHeader_Target is the activity's List_ID.
CREATE TABLE IF NOT EXISTS `EPMS_DropdownListHeader` (
  `ListHeader_ID`     INT NOT NULL AUTO_INCREMENT,
  `ListHeader_Name`   VARCHAR(200) NULL,
  `ListHeader_Target` VARCHAR(50)  NULL,
  PRIMARY KEY (`ListHeader_ID`),
  KEY `IX_EPMS_DropdownListHeader_Target` (`ListHeader_Target`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- downloads

-- An uploaded file: Download_FilePath is a virtual path (~/Uploading/<code><ext>).
CREATE TABLE IF NOT EXISTS `EPMS_Download` (
  `Download_ID`       INT NOT NULL AUTO_INCREMENT,
  `Download_Code`     VARCHAR(50)  NULL,
  `Download_FileName` VARCHAR(255) NULL,
  `Download_FilePath` VARCHAR(500) NULL,
  PRIMARY KEY (`Download_ID`),
  KEY `IX_EPMS_Download_Code` (`Download_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- calendar

CREATE TABLE IF NOT EXISTS `EPMS_Calendar` (
  `Calendar_ID`        INT NOT NULL AUTO_INCREMENT,
  `Calendar_Title`     VARCHAR(255) NULL,
  `Calendar_StartDate` DATETIME NULL,
  `Calendar_EndDate`   DATETIME NULL,
  `Calendar_Note`      TEXT NULL,
  `Login_Name`         VARCHAR(50) NULL,
  PRIMARY KEY (`Calendar_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- views over the administration tables

-- One user list serves login and the business pages' user pickers.
CREATE OR REPLACE VIEW `EPMS_User` AS
  SELECT `Id` AS `User_ID`, `Name` AS `Login_Name`, `RealName` AS `Chs_Name`, `DeptId` AS `Depart_ID`
  FROM `X_User`;

CREATE OR REPLACE VIEW `EPMS_Depart` AS
  SELECT `Id` AS `Depart_ID`, `Name` AS `Depart_Name`
  FROM `X_Dept`;
