DROP PROCEDURE IF EXISTS `sp_MEM_PreviewRelatedGroups`;
CREATE PROCEDURE `sp_MEM_PreviewRelatedGroups`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `group_name`
    FROM `mem_related_groups`;
END;
