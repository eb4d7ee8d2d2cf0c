DROP PROCEDURE IF EXISTS `sp_MEM_GetDuplicateMembers`;
CREATE PROCEDURE `sp_MEM_GetDuplicateMembers`(IN `pvFirstName` VARCHAR(4000), IN `pvLastName` VARCHAR(4000))
BEGIN
  -- Members with the same first and last name (trimmed, any case), with their current address.
  SELECT m.`id`, m.`display_id`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `fullname`, s.`statusname`,
         CONCAT_WS(', ', NULLIF(a.`address`, ''), ci.`city_name`, st.`state_abbr`, NULLIF(a.`zip`, '')) AS `address`
    FROM `members` m
    LEFT JOIN `lst_status` s ON s.`id` = m.`status_id`
    LEFT JOIN `sys_address` a ON a.`id` = (SELECT MIN(x.`id`) FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y')
    LEFT JOIN `lst_city` ci ON ci.`id` = a.`city_id`
    LEFT JOIN `lst_state` st ON st.`id` = a.`state_id`
   WHERE LOWER(TRIM(IFNULL(m.`fname`, ''))) = LOWER(TRIM(IFNULL(`pvFirstName`, '')))
     AND LOWER(TRIM(IFNULL(m.`lname`, ''))) = LOWER(TRIM(IFNULL(`pvLastName`, '')))
   ORDER BY m.`id`;
END;
