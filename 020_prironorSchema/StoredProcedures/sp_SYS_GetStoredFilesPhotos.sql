DROP PROCEDURE IF EXISTS `sp_SYS_GetStoredFilesPhotos`;
CREATE PROCEDURE `sp_SYS_GetStoredFilesPhotos`()
BEGIN
  SELECT `source_table`, `source_table_pk`, `owner_table`, `owner_id`, `owner_display_id`, `owner_name`, `btype_id`, `file_type`, `file_desc`
    FROM `sys_stored_files_photos`;
END;
