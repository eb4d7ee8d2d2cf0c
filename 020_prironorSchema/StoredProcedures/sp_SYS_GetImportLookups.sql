DROP PROCEDURE IF EXISTS `sp_SYS_GetImportLookups`;
CREATE PROCEDURE `sp_SYS_GetImportLookups`(IN `pvImportTypeId` VARCHAR(4000))
BEGIN
  SELECT `id`, `table_name`, `code_value`, `code_name`, `default_ind`
    FROM `sys_import_lookup`;
END;
