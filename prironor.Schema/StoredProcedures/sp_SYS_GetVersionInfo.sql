DROP PROCEDURE IF EXISTS `sp_SYS_GetVersionInfo`;
CREATE PROCEDURE `sp_SYS_GetVersionInfo`(IN `pvId` INT)
BEGIN
  -- One version row by id; id 0 (or none) gives them all (Program Info reads the list with 0).
  SELECT `id`, `version_subtype`, `major`, `minor`, `patch`, `build`
    FROM `sys_version`
   WHERE (`pvId` IS NULL OR `pvId` = 0 OR `id` = `pvId`);
END;
