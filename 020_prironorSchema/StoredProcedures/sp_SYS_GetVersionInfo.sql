DROP PROCEDURE IF EXISTS `sp_SYS_GetVersionInfo`;
CREATE PROCEDURE `sp_SYS_GetVersionInfo`(IN `pvId` INT)
BEGIN
  SELECT `id`, `version_subtype`, `major`, `minor`, `patch`, `build`
    FROM `sys_version`
   WHERE (`pvId` IS NULL OR `id` = `pvId`);
END;
