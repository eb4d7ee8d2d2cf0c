DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberRels`;
CREATE PROCEDURE `sp_MEM_GetMemberRels`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `member_id_rel_fullname`, `rel_type_id_name`, `rel_date`, `rel_comments`, `member_id`, `member_id_fname`, `member_id_fullname`, `rel_type_id`, `member_id_rel`, `member_id_rel_fname`, `rel_type_id_rel`, `rel_type_id_rel_name`, `rel_date_rel`, `rel_comments_rel`
    FROM `mem_member_rel`
   WHERE (`pvMember_Id` IS NULL OR `member_id` = `pvMember_Id`);
END;
