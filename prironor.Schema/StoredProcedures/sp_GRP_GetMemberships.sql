DROP PROCEDURE IF EXISTS `sp_GRP_GetMemberships`;
CREATE PROCEDURE `sp_GRP_GetMemberships`(IN `pvGroup_Id` INT)
BEGIN
  -- The group side of mem_club_rel, the one membership table the member's Groups tab also reads.
  SELECT r.`id`, r.`club_id` AS `group_id`, r.`member_id`, fn_GetMemberName(r.`member_id`, fn_GetDefaultNameFormat()) AS `member_name`,
         m.`email`, r.`cr_start_date` AS `start_date`, r.`cr_end_date` AS `end_date`, r.`updated_date`
    FROM `mem_club_rel` r
    LEFT JOIN `members` m ON m.`id` = r.`member_id`
   WHERE (`pvGroup_Id` IS NULL OR r.`club_id` = `pvGroup_Id`);
END;
