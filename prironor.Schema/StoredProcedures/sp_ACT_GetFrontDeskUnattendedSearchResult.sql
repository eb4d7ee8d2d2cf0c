DROP PROCEDURE IF EXISTS `sp_ACT_GetFrontDeskUnattendedSearchResult`;
CREATE PROCEDURE `sp_ACT_GetFrontDeskUnattendedSearchResult`(IN `pvActivityId` INT, IN `pvDisplayId` VARCHAR(25), IN `pvToday` DATETIME)
BEGIN
  -- The kiosk's lookup of one ID: the member with that ID, else the person (who may be checked in)
  -- with it, as the front desk search shows them, with the number of the attendee's check-ins at
  -- the activity on pvToday that are still open. The multiple check-in warning is set when the
  -- attendee already checked in that day and preference FrontDeskRepeatCheckinPrompt (7) asks for it.
  DECLARE vMemberId, vPersonId, vOpen, vToday INT DEFAULT NULL;
  DECLARE vBlock, vRepeat CHAR(1) DEFAULT 'N';
  SELECT MIN(`id`) INTO vMemberId FROM `members`
   WHERE `display_id` = `pvDisplayId` AND IFNULL(`status_id`, 0) <> fn_GetDeleteStatus();
  IF vMemberId IS NULL THEN
    SELECT p.`member_id`, p.`id` INTO vMemberId, vPersonId
      FROM `persons` p JOIN `members` m ON m.`id` = p.`member_id`
     WHERE p.`display_id` = `pvDisplayId` AND p.`search_ind` = 'Y' AND IFNULL(m.`status_id`, 0) <> fn_GetDeleteStatus()
     ORDER BY p.`id` LIMIT 1;
  END IF;
  SELECT COUNT(*), SUM(`attend_end_date` IS NULL) INTO vToday, vOpen
    FROM `act_attendance`
   WHERE `attend_act_id` = `pvActivityId` AND `attend_member_id` = vMemberId
     AND IFNULL(`attend_person_id`, 0) = IFNULL(vPersonId, 0)
     AND DATE(`attend_start_date`) = DATE(IFNULL(`pvToday`, NOW()));
  SELECT IF(IFNULL(s5.`preference_value`, d5.`default_value`) = 'Y', 'Y', 'N'), IF(IFNULL(s7.`preference_value`, d7.`default_value`) = 'Y', 'Y', 'N')
    INTO vBlock, vRepeat
    FROM `sys_preference_definitions` d5
    LEFT JOIN `sys_user_preference` s5 ON s5.`preference_id` = d5.`id` AND s5.`user_sec_id` = 0
    LEFT JOIN `sys_preference_definitions` d7 ON d7.`id` = 7
    LEFT JOIN `sys_user_preference` s7 ON s7.`preference_id` = d7.`id` AND s7.`user_sec_id` = 0
   WHERE d5.`id` = 5;
  SET vOpen = IFNULL(vOpen, 0);
  SELECT m.`id` AS `member_id`, p.`id` AS `person_id`, IF(p.`id` IS NULL, 'Y', 'N') AS `member_ind`,
         fn_GetAttendeeName(m.`id`, p.`id`) AS `full_name`, IF(p.`id` IS NULL, m.`company_name`, NULL) AS `company_name`,
         NULLIF(CONCAT_WS(', ', NULLIF(ad.`address`, ''), ci.`city_name`, NULLIF(CONCAT_WS(' ', sa.`state_abbr`, ad.`zip`), '')), '') AS `address_info`,
         m.`status_id`, IF(p.`id` IS NULL, m.`photo`, p.`photo`) AS `photo`, IF(p.`id` IS NULL, m.`member_photo_id`, p.`person_photo_id`) AS `photo_id`,
         IF(p.`id` IS NULL, m.`comments`, p.`comments`) AS `comments`, vBlock AS `block_if_expired_ind`,
         IF(p.`id` IS NULL, m.`display_id`, p.`display_id`) AS `display_id`, st.`statusname` AS `status_name`, m.`joindate`, m.`expiredate`,
         CAST(TIMESTAMPDIFF(YEAR, IF(p.`id` IS NULL, m.`birthdate`, p.`dob`), CURDATE()) AS DECIMAL(5,0)) AS `age`,
         IF(p.`id` IS NULL, m.`email`, p.`email`) AS `email`, ad.`hmphone`,
         vOpen AS `open_checkin_count`, IF(vRepeat = 'Y' AND vToday > 0, 'Y', 'N') AS `multiple_checkin_warning_ind`
    FROM `members` m
    LEFT JOIN `persons` p ON p.`id` = vPersonId
    LEFT JOIN `lst_status` st ON st.`id` = m.`status_id`
    LEFT JOIN `sys_address` ad ON ad.`id` = (SELECT x.`id` FROM `sys_address` x WHERE x.`record_id` = m.`id` AND x.`workspace_type_id` = 1 AND x.`current_ind` = 'Y' ORDER BY x.`id` LIMIT 1)
    LEFT JOIN `lst_city` ci ON ci.`id` = ad.`city_id`
    LEFT JOIN `lst_state` sa ON sa.`id` = ad.`state_id`
   WHERE m.`id` = vMemberId;
END;
