DROP PROCEDURE IF EXISTS `sp_SYS_ModifyVersion`;
CREATE PROCEDURE `sp_SYS_ModifyVersion`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvversion_subtype` VARCHAR(255), IN `pvmajor` INT, IN `pvminor` INT, IN `pvpatch` INT, IN `pvbuild` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_version` (`version_subtype`, `major`, `minor`, `patch`, `build`) VALUES (`pvversion_subtype`, `pvmajor`, `pvminor`, `pvpatch`, `pvbuild`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_version` (`id`, `version_subtype`, `major`, `minor`, `patch`, `build`) VALUES (`pvid`, `pvversion_subtype`, `pvmajor`, `pvminor`, `pvpatch`, `pvbuild`)
      ON DUPLICATE KEY UPDATE `version_subtype` = VALUES(`version_subtype`), `major` = VALUES(`major`), `minor` = VALUES(`minor`), `patch` = VALUES(`patch`), `build` = VALUES(`build`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_version` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
