-- Tables of the administration part (the SubSonic classes X*.cs declare them).
-- MariaDB, utf8mb4, InnoDB. Apply with: mariadb pelribex < 01_x_tables.sql (safe to re-run).
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS `X_Config` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `ConfigKey` VARCHAR(50) NULL,
  `ConfigValue` VARCHAR(4000) NULL,
  `Remark` VARCHAR(200) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- log4net AdoNetAppender table (XLog.cs); MESSAGE/EXCEPTION are TEXT so long stack traces fit.
CREATE TABLE IF NOT EXISTS `X_Log` (
  `LOGID` INT NOT NULL AUTO_INCREMENT,
  `DATETIME` DATETIME NOT NULL,
  `THREAD` VARCHAR(255) NOT NULL,
  `LOG_LEVEL` VARCHAR(10) NOT NULL,
  `LOGGER` VARCHAR(255) NOT NULL,
  `MESSAGE` TEXT NULL,
  `EXCEPTION` TEXT NULL,
  PRIMARY KEY (`LOGID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- IPAdddress keeps the spelling of XOnline.cs.
CREATE TABLE IF NOT EXISTS `X_Online` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `UserId` INT NULL,
  `UserName` VARCHAR(50) NULL,
  `UserRealName` VARCHAR(50) NULL,
  `IPAdddress` VARCHAR(50) NULL,
  `LoginTime` DATETIME NULL,
  `UpdateTime` DATETIME NULL,
  PRIMARY KEY (`Id`),
  KEY `IX_X_Online_UserId` (`UserId`),
  KEY `IX_X_Online_UserName` (`UserName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Password is the lower-case hex MD5 of the plain text (PasswordUtil). RoleId/DeptId hold -1
-- for "none" when saved from user_edit.
CREATE TABLE IF NOT EXISTS `X_User` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `Password` VARCHAR(50) NULL,
  `Enabled` TINYINT(1) NOT NULL DEFAULT 1,
  `Gender` VARCHAR(10) NULL,
  `RealName` VARCHAR(50) NULL,
  `Email` VARCHAR(100) NULL,
  `CellPhone` VARCHAR(50) NULL,
  `OfficePhone` VARCHAR(50) NULL,
  `HomePhone` VARCHAR(50) NULL,
  `Remark` VARCHAR(500) NULL,
  `RoleId` INT NULL,
  `DeptId` INT NULL,
  `CreatedOn` DATETIME NULL,
  `CreatedBy` VARCHAR(50) NULL,
  `ModifiedOn` DATETIME NULL,
  `ModifiedBy` VARCHAR(50) NULL,
  PRIMARY KEY (`Id`),
  KEY `IX_X_User_Name` (`Name`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS `X_Role` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `Remark` VARCHAR(500) NULL,
  `CreatedOn` DATETIME NULL,
  `CreatedBy` VARCHAR(50) NULL,
  `ModifiedOn` DATETIME NULL,
  `ModifiedBy` VARCHAR(50) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ParentDeptId 0 marks a top-level department.
CREATE TABLE IF NOT EXISTS `X_Dept` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `Remark` VARCHAR(500) NULL,
  `ParentDeptId` INT NOT NULL DEFAULT 0,
  `SortIndex` INT NOT NULL DEFAULT 0,
  `CreatedOn` DATETIME NULL,
  `CreatedBy` VARCHAR(50) NULL,
  `ModifiedOn` DATETIME NULL,
  `ModifiedBy` VARCHAR(50) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE IF NOT EXISTS `X_JobTitle` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `Remark` VARCHAR(500) NULL,
  `CreatedOn` DATETIME NULL,
  `CreatedBy` VARCHAR(50) NULL,
  `ModifiedOn` DATETIME NULL,
  `ModifiedBy` VARCHAR(50) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- ParentMenuId 0 marks a top-level menu.
CREATE TABLE IF NOT EXISTS `X_Menu` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(50) NOT NULL,
  `ImageUrl` VARCHAR(200) NULL,
  `NavigateUrl` VARCHAR(200) NULL,
  `Remark` VARCHAR(500) NULL,
  `SortIndex` INT NOT NULL DEFAULT 0,
  `ParentMenuId` INT NOT NULL DEFAULT 0,
  `CreatedOn` DATETIME NULL,
  `CreatedBy` VARCHAR(50) NULL,
  `ModifiedOn` DATETIME NULL,
  `ModifiedBy` VARCHAR(50) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;
