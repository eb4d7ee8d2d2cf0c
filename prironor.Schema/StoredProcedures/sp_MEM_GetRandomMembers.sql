DROP PROCEDURE IF EXISTS `sp_MEM_GetRandomMembers`;
CREATE PROCEDURE `sp_MEM_GetRandomMembers`(IN `pvMember_Id_List` VARCHAR(4000), IN `pvCount` VARCHAR(4000))
BEGIN
  -- The members the client drew (a comma list of ids), at most pvCount of them.
  DECLARE vCount INT DEFAULT IFNULL(CAST(NULLIF(`pvCount`, '') AS UNSIGNED), 0);
  SELECT m.`id`, m.`display_id`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `fullname`, s.`statusname`
    FROM `members` m
    LEFT JOIN `lst_status` s ON s.`id` = m.`status_id`
   WHERE FIND_IN_SET(m.`id`, REPLACE(`pvMember_Id_List`, ' ', '')) > 0
   ORDER BY FIND_IN_SET(m.`id`, REPLACE(`pvMember_Id_List`, ' ', ''))
   LIMIT vCount;
END;
