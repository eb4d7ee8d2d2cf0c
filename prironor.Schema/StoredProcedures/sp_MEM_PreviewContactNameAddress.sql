DROP PROCEDURE IF EXISTS `sp_MEM_PreviewContactNameAddress`;
CREATE PROCEDURE `sp_MEM_PreviewContactNameAddress`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The member's name, current address (one line per part), and phones labelled with their
  -- phone types.
  SELECT fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()) AS `member_name`,
         CONCAT_WS(CHAR(10), NULLIF(a.`address`, ''),
                   NULLIF(CONCAT_WS(' ', NULLIF(CONCAT_WS(', ', ci.`city_name`, IFNULL(st.`state_abbr`, st.`state_name`)), ''), NULLIF(a.`zip`, '')), ''),
                   co.`country_name`) AS `formatted_address`,
         a.`hmphone`,
         IF(IFNULL(a.`hmphone`, '') = '', NULL, CONCAT_WS(': ', ph.`description`, a.`hmphone`)) AS `hmphone_display`,
         IF(IFNULL(m.`wkphone`, '') = '', NULL, CONCAT_WS(': ', pw.`description`, CONCAT_WS(' x', m.`wkphone`, NULLIF(m.`wkext`, '')))) AS `wkphone_display`,
         IF(IFNULL(m.`othphone`, '') = '', NULL, CONCAT_WS(': ', po.`description`, m.`othphone`)) AS `othphone_display`,
         m.`email`, m.`website`
    FROM `members` m
    LEFT JOIN `sys_address` a ON a.`id` = (SELECT MIN(x.`id`) FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y')
    LEFT JOIN `lst_city` ci ON ci.`id` = a.`city_id`
    LEFT JOIN `lst_state` st ON st.`id` = a.`state_id`
    LEFT JOIN `lst_country` co ON co.`id` = a.`country_id`
    LEFT JOIN `lst_phone_type` ph ON ph.`id` = a.`hmphcd`
    LEFT JOIN `lst_phone_type` pw ON pw.`id` = m.`wkphcd`
    LEFT JOIN `lst_phone_type` po ON po.`id` = m.`othphcd`
   WHERE m.`id` = `pvMember_ID`;
END;
