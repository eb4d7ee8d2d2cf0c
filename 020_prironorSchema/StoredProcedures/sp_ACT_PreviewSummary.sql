DROP PROCEDURE IF EXISTS `sp_ACT_PreviewSummary`;
CREATE PROCEDURE `sp_ACT_PreviewSummary`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `act_start_date`, `act_end_date`, `loc_name`, `debits`, `credits`, `attendance_count`
    FROM `act_summary`;
END;
