DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityTotals`;
CREATE PROCEDURE `sp_ACT_GetActivityTotals`(IN `pvActivity_Id` VARCHAR(4000))
BEGIN
  SELECT `capacity`, `member_count`, `guest_count`, `income_total`, `expense_total`
    FROM `act_activity_totals`;
END;
