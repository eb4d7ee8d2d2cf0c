DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendStatusCounts`;
CREATE PROCEDURE `sp_ACT_PreviewAttendStatusCounts`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `status`, `count`
    FROM `act_attend_status_counts`;
END;
