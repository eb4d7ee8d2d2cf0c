DROP PROCEDURE IF EXISTS `sp_SYS_GetBlobData`;
CREATE PROCEDURE `sp_SYS_GetBlobData`(IN `pvBlob_Data_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `blob_type_id`, `file_type`, `blob_data`
    FROM `sys_blob_data`;
END;
