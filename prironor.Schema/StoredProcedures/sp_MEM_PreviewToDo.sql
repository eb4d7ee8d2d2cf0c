DROP PROCEDURE IF EXISTS `sp_MEM_PreviewToDo`;
CREATE PROCEDURE `sp_MEM_PreviewToDo`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The member's open to-do items (record type 1, member), by due date.
  SELECT `due_date`, `description`
    FROM `todo`
   WHERE `record_type` = 1 AND `record_id` = `pvMember_ID` AND IFNULL(`complete_ind`, 'N') <> 'Y'
   ORDER BY `due_date`, `id`;
END;
