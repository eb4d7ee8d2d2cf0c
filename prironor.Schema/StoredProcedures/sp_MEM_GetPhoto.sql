DROP PROCEDURE IF EXISTS `sp_MEM_GetPhoto`;
CREATE PROCEDURE `sp_MEM_GetPhoto`(IN `pvRecord_Id` INT, IN `pvBtype_Id` INT)
BEGIN
  SELECT `id`, `record_id`, `btype_id`, `file_data`, `file_type`, `addtl_data`
    FROM `mem_photo`
   WHERE (`pvRecord_Id` IS NULL OR `record_id` = `pvRecord_Id`)
     AND (`pvBtype_Id` IS NULL OR `btype_id` = `pvBtype_Id`);
END;
