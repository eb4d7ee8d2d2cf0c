DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendRoleCounts`;
CREATE PROCEDURE `sp_ACT_PreviewAttendRoleCounts`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `attendance_role_name`, `count`
    FROM `act_attend_role_counts`;
END;
