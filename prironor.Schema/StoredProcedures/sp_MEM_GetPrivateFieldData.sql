DROP PROCEDURE IF EXISTS `sp_MEM_GetPrivateFieldData`;
CREATE PROCEDURE `sp_MEM_GetPrivateFieldData`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `private_field_01`, `private_field_02`, `private_field_03`, `private_field_04`, `private_field_05`, `private_field_06`, `private_field_07`, `private_field_08`, `private_comments`
    FROM `mem_private_field_data`
   WHERE (`pvMember_Id` IS NULL OR `id` = `pvMember_Id`);
END;
