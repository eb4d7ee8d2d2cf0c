DROP PROCEDURE IF EXISTS `sp_GRP_GetMemberships`;
CREATE PROCEDURE `sp_GRP_GetMemberships`(IN `pvGroup_Id` INT)
BEGIN
  SELECT `id`, `group_id`, `member_id`, `member_name`, `email`, `start_date`, `end_date`, `updated_date`
    FROM `grp_membership`
   WHERE (`pvGroup_Id` IS NULL OR `group_id` = `pvGroup_Id`);
END;
