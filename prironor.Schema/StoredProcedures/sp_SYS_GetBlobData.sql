DROP PROCEDURE IF EXISTS `sp_SYS_GetBlobData`;
CREATE PROCEDURE `sp_SYS_GetBlobData`(IN `pvBlob_Data_Id` INT)
BEGIN
  SELECT `id`, `blob_type_id`, `file_type`, `blob_data`
    FROM `sys_blob_data`
   WHERE (`pvBlob_Data_Id` IS NULL OR `id` = `pvBlob_Data_Id`);
END;
