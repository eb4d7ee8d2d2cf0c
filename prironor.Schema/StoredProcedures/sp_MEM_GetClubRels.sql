DROP PROCEDURE IF EXISTS `sp_MEM_GetClubRels`;
CREATE PROCEDURE `sp_MEM_GetClubRels`(IN `pvMember_Id` INT)
BEGIN
  -- The member side of mem_club_rel; the group's name is read from clubs.
  SELECT r.`id`, r.`club_id`, IFNULL(c.`clubname`, r.`club_id_name`) AS `club_id_name`, r.`member_id`, r.`cr_start_date`, r.`cr_end_date`
    FROM `mem_club_rel` r
    LEFT JOIN `clubs` c ON c.`id` = r.`club_id`
   WHERE (`pvMember_Id` IS NULL OR r.`member_id` = `pvMember_Id`);
END;
