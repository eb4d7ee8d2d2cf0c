DROP PROCEDURE IF EXISTS `sp_LST_ModifyStatusInterest`;
CREATE PROCEDURE `sp_LST_ModifyStatusInterest`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvannual_percent` DECIMAL(14,4), IN `pvcurrent_thru` DATETIME, IN `pvposting_type_name` VARCHAR(255), IN `pvid` INT, IN `pvstatus_id` INT, IN `pvcompounding_period_id` INT, IN `pvaccrual_day` INT, IN `pvaccrual_month` INT, IN `pvlast_posted` DATETIME, IN `pvmin_amount` DECIMAL(14,4), IN `pvposting_type_id` INT, IN `pvpost_comment` VARCHAR(200))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_status_interest` (`annual_percent`, `current_thru`, `posting_type_name`, `status_id`, `compounding_period_id`, `accrual_day`, `accrual_month`, `last_posted`, `min_amount`, `posting_type_id`, `post_comment`) VALUES (`pvannual_percent`, `pvcurrent_thru`, `pvposting_type_name`, `pvstatus_id`, `pvcompounding_period_id`, `pvaccrual_day`, `pvaccrual_month`, `pvlast_posted`, `pvmin_amount`, `pvposting_type_id`, `pvpost_comment`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_status_interest` (`annual_percent`, `current_thru`, `posting_type_name`, `id`, `status_id`, `compounding_period_id`, `accrual_day`, `accrual_month`, `last_posted`, `min_amount`, `posting_type_id`, `post_comment`) VALUES (`pvannual_percent`, `pvcurrent_thru`, `pvposting_type_name`, `pvid`, `pvstatus_id`, `pvcompounding_period_id`, `pvaccrual_day`, `pvaccrual_month`, `pvlast_posted`, `pvmin_amount`, `pvposting_type_id`, `pvpost_comment`)
      ON DUPLICATE KEY UPDATE `annual_percent` = VALUES(`annual_percent`), `current_thru` = VALUES(`current_thru`), `posting_type_name` = VALUES(`posting_type_name`), `status_id` = VALUES(`status_id`), `compounding_period_id` = VALUES(`compounding_period_id`), `accrual_day` = VALUES(`accrual_day`), `accrual_month` = VALUES(`accrual_month`), `last_posted` = VALUES(`last_posted`), `min_amount` = VALUES(`min_amount`), `posting_type_id` = VALUES(`posting_type_id`), `post_comment` = VALUES(`post_comment`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_status_interest` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
