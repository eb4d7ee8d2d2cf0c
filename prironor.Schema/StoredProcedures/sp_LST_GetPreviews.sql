DROP PROCEDURE IF EXISTS `sp_LST_GetPreviews`;
CREATE PROCEDURE `sp_LST_GetPreviews`(IN `pvCurrentUserId` VARCHAR(4000), IN `pvWorkspace_Type_Id` INT)
BEGIN
  SELECT `id`, `workspace_type_id`, `display_name`
    FROM `lst_previews`
   WHERE (`pvWorkspace_Type_Id` IS NULL OR `workspace_type_id` = `pvWorkspace_Type_Id`)
   ORDER BY `id`;
END;
