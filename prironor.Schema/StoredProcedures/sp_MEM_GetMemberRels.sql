DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberRels`;
CREATE PROCEDURE `sp_MEM_GetMemberRels`(IN `pvMember_Id` INT)
BEGIN
  -- The member's relations; member and relationship type names are read live.
  SELECT r.`id`, fn_GetMemberName(r.`member_id_rel`, fn_GetDefaultNameFormat()) AS `member_id_rel_fullname`, t.`relationship_type_name` AS `rel_type_id_name`,
         r.`rel_date`, r.`rel_comments`, r.`member_id`, m.`fname` AS `member_id_fname`, fn_GetMemberName(r.`member_id`, fn_GetDefaultNameFormat()) AS `member_id_fullname`,
         r.`rel_type_id`, r.`member_id_rel`, mr.`fname` AS `member_id_rel_fname`, r.`rel_type_id_rel`, tr.`relationship_type_name` AS `rel_type_id_rel_name`,
         r.`rel_date_rel`, r.`rel_comments_rel`
    FROM `mem_member_rel` r
    LEFT JOIN `members` m ON m.`id` = r.`member_id`
    LEFT JOIN `members` mr ON mr.`id` = r.`member_id_rel`
    LEFT JOIN `lst_association_type` t ON t.`id` = r.`rel_type_id`
    LEFT JOIN `lst_association_type` tr ON tr.`id` = r.`rel_type_id_rel`
   WHERE (`pvMember_Id` IS NULL OR r.`member_id` = `pvMember_Id`);
END;
