DROP PROCEDURE IF EXISTS `sp_MEM_PreviewAddress`;
CREATE PROCEDURE `sp_MEM_PreviewAddress`(IN `pvMember_ID` VARCHAR(4000), IN `pvGeneric` VARCHAR(4000))
BEGIN
  -- The member's current address (sys_address, workspace 1): one line per part in
  -- formatted_address, and its city, state, county, zip and country for the generic form.
  SELECT IFNULL(CONCAT_WS(CHAR(10), NULLIF(a.`address`, ''),
                          NULLIF(CONCAT_WS(' ', NULLIF(CONCAT_WS(', ', ci.`city_name`, IFNULL(st.`state_abbr`, st.`state_name`)), ''), NULLIF(a.`zip`, '')), ''),
                          co.`country_name`), '') AS `formatted_address`,
         IFNULL(ci.`city_name`, '') AS `city`, IFNULL(st.`state_name`, '') AS `state`, IFNULL(cn.`county_name`, '') AS `county`,
         IFNULL(a.`zip`, '') AS `zip`, IFNULL(co.`country_name`, '') AS `country_name`
    FROM (SELECT CAST(`pvMember_ID` AS SIGNED) AS `id`) m
    LEFT JOIN `sys_address` a ON a.`id` = (SELECT MIN(x.`id`) FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y')
    LEFT JOIN `lst_city` ci ON ci.`id` = a.`city_id`
    LEFT JOIN `lst_state` st ON st.`id` = a.`state_id`
    LEFT JOIN `lst_county` cn ON cn.`id` = a.`county_id`
    LEFT JOIN `lst_country` co ON co.`id` = a.`country_id`;
END;
