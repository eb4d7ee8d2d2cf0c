DROP PROCEDURE IF EXISTS `sp_SYS_ModifyBlobData`;
CREATE PROCEDURE `sp_SYS_ModifyBlobData`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvblob_type_id` INT, IN `pvfile_type` VARCHAR(255), IN `pvblob_data` LONGBLOB)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_blob_data` (`blob_type_id`, `file_type`, `blob_data`) VALUES (`pvblob_type_id`, `pvfile_type`, `pvblob_data`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_blob_data` (`id`, `blob_type_id`, `file_type`, `blob_data`) VALUES (`pvid`, `pvblob_type_id`, `pvfile_type`, `pvblob_data`)
      ON DUPLICATE KEY UPDATE `blob_type_id` = VALUES(`blob_type_id`), `file_type` = VALUES(`file_type`), `blob_data` = VALUES(`blob_data`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_blob_data` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
