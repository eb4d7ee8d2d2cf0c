DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendeeQuickSearch`;
CREATE PROCEDURE `sp_ACT_GetAttendeeQuickSearch`(IN `pvFirstName` VARCHAR(255), IN `pvLastName` VARCHAR(255), IN `pvCompanyName` VARCHAR(255), IN `pvCityId` INT, IN `pvStateId` INT, IN `pvPostalCode` VARCHAR(255), IN `pvCountyId` INT)
BEGIN
  -- Members, and the persons of members who may be checked in, whose names start with the given
  -- text and whose (member's) current address is in the given city, state, county and postal
  -- code; a filter left null is not applied. A person has no company, so a company filter leaves
  -- persons out.
  SELECT * FROM (
    SELECT m.`id`, NULL AS `parent_member_id`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `fullname`,
           m.`display_id`, st.`statusname`, CAST(TIMESTAMPDIFF(YEAR, m.`birthdate`, CURDATE()) AS DECIMAL(5,0)) AS `age`,
           m.`email`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `display_name`, 'Member' AS `source`
      FROM `members` m
      LEFT JOIN `lst_status` st ON st.`id` = m.`status_id`
      LEFT JOIN `sys_address` ad ON ad.`id` = (SELECT x.`id` FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y' ORDER BY x.`id` LIMIT 1)
     WHERE IFNULL(m.`status_id`, 0) <> fn_GetDeleteStatus()
       AND (`pvFirstName` IS NULL OR m.`fname` LIKE CONCAT(`pvFirstName`, '%'))
       AND (`pvLastName` IS NULL OR m.`lname` LIKE CONCAT(`pvLastName`, '%'))
       AND (`pvCompanyName` IS NULL OR m.`company_name` LIKE CONCAT(`pvCompanyName`, '%'))
       AND (`pvCityId` IS NULL OR ad.`city_id` = `pvCityId`)
       AND (`pvStateId` IS NULL OR ad.`state_id` = `pvStateId`)
       AND (`pvPostalCode` IS NULL OR ad.`zip` LIKE CONCAT(`pvPostalCode`, '%'))
       AND (`pvCountyId` IS NULL OR ad.`county_id` = `pvCountyId`)
    UNION ALL
    SELECT p.`id`, p.`member_id`, fn_GetAttendeeName(p.`member_id`, p.`id`),
           p.`display_id`, st.`statusname`, CAST(TIMESTAMPDIFF(YEAR, p.`dob`, CURDATE()) AS DECIMAL(5,0)),
           p.`email`, fn_GetAttendeeName(p.`member_id`, p.`id`), 'Person'
      FROM `persons` p
      JOIN `members` m ON m.`id` = p.`member_id`
      LEFT JOIN `lst_status` st ON st.`id` = m.`status_id`
      LEFT JOIN `sys_address` ad ON ad.`id` = (SELECT x.`id` FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y' ORDER BY x.`id` LIMIT 1)
     WHERE p.`search_ind` = 'Y' AND IFNULL(m.`status_id`, 0) <> fn_GetDeleteStatus()
       AND `pvCompanyName` IS NULL
       AND (`pvFirstName` IS NULL OR p.`fname` LIKE CONCAT(`pvFirstName`, '%'))
       AND (`pvLastName` IS NULL OR p.`lname` LIKE CONCAT(`pvLastName`, '%'))
       AND (`pvCityId` IS NULL OR ad.`city_id` = `pvCityId`)
       AND (`pvStateId` IS NULL OR ad.`state_id` = `pvStateId`)
       AND (`pvPostalCode` IS NULL OR ad.`zip` LIKE CONCAT(`pvPostalCode`, '%'))
       AND (`pvCountyId` IS NULL OR ad.`county_id` = `pvCountyId`)
  ) r
  ORDER BY r.`fullname`, r.`source`;
END;
