DROP PROCEDURE IF EXISTS `sp_MEM_GetDuplicateMembers`;
CREATE PROCEDURE `sp_MEM_GetDuplicateMembers`(IN `pvFirstName` VARCHAR(4000), IN `pvLastName` VARCHAR(4000))
BEGIN
  SELECT `id`, `display_id`, `fullname`, `statusname`, `address`
    FROM `mem_duplicate_members`;
END;
