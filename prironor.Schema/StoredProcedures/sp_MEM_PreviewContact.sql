DROP PROCEDURE IF EXISTS `sp_MEM_PreviewContact`;
CREATE PROCEDURE `sp_MEM_PreviewContact`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The home phone of the member's current address and the member's other contact columns.
  SELECT a.`hmphone`, m.`wkphone`, m.`othphone`, m.`email`, m.`website`
    FROM `members` m
    LEFT JOIN `sys_address` a ON a.`id` = (SELECT MIN(x.`id`) FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y')
   WHERE m.`id` = `pvMember_ID`;
END;
