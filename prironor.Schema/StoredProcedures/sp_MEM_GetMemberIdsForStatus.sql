DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberIdsForStatus`;
CREATE PROCEDURE `sp_MEM_GetMemberIdsForStatus`(IN `pvStatus_Id` INT)
BEGIN
  SELECT `id`, fn_GetMemberName(`id`, fn_GetDefaultNameFormat()) AS member_name
    FROM `members`
   WHERE `status_id` = `pvStatus_Id`;
END;
