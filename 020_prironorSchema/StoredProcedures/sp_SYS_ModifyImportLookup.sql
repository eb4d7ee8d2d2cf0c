DROP PROCEDURE IF EXISTS `sp_SYS_ModifyImportLookup`;
CREATE PROCEDURE `sp_SYS_ModifyImportLookup`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvtable_name` VARCHAR(255), IN `pvcode_value` TEXT, IN `pvcode_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_import_lookup` (`table_name`, `code_value`, `code_name`, `default_ind`) VALUES (`pvtable_name`, `pvcode_value`, `pvcode_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_import_lookup` (`id`, `table_name`, `code_value`, `code_name`, `default_ind`) VALUES (`pvid`, `pvtable_name`, `pvcode_value`, `pvcode_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `table_name` = VALUES(`table_name`), `code_value` = VALUES(`code_value`), `code_name` = VALUES(`code_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_import_lookup` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
