DROP PROCEDURE IF EXISTS `sp_MEM_PreviewRelatedMembers`;
CREATE PROCEDURE `sp_MEM_PreviewRelatedMembers`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The members related to the member (mem_member_rel), named now, with the relationship type.
  SELECT fn_GetMemberName(r.`member_id_rel`, fn_GetDefaultNameFormat()) AS `member_name`, t.`relationship_type_name`, r.`rel_date`
    FROM `mem_member_rel` r
    LEFT JOIN `lst_association_type` t ON t.`id` = r.`rel_type_id`
   WHERE r.`member_id` = `pvMember_ID`
   ORDER BY `member_name`;
END;
