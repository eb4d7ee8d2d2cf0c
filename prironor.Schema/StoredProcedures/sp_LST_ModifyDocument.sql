DROP PROCEDURE IF EXISTS `sp_LST_ModifyDocument`;
CREATE PROCEDURE `sp_LST_ModifyDocument`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdocument_name` VARCHAR(30), IN `pvworkspace_type_id` INT, IN `pvansi_ind` CHAR(1), IN `pvdocument_data` LONGBLOB, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `bdata_doc` (`document_name`, `workspace_type_id`, `ansi_ind`, `document_data`, `updated_date`) VALUES (`pvdocument_name`, `pvworkspace_type_id`, `pvansi_ind`, `pvdocument_data`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `bdata_doc` (`id`, `document_name`, `workspace_type_id`, `ansi_ind`, `document_data`, `updated_date`) VALUES (`pvid`, `pvdocument_name`, `pvworkspace_type_id`, `pvansi_ind`, `pvdocument_data`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `document_name` = VALUES(`document_name`), `workspace_type_id` = VALUES(`workspace_type_id`), `ansi_ind` = VALUES(`ansi_ind`), `document_data` = VALUES(`document_data`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `bdata_doc` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
