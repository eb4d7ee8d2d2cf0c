DROP PROCEDURE IF EXISTS `sp_SYS_GetLinkedFilesPhotos`;
CREATE PROCEDURE `sp_SYS_GetLinkedFilesPhotos`()
BEGIN
  SELECT `source_table`, `source_table_pk`, `owner_table`, `owner_id`, `owner_display_id`, `owner_name`, `btype_id`, `file_type`, `file_desc`, `file_path`
    FROM `sys_linked_files_photos`;
END;
