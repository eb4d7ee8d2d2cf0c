DROP PROCEDURE IF EXISTS `sp_MEM_PreviewRelatedGroups`;
CREATE PROCEDURE `sp_MEM_PreviewRelatedGroups`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The groups the member belongs to now (mem_club_rel without a past end date).
  SELECT c.`clubname` AS `group_name`
    FROM `mem_club_rel` r
    JOIN `clubs` c ON c.`id` = r.`club_id`
   WHERE r.`member_id` = `pvMember_ID`
     AND (r.`cr_end_date` IS NULL OR r.`cr_end_date` >= CURDATE())
   ORDER BY c.`clubname`;
END;
