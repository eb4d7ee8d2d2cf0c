DROP PROCEDURE IF EXISTS `sp_MEM_ModifyPrivateFieldData`;
CREATE PROCEDURE `sp_MEM_ModifyPrivateFieldData`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvprivate_field_01` VARCHAR(255), IN `pvprivate_field_02` VARCHAR(255), IN `pvprivate_field_03` VARCHAR(255), IN `pvprivate_field_04` VARCHAR(255), IN `pvprivate_field_05` VARCHAR(255), IN `pvprivate_field_06` VARCHAR(255), IN `pvprivate_field_07` VARCHAR(255), IN `pvprivate_field_08` VARCHAR(255), IN `pvprivate_comments` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_private_field_data` (`private_field_01`, `private_field_02`, `private_field_03`, `private_field_04`, `private_field_05`, `private_field_06`, `private_field_07`, `private_field_08`, `private_comments`) VALUES (`pvprivate_field_01`, `pvprivate_field_02`, `pvprivate_field_03`, `pvprivate_field_04`, `pvprivate_field_05`, `pvprivate_field_06`, `pvprivate_field_07`, `pvprivate_field_08`, `pvprivate_comments`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_private_field_data` (`id`, `private_field_01`, `private_field_02`, `private_field_03`, `private_field_04`, `private_field_05`, `private_field_06`, `private_field_07`, `private_field_08`, `private_comments`) VALUES (`pvid`, `pvprivate_field_01`, `pvprivate_field_02`, `pvprivate_field_03`, `pvprivate_field_04`, `pvprivate_field_05`, `pvprivate_field_06`, `pvprivate_field_07`, `pvprivate_field_08`, `pvprivate_comments`)
      ON DUPLICATE KEY UPDATE `private_field_01` = VALUES(`private_field_01`), `private_field_02` = VALUES(`private_field_02`), `private_field_03` = VALUES(`private_field_03`), `private_field_04` = VALUES(`private_field_04`), `private_field_05` = VALUES(`private_field_05`), `private_field_06` = VALUES(`private_field_06`), `private_field_07` = VALUES(`private_field_07`), `private_field_08` = VALUES(`private_field_08`), `private_comments` = VALUES(`private_comments`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_private_field_data` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
