DROP PROCEDURE IF EXISTS `sp_MEM_GetClubRels`;
CREATE PROCEDURE `sp_MEM_GetClubRels`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `club_id`, `club_id_name`, `member_id`, `cr_start_date`, `cr_end_date`
    FROM `mem_club_rel`
   WHERE (`pvMember_Id` IS NULL OR `member_id` = `pvMember_Id`);
END;
