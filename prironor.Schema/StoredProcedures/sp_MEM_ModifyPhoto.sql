DROP PROCEDURE IF EXISTS `sp_MEM_ModifyPhoto`;
CREATE PROCEDURE `sp_MEM_ModifyPhoto`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvrecord_id` INT, IN `pvbtype_id` INT, IN `pvfile_data` LONGBLOB, IN `pvfile_type` VARCHAR(255), IN `pvaddtl_data` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_photo` (`record_id`, `btype_id`, `file_data`, `file_type`, `addtl_data`) VALUES (`pvrecord_id`, `pvbtype_id`, `pvfile_data`, `pvfile_type`, `pvaddtl_data`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_photo` (`id`, `record_id`, `btype_id`, `file_data`, `file_type`, `addtl_data`) VALUES (`pvid`, `pvrecord_id`, `pvbtype_id`, `pvfile_data`, `pvfile_type`, `pvaddtl_data`)
      ON DUPLICATE KEY UPDATE `record_id` = VALUES(`record_id`), `btype_id` = VALUES(`btype_id`), `file_data` = VALUES(`file_data`), `file_type` = VALUES(`file_type`), `addtl_data` = VALUES(`addtl_data`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_photo` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
