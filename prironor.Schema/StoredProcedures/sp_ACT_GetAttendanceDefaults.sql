DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendanceDefaults`;
CREATE PROCEDURE `sp_ACT_GetAttendanceDefaults`()
BEGIN
  -- The attendance role and status marked as the lists' defaults (0 where a list has none).
  DECLARE vRoleId, vStatusId INT DEFAULT 0;
  SELECT IFNULL(MIN(`id`), 0) INTO vRoleId FROM `lst_attendance_role` WHERE `default_ind` = 'Y';
  SELECT IFNULL(MIN(`id`), 0) INTO vStatusId FROM `lst_attendance_status` WHERE `default_ind` = 'Y';
  SELECT vRoleId AS `attend_role_id`, vStatusId AS `attend_status_id`;
END;
