-- Seed: the admin account (password "admin", stored as its MD5 hex) and the X_Config keys that
-- XConfigHelper needs (Title, PageSize, HelpList). Apply after 01_x_tables.sql with:
-- mariadb pelribex < 02_x_seed.sql (safe to re-run: existing rows are left alone).
SET NAMES utf8mb4;

INSERT INTO `X_User` (`Name`, `Password`, `Enabled`, `RealName`, `CreatedOn`, `CreatedBy`, `ModifiedOn`, `ModifiedBy`)
SELECT 'admin', '21232f297a57a5a743894a0e4a801fc3', 1, '管理员', NOW(), 'admin', NOW(), 'admin'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `X_User` WHERE `Name` = 'admin');

INSERT INTO `X_Config` (`ConfigKey`, `ConfigValue`, `Remark`)
SELECT 'Title', 'PelriBex', '网站标题'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `X_Config` WHERE `ConfigKey` = 'Title');

INSERT INTO `X_Config` (`ConfigKey`, `ConfigValue`, `Remark`)
SELECT 'PageSize', '20', '表格每页记录数'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `X_Config` WHERE `ConfigKey` = 'PageSize');

-- HelpList: the shell's Help menu; Icon is an ExtAspNet.Icon member name, URL a "~/" path.
INSERT INTO `X_Config` (`ConfigKey`, `ConfigValue`, `Remark`)
SELECT 'HelpList',
  '[{"ID":"help_online","Text":"在线用户","Icon":"Information","URL":"~/admin/online.aspx"},{"ID":"help_changepassword","Text":"修改密码","Icon":"Help","URL":"~/admin/changepassword.aspx"}]',
  '帮助菜单'
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `X_Config` WHERE `ConfigKey` = 'HelpList');
