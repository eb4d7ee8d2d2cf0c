DROP PROCEDURE IF EXISTS `sp_ACT_GetActivityTotals`;
CREATE PROCEDURE `sp_ACT_GetActivityTotals`(IN `pvActivity_Id` INT)
BEGIN
  -- Capacity, head counts and income/expense of one activity: each amount counted on its posting
  -- type's side whatever sign it was stored with (credits income, debits expenses, returned
  -- negative, so that the balance, their sum, is income less expenses).
  DECLARE vCapacity SMALLINT DEFAULT 0;
  DECLARE vMemberCount, vGuestCount INT DEFAULT 0;
  SELECT IFNULL(`act_capacity`, 0) INTO vCapacity FROM `e_activity` WHERE `id` = `pvActivity_Id`;
  SELECT COUNT(*) INTO vMemberCount FROM `act_attendance` WHERE `attend_act_id` = `pvActivity_Id`;
  SELECT COUNT(*) INTO vGuestCount FROM `act_guest` WHERE `act_id` = `pvActivity_Id`;
  SELECT vCapacity AS `capacity`, vMemberCount AS `member_count`, vGuestCount AS `guest_count`,
         IFNULL(SUM(IF(pt.`debit_credit_ind` = 'C', ABS(g.`amount`), 0)), 0) AS `income_total`,
         IFNULL(SUM(IF(pt.`debit_credit_ind` = 'D', -ABS(g.`amount`), 0)), 0) AS `expense_total`
    FROM `postings` g
    LEFT JOIN `posting_type` pt ON pt.`id` = g.`posting_type_id`
   WHERE g.`act_id` = `pvActivity_Id`;
END;
