DROP PROCEDURE IF EXISTS `sp_SYS_StartupProcessDriver`;
CREATE PROCEDURE `sp_SYS_StartupProcessDriver`(IN `pvToday` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- The work done at each login (LoginViewModel runs it once the user is in):
  -- 1. Record locks: a user who has just logged in has no record open, so locks left by the user's
  --    last session go, as do locks older than a day.
  DELETE FROM `sys_record_lock`
   WHERE `user_sec_id` = `pvCurrentUserId` OR `locked_on` < `pvToday` - INTERVAL 1 DAY;

  -- 2. Status expiration: a member whose status has an expiration rule (StatusExpirationRuleEnum:
  --    2 end date, 3 age, 4 join date plus days) that has come due moves to the status's next status
  --    once the next status delay (days) has passed; the status history closes the old status and
  --    opens the new one.
  DROP TEMPORARY TABLE IF EXISTS `tmp_expired_members`;
  CREATE TEMPORARY TABLE `tmp_expired_members` (`member_id` INT PRIMARY KEY, `next_status_id` INT);
  INSERT INTO `tmp_expired_members` (`member_id`, `next_status_id`)
  SELECT m.`id`, s.`next_status_id`
    FROM `members` m
    JOIN `lst_status` s ON s.`id` = m.`status_id`
    JOIN `lst_status` n ON n.`id` = s.`next_status_id`
   WHERE s.`next_status_id` <> s.`id`
     AND DATE(`pvToday`) >= CASE s.`expiration_rule_id`
           WHEN 2 THEN DATE(m.`expiredate`) + INTERVAL 1 DAY
           WHEN 3 THEN DATE(m.`birthdate`) + INTERVAL s.`expire_age` YEAR
           WHEN 4 THEN DATE(m.`joindate`) + INTERVAL s.`expire_days` DAY
         END + INTERVAL IFNULL(s.`next_status_delay`, 0) DAY;

  UPDATE `mem_status_history` h
    JOIN `tmp_expired_members` x ON x.`member_id` = h.`member_id`
     SET h.`to_date` = DATE(`pvToday`), h.`updated_by_id` = `pvCurrentUserId`, h.`updated_date` = NOW()
   WHERE h.`to_date` IS NULL;
  INSERT INTO `mem_status_history` (`member_id`, `status_id`, `from_date`, `updated_by_id`, `updated_date`)
  SELECT `member_id`, `next_status_id`, DATE(`pvToday`), `pvCurrentUserId`, NOW() FROM `tmp_expired_members`;
  UPDATE `members` m
    JOIN `tmp_expired_members` x ON x.`member_id` = m.`id`
     SET m.`status_id` = x.`next_status_id`, m.`updated_by_id` = `pvCurrentUserId`, m.`updated_date` = NOW();
  DROP TEMPORARY TABLE `tmp_expired_members`;

  -- 3. Cache messages (sys_message_queue) older than a day: every running client polls the queue
  --    every few minutes, so they have been read.
  DELETE FROM `sys_message_queue` WHERE `message_date` < `pvToday` - INTERVAL 1 DAY;

  -- 4. Seasonal addresses: the address whose date range holds today is its record's current one.
  CALL sp_SYS_SetSeasonalAddresses(`pvToday`, NULL);

  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
