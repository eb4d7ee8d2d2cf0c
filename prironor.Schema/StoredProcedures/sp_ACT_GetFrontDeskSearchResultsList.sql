DROP PROCEDURE IF EXISTS `sp_ACT_GetFrontDeskSearchResultsList`;
CREATE PROCEDURE `sp_ACT_GetFrontDeskSearchResultsList`(IN `pvDisplayId` VARCHAR(25), IN `pvLastName` VARCHAR(255), IN `pvFirstName` VARCHAR(255), IN `pvCompanyName` VARCHAR(75), IN `pvHomePhone` VARCHAR(255), IN `pvEmail` VARCHAR(250), IN `pvCustomKeyValue1` VARCHAR(255), IN `pvCustomKeyValue2` VARCHAR(255), IN `pvSpecificMemberId` INT)
BEGIN
  -- The front desk search: members (member_ind 'Y') and the persons of members who may be checked
  -- in (member_ind 'N', with their member's id), by ID, the start of the names, company, e-mail
  -- and home phone (digits only), and by the members' custom field values; filters left null are
  -- not applied. pvSpecificMemberId, when set, gives that one member alone. A person shows the
  -- status, dates and current address of the member. Members of the delete status are left out.
  DECLARE vBlock CHAR(1) DEFAULT 'N';
  -- Preference FrontDeskEndDateVal (5): an expired membership blocks the check-in.
  SELECT IF(IFNULL(s.`preference_value`, d.`default_value`) = 'Y', 'Y', 'N') INTO vBlock
    FROM `sys_preference_definitions` d
    LEFT JOIN `sys_user_preference` s ON s.`preference_id` = d.`id` AND s.`user_sec_id` = 0
   WHERE d.`id` = 5;
  SELECT * FROM (
    SELECT m.`id` AS `member_id`, NULL AS `person_id`, 'Y' AS `member_ind`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `full_name`,
           m.`company_name`, NULLIF(CONCAT_WS(', ', NULLIF(ad.`address`, ''), ci.`city_name`, NULLIF(CONCAT_WS(' ', sa.`state_abbr`, ad.`zip`), '')), '') AS `address_info`, m.`status_id`, m.`photo`, m.`member_photo_id` AS `photo_id`, m.`comments`,
           vBlock AS `block_if_expired_ind`, m.`display_id`, st.`statusname` AS `status_name`, m.`joindate`, m.`expiredate`,
           CAST(TIMESTAMPDIFF(YEAR, m.`birthdate`, CURDATE()) AS DECIMAL(5,0)) AS `age`, m.`email`, ad.`hmphone`
      FROM `members` m
      LEFT JOIN `lst_status` st ON st.`id` = m.`status_id`
      LEFT JOIN `sys_address` ad ON ad.`id` = (SELECT x.`id` FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y' ORDER BY x.`id` LIMIT 1)
      LEFT JOIN `lst_city` ci ON ci.`id` = ad.`city_id`
      LEFT JOIN `lst_state` sa ON sa.`id` = ad.`state_id`
     WHERE IFNULL(m.`status_id`, 0) <> fn_GetDeleteStatus()
       AND (IFNULL(`pvSpecificMemberId`, 0) = 0 OR m.`id` = `pvSpecificMemberId`)
       AND (`pvDisplayId` IS NULL OR m.`display_id` = `pvDisplayId`)
       AND (`pvLastName` IS NULL OR m.`lname` LIKE CONCAT(`pvLastName`, '%'))
       AND (`pvFirstName` IS NULL OR m.`fname` LIKE CONCAT(`pvFirstName`, '%'))
       AND (`pvCompanyName` IS NULL OR m.`company_name` LIKE CONCAT(`pvCompanyName`, '%'))
       AND (`pvEmail` IS NULL OR m.`email` LIKE CONCAT(`pvEmail`, '%'))
       AND (`pvHomePhone` IS NULL OR REGEXP_REPLACE(ad.`hmphone`, '[^0-9]', '') LIKE CONCAT(REGEXP_REPLACE(`pvHomePhone`, '[^0-9]', ''), '%'))
       AND (`pvCustomKeyValue1` IS NULL OR EXISTS (SELECT 1 FROM `sys_custom_field_data` c WHERE c.`record_id` = m.`id` AND c.`workspace_type_id` = 1
                                                  AND `pvCustomKeyValue1` IN (c.`cf_value_01`, c.`cf_value_02`, c.`cf_value_03`, c.`cf_value_04`, c.`cf_value_05`, c.`cf_value_06`, c.`cf_value_07`, c.`cf_value_08`, c.`cf_value_09`, c.`cf_value_10`, c.`cf_value_11`, c.`cf_value_12`, c.`cf_value_13`, c.`cf_value_14`, c.`cf_value_15`, c.`cf_value_16`, c.`cf_value_17`, c.`cf_value_18`, c.`cf_value_19`, c.`cf_value_20`, c.`cf_value_21`, c.`cf_value_22`, c.`cf_value_23`, c.`cf_value_24`, c.`cf_value_25`, c.`cf_value_26`, c.`cf_value_27`, c.`cf_value_28`, c.`cf_value_29`, c.`cf_value_30`, c.`cf_value_31`, c.`cf_value_32`, c.`cf_value_33`, c.`cf_value_34`, c.`cf_value_35`, c.`cf_value_36`, c.`cf_value_37`, c.`cf_value_38`, c.`cf_value_39`, c.`cf_value_40`)))
       AND (`pvCustomKeyValue2` IS NULL OR EXISTS (SELECT 1 FROM `sys_custom_field_data` c WHERE c.`record_id` = m.`id` AND c.`workspace_type_id` = 1
                                                  AND `pvCustomKeyValue2` IN (c.`cf_value_01`, c.`cf_value_02`, c.`cf_value_03`, c.`cf_value_04`, c.`cf_value_05`, c.`cf_value_06`, c.`cf_value_07`, c.`cf_value_08`, c.`cf_value_09`, c.`cf_value_10`, c.`cf_value_11`, c.`cf_value_12`, c.`cf_value_13`, c.`cf_value_14`, c.`cf_value_15`, c.`cf_value_16`, c.`cf_value_17`, c.`cf_value_18`, c.`cf_value_19`, c.`cf_value_20`, c.`cf_value_21`, c.`cf_value_22`, c.`cf_value_23`, c.`cf_value_24`, c.`cf_value_25`, c.`cf_value_26`, c.`cf_value_27`, c.`cf_value_28`, c.`cf_value_29`, c.`cf_value_30`, c.`cf_value_31`, c.`cf_value_32`, c.`cf_value_33`, c.`cf_value_34`, c.`cf_value_35`, c.`cf_value_36`, c.`cf_value_37`, c.`cf_value_38`, c.`cf_value_39`, c.`cf_value_40`)))
    UNION ALL
    SELECT p.`member_id`, p.`id`, 'N', fn_GetAttendeeName(p.`member_id`, p.`id`),
           NULL, NULLIF(CONCAT_WS(', ', NULLIF(ad.`address`, ''), ci.`city_name`, NULLIF(CONCAT_WS(' ', sa.`state_abbr`, ad.`zip`), '')), ''), m.`status_id`, p.`photo`, p.`person_photo_id`, p.`comments`,
           vBlock, p.`display_id`, st.`statusname`, m.`joindate`, m.`expiredate`,
           CAST(TIMESTAMPDIFF(YEAR, p.`dob`, CURDATE()) AS DECIMAL(5,0)), p.`email`, ad.`hmphone`
      FROM `persons` p
      JOIN `members` m ON m.`id` = p.`member_id`
      LEFT JOIN `lst_status` st ON st.`id` = m.`status_id`
      LEFT JOIN `sys_address` ad ON ad.`id` = (SELECT x.`id` FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y' ORDER BY x.`id` LIMIT 1)
      LEFT JOIN `lst_city` ci ON ci.`id` = ad.`city_id`
      LEFT JOIN `lst_state` sa ON sa.`id` = ad.`state_id`
     WHERE p.`search_ind` = 'Y' AND IFNULL(m.`status_id`, 0) <> fn_GetDeleteStatus()
       AND IFNULL(`pvSpecificMemberId`, 0) = 0 AND `pvCompanyName` IS NULL AND `pvCustomKeyValue1` IS NULL AND `pvCustomKeyValue2` IS NULL
       AND (`pvDisplayId` IS NULL OR p.`display_id` = `pvDisplayId`)
       AND (`pvLastName` IS NULL OR p.`lname` LIKE CONCAT(`pvLastName`, '%'))
       AND (`pvFirstName` IS NULL OR p.`fname` LIKE CONCAT(`pvFirstName`, '%'))
       AND (`pvEmail` IS NULL OR p.`email` LIKE CONCAT(`pvEmail`, '%'))
       AND (`pvHomePhone` IS NULL OR REGEXP_REPLACE(ad.`hmphone`, '[^0-9]', '') LIKE CONCAT(REGEXP_REPLACE(`pvHomePhone`, '[^0-9]', ''), '%'))
  ) r
  ORDER BY r.`full_name`, r.`member_ind` DESC;
END;
