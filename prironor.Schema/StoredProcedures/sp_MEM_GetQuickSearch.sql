DROP PROCEDURE IF EXISTS `sp_MEM_GetQuickSearch`;
CREATE PROCEDURE `sp_MEM_GetQuickSearch`(IN `pvFirstName` VARCHAR(255), IN `pvLastName` VARCHAR(4000), IN `pvCompanyName` VARCHAR(4000), IN `pvCityId` VARCHAR(4000), IN `pvStateId` VARCHAR(4000), IN `pvPostalCode` VARCHAR(4000), IN `pvCountyId` VARCHAR(4000))
BEGIN
  -- Members whose names begin with the given text ("*" or "%" as wildcards), in the city, state,
  -- county and postal code of their current address; an empty parameter does not filter.
  SELECT m.`id`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `fullname`, m.`email`, s.`statusname`, m.`display_id` AS `display_name`, m.`fname` AS `first_name`
    FROM `members` m
    LEFT JOIN `lst_status` s ON s.`id` = m.`status_id`
    LEFT JOIN `sys_address` a ON a.`id` = (SELECT MIN(x.`id`) FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y')
   WHERE (IFNULL(`pvFirstName`, '') = '' OR m.`fname` LIKE CONCAT(REPLACE(`pvFirstName`, '*', '%'), '%'))
     AND (IFNULL(`pvLastName`, '') = '' OR m.`lname` LIKE CONCAT(REPLACE(`pvLastName`, '*', '%'), '%'))
     AND (IFNULL(`pvCompanyName`, '') = '' OR m.`company_name` LIKE CONCAT(REPLACE(`pvCompanyName`, '*', '%'), '%'))
     AND (IFNULL(`pvCityId`, '') IN ('', '0') OR a.`city_id` = `pvCityId`)
     AND (IFNULL(`pvStateId`, '') IN ('', '0') OR a.`state_id` = `pvStateId`)
     AND (IFNULL(`pvCountyId`, '') IN ('', '0') OR a.`county_id` = `pvCountyId`)
     AND (IFNULL(`pvPostalCode`, '') = '' OR a.`zip` LIKE CONCAT(REPLACE(`pvPostalCode`, '*', '%'), '%'))
   ORDER BY `fullname`;
END;
