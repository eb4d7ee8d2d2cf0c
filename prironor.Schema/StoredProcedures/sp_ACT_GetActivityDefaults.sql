DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityDefaults`;
CREATE PROCEDURE `sp_ACT_GetActivityDefaults`()
BEGIN
  -- What a new activity starts with: the default activity type of the list, no capacity limit,
  -- dates not enforced, no overbooking and no exemption from attendance limits.
  DECLARE vTypeId, vCapacity INT DEFAULT 0;
  SELECT IFNULL(MIN(`id`), 0) INTO vTypeId FROM `lst_activity_type` WHERE `default_ind` = 'Y';
  SELECT vTypeId AS `act_type_id`, vCapacity AS `act_capacity`, 'N' AS `enforce_dates_ind`, 'N' AS `act_overbook_ind`, 'N' AS `attendance_exempt_ind`;
END;
