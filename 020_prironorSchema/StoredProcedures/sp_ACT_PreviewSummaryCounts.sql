DROP PROCEDURE IF EXISTS `sp_ACT_PreviewSummaryCounts`;
CREATE PROCEDURE `sp_ACT_PreviewSummaryCounts`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `capacity`, `headcount`, `balance`, `guest_count`, `days`
    FROM `act_summary_counts`;
END;
