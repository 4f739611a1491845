-- PelriBex: the project tables of the data layer ElneraComponent (ProjectDA, QuoteDA, ARDA,
-- ProjectAfterSalesDA): projects and, per project, requirements, solutions, quotes with their lines,
-- competitors, outsourcing and transport contracts with their lines, AR plans, payments and invoices,
-- complaints, summaries and to-dos.
-- MariaDB, utf8mb4, InnoDB. Load after 03_epms_core.sql (no foreign keys are declared, so the order
-- does not matter to the server). Re-runnable: tables are created when missing. No seed rows.
--
-- Column names are those of the entity properties, spelling and case included (Project_ID in some
-- tables, Project_Id in others; Contrant_ID [sic] in EPMS_ARPlan and EPMS_ARInvoice; Complain_level;
-- Transportation_Desparture [sic]).
-- Children reach their parent through Project_ID / Project_Id, or by code: EPMS_QuoteLine.Quote_Code,
-- EPMS_OutsourcingDetail.Outsourcing_Code, EPMS_TransportationDetail.Transportation_Code.
-- Download_Code refers to EPMS_Download.Download_Code; Customer_Code to EPMS_Customer.Customer_Code.
-- Money is DECIMAL(18,2).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- projects

-- Project_Status / Project_Stage / Project_PresalesStage: List_ID of the EPMS_DropdownList lists of
-- the same name (CustomerDetail reads Project_Stage 0..3: tracking, signed, accepted, closed).
-- Exhibition_Name: the text of ProjectEdit's exhibition field.
CREATE TABLE IF NOT EXISTS `EPMS_Project` (
  `Project_ID`                  INT NOT NULL AUTO_INCREMENT,
  `Project_Name`                VARCHAR(200) NULL,
  `Customer_Code`               VARCHAR(50)  NULL,
  `Project_Date`                DATETIME NULL,
  `Project_StartDate`           DATETIME NULL,
  `Project_EndDate`             DATETIME NULL,
  `Project_EstimatedSignDate`   DATETIME NULL,
  `Project_EstimatedSignAmount` DECIMAL(18,2) NULL,
  `Project_Status`              INT NOT NULL DEFAULT 0,
  `Project_Stage`               INT NOT NULL DEFAULT 0,
  `Project_PresalesStage`       INT NOT NULL DEFAULT 0,
  `Project_Possibility`         INT NOT NULL DEFAULT 0,
  `Exhibition_Name`             VARCHAR(200) NULL,
  `Exhibition_Position`         VARCHAR(200) NULL,
  `Exhibition_Address`          VARCHAR(255) NULL,
  `Project_SalesLoginName`      VARCHAR(50)  NULL,   -- X_User.Name
  `Project_Manager`             VARCHAR(50)  NULL,   -- X_User.Name
  `Project_Note`                TEXT NULL,
  `Project_StageNote`           TEXT NULL,
  `Created_Date`                DATETIME NULL,
  `Modified_Date`               DATETIME NULL,
  PRIMARY KEY (`Project_ID`),
  KEY `IX_EPMS_Project_Customer` (`Customer_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- The nine ProjectRequirement_Subject..AV fields hold the values of the ticked items as
-- "0,3,5," (a trailing comma).
CREATE TABLE IF NOT EXISTS `EPMS_ProjectRequirement` (
  `ProjectRequirement_ID`       INT NOT NULL AUTO_INCREMENT,
  `Project_ID`                  INT NOT NULL DEFAULT 0,
  `ProjectRequirement_Name`     VARCHAR(200) NULL,
  `ProjectRequirement_Note`     TEXT NULL,
  `ProjectRequirement_Subject`  VARCHAR(255) NULL,
  `ProjectRequirement_Style`    VARCHAR(255) NULL,
  `ProjectRequirement_Space`    VARCHAR(255) NULL,
  `ProjectRequirement_Features` VARCHAR(255) NULL,
  `ProjectRequirement_Object`   VARCHAR(255) NULL,
  `ProjectRequirement_Color`    VARCHAR(255) NULL,
  `ProjectRequirement_Lighting` VARCHAR(255) NULL,
  `ProjectRequirement_Material` VARCHAR(255) NULL,
  `ProjectRequirement_AV`       VARCHAR(255) NULL,
  `Download_Code`               VARCHAR(50)  NULL,
  `Created_By`                  VARCHAR(50)  NULL,
  `Created_Date`                DATETIME NULL,
  `Modified_By`                 VARCHAR(50)  NULL,
  `Modified_Date`               DATETIME NULL,
  PRIMARY KEY (`ProjectRequirement_ID`),
  KEY `IX_EPMS_ProjectRequirement_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS `EPMS_ProjectSolutions` (
  `ProjectSolutions_ID`       INT NOT NULL AUTO_INCREMENT,
  `Project_ID`                INT NOT NULL DEFAULT 0,
  `ProjectSolutions_Name`     VARCHAR(200) NULL,
  `ProjectSolutions_Content`  TEXT NULL,
  `ProjectSolutions_Feedback` TEXT NULL,
  `Download_Code`             VARCHAR(50) NULL,
  `Created_By`                VARCHAR(50) NULL,
  `Created_Date`              DATETIME NULL,
  `Modified_By`               VARCHAR(50) NULL,
  `Modified_Date`             DATETIME NULL,
  PRIMARY KEY (`ProjectSolutions_ID`),
  KEY `IX_EPMS_ProjectSolutions_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS `EPMS_ProjectCompetitors` (
  `ProjectCompetitors_ID`              INT NOT NULL AUTO_INCREMENT,
  `Project_ID`                         INT NOT NULL DEFAULT 0,
  `ProjectCompetitors_CompanyName`     VARCHAR(200) NULL,
  `ProjectCompetitors_Amount`          DECIMAL(18,2) NOT NULL DEFAULT 0,
  `ProjectCompetitors_Competitiveness` INT NOT NULL DEFAULT 0,
  `ProjectCompetitors_Advantages`      TEXT NULL,
  `ProjectCompetitors_Inferior`        TEXT NULL,
  `ProjectCompetitors_Content`         TEXT NULL,
  `ProjectCompetitors_Strategy`        TEXT NULL,
  `ProjectCompetitors_Remarks`         TEXT NULL,
  `Created_By`                         VARCHAR(50) NULL,
  `Created_Date`                       DATETIME NULL,
  `Modified_By`                        VARCHAR(50) NULL,
  `Modified_Date`                      DATETIME NULL,
  PRIMARY KEY (`ProjectCompetitors_ID`),
  KEY `IX_EPMS_ProjectCompetitors_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ---------------------------------------------------------------- quotes

-- Quote_Code is typed by the user and is how the pages find a quote (not declared unique: a
-- repeated code must not make the save throw).
CREATE TABLE IF NOT EXISTS `EPMS_QuoteHeader` (
  `Quote_ID`      INT NOT NULL AUTO_INCREMENT,
  `Quote_Code`    VARCHAR(50)  NULL,
  `Quote_Title`   VARCHAR(200) NULL,
  `Project_Id`    INT NOT NULL DEFAULT 0,
  `Customer_Code` VARCHAR(50)  NULL,
  `Contact_Code`  VARCHAR(50)  NULL,
  `Quote_Amount`  DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Quote_toOrder` INT NOT NULL DEFAULT 0,
  `Quote_Note`    TEXT NULL,
  `Created_By`    VARCHAR(50) NULL,
  `Created_Date`  DATETIME NULL,
  `Modified_By`   VARCHAR(50) NULL,
  `Modified_Date` DATETIME NULL,
  PRIMARY KEY (`Quote_ID`),
  KEY `IX_EPMS_QuoteHeader_Code` (`Quote_Code`),
  KEY `IX_EPMS_QuoteHeader_Project` (`Project_Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Lines are kept in sheet order (QuoteLine_ID).
CREATE TABLE IF NOT EXISTS `EPMS_QuoteLine` (
  `QuoteLine_ID`         INT NOT NULL AUTO_INCREMENT,
  `Quote_Code`           VARCHAR(50)  NULL,
  `QuoteCategory_Code1`  VARCHAR(100) NULL,
  `QuoteCategory_Code2`  VARCHAR(100) NULL,
  `QuoteCategory_Code3`  VARCHAR(100) NULL,
  `QuoteLine_Number`     VARCHAR(50)  NULL,
  `Description`          TEXT NULL,
  `Unit`                 VARCHAR(50)  NULL,
  `Quantity`             INT NOT NULL DEFAULT 0,
  `Price`                DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Amount`               DECIMAL(18,2) NOT NULL DEFAULT 0,
  `UnitQuoteforLastYear` DECIMAL(18,2) NOT NULL DEFAULT 0,
  `UnitCost`             DECIMAL(18,2) NOT NULL DEFAULT 0,
  `CostAmount`           DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Margin`               DECIMAL(18,4) NOT NULL DEFAULT 0,
  `Remarks`              TEXT NULL,
  PRIMARY KEY (`QuoteLine_ID`),
  KEY `IX_EPMS_QuoteLine_Code` (`Quote_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ---------------------------------------------------------------- outsourcing and transport

-- Outsourcing_Code: a yyyyMMddHHmmssfff timestamp made by OutsourcingEdit; the pages find a contract by it.
-- Outsourcing_Status: 0 planned, 1 in progress, 2 done. Delivery_Mail: a postcode, as a number.
CREATE TABLE IF NOT EXISTS `EPMS_Outsourcing` (
  `Outsourcing_ID`     INT NOT NULL AUTO_INCREMENT,
  `Outsourcing_Code`   VARCHAR(50)  NULL,
  `Project_ID`         INT NOT NULL DEFAULT 0,
  `Outsourcing_Name`   VARCHAR(200) NULL,
  `Outsourcing_Number` VARCHAR(100) NULL,
  `Delivery_Address`   VARCHAR(255) NULL,
  `Delivery_Date`      DATETIME NULL,
  `Delivery_Mail`      INT NOT NULL DEFAULT 0,
  `Outsourcing_Status` INT NOT NULL DEFAULT 0,
  `Outsourcing_Note`   TEXT NULL,
  `User_LoginName`     VARCHAR(50) NULL,
  `Created_By`         VARCHAR(50) NULL,
  `Created_Date`       DATETIME NULL,
  `Modified_By`        VARCHAR(50) NULL,
  `Modified_Date`      DATETIME NULL,
  PRIMARY KEY (`Outsourcing_ID`),
  KEY `IX_EPMS_Outsourcing_Code` (`Outsourcing_Code`),
  KEY `IX_EPMS_Outsourcing_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Product_Number: the sheet row (1-based). Quote_ID: what OutsourcingEdit writes there (the sheet's row count).
CREATE TABLE IF NOT EXISTS `EPMS_OutsourcingDetail` (
  `OutsourcingDetail_ID` INT NOT NULL AUTO_INCREMENT,
  `Outsourcing_Code`     VARCHAR(50)  NULL,
  `Product_Name`         VARCHAR(200) NULL,
  `Product_Quantity`     INT NOT NULL DEFAULT 0,
  `Product_Cost`         DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Product_Price`        DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Product_Number`       INT NOT NULL DEFAULT 0,
  `Quote_ID`             INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`OutsourcingDetail_ID`),
  KEY `IX_EPMS_OutsourcingDetail_Code` (`Outsourcing_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Transportation_Code: a yyyyMMddHHmmssfff timestamp made by TransportationEdit.
CREATE TABLE IF NOT EXISTS `EPMS_Transportation` (
  `Transportation_ID`            INT NOT NULL AUTO_INCREMENT,
  `Transportation_Code`          VARCHAR(50)  NULL,
  `Project_ID`                   INT NOT NULL DEFAULT 0,
  `Transportation_Name`          VARCHAR(200) NULL,
  `Transportation_Number`        VARCHAR(100) NULL,
  `Transportation_Status`        INT NOT NULL DEFAULT 0,
  `User_LoginName`               VARCHAR(50)  NULL,
  `Transportation_Company`       VARCHAR(200) NULL,
  `Transportation_Linkman`       VARCHAR(100) NULL,
  `Truck_Size`                   INT NOT NULL DEFAULT 0,
  `Transportation_Desparture`    VARCHAR(255) NULL,
  `Transportation_LoadingTime`   DATETIME NULL,
  `Transportation_Destination`   VARCHAR(255) NULL,
  `Transportation_UnloadingTime` DATETIME NULL,
  `Transportation_Note`          TEXT NULL,
  `Created_By`                   VARCHAR(50) NULL,
  `Created_Date`                 DATETIME NULL,
  `Modified_By`                  VARCHAR(50) NULL,
  `Modified_Date`                DATETIME NULL,
  PRIMARY KEY (`Transportation_ID`),
  KEY `IX_EPMS_Transportation_Code` (`Transportation_Code`),
  KEY `IX_EPMS_Transportation_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- TransportationDetail_Item: the sheet row (1-based).
CREATE TABLE IF NOT EXISTS `EPMS_TransportationDetail` (
  `TransportationDetail_ID`        INT NOT NULL AUTO_INCREMENT,
  `Transportation_Code`            VARCHAR(50)  NULL,
  `TransportationDetail_Product`   VARCHAR(200) NULL,
  `TransportationDetail_Quantity`  INT NOT NULL DEFAULT 0,
  `TransportationDetail_Cost`      DECIMAL(18,2) NOT NULL DEFAULT 0,
  `TransportationDetail_Insurance` DECIMAL(18,2) NOT NULL DEFAULT 0,
  `TransportationDetail_Item`      INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`TransportationDetail_ID`),
  KEY `IX_EPMS_TransportationDetail_Code` (`Transportation_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ---------------------------------------------------------------- receivables

-- Contrant_ID [sic]: contract number 0..7 (a fixed list). ARPlan_Number: instalment 0..12.
-- ARPlan_PayOrNot: 1 received, 2 not received, 3 no reminder.
CREATE TABLE IF NOT EXISTS `EPMS_ARPlan` (
  `ARPlan_ID`      INT NOT NULL AUTO_INCREMENT,
  `Project_ID`     INT NOT NULL DEFAULT 0,
  `Contrant_ID`    INT NOT NULL DEFAULT 0,
  `ARPlan_Date`    DATETIME NULL,
  `ARPlan_Number`  INT NOT NULL DEFAULT 0,
  `ARPlan_Amount`  DECIMAL(18,2) NOT NULL DEFAULT 0,
  `ARPlan_PayOrNot` INT NOT NULL DEFAULT 0,
  `ARPlan_Note`    TEXT NULL,
  `User_LoginName` VARCHAR(50) NULL,
  `Created_By`     VARCHAR(50) NULL,
  `Created_Date`   DATETIME NULL,
  `Modified_By`    VARCHAR(50) NULL,
  `Modified_Date`  DATETIME NULL,
  PRIMARY KEY (`ARPlan_ID`),
  KEY `IX_EPMS_ARPlan_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Contract_ID: contract number 0..7. ARPayment_Term 0..7, ARPayment_Class 0..9.
-- ARPayment_InvoicedOrNot: 1 yes, 2 no, 3 no invoice needed.
CREATE TABLE IF NOT EXISTS `EPMS_ARPayment` (
  `ARPayment_ID`            INT NOT NULL AUTO_INCREMENT,
  `Project_ID`              INT NOT NULL DEFAULT 0,
  `Contract_ID`             INT NOT NULL DEFAULT 0,
  `ARPayment_Date`          DATETIME NULL,
  `ARPayment_Number`        INT NOT NULL DEFAULT 0,
  `ARPayment_Amount`        DECIMAL(18,2) NOT NULL DEFAULT 0,
  `ARPayment_Term`          INT NOT NULL DEFAULT 0,
  `ARPayment_Class`         INT NOT NULL DEFAULT 0,
  `ARPayment_InvoicedOrNot` INT NOT NULL DEFAULT 0,
  `ARPayment_Note`          TEXT NULL,
  `User_LoginName`          VARCHAR(50) NULL,
  `Created_By`              VARCHAR(50) NULL,
  `Created_Date`            DATETIME NULL,
  `Modified_By`             VARCHAR(50) NULL,
  `Modified_Date`           DATETIME NULL,
  PRIMARY KEY (`ARPayment_ID`),
  KEY `IX_EPMS_ARPayment_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Contrant_ID [sic]: contract number 0..7. ARInvoice_Class 1..5. ARInvoice_PayOrNot: 0 not received, 1 received.
CREATE TABLE IF NOT EXISTS `EPMS_ARInvoice` (
  `ARInvoice_ID`        INT NOT NULL AUTO_INCREMENT,
  `Project_ID`          INT NOT NULL DEFAULT 0,
  `Contrant_ID`         INT NOT NULL DEFAULT 0,
  `ARInvoice_Content`   VARCHAR(255) NULL,
  `ARInvoice_Class`     INT NOT NULL DEFAULT 0,
  `ARInvoice_Amount`    DECIMAL(18,2) NOT NULL DEFAULT 0,
  `ARInvoice_InvoiceNo` VARCHAR(100) NULL,
  `ARInvoice_Date`      DATETIME NULL,
  `ARInvoice_Number`    INT NOT NULL DEFAULT 0,
  `ARInvoice_PayOrNot`  INT NOT NULL DEFAULT 0,
  `ARInvoice_Note`      TEXT NULL,
  `User_LoginName`      VARCHAR(50) NULL,
  `Created_By`          VARCHAR(50) NULL,
  `Created_Date`        DATETIME NULL,
  `Modified_By`         VARCHAR(50) NULL,
  `Modified_Date`       DATETIME NULL,
  PRIMARY KEY (`ARInvoice_ID`),
  KEY `IX_EPMS_ARInvoice_Project` (`Project_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ---------------------------------------------------------------- after sales

-- Complain_Topics 0..6; Complain_Time: half-hour slot 0..47; Complain_level 0..2; Complain_Status 0..2.
-- Complain_CustomerUserCode: the value of the complaint page's customer-contact dropdown.
CREATE TABLE IF NOT EXISTS `EPMS_Complain` (
  `Complain_Id`              INT NOT NULL AUTO_INCREMENT,
  `Project_Id`               INT NOT NULL DEFAULT 0,
  `Complain_Name`            VARCHAR(200) NULL,
  `User_LoginName`           VARCHAR(50)  NULL,
  `Complain_Topics`          INT NOT NULL DEFAULT 0,
  `Complain_Details`         TEXT NULL,
  `Complain_Date`            DATETIME NULL,
  `Complain_Time`            INT NOT NULL DEFAULT 0,
  `Complain_CustomerUserCode` VARCHAR(50) NULL,
  `Complain_level`           INT NOT NULL DEFAULT 0,
  `Complain_SolveDetails`    TEXT NULL,
  `Complain_Status`          INT NOT NULL DEFAULT 0,
  `Complain_SolvePeriod`     INT NOT NULL DEFAULT 0,
  `Complain_CustomerReply`   TEXT NULL,
  `Complain_DoubleCheck`     TEXT NULL,
  `Complain_Note`            TEXT NULL,
  `Created_By`               VARCHAR(50) NULL,
  `Created_Date`             DATETIME NULL,
  `Modified_By`              VARCHAR(50) NULL,
  `Modified_Date`            DATETIME NULL,
  PRIMARY KEY (`Complain_Id`),
  KEY `IX_EPMS_Complain_Project` (`Project_Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- The six ratings are 0..5, NULL when not given.
CREATE TABLE IF NOT EXISTS `EPMS_Summary` (
  `Summary_Id`              INT NOT NULL AUTO_INCREMENT,
  `Project_Id`              INT NOT NULL DEFAULT 0,
  `Summary_Name`            VARCHAR(200) NULL,
  `Summary_CustomerCredit`  INT NULL,
  `Summary_CustomerCorp`    INT NULL,
  `Summary_CustomerDetails` TEXT NULL,
  `Summary_Design`          INT NULL,
  `Summary_Work`            INT NULL,
  `Summary_Service`         TEXT NULL,
  `Summary_Product`         INT NULL,
  `Summary_Logistic`        INT NULL,
  `Summary_Outsourcing`     TEXT NULL,
  `Summary_Note`            TEXT NULL,
  `Created_By`              VARCHAR(50) NULL,
  `Created_Date`            DATETIME NULL,
  `Modified_By`             VARCHAR(50) NULL,
  `Modified_Date`           DATETIME NULL,
  PRIMARY KEY (`Summary_Id`),
  KEY `IX_EPMS_Summary_Project` (`Project_Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ToDo_StartTime / ToDo_Time: half-hour slots 0..47. ToDo_Status: 0 open, 1 done, 2 overdue, 3 cancelled.
-- ToDo_Urgent 0..2 (very urgent, urgent, normal); ToDo_Type 0..2. ToDo_ProjectStage: List_ID of list
-- Activity (-1 none). User_ChsName: the assignee's Chinese name. ToDo_Clicks: views by the assignee.
CREATE TABLE IF NOT EXISTS `EPMS_ToDo` (
  `ToDo_Id`           INT NOT NULL AUTO_INCREMENT,
  `Project_Id`        INT NOT NULL DEFAULT 0,
  `ToDo_Name`         VARCHAR(200) NULL,
  `User_ChsName`      VARCHAR(50)  NULL,
  `ToDo_StartDate`    DATETIME NULL,
  `ToDo_StartTime`    INT NOT NULL DEFAULT 0,
  `ToDo_Date`         DATETIME NULL,
  `ToDo_Time`         INT NOT NULL DEFAULT 0,
  `ToDo_ProjectStage` INT NOT NULL DEFAULT 0,
  `ToDo_StageText`    TEXT NULL,
  `ToDo_Status`       INT NOT NULL DEFAULT 0,
  `ToDo_Urgent`       INT NOT NULL DEFAULT 0,
  `ToDo_Type`         INT NOT NULL DEFAULT 0,
  `ToDo_Note`         TEXT NULL,
  `ToDo_Clicks`       INT NOT NULL DEFAULT 0,
  `Created_By`        VARCHAR(50) NULL,
  `Created_Date`      DATETIME NULL,
  `Modified_By`       VARCHAR(50) NULL,
  `Modified_Date`     DATETIME NULL,
  PRIMARY KEY (`ToDo_Id`),
  KEY `IX_EPMS_ToDo_Project` (`Project_Id`),
  KEY `IX_EPMS_ToDo_User` (`User_ChsName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;
