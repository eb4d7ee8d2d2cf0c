DROP PROCEDURE IF EXISTS `sp_MEM_PreviewRelatedMembers`;
CREATE PROCEDURE `sp_MEM_PreviewRelatedMembers`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `member_name`, `relationship_type_name`, `rel_date`
    FROM `mem_related_members`;
END;
