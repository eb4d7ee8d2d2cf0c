DROP PROCEDURE IF EXISTS `sp_MEM_PreviewToDo`;
CREATE PROCEDURE `sp_MEM_PreviewToDo`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `due_date`, `description`
    FROM `mem_to_do`;
END;
