DROP PROCEDURE IF EXISTS `sp_SYS_ModifyImportLookup`;
CREATE PROCEDURE `sp_SYS_ModifyImportLookup`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvtable_name` VARCHAR(255), IN `pvcode_value` TEXT, IN `pvcode_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  -- An import lookup is a pick-list entry (sp_SYS_GetImportLookups reads the lists); ImportLookupService
  -- adds new entries through each list's own Modify routine, so nothing is kept here.
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, `pvid` AS id;
END;
