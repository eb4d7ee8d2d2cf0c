DROP PROCEDURE IF EXISTS `sp_MEM_GetRandomMembers`;
CREATE PROCEDURE `sp_MEM_GetRandomMembers`(IN `pvMember_Id_List` VARCHAR(4000), IN `pvCount` VARCHAR(4000))
BEGIN
  SELECT `id`, `display_id`, `fullname`, `statusname`
    FROM `mem_random_members`;
END;
